/*
 * Moves the map camera from touch or mouse input and from calls made by other code. Update reads
 * input only while AddTouchEvent has switched it on, then runs up to three motions each frame:
 * swipe inertia that decays by 0.9 per frame, a pinch animation that eases z toward middleScale,
 * and either a timed move toward moveTo, which calls a Lua callback once at the end, or following
 * a target. While IsLocked is true, press, swipe and click are still tracked but the camera is not
 * dragged or zoomed. SetPosition and MoveSmooth cancel the running animations so they don't fight
 * over the position.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using LuaInterface;
using UnityEngine;

/// <summary>
/// 农场相机: 触摸/鼠标拖动, 缩放, 平滑移动, 跟随
/// </summary>
public class FarmCameraMove : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; getPosionUI reads it statically, so it holds the most recently awakened
    /// instance.
    /// </summary>
    public static FarmCameraMove m_instance;
    /// <summary>
    /// Static, so shared by every instance; any value other than Camera_Free locks dragging and
    /// zooming through IsLocked.
    /// </summary>
    public static FarmCameraType camera_type = FarmCameraType.Camera_Free;

    public bool isActiveMouse;
    public float selfmove_time = 0.5f;   //MoveLenSwitch 自己移动的时间(秒)
    public bool CurrentIsPcPlatform;
    public bool updateLevel;
    public bool RedEnvelope;
    public bool showWarnBox;
    public Camera maps_camera;
    public bool is_guide_lockCamera;
    public float middleScale;            //缩放目标 z
    public bool isMouseDown;
    public bool isSwipe;
    public bool isSwipeAni;
    public bool isPinch;
    public bool isPinchAni;
    public float scale_min_z = -30;
    public float scale_max_z = -5;
    public float scale_number = 0.02f;   //每像素缩放量
    public int OnUIMoveType;
    public float upperDistance;
    public List<Transform> rect_margin_list;
    public bool mMoving;
    public float move_timenumber;        //平滑移动已用时间

    const float ClickDistance = 10;      //超过这个像素算拖动
    const float WheelPixels = 100;       //滚轮一格算多少像素的双指缩放

    /// <summary>
    /// Input is read only while this is true; AddTouchEvent sets it and DelTouchEvent clears it.
    /// </summary>
    bool touchOn;
    /// <summary>
    /// True only after a release whose press never moved more than ClickDistance pixels; the next
    /// press resets it.
    /// </summary>
    bool isClick;
    float moveSpeed = 0.02f;             //每像素移动量
    /// <summary>
    /// swipeSpeed holds the last frame's pixel delta and becomes the inertia velocity after
    /// release.
    /// </summary>
    Vector2 pressPos, lastPos, swipeSpeed;
    float pinchDistance;
    /// <summary>
    /// initPos is captured once in Start, myPos by setMyCameraPos.
    /// </summary>
    Vector3 moveFrom, moveTo, myPos, initPos;
    float moveTime;
    LuaFunction moveFunc;
    Transform followObj;
    float followSpeed;

    void Awake()
    {
        m_instance = this;
    }

    void Start()
    {
        // If maps_camera is unset here, initPos stays the zero vector and resetInitCameraPos later
        // moves there.
        if (maps_camera != null) initPos = maps_camera.transform.position;
    }

    void Update()
    {
        if (maps_camera == null) return;
        if (touchOn) HandleInput();
        Transform cam = maps_camera.transform;
        if (isSwipeAni)
        {
            MoveBy(swipeSpeed);
            // Example: a release at 20 px per frame decays to 18, 16.2 and so on, and stops once
            // below 0.5, after about 35 frames.
            swipeSpeed = swipeSpeed * 0.9f;
            isSwipeAni = swipeSpeed.magnitude > 0.5f;
        }
        if (isPinchAni)
        {
            Vector3 p = cam.position;
            // Closes 30% of the remaining gap per frame and snaps once within 0.01, so the exact
            // comparison on the next line can end the animation.
            p.z = Mathf.Abs(p.z - middleScale) < 0.01f ? middleScale : Mathf.Lerp(p.z, middleScale, 0.3f);
            cam.position = p;
            isPinchAni = p.z != middleScale;
        }
        if (mMoving)
        {
            move_timenumber += Time.deltaTime;
            // A zero or negative time jumps straight to the target on the first frame.
            float t = moveTime > 0 ? move_timenumber / moveTime : 1;
            cam.position = t >= 1 ? moveTo : Vector3.Lerp(moveFrom, moveTo, t);
            if (t >= 1)
            {
                mMoving = false;
                // The field is cleared before calling, so a callback that starts a new MoveSmooth
                // keeps its own function instead of having it disposed here.
                LuaFunction func = moveFunc;
                moveFunc = null;
                if (func != null)
                {
                    func.Call();
                    func.Dispose();
                }
            }
        }
        else if (followObj != null)
        {
            // Following runs only when no timed move is active; MoveTowards caps the step at
            // followSpeed world units per second.
            cam.position = Vector3.MoveTowards(cam.position, getToCameraPosition(followObj.position), followSpeed * Time.deltaTime);
        }
    }

    //锁定模式或引导锁定时相机不动
    bool IsLocked()
    {
        return camera_type != FarmCameraType.Camera_Free || is_guide_lockCamera;
    }

    void HandleInput()
    {
        bool locked = IsLocked();
        if (Input.touchCount >= 2)
        {
            Vector2 a = Input.GetTouch(0).position, b = Input.GetTouch(1).position;
            float d = Vector2.Distance(a, b);
            if (!isPinch)
            {
                // The first two-finger frame only records the distance; marking isSwipe and
                // isMouseDown makes the later release count as a drag, not a click.
                isPinch = isMouseDown = isSwipe = true;     //双指不算点击
                isSwipeAni = false;
                swipeSpeed = Vector2.zero;
            }
            else if (!locked) Zoom(d - pinchDistance);
            pinchDistance = d;
            lastPos = a;
            return;
        }
        bool pinchEnded = isPinch;
        isPinch = false;
        bool down;
        Vector2 pos;
        if (Input.touchCount == 1)
        {
            Touch touch = Input.GetTouch(0);
            down = touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled;
            pos = touch.position;
        }
        else
        {
            down = Input.GetMouseButton(0);
            pos = Input.mousePosition;
        }
        if (pinchEnded) lastPos = pos;     //双指刚结束: 留下的手指从这里开始拖动, 不移动也没有惯性
        // A new press resets drag state and inertia; pressPos anchors the ClickDistance test.
        if (down && !isMouseDown)
        {
            isMouseDown = true;
            isSwipe = isClick = isSwipeAni = false;
            pressPos = lastPos = pos;
            swipeSpeed = Vector2.zero;
        }
        else if (down)
        {
            // Once the pointer is more than 10 px from the press point, the gesture stays a swipe
            // until release.
            if (!isSwipe && Vector2.Distance(pos, pressPos) > ClickDistance) isSwipe = true;
            if (isSwipe && !locked)
            {
                swipeSpeed = pos - lastPos;
                MoveBy(swipeSpeed);
            }
            lastPos = pos;
        }
        else if (isMouseDown)
        {
            isMouseDown = false;
            isClick = !isSwipe;
            // Inertia starts only for an unlocked swipe whose last frame moved more than 0.5 px.
            isSwipeAni = isSwipe && !locked && swipeSpeed.magnitude > 0.5f;
            isSwipe = false;
        }
        float wheel = Input.GetAxis("Mouse ScrollWheel");
        // One wheel unit counts as 100 pinch pixels; with scale_number 0.02 a wheel value of 0.1
        // moves z by 0.2.
        if (wheel != 0 && !locked) Zoom(wheel * WheelPixels);
    }

    //屏幕像素位移 -> 相机反向移动, 限制在 rect_margin_list 围成的范围内
    void MoveBy(Vector2 screenDelta)
    {
        // The camera moves opposite the finger, moveSpeed world units per pixel; with 0.02 a 50 px
        // drag shifts it by 1 unit.
        Vector3 p = maps_camera.transform.position - new Vector3(screenDelta.x, screenDelta.y, 0) * moveSpeed;
        if (rect_margin_list != null && rect_margin_list.Count > 0)
        {
            // The bounds are the x/y box around all margin transforms, recomputed each call so
            // moved markers take effect; z is not clamped.
            Vector3 min = rect_margin_list[0].position, max = min;
            foreach (Transform t in rect_margin_list)
            {
                Vector3 m = t.position;
                min = new Vector3(Mathf.Min(min.x, m.x), Mathf.Min(min.y, m.y), 0);
                max = new Vector3(Mathf.Max(max.x, m.x), Mathf.Max(max.y, m.y), 0);
            }
            p.x = Mathf.Clamp(p.x, min.x, max.x);
            p.y = Mathf.Clamp(p.y, min.y, max.y);
        }
        maps_camera.transform.position = p;
    }

    //两指张开(像素增加)相机沿 z 前进, 限制在 scale_min_z..scale_max_z
    void Zoom(float pixels)
    {
        // During a running pinch animation the new step adds to the previous target, so fast
        // pinches accumulate instead of restarting from the lagging current z.
        float from = isPinchAni ? middleScale : maps_camera.transform.position.z;
        // Example: target -10, 100 px spread, 0.02 per pixel gives -8; the result is clamped to
        // -30..-5.
        middleScale = Mathf.Clamp(from + pixels * scale_number, scale_min_z, scale_max_z);
        isPinchAni = true;
    }

    void SetPosition(Vector3 pos)
    {
        // Stops inertia, zoom easing and any timed move, so none of them overwrites this position
        // on the next frame.
        isSwipeAni = isPinchAni = mMoving = false;
        maps_camera.transform.position = pos;
    }

    public void AddTouchEvent()
    {
        touchOn = true;
    }

    public void DelTouchEvent()
    {
        touchOn = false;
        // Also clears press and animation state, so a gesture cut off while input is off doesn't
        // resume.
        sendInputEnd("");
    }

    public bool GetIsClick()
    {
        return isClick;
    }

    public void setMoveSpeed(string speed)
    {
        // Invariant culture makes a dot decimal parse the same under every device locale; text
        // that isn't a number throws FormatException.
        moveSpeed = float.Parse(speed, CultureInfo.InvariantCulture);
    }

    public void setPinchNumber(string number)
    {
        scale_number = float.Parse(number, CultureInfo.InvariantCulture);
    }

    //世界坐标 -> 地图相机屏幕点 -> UI 相机("Stage Camera")空间
    public static Vector3 getPosionUI(Vector3 pos)
    {
        Vector3 screen = m_instance.maps_camera.WorldToScreenPoint(pos);
        // Finds the UI camera by name on each call; both m_instance and that object must exist.
        return GameObject.Find("Stage Camera").GetComponent<Camera>().ScreenToWorldPoint(screen);
    }

    //合成/移动建筑时相机不随拖动
    public void setSynBuilding()
    {
        camera_type = FarmCameraType.Camera_MoveBuild;
    }

    public void MoveLenSwitch(Vector3 pos)
    {
        MoveLenSwitch(pos, false);
    }

    public void MoveLenSwitch(Vector3 pos, bool instant)
    {
        Vector3 target = getToCameraPosition(pos);
        // A selfmove_time of zero or less also jumps instantly.
        if (instant || selfmove_time <= 0) SetPosition(target);
        else MoveSmooth(target, selfmove_time, null);
    }

    public void setMyCameraPos()
    {
        myPos = maps_camera.transform.position;
    }

    public void resetMyCameraPos()
    {
        SetPosition(myPos);
    }

    public void resetInitCameraPos()
    {
        SetPosition(initPos);
    }

    public void MoveSmooth(Vector3 target, float time, LuaFunction func)
    {
        MoveSmooth(target, time, func, maps_camera.transform.position.z);
    }

    public void MoveSmooth(Vector3 target, float time, LuaFunction func, float z)
    {
        isSwipeAni = isPinchAni = false;
        moveFrom = maps_camera.transform.position;
        // The target's own z is ignored; z comes from the argument, which the shorter overload
        // fills with the current z.
        moveTo = new Vector3(target.x, target.y, z);
        moveTime = time;
        moveFunc = func;
        move_timenumber = 0;
        mMoving = true;
    }

    public void setFollowMoveObj(Transform target, float speed, bool follow)
    {
        // Passing follow false stops following; a running timed move still takes priority each
        // frame.
        followObj = follow ? target : null;
        followSpeed = speed;
    }

    //保持当前 z, 让 pos 落在相机正前方(屏幕中心)的相机位置
    public Vector3 getToCameraPosition(Vector3 pos)
    {
        Transform cam = maps_camera.transform;
        Vector3 forward = cam.rotation * new Vector3(0, 0, 1);
        float z = cam.position.z;
        // t is the distance along the view direction from the camera's z plane to pos; stepping
        // back that far from pos gives a camera point that looks at pos. Example: forward (0,0,1),
        // camera z -10, pos (3,4,0) gives t 10 and (3,4,-10).
        float t = (pos.z - z) / forward.z;
        return new Vector3(pos.x - forward.x * t, pos.y - forward.y * t, z);
    }

    public Vector2 getToScreenPosition(Vector3 pos)
    {
        return maps_camera.WorldToScreenPoint(pos);
    }

    //原生端通知输入结束: 清掉按下/拖动/缩放状态
    public void sendInputEnd(string str)
    {
        // isClick is left as it is, so GetIsClick still reports the last release.
        isMouseDown = isSwipe = isPinch = isSwipeAni = isPinchAni = false;
    }
}
