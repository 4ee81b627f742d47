/*
 * Looks up a string by key in a serialized key-value array with a linear scan; on duplicate keys
 * the first entry wins, and a missing key or array gives an empty string.
 */
using UnityEngine;

/// <summary>
/// 按键查找字符串值
/// </summary>
public class InfoObj : MonoBehaviour
{
    public DataObj[] dataObj;

    /// <summary>
    /// 返回该键的值, 没有时返回空字符串
    /// </summary>
    public string getValueStr(string key)
    {
        if (dataObj != null)
        {
            for (int i = 0; i < dataObj.Length; i++)
            {
                if (dataObj[i] != null && dataObj[i].key == key)
                {
                    return dataObj[i].value;
                }
            }
        }
        return string.Empty;
    }
}
