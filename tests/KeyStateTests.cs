using Xunit;

public class KeyStateTests
{
    [Fact]
    public void CopyControllerKeepsThisFramesKeysForTheNext()
    {
        CarController controller = new CarController { IsUpKeyDown = true, IsRightKeyDown = true };
        KeyState state = new KeyState();
        state.CopyController(controller);
        controller.IsUpKeyDown = false;
        controller.IsDownKeyDown = true;

        Assert.True(state.LastUpKeyDown);
        Assert.False(state.LastDownKeyDown);
        Assert.False(state.LastLeftKeyDown);
        Assert.True(state.LastRightKeyDown);
    }
}
