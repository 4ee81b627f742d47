/*
 * Base for the managers. facade is AppFacade.Instance, and each typed property looks up its
 * manager in the facade's registry by a fixed name string on every access.
 */
using LuaFramework;
using UnityEngine;

/// <summary>
/// 所有管理器的基类: 通过 AppFacade 的注册表取得其他管理器, 没有注册时返回 null.
/// </summary>
public class Manager : MonoBehaviour
{
    protected AppFacade facade
    {
        get
        {
            return AppFacade.Instance;
        }
    }

    protected ResourceManager ResManager
    {
        get
        {
            return facade.GetManager<ResourceManager>("ResourceManager");
        }
    }

    protected NetworkManager NetManager
    {
        get
        {
            return facade.GetManager<NetworkManager>("NetworkManager");
        }
    }

    protected LuaManager LuaManager
    {
        get
        {
            return facade.GetManager<LuaManager>("LuaManager");
        }
    }
}
