using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ConvertHelperTests
{
    [Fact]
    public void ParsesNumbersAndTextWithDefaults()
    {
        Assert.Equal(42, ConvertHelper.StringToInt("42", 7));
        Assert.Equal(255, ConvertHelper.StringToInt("0xff", 7));
        Assert.Equal(7, ConvertHelper.StringToInt(null, 7));
        Assert.Equal(7, ConvertHelper.StringToInt("x1", 7));
        Assert.Equal(new[] { 1, 7, 7 }, ConvertHelper.StringToIntArray("1,,x", 7, ','));

        Assert.Equal(16u, ConvertHelper.StringToUInt("0x10", 9u));
        Assert.Equal(9u, ConvertHelper.StringToUInt("", 9u));
        Assert.Equal(9u, ConvertHelper.StringToUInt("-1", 9u));
        Assert.Equal(new[] { 3u, 9u, 9u }, ConvertHelper.StringToUIntArray("3,,-1", 9u, ','));

        Assert.Equal(4294967296L, ConvertHelper.StringToInt64("0x100000000", 9L));
        Assert.Equal(-5L, ConvertHelper.StringToInt64("-5", 9L));
        Assert.Equal(9L, ConvertHelper.StringToInt64(null, 9L));
        Assert.Equal(new[] { 5L, 9L, 9L }, ConvertHelper.StringToInt64Array("5,,bad", 9L, ','));

        Assert.Equal(1.5f, ConvertHelper.StringToFloat("1.5", 2.0f));
        Assert.Equal(2.0f, ConvertHelper.StringToFloat("", 2.0f));
        Assert.Equal(2.0f, ConvertHelper.StringToFloat("one", 2.0f));
        Assert.Equal(new[] { 1.5f, 2.0f, 2.0f }, ConvertHelper.StringToFloatArray("1.5,,one", 2.0f, ','));

        Assert.Equal(2.25, ConvertHelper.StringToDouble("2.25", 3.0));
        Assert.Equal(3.0, ConvertHelper.StringToDouble(null, 3.0));
        Assert.Equal(3.0, ConvertHelper.StringToDouble("two", 3.0));
        Assert.Equal(new[] { 2.25, 3.0, 3.0 }, ConvertHelper.StringToDoubleArray("2.25||two", 3.0, '|'));

        Assert.True(ConvertHelper.StringToBool("TRUE", false));
        Assert.True(ConvertHelper.StringToBool("", true));
        Assert.False(ConvertHelper.StringToBool("1", false));
        Assert.Equal(new[] { true, false, false }, ConvertHelper.StringToBoolArray("true,,1", false, ','));

        Assert.Equal("a", ConvertHelper.StringToString("a", "d"));
        Assert.Equal("d", ConvertHelper.StringToString(null, "d"));
        Assert.Equal(new[] { "a", "", "b" }, ConvertHelper.StringToStringArray("a,,b", "d", ','));
    }

    [Fact]
    public void ParsesAndWritesEngineValues()
    {
        Vector3 fallback = new Vector3(9.0f, 9.0f, 9.0f);
        Vector3 vector = ConvertHelper.StringToVector3("1,2.5,-3", fallback);
        Assert.Equal(new Vector3(1.0f, 2.5f, -3.0f), vector);
        Assert.Equal(fallback, ConvertHelper.StringToVector3("1,2", fallback));
        Assert.Equal(fallback, ConvertHelper.StringToVector3("1,b,3", fallback));
        Assert.Equal(vector, ConvertHelper.StringToVector3(ConvertHelper.Vector3ToString(vector), fallback));

        Quaternion turn = new Quaternion { x = 0.5f, y = -0.5f, z = 0.25f, w = 0.75f };
        Assert.Equal(turn, ConvertHelper.StringToQuaternion(ConvertHelper.QuaternionToString(turn), Quaternion.identity));
        Assert.Equal(Quaternion.identity, ConvertHelper.StringToQuaternion("1,2,3", Quaternion.identity));

        Assert.Equal(new Color { r = 1.0f, a = 1.0f }, ConvertHelper.StringToColor("1", Color.white));
        Assert.Equal(new Color { r = 0.5f, g = 0.25f, b = 1.0f, a = 0.75f }, ConvertHelper.StringToColor("0.5,0.25,1,0.75", Color.white));
        Assert.Equal(Color.white, ConvertHelper.StringToColor("1,1,1,1,1", Color.white));

        Color bytes = ConvertHelper.StringToColorByte("255,128", Color.white);
        Assert.Equal(1.0f, bytes.r);
        Assert.Equal(0.502f, bytes.g, 0.001f);
        Assert.Equal(0.0f, bytes.b);
        Assert.Equal(1.0f, bytes.a);
        Assert.Equal(Color.white, ConvertHelper.StringToColorByte("256", Color.white));
        Assert.Equal(Color.white, ConvertHelper.StringToColorByte("", Color.white));
    }
}
