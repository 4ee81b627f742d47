/// <summary>
/// 农场相机模式
/// </summary>
public enum FarmCameraType
{
    /// <summary>
    /// Only Camera_Free lets drags and zoom move the camera; every other value locks it.
    /// </summary>
    Camera_Free = 0,         //自由移动
    Camera_LockScreen = 1,   //锁屏
    Camera_Production = 2,   //生产
    Camera_MoveBuild = 3,    //移动建筑
    Camera_GuidePanel = 4,   //引导面板
}
