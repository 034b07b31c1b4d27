/*
 * Samples the ground under four wheel points by raycasting and turns the hits into pitch and roll
 * angles. Each CarRaycastPick needs its wheel transform set before Pick; Pick fills the current
 * hit, and EndPick copies it into the previous-frame slot used as a fallback. CarWheelCollision
 * holds one pick per WHEEL_LIST entry, and a frame runs BeginPick, then the angle getters, then
 * EndPick.
 */
using UnityEngine;

public class CarRaycastPick
{
    public static readonly int PICK_LAYER = 1 << 20;
    public static readonly float CAR_RAY_MAX_DISTANCE = 10.0f;

    public Transform mTransform;
    public RaycastHit mCurRaycastPick;    // 当前帧
    public RaycastHit mLastRaycastPick;   // 上一帧

    public CarRaycastPick()
    {
        mTransform = null;
    }

    public bool IsVaild()
    {
        return (mTransform != null);
    }

    public bool IsCurPick()
    {
        return (mCurRaycastPick.transform != null);
    }

    public void Pick()
    {
        {
            // Casts along the transform's local down, so the ray tilts with the wheel. On a miss,
            // a ray along local up from the same point catches surfaces above the wheel origin; if
            // both miss, the previous frame's hit is kept.
            Vector3 rayDir = mTransform.TransformDirection(Vector3.down);
            if (!Physics.Raycast(mTransform.position, rayDir, out mCurRaycastPick, CAR_RAY_MAX_DISTANCE, PICK_LAYER))
            {
                Vector3 up = mTransform.TransformDirection(Vector3.up);
                if (!Physics.Raycast(mTransform.position, up, out mCurRaycastPick, CAR_RAY_MAX_DISTANCE, PICK_LAYER))
                {
                    mCurRaycastPick = mLastRaycastPick;
                }
                else
                {
                    // for Debug
                    Debug.Log("RePick" + mTransform.name);
                }
            }
        }
    }

    public void EndPick()
    {
        // 记录本帧数据
        mLastRaycastPick = mCurRaycastPick;
    }
}

public class CarWheelCollision
{
    // 轮子类型
    public static EWHEEL_POS[] WHEEL_LIST = new EWHEEL_POS[]
    {
        EWHEEL_POS.FRONT, EWHEEL_POS.REAR, EWHEEL_POS.LEFT, EWHEEL_POS.RIGHT 
    };

    /// <summary>
    /// Labels matching WHEEL_LIST by index, so both arrays must keep the same length and order.
    /// </summary>
    public static string[] WHEEL_POS_NAME_LIST = new string[]
    {
        "F", "B", "L", "R"
    };

    public CarRaycastPick[] mWheelPicks;

    public CarWheelCollision()
    {
        mWheelPicks = new CarRaycastPick[WHEEL_LIST.Length];
        for (int i = 0; i < WHEEL_LIST.Length; ++i)
        {
            mWheelPicks[i] = new CarRaycastPick();
        }
    }

    public bool IsVaild()
    {
        for (int i = 0; i < WHEEL_LIST.Length; ++i)
        {
            if (!mWheelPicks[i].IsVaild())
            {
                return false;
            }
        }
        return true;
    }

    public Vector3 GetTargetRotation()
    {
        Vector3 ret = new Vector3(
            GetVerticalAngle(),
            0.0f,
            0.0f);
        return ret;
    }

    public float GetVerticalAngle()
    {
        CarRaycastPick fwPick =  GetWheelPick(EWHEEL_POS.FRONT);
        CarRaycastPick bwPick = GetWheelPick(EWHEEL_POS.REAR);
        // Front hit at (0,0,0) and rear hit at (0,1,-2) give about 26.6 degrees, negated only when
        // the rear hit is lower than the front.
        Vector3 dir = (bwPick.mCurRaycastPick.point - fwPick.mCurRaycastPick.point);
        Vector3 from = dir.normalized;
        Vector3 to = new Vector3(dir.x, 0.0f, dir.z);
        float ret = Vector3.Angle(from, to.normalized);
        if (bwPick.mCurRaycastPick.point.y < fwPick.mCurRaycastPick.point.y)
        {
            ret = -ret;
        }

        // ---- for repair ----
        if ( Mathf.Approximately(ret, 0.0f))
        {
            // When the hits are level, the angle is corrected from the wheel transforms. The angle
            // between the hit direction and the wheel offset in the YZ plane is subtracted if the
            // front wheel sits below its hit point, or added if the rear one does. The result
            // stays zero when that difference exceeds 5 degrees.
            var wheelDir = bwPick.mTransform.position - fwPick.mTransform.position;
            var angleDiff = Vector3.Angle(new Vector3(0.0f, dir.y, dir.z), new Vector3(0.0f, wheelDir.y, wheelDir.z));
            // 轮子角度不应该这么大的角度差..此时计算是不正确
            if (angleDiff > 5.0f)
                return ret;

            // 轮子比碰撞点低( 碰太深了)
            if (fwPick.mTransform.position.y < fwPick.mCurRaycastPick.point.y)
            {
                ret -= angleDiff;
            }
            else if (bwPick.mTransform.position.y < bwPick.mCurRaycastPick.point.y)
            {
                ret += angleDiff;
            }
        }
        // ---- for repair ---- end

        return ret;
    }

    public float GetHorizontalAngle()
    {
        CarRaycastPick leftPick = GetWheelPick(EWHEEL_POS.LEFT);
        CarRaycastPick rightPick = GetWheelPick(EWHEEL_POS.RIGHT);

        Vector3 dir = (rightPick.mCurRaycastPick.point - leftPick.mCurRaycastPick.point);
        // Left hit at (0,0,0) and right hit at (2,1,0) give about 26.6 degrees, negated when the
        // right hit is lower.
        float ret = Vector3.Angle(dir, new Vector3(dir.x, 0.0f, dir.z));
        if (rightPick.mCurRaycastPick.point.y < leftPick.mCurRaycastPick.point.y)
        {
            ret = -ret;
        }
        return ret;
    }

    public bool BeginPick()
    {
        for (int i = 0; i < WHEEL_LIST.Length; ++i)
        {
            mWheelPicks[i].Pick();
        }
        return true;
    }

    // 记录数据
    public bool EndPick()
    {
        for (int i = 0; i < WHEEL_LIST.Length; ++i)
        {
            mWheelPicks[i].EndPick();
        }
        return true;
    }

    public CarRaycastPick GetWheelPick(EWHEEL_POS pos)
    {
        int index = GetIndex(pos);
        return GetWheelPickByIndex(index);
    }

    public CarRaycastPick GetWheelPickByIndex(int index)
    {
        // Any index outside the list, including the -1 that GetIndex returns for a position
        // missing from WHEEL_LIST, yields null.
        if (index < 0 || index >= WHEEL_LIST.Length)
        {
            return null;
        }
        return mWheelPicks[index];
    }

    private int GetIndex(EWHEEL_POS pos)
    {
        for (int i = 0; i < WHEEL_LIST.Length; ++i)
        {
            if (WHEEL_LIST[i] == pos)
            {
                return i;
            }
        }
        return -1;
    }
}
