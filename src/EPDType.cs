/*
 * Enumerates value kinds; Unknow is zero and so the default.
 */
using System;

public enum EPDType
{
    Unknow = 0,
    Int,
    UInt,
    Int16,
    UInt16,
    Byte,
    SByte,
    Float,
    Double,
    String,
    Object,
    Table,
    Array
}
