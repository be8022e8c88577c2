using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data;
using System;


internal class WritingMarkerData : IWritingData
{
    /// <summary>Creates a new instance of this class and stores the given data object.</summary>
    public WritingMarkerData(MarkerData data)
    {
        // Stored as given; every getter dereferences it, so a null here fails on first read.
        this.data = data;
    }


    /// <summary>Returns the underlying data type.</summary>
    public MarkerData.Types GetDataType() { return data.Type; }


    /// <summary>Returns <see cref="GetString"/>.</summary>
    public string GetColumnName() { return GetString(); }


    /// <summary>Returns the string value of the data.</summary>
    public string GetString() { return data.Value.ToString(); }


    /// <summary>Returns the value of the data cast to a long.</summary>
    public long GetLong() { return (long)data.Value; }


    /// <summary>Returns the value of the data cast to a float.</summary>
    public float GetFloat() {
        // Each getter unboxes, so the stored value must already be exactly that type; a boxed int
        // 5 read through GetFloat or GetLong throws InvalidCastException rather than converting.
        return (float)data.Value; 
    }


    /// <summary>Returns the value of the data cast to an int.</summary>
    public int GetInt() { return (int)data.Value; }


    /// <summary>Returns the value of the data cast to a short.</summary>
    public short GetShort() { return (short)data.Value; }


    /// <summary>Returns the value of the data cast to a double.</summary>
    public double GetDouble() { return (double)data.Value; }


    /// <summary>Returns the value of the data cast to a bool.</summary>
    public bool GetBoolean() { return (bool)data.Value; }


    /// <summary>Returns the value of the data cast to a DateTime.</summary>
    public DateTime GetDate() { return (DateTime)data.Value; }


    /// <summary>Returns the byte[] value of the data.</summary>
    public byte[] GetBytes() { return (byte[])data.Value; }


    /// <summary>Returns true if the objects' values are identical to each other.</summary>
    public override bool Equals(object obj)
    {
        // Compares equal to a bare MarkerData as well as to another wrapper, so either form can be
        // passed in.
        if (obj is MarkerData)
            return data.Equals((MarkerData)obj);
        WritingMarkerData wmd = obj as WritingMarkerData;
        // The as cast yields null for other types and for null, so both return false.
        return wmd != null && data.Equals(wmd.data);
    }


    private MarkerData data;
}
