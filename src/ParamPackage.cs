/*
 * Holds named, typed parameters in a tree. ParamData is the base that records an EPDType tag, set
 * by each subclass constructor; PDInt through PDObject each wrap one value, PDTable maps string
 * keys to nodes, and PDArray keeps an ordered list of nodes, so tables and arrays can nest.
 * Callers read and write through PDTable's typed Get and Set methods. A Get returns the caller's
 * default when the key is null, empty, missing, or holds a node of another type. A Set reuses a
 * node of the matching type, or else creates one and replaces whatever the key held.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ParamData
{
    /// <summary>
    /// Kind of value this node holds; the base constructor leaves it Unknow until a subclass
    /// constructor sets it, and GetDataType returns it to callers.
    /// </summary>
    protected EPDType mDataType;

    protected ParamData()
    {
        mDataType = EPDType.Unknow;
    }

    public EPDType GetDataType()
    {
        return mDataType;
    }

    protected void SetDataType(EPDType type)
    {
        mDataType = type;
    }
}

/// <summary>
/// Each value class sets its EPDType tag in its constructor and starts from the type's zero value:
/// an empty string for PDString and null for PDObject.
/// </summary>
public class PDInt : ParamData
{
    private int mData;

    public PDInt()
    {
        SetDataType(EPDType.Int);
        mData = 0;
    }

    public int Get() { return mData; }
    public void Set(int data) { mData = data; }
}

public class PDUInt : ParamData
{
    private uint mData;

    public PDUInt()
    {
        SetDataType(EPDType.UInt);
        mData = 0;
    }

    public uint Get() { return mData; }
    public void Set(uint data) { mData = data; }
}

public class PDInt16 : ParamData
{
    private Int16 mData;

    public PDInt16()
    {
        SetDataType(EPDType.Int16);
        mData = 0;
    }

    public Int16 Get() { return mData; }
    public void Set(Int16 data) { mData = data; }
}

public class PDUInt16 : ParamData
{
    private UInt16 mData;

    public PDUInt16()
    {
        SetDataType(EPDType.UInt16);
        mData = 0;
    }

    public UInt16 Get() { return mData; }
    public void Set(UInt16 data) { mData = data; }
}

public class PDSByte : ParamData
{
    private sbyte mData;

    public PDSByte()
    {
        SetDataType(EPDType.SByte);
        mData = 0;
    }

    public sbyte Get() { return mData; }
    public void Set(sbyte data) { mData = data; }
}

public class PDByte : ParamData
{
    private byte mData;

    public PDByte()
    {
        SetDataType(EPDType.Byte);
        mData = 0;
    }

    public byte Get() { return mData; }
    public void Set(byte data) { mData = data; }
}

public class PDFloat : ParamData
{
    private float mData;

    public PDFloat()
    {
        SetDataType(EPDType.Float);
        mData = 0.0f;
    }

    public float Get() { return mData; }
    public void Set(float data) { mData = data; }
}

public class PDDouble : ParamData
{
    private double mData;

    public PDDouble()
    {
        SetDataType(EPDType.Double);
        mData = 0.0;
    }

    public double Get() { return mData; }
    public void Set(double data) { mData = data; }
}

public class PDString : ParamData
{
    private string mData;

    public PDString()
    {
        SetDataType(EPDType.String);
        mData = string.Empty;
    }

    public string Get() { return mData; }
    public void Set(string data) { mData = data; }
}

public class PDObject : ParamData
{
    private object mData;

    public PDObject()
    {
        SetDataType(EPDType.Object);
        mData = null;
    }

    public object Get() { return mData; }
    public void Set(object data) { mData = data; }
}

public class PDTable : ParamData
{
    /// <summary>
    /// Keys map to nodes held by reference, so one node can sit in more than one table.
    /// </summary>
    private Dictionary<string, ParamData> mData;

    public PDTable()
    {
        SetDataType(EPDType.Table);
        mData = new Dictionary<string, ParamData>();
    }

    public void Clear()
    {
        mData.Clear();
    }

    public bool HasValue(string key)
    {
        // Reports any node under the key, whatever its type; a null key throws
        // ArgumentNullException from ContainsKey.
        if (mData.ContainsKey(key))
        {
            return true;
        }
        return false;
    }

    public void CloneTable(PDTable data)
    {
        // Copies node references, not values, so after cloning both tables share each node, and
        // SetInt on an existing int key in one changes what the other reads. A Set that changes
        // the type replaces the node in this table only. Dictionary.Add throws ArgumentException
        // if this table already holds a copied key.
        Dictionary<string, ParamData>.Enumerator itor = data.mData.GetEnumerator();
        while (itor.MoveNext())
        {
            mData.Add(itor.Current.Key, itor.Current.Value);
        }
    }

    //----------- basic interface ------------//

    private bool IsKeyValid(string key)
    {
        // Null and empty keys are rejected everywhere: the Set methods then store nothing, and the
        // typed Get methods return their default.
        if (string.IsNullOrEmpty(key))
        {
            return false;
        }
        return true;
    }

    private bool TryGetValue<T>(string key, out T paramT) where T : ParamData
    {
        paramT = null;
        if (IsKeyValid(key))
        {
            ParamData paramData = null;
            if (mData.TryGetValue(key, out paramData))
            {
                // The as-cast makes a key holding another node type count as absent, so GetInt on
                // a key set with SetFloat returns the default instead of converting.
                paramT = paramData as T;
                if (paramT != null)
                {
                    return true;
                }
            }
        }
        return false;
    }

    private void DelValue(string key)
    {
        mData.Remove(key);
    }

    private bool AddValue<T>(string key, T paramT) where T : ParamData
    {
        // Overwrites an existing entry, which is how Set methods and AddArray can change the type
        // stored under a key.
        if (mData.ContainsKey(key))
        {
            mData[key] = paramT;
        }
        else
        {
            mData.Add(key, paramT);
        }
        return true;
    }

    private bool SetValue<T>(string key, T paramT) where T : ParamData
    {
        // Dictionary.Add throws ArgumentException when the key already exists, so SetTable,
        // SetArray and AddTable succeed only on keys not yet used.
        mData.Add(key, paramT);
        return true;
    }

    public void AddFromHashtable(Hashtable table)
    {
        IDictionaryEnumerator itor = table.GetEnumerator();
        while (itor.MoveNext())
        {
            DictionaryEntry entry = (DictionaryEntry)itor.Current;
            // A non-string key becomes null, and the Set call then skips the entry; a null value
            // throws NullReferenceException at GetType.
            string key = entry.Key as string;
            object value = entry.Value;
            Type type = value.GetType();
            // Exact type match decides the node type: int, uint, Int16, UInt16, float and string
            // get typed nodes. Any other type, such as long, double, bool or a nested Hashtable,
            // is stored as a PDObject, so GetInt on a stored long returns the default.
            if (type == typeof(int))
            {
                SetInt(key, Convert.ToInt32(value));
            }
            else if (type == typeof(uint))
            {
                SetUInt(key, Convert.ToUInt32(value));
            }
            else if (type == typeof(Int16))
            {
                SetInt16(key, Convert.ToInt16(value));
            }
            else if (type == typeof(UInt16))
            {
                SetUInt16(key, Convert.ToUInt16(value));
            }
            else if (type == typeof(float))
            {
                SetFloat(key, Convert.ToSingle(value));
            }
            else if (type == typeof(string))
            {
                SetString(key, Convert.ToString(value));
            }
            else if (type == typeof(object))
            {
                SetObject(key, value);
            }
            else if( type.IsSubclassOf( typeof( object ) ) )
            {
                 SetObject( key, value ) ;
            }
            else
            {
                DebugLog.Error("can not add param from hashtable. type: " + type);
            }
        }
    }

    public int GetInt(string key)
    {
        // A stored 0 and a missing key both give 0 here; HasValue tells the two apart.
        return GetInt(key, 0);
    }

    public int GetInt(string key, int defaultVal)
    {
        if (IsKeyValid(key))
        {
            PDInt paramData = null;
            if (TryGetValue<PDInt>(key, out paramData))
            {
                return paramData.Get();
            }
        }
        return defaultVal;
    }

    public void SetInt(string key, int data)
    {
        if (IsKeyValid(key))
        {
            PDInt paramData = null;
            // Reuses an existing PDInt node in place; otherwise a new node replaces whatever the
            // key held, including a node of another type.
            if (!TryGetValue<PDInt>(key, out paramData))
            {
                paramData = new PDInt();
                AddValue<PDInt>(key, paramData);
            }

            paramData.Set(data);
        }
    }

    public uint GetUInt(string key)
    {
        return GetUInt(key, 0);
    }

    public uint GetUInt(string key, uint defaultVal)
    {
        if (IsKeyValid(key))
        {
            PDUInt paramData = null;
            if (TryGetValue<PDUInt>(key, out paramData))
            {
                return paramData.Get();
            }
        }
        return defaultVal;
    }

    public void SetUInt(string key, uint data)
    {
        if (IsKeyValid(key))
        {
            PDUInt paramData = null;
            if (!TryGetValue<PDUInt>(key, out paramData))
            {
                paramData = new PDUInt();
                AddValue<PDUInt>(key, paramData);
            }

            paramData.Set(data);
        }
    }

    public Int16 GetInt16(string key)
    {
        return GetInt16(key, 0);
    }

    public Int16 GetInt16(string key, Int16 defaultVal)
    {
        if (IsKeyValid(key))
        {
            PDInt16 paramData = null;
            if (TryGetValue<PDInt16>(key, out paramData))
            {
                return paramData.Get();
            }
        }
        return defaultVal;
    }

    public void SetInt16(string key, Int16 data)
    {
        if (IsKeyValid(key))
        {
            PDInt16 paramData = null;
            if (!TryGetValue<PDInt16>(key, out paramData))
            {
                paramData = new PDInt16();
                AddValue<PDInt16>(key, paramData);
            }

            paramData.Set(data);
        }
    }

    public UInt16 GetUInt16(string key)
    {
        return GetUInt16(key, 0);
    }

    public UInt16 GetUInt16(string key, UInt16 defaultVal)
    {
        if (IsKeyValid(key))
        {
            PDUInt16 paramData = null;
            if (TryGetValue<PDUInt16>(key, out paramData))
            {
                return paramData.Get();
            }
        }
        return defaultVal;
    }

    public void SetUInt16(string key, UInt16 data)
    {
        if (IsKeyValid(key))
        {
            PDUInt16 paramData = null;
            if (!TryGetValue<PDUInt16>(key, out paramData))
            {
                paramData = new PDUInt16();
                AddValue<PDUInt16>(key, paramData);
            }

            paramData.Set(data);
        }
    }

    public float GetFloat(string key)
    {
        return GetFloat(key, 0.0f);
    }

    public float GetFloat(string key, float defaultVal)
    {
        if (IsKeyValid(key))
        {
            PDFloat paramData = null;
            if (TryGetValue<PDFloat>(key, out paramData))
            {
                return paramData.Get();
            }
        }
        return defaultVal;
    }

    public void SetFloat(string key, float data)
    {
        if (IsKeyValid(key))
        {
            PDFloat paramData = null;
            if (!TryGetValue<PDFloat>(key, out paramData))
            {
                paramData = new PDFloat();
                AddValue<PDFloat>(key, paramData);
            }

            paramData.Set(data);
        }
    }

    public string GetString(string key)
    {
        return GetString(key, string.Empty);
    }

    public string GetString(string key, string defaultVal)
    {
        if (IsKeyValid(key))
        {
            PDString paramData = null;
            if (TryGetValue<PDString>(key, out paramData))
            {
                return paramData.Get();
            }
        }
        return defaultVal;
    }

    public void SetString(string key, string data)
    {
        if (IsKeyValid(key))
        {
            PDString paramData = null;
            if (!TryGetValue<PDString>(key, out paramData))
            {
                paramData = new PDString();
                AddValue<PDString>(key, paramData);
            }

            paramData.Set(data);
        }
    }

    public object GetObject(string key)
    {
        return GetObject(key,null);
    }

    public object GetObject( string key, object defaultVal )
    {
        if ( IsKeyValid( key ) )
        {
            PDObject paramData = null;
            if ( TryGetValue<PDObject>( key, out paramData ) )
            {
                return paramData.Get();
            }
        }
        return defaultVal;
    }

    /// <summary>
    /// 包装一层GetObject，转换为指定类型.
    /// GetObject只取得最内部的对象
    /// 包装使用该函数取得的内容可能会导致错误的类型转换，请慎用
    /// </summary>
    public T GetObject<T>(string key) where T:class
    {     
        // Returns null both when the key is missing and when the stored object is not a T.
        T ret = GetObject(key) as T;
        return ret;
    }

    public void SetObject(string key, object data)
    {
        if (IsKeyValid(key))
        {
            PDObject paramData = null;
            if (!TryGetValue<PDObject>(key, out paramData))
            {
                paramData = new PDObject();
                AddValue<PDObject>(key, paramData);
            }

            // Stores the reference as given; a null data still creates an entry, and
            // GetObject(key, defaultVal) then returns null rather than defaultVal.
            paramData.Set(data);
        }
    }

    public PDTable GetTable(string key)
    {
        if (IsKeyValid(key))
        {
            PDTable paramData = null;
            if (TryGetValue<PDTable>(key, out paramData))
            {
                return paramData;
            }
        }
        // An invalid key, a missing key or a node of another type all log an error and return
        // null.
        DebugLog.Error("PDTable can not get:" + key);
        return null;
    }

    public void SetTable(string key, PDTable data)
    {
        if (IsKeyValid(key))
        {
            // Stores the given table itself, so later changes made through either reference show
            // in both. A null data is stored as a null node, which GetTable then treats as absent.
            SetValue<PDTable>(key, data);
        }
    }

    public PDTable AddTable(string key)
    {
        if (IsKeyValid(key))
        {
            PDTable paramData = new PDTable();
            // The returned table is the stored node, so values set on it are visible through
            // GetTable(key).
            SetValue<PDTable>(key, paramData);
            return paramData;
        }

        return null;
    }

    // array for table
    public PDArray GetArray(string key)
    {
        if (IsKeyValid(key))
        {
            PDArray paramData = null;
            if (TryGetValue<PDArray>(key, out paramData))
            {
                return paramData;
            }
        }
        DebugLog.Error("PDTable can not get:" + key);
        return null;
    }

    public void SetArray(string key, PDArray data)
    {
        if (IsKeyValid(key))
        {
            SetValue<PDArray>(key, data);
        }
    }

    public PDArray AddArray(string key)
    {
        if (IsKeyValid(key))
        {
            PDArray paramData = new PDArray();
            AddValue<PDArray>(key, paramData);
            return paramData;
        }
        return null;
    }
}

/// <summary>
/// An ordered list of values of any type, read back by index.
/// </summary>
public class PDArray : ParamData
{
    private List<ParamData> mData;

    public PDArray()
    {
        SetDataType(EPDType.Array);
        mData = new List<ParamData>();
    }

    public int Count()
    {
        return mData.Count;
    }

    public void Add(ParamData data)
    {
        mData.Add(data);
    }

    public ParamData Get(int index)
    {
        // Index must be from 0 to Count() - 1, or List throws ArgumentOutOfRangeException.
        // Elements may be any node type, so callers can check GetDataType before casting.
        return mData[index];
    }
}
