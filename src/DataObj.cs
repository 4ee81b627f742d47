using System;

/// <summary>
/// InfoObj 的一条键值
/// </summary>
[Serializable]
public class DataObj
{
    public string key;
    public string value;
}
