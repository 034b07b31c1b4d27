/*
 * Input snapshot for a car: axis values that callers set directly, and four direction-key flags
 * that CopyController copies from a CarController's current key states.
 */
using UnityEngine;

public struct KeyState
{
    public float Horizontal {get;set;}
    public bool LastUpKeyDown {get;set;}
    public bool LastDownKeyDown {get;set;}
    public bool LastLeftKeyDown {get;set;}
    public bool LastRightKeyDown {get;set;}
    public float HorizontalKeyDown{get;set;}
    public float HorizontalDrawboard { get; set; }
    public float Vertical{get;set;}

    public void CopyController(CarController cc)
    {
        LastDownKeyDown = cc.IsDownKeyDown;
        LastUpKeyDown = cc.IsUpKeyDown;
        LastLeftKeyDown = cc.IsLeftKeyDown;
        LastRightKeyDown = cc.IsRightKeyDown;
    }
}
