using System;
using UnityEngine;
using Xunit;

public class WheelPickTests : IDisposable
{
    private const int GROUND_LAYER = 20;

    public WheelPickTests()
    {
        Physics.ClearPlanes();
    }

    public void Dispose()
    {
        Physics.ClearPlanes();
    }

    private static Transform At(float x, float y, float z)
    {
        return new Transform { position = new Vector3(x, y, z), name = "wheel" };
    }

    private static void AddGround(Vector3 normal, int layer)
    {
        Physics.AddPlane(At(0.0f, 0.0f, 0.0f), normal, layer);
    }

    /// <summary>
    /// The front wheel is at +z, the rear at -z, the left at -x and the right at +x.
    /// </summary>
    private static CarWheelCollision Wheels(float frontY, float rearY)
    {
        CarWheelCollision wheels = new CarWheelCollision();
        wheels.GetWheelPick(EWHEEL_POS.FRONT).mTransform = At(0.0f, frontY, 2.0f);
        wheels.GetWheelPick(EWHEEL_POS.REAR).mTransform = At(0.0f, rearY, -2.0f);
        wheels.GetWheelPick(EWHEEL_POS.LEFT).mTransform = At(-1.0f, 1.0f, 0.0f);
        wheels.GetWheelPick(EWHEEL_POS.RIGHT).mTransform = At(1.0f, 1.0f, 0.0f);
        return wheels;
    }

    [Fact]
    public void GroundFallingTowardsTheFrontPitchesTheCar()
    {
        AddGround(new Vector3(0.0f, 1.0f, 0.25f), GROUND_LAYER);
        CarWheelCollision wheels = Wheels(2.0f, 2.0f);
        wheels.BeginPick();
        Assert.Equal(14.04f, wheels.GetVerticalAngle(), 0.01f);
        Assert.Equal(wheels.GetVerticalAngle(), wheels.GetTargetRotation().x);
        Assert.Equal(0.0f, wheels.GetHorizontalAngle(), 0.01f);
    }

    [Fact]
    public void GroundFallingTowardsTheRightRollsTheCar()
    {
        AddGround(new Vector3(0.25f, 1.0f, 0.0f), GROUND_LAYER);
        CarWheelCollision wheels = Wheels(2.0f, 2.0f);
        wheels.BeginPick();
        Assert.Equal(-14.04f, wheels.GetHorizontalAngle(), 0.01f);
        Assert.Equal(0.0f, wheels.GetVerticalAngle(), 0.01f);
    }

    [Fact]
    public void PickFindsOnlyTheGroundLayerAndKeepsTheLastHit()
    {
        AddGround(Vector3.up, GROUND_LAYER + 1);
        CarWheelCollision wheels = Wheels(1.0f, 1.0f);
        wheels.BeginPick();
        Assert.False(wheels.GetWheelPick(EWHEEL_POS.FRONT).IsCurPick());

        AddGround(Vector3.up, GROUND_LAYER);
        wheels.BeginPick();
        wheels.EndPick();
        CarRaycastPick front = wheels.GetWheelPick(EWHEEL_POS.FRONT);
        front.mTransform.position = new Vector3(0.0f, 50.0f, 2.0f);
        front.Pick();
        Assert.True(front.IsCurPick());
        Assert.Equal(new Vector3(0.0f, 0.0f, 2.0f), front.mCurRaycastPick.point);
    }

    [Fact]
    public void SunkWheelsTurnLevelGroundByTheirOwnSmallSlope()
    {
        AddGround(Vector3.up, GROUND_LAYER);
        CarWheelCollision sunkFront = Wheels(-0.1f, 0.1f);
        sunkFront.BeginPick();
        Assert.Equal(0.0f, sunkFront.GetWheelPick(EWHEEL_POS.FRONT).mCurRaycastPick.point.y);
        Assert.Equal(-2.86f, sunkFront.GetVerticalAngle(), 0.01f);

        CarWheelCollision sunkRear = Wheels(0.1f, -0.1f);
        sunkRear.BeginPick();
        Assert.Equal(2.86f, sunkRear.GetVerticalAngle(), 0.01f);

        CarWheelCollision steep = Wheels(-0.5f, 0.5f);
        steep.BeginPick();
        Assert.Equal(0.0f, steep.GetVerticalAngle());
    }

    [Fact]
    public void WheelsAreValidOnceAllFourAreSet()
    {
        CarWheelCollision wheels = new CarWheelCollision();
        wheels.GetWheelPick(EWHEEL_POS.FRONT).mTransform = At(0.0f, 0.0f, 0.0f);
        Assert.False(wheels.IsVaild());
        Assert.True(Wheels(0.0f, 0.0f).IsVaild());
        Assert.Same(wheels.mWheelPicks[3], wheels.GetWheelPick(EWHEEL_POS.RIGHT));
        Assert.Null(wheels.GetWheelPick((EWHEEL_POS)9));
    }
}
