using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// 面板上的 Lua 组件: 把 Awake/Start 交给与对象同名的 Lua 表 (如 TestPanel.Awake(gameObject))
    /// </summary>
    public class LuaBehaviour : MonoBehaviour
    {
        void Awake()
        {
            Util.CallMethod(name, "Awake", gameObject);
        }

        void Start()
        {
            Util.CallMethod(name, "Start");
        }
    }
}
