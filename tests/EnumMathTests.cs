using UnityEngine;
using Xunit;

public class EnumMathTests
{
    [Fact]
    public void EnumHelperCountsAndParsesNames()
    {
        Assert.Equal(4, EnumHelper.GetMenberCount<EWHEEL_POS>());
        Assert.Equal(EWHEEL_POS.LEFT, EnumHelper.StringToEnum("LEFT", EWHEEL_POS.REAR));
        Assert.Equal(EWHEEL_POS.REAR, EnumHelper.StringToEnum("left", EWHEEL_POS.REAR));
    }

    [Fact]
    public void MathfExGivesDirectionsAndSides()
    {
        Assert.Equal(-1.0f, MathfEx.GetDirByDistance(1.0f, 2.0f));
        Assert.Equal(1.0f, MathfEx.GetDirByDistance(2.0f, 1.0f));
        Assert.Equal(0.0f, MathfEx.GetDirByDistance(1.0f, 1.0f));

        Vector3 forward = new Vector3(0.0f, 0.0f, 1.0f);
        Assert.Equal(1.0f, MathfEx.AngleDir(forward, new Vector3(1.0f, 0.0f, 1.0f), Vector3.up));
        Assert.Equal(-1.0f, MathfEx.AngleDir(forward, new Vector3(-1.0f, 0.0f, 1.0f), Vector3.up));
        Assert.Equal(0.0f, MathfEx.AngleDir(forward, forward, Vector3.up));

        Assert.True(MathfEx.SameSign(-1.0f, -2.0f));
        Assert.True(MathfEx.SameSign(0.0f, -2.0f));
        Assert.False(MathfEx.SameSign(-1.0f, 2.0f));

        Assert.Equal(1, MathfEx.GetAngleSide(10, 20));
        Assert.Equal(-1, MathfEx.GetAngleSide(10, 5));
        // Wrapped past 0 from either side of the centre.
        Assert.Equal(-1, MathfEx.GetAngleSide(10, 350));
        Assert.Equal(1, MathfEx.GetAngleSide(350, 10));
        Assert.Equal(1, MathfEx.GetAngleSide(200, 10));
        Assert.Equal(-1, MathfEx.GetAngleSide(350, 340));
    }
}
