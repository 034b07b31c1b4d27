using System;
using System.Collections;
using Xunit;

public class ParamPackageTests
{
    [Fact]
    public void TypedValuesRoundTripOrGiveTheDefault()
    {
        PDTable table = new PDTable();
        table.SetInt("laps", 3);
        table.SetString("track", "coast");
        table.SetFloat("grip", 1.5f);
        Assert.Equal(3, table.GetInt("laps"));
        Assert.Equal("coast", table.GetString("track"));
        Assert.Equal(1.5f, table.GetFloat("grip"));
        Assert.Equal(9, table.GetInt("missing", 9));
        Assert.Equal(9, table.GetInt("track", 9));

        table.SetString("laps", "many");
        Assert.Equal("many", table.GetString("laps"));
        Assert.Equal(0, table.GetInt("laps"));

        table.SetInt("", 1);
        Assert.False(table.HasValue(""));
    }

    [Fact]
    public void TablesNestAndArraysHoldValues()
    {
        PDTable table = new PDTable();
        table.AddTable("car").SetInt("seats", 2);
        Assert.Equal(2, table.GetTable("car").GetInt("seats"));
        Assert.Null(table.GetTable("missing"));
        Assert.Throws<ArgumentException>(() => table.AddTable("car"));

        PDArray list = table.AddArray("list");
        PDInt number = new PDInt();
        number.Set(5);
        list.Add(number);
        list.Add(new PDArray());
        PDArray read = table.GetArray("list");
        Assert.Equal(EPDType.Array, read.GetDataType());
        Assert.Equal(2, read.Count());
        Assert.Equal(5, ((PDInt)read.Get(0)).Get());
        Assert.Equal(EPDType.Array, read.Get(1).GetDataType());

        table.AddArray("list");
        Assert.Equal(0, table.GetArray("list").Count());
        table.AddArray("car");
        Assert.Null(table.GetTable("car"));
    }

    [Fact]
    public void CloneSharesTheValueObjects()
    {
        PDTable source = new PDTable();
        source.SetInt("laps", 1);
        PDTable copy = new PDTable();
        copy.CloneTable(source);
        source.SetInt("laps", 2);
        Assert.Equal(2, copy.GetInt("laps"));
    }

    [Fact]
    public void HashtableValuesBecomeTypedEntries()
    {
        Hashtable values = new Hashtable
        {
            { "i", 1 }, { "u", 2u }, { "s", (short)3 }, { "us", (ushort)4 }, { "f", 5.5f }, { "t", "text" }, { "d", 6.5 }
        };
        PDTable table = new PDTable();
        table.AddFromHashtable(values);
        Assert.Equal(1, table.GetInt("i"));
        Assert.Equal(2u, table.GetUInt("u"));
        Assert.Equal((short)3, table.GetInt16("s"));
        Assert.Equal((ushort)4, table.GetUInt16("us"));
        Assert.Equal(5.5f, table.GetFloat("f"));
        Assert.Equal("text", table.GetString("t"));
        Assert.Equal(6.5, table.GetObject("d"));
        Assert.Equal(0, table.GetInt("d"));
    }
}
