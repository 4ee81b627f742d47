/*
 * Registers each wrapped class with the Lua state, opening nested modules so each wrapper lands in
 * the table for its namespace.
 */
using LuaInterface;

/// <summary>
/// 把全部导出类注册到 Lua：A_B_CWrap 绑定 A.B.C，放在模块 A.B 里（嵌套表），无前缀的放在全局表。
/// </summary>
public static class LuaBinder
{
    public static void Bind(LuaState L)
    {
        // BeginModule(null) opens the global table; every BeginModule needs a matching EndModule,
        // and the last one closes this global scope.
        L.BeginModule(null);
        FarmCameraMoveWrap.Register(L);
        FarmCameraTypeWrap.Register(L);
        InfoObjWrap.Register(L);
        LoadingGlobalWrap.Register(L);
        LoadingPanelWrap.Register(L);
        SDKManagerWrap.Register(L);
        L.BeginModule("FairyGUI");
        FairyGUI_TweenValueWrap.Register(L);
        FairyGUI_TypingEffectWrap.Register(L);
        L.EndModule();
        L.BeginModule("LuaFramework");
        LuaFramework_CheckPointUtilWrap.Register(L);
        LuaFramework_GameStartUpWrap.Register(L);
        L.EndModule();
        L.BeginModule("Spine");
        Spine_SkeletonExtensionsWrap.Register(L);
        // Opened inside Spine, so these bindings go into Spine.Unity.
        L.BeginModule("Unity");
        Spine_Unity_SkeletonExtensionsWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.BeginModule("UnityEngine");
        UnityEngine_GradientAlphaKeyWrap.Register(L);
        UnityEngine_GradientColorKeyWrap.Register(L);
        UnityEngine_SpriteDrawModeWrap.Register(L);
        L.EndModule();
        L.EndModule();
    }
}
