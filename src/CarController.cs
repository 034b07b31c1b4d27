/// <summary>
/// This frame's state of the up, down, left and right keys, set by whatever reads the input (the
/// car's on-screen controls or keys) and copied into KeyState.
/// </summary>
public class CarController
{
    public bool IsUpKeyDown { get; set; }
    public bool IsDownKeyDown { get; set; }
    public bool IsLeftKeyDown { get; set; }
    public bool IsRightKeyDown { get; set; }
}
