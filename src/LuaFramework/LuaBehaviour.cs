using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// 面板上的 Lua 组件
    /// </summary>
    public class LuaBehaviour : MonoBehaviour
    {
    }
}
