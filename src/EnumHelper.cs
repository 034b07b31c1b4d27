/*
 * Generic enum helpers: one counts the values Enum.GetValues returns for T, and one parses a
 * member name into T, logging any parse failure and returning defaultValue.
 */
using UnityEngine;
using System;

public class EnumHelper
{
    public static int GetMenberCount<T>() where T : struct
    {
        Array arry = Enum.GetValues(typeof(T));
        if (arry != null)
        {
            return arry.Length;
        }
        return 0;
    }

    public static T StringToEnum<T>(string name, T defaultValue) where T : struct
    {
        T result;
        try
        {
            result = (T)Enum.Parse(typeof(T), name);
        }
        catch (Exception e)
        {
            result = defaultValue;
            Debug.Log(e);
        }
        return result;
    }
}
