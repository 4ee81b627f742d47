using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

/// <summary>
/// 农场相机: 触摸/鼠标拖动, 缩放, 平滑移动, 跟随
/// </summary>
public class FarmCameraMove : MonoBehaviour
{
    public static FarmCameraMove m_instance;
    public static FarmCameraType camera_type = FarmCameraType.Camera_Free;

    public bool isActiveMouse;
    public float selfmove_time;
    public bool CurrentIsPcPlatform;
    public bool updateLevel;
    public bool RedEnvelope;
    public bool showWarnBox;
    public Camera maps_camera;
    public bool is_guide_lockCamera;
    public float middleScale;
    public bool isMouseDown;
    public bool isSwipe;
    public bool isSwipeAni;
    public bool isPinch;
    public bool isPinchAni;
    public float scale_min_z;
    public float scale_max_z;
    public float scale_number;
    public int OnUIMoveType;
    public float upperDistance;
    public List<Transform> rect_margin_list;
    public bool mMoving;
    public float move_timenumber;

    void Awake()
    {
        m_instance = this;
    }

    public void AddTouchEvent()
    {
        throw new NotImplementedException();
    }

    public void DelTouchEvent()
    {
        throw new NotImplementedException();
    }

    public bool GetIsClick()
    {
        throw new NotImplementedException();
    }

    public void setMoveSpeed(string speed)
    {
        throw new NotImplementedException();
    }

    public void setPinchNumber(string number)
    {
        throw new NotImplementedException();
    }

    public static Vector3 getPosionUI(Vector3 pos)
    {
        throw new NotImplementedException();
    }

    public void setSynBuilding()
    {
        throw new NotImplementedException();
    }

    public void MoveLenSwitch(Vector3 pos)
    {
        throw new NotImplementedException();
    }

    public void MoveLenSwitch(Vector3 pos, bool instant)
    {
        throw new NotImplementedException();
    }

    public void setMyCameraPos()
    {
        throw new NotImplementedException();
    }

    public void resetMyCameraPos()
    {
        throw new NotImplementedException();
    }

    public void resetInitCameraPos()
    {
        throw new NotImplementedException();
    }

    public void MoveSmooth(Vector3 target, float time, LuaFunction func)
    {
        throw new NotImplementedException();
    }

    public void MoveSmooth(Vector3 target, float time, LuaFunction func, float z)
    {
        throw new NotImplementedException();
    }

    public void setFollowMoveObj(Transform target, float speed, bool follow)
    {
        throw new NotImplementedException();
    }

    public Vector3 getToCameraPosition(Vector3 pos)
    {
        throw new NotImplementedException();
    }

    public Vector2 getToScreenPosition(Vector3 pos)
    {
        throw new NotImplementedException();
    }

    public void sendInputEnd(string str)
    {
        throw new NotImplementedException();
    }
}
