/*
 * Four positions, with FRONT as zero and so the default.
 */
using UnityEngine;

public enum EWHEEL_POS
{
    FRONT,
    REAR,
    LEFT,
    RIGHT
}
