/*
 * Mutable bundle holding another body's pose, size and ID, plus the contact point and normal for
 * one collision.
 */
using UnityEngine;

public class PhsCollisionInput
{
    public Vector3 mOtherPos;
    public Quaternion mOtherRot;
    public float mTargetDeltaTime;
    public Vector3 mOtherSize;
    public float mSpeedUp;
    public int mOtherPlayerID;
    public bool mFreeze;
    public Vector3 mCollisionPos;
    public Vector3 mCollisionNormal;
};
