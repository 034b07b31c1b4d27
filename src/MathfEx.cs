/*
 * Small sign helpers returning -1, 0 or 1 for value comparison, 3D turn direction and angle side.
 */
using UnityEngine;

class MathfEx
{
    public static float GetDirByDistance(float l, float r)
    {
        if (Mathf.Approximately(l, r))
        {
            return 0.0f;
        }

        if (l < r)
        {
            return -1.0f;
        }
        else if (l > r)
        {
            return 1.0f;
        }
        return 0.0f;
    }

    // 获取角度的方向
    public static float AngleDir(Vector3 fwd, Vector3 targetDir, Vector3 up)
    {
        // With fwd (0,0,1) and up (0,1,0), a target at (1,0,0) gives the cross product (0,1,0) and
        // returns 1, while the mirrored target returns -1.
        Vector3 perp = Vector3.Cross(fwd, targetDir);
        float dir = Vector3.Dot(perp, up);

        if (dir > 0.0f)
        {
            return 1.0f;
        }
        else if (dir < 0.0f)
        {
            return -1.0f;
        }
        return 0.0f;
    }

    public static bool SameSign(float lp, float rp)
    {
        return (lp * rp >= 0.00f);
    }

    public static int GetAngleSide(int centerAngle, int curAngle)
    {
        if (curAngle > centerAngle + 180)
        {
            curAngle = - (360 - curAngle + centerAngle);
        }
        else if (curAngle < centerAngle - 180)
        {
            curAngle = 360 + curAngle;
        }
        // Wraps curAngle when it is more than 180 from centerAngle: with centerAngle 350 and
        // curAngle 5, curAngle becomes 365 and the result is 1.
        return (curAngle <= centerAngle) ? -1 : 1;
    }
}
