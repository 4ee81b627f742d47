using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Farm.Tests
{
    // The farm camera driven from Lua through LuaBinder, fed mouse and touch input over stepped frames.
    public class CameraTests : IDisposable
    {
        readonly LuaState lua = LuaRun.State();
        readonly Camera cam;

        public CameraTests()
        {
            TestEngine.Fresh();
            var go = new GameObject("MapsCamera");
            cam = go.AddComponent<Camera>();
            cam.transform.position = new Vector3(0, 0, -10);
            go.AddComponent<FarmCameraMove>().maps_camera = cam;     // as the scene would wire it
            Run("cam = FarmCameraMove.m_instance; FarmCameraMove.camera_type = FarmCameraType.Camera_Free; cam:AddTouchEvent()");
        }

        public void Dispose() { lua.Dispose(); }

        // Runs a Lua body as a function (arguments as ...) and returns its results; fails on a Lua error.
        object[] Run(string body, params object[] args)
        {
            object[] r = LuaRun.Call(lua, body, args);
            Assert.NotNull(r);
            return r;
        }

        void At(Vector3 expected) { Near(expected, cam.transform.position); }

        static void Near(Vector3 expected, Vector3 actual)
        {
            Assert.True(Vector3.Distance(expected, actual) < 1e-3f, "expected " + expected + ", got " + actual);
        }

        bool LuaBool(string expr) { return (bool)Run("return " + expr)[0]; }

        // Mouse pressed at from, moved in steps of `step` px for `frames` frames; released unless hold.
        static void Drag(Vector3 from, Vector3 step, int frames, bool hold = false)
        {
            Input.SetMouse(from, true);
            EngineLoop.Step();
            for (int i = 1; i <= frames; i++)
            {
                Input.SetMouse(from + step * i, true);
                EngineLoop.Step();
            }
            if (hold) return;
            Input.SetMouse(from + step * frames, false);
            EngineLoop.Step();
        }

        static void Pinch(float startGap, float growPerFrame, int frames)
        {
            for (int i = 0; i <= frames; i++)
            {
                float h = (startGap + growPerFrame * i) / 2;
                Input.SetTouches(new Touch { fingerId = 0, position = new Vector2(640 - h, 360), phase = TouchPhase.Moved },
                                 new Touch { fingerId = 1, position = new Vector2(640 + h, 360), phase = TouchPhase.Moved });
                EngineLoop.Step();
            }
            Input.SetTouches();
            EngineLoop.Step();
        }

        [Fact]
        public void LuaDrivesDragTapPinchSmoothMovesAndConversions()
        {
            // A press and release in place is a click and leaves the camera where it was.
            Drag(new Vector3(400, 300), Vector3.zero, 2);
            Assert.True(LuaBool("cam:GetIsClick()"));
            At(new Vector3(0, 0, -10));

            // Dragging right moves the camera left (the map follows the finger) and is not a click;
            // after release it eases on a little further and then stops.
            Run("cam:setMoveSpeed('0.01')");
            Drag(new Vector3(400, 300), new Vector3(20, 0), 10, hold: true);
            Assert.Equal(-2f, cam.transform.position.x, 3);
            Input.SetMouse(new Vector3(600, 300), false);
            EngineLoop.Step();
            Assert.True(TestEngine.StepUntil(() => !LuaBool("cam.isSwipeAni"), 100));
            Assert.False(LuaBool("cam:GetIsClick()"));
            float eased = cam.transform.position.x;
            Assert.True(eased < -3f, "eased " + eased);
            EngineLoop.Step(5);
            Assert.Equal(eased, cam.transform.position.x);

            // Spreading two fingers zooms in along z and stops at scale_max_z; the mouse wheel zooms out.
            Run("cam.scale_min_z = -20; cam.scale_max_z = -6; cam:setPinchNumber('0.01')");
            Pinch(100, 40, 4);
            Assert.True(TestEngine.StepUntil(() => !LuaBool("cam.isPinchAni"), 100));
            Assert.Equal(-8.4f, cam.transform.position.z, 3);         // 160 px * 0.01
            Pinch(100, 100, 20);
            Assert.True(TestEngine.StepUntil(() => !LuaBool("cam.isPinchAni"), 100));
            Assert.Equal(-6f, cam.transform.position.z);
            Assert.False(LuaBool("cam:GetIsClick()"));
            Input.SetScroll(-2);                                      // 200 px worth
            EngineLoop.Step();
            Assert.True(TestEngine.StepUntil(() => !LuaBool("cam.isPinchAni"), 100));
            Assert.Equal(-8f, cam.transform.position.z, 3);

            // MoveSmooth over 1 s (30 frames) reaches the target with z kept and calls fn once.
            Run("n = 0; cam:MoveSmooth({x = 5, y = 3, z = 0}, 1, function() n = n + 1 end)");
            EngineLoop.Step(28);
            Assert.True(LuaBool("cam.mMoving and n == 0"));
            EngineLoop.Step(3);
            Assert.True(LuaBool("not cam.mMoving and n == 1"));
            At(new Vector3(5, 3, -8));
            EngineLoop.Step(5);
            Assert.True(LuaBool("n == 1"));
            // The five-argument form also sets z.
            Run("cam:MoveSmooth({x = 5, y = 3, z = 0}, 0.1, function() end, -12)");
            EngineLoop.Step(4);
            At(new Vector3(5, 3, -12));

            // The point the camera looks at is the screen centre; getToCameraPosition centres a point.
            object[] s = Run("local p = cam:getToScreenPosition({x = 5, y = 3, z = 0}); return p.x, p.y");
            Assert.Equal(Screen.width / 2.0, (double)s[0], 2);
            Assert.Equal(Screen.height / 2.0, (double)s[1], 2);
            cam.transform.localRotation = Quaternion.Euler(30, 0, 0);
            object[] c = Run("local p = cam:getToCameraPosition({x = 1, y = 2, z = 0}); return p.x, p.y, p.z");
            cam.transform.position = new Vector3((float)(double)c[0], (float)(double)c[1], (float)(double)c[2]);
            Vector3 centre = cam.WorldToScreenPoint(new Vector3(1, 2, 0));
            Assert.Equal(Screen.width / 2f, centre.x, 2);
            Assert.Equal(Screen.height / 2f, centre.y, 2);
            cam.transform.localRotation = Quaternion.identity;

            // getPosionUI: the same screen point, seen by the UI camera.
            Camera ui = new GameObject("Stage Camera").AddComponent<Camera>();
            ui.transform.position = new Vector3(100, 100, 0);
            object[] u = Run("local p = FarmCameraMove.getPosionUI({x = 2, y = 1, z = 0}); return p.x, p.y, p.z");
            Vector3 back = ui.WorldToScreenPoint(new Vector3((float)(double)u[0], (float)(double)u[1], (float)(double)u[2]));
            Vector3 seen = cam.WorldToScreenPoint(new Vector3(2, 1, 0));
            Assert.Equal(seen.x, back.x, 2);
            Assert.Equal(seen.y, back.y, 2);

            // Saved position survives a move; the initial position comes back too.
            Vector3 saved = cam.transform.position;
            Run("cam:setMyCameraPos(); cam:MoveLenSwitch({x = -4, y = 2, z = 0}, true)");
            At(new Vector3(-4, 2, saved.z));
            Run("cam:resetMyCameraPos()");
            At(saved);
            Run("cam.selfmove_time = 0.2; cam:MoveLenSwitch({x = 1, y = 1, z = 0})");
            Assert.True(TestEngine.StepUntil(() => !LuaBool("cam.mMoving"), 10));
            At(new Vector3(1, 1, saved.z));
            Run("cam:resetInitCameraPos()");
            At(new Vector3(0, 0, -10));

            // Following a transform at 30 units/s; switching it off leaves the camera in place.
            Transform target = new GameObject("Cow").transform;
            target.position = new Vector3(3, 0, 0);
            Run("cam:setFollowMoveObj(..., 30, true)", target);
            EngineLoop.Step(2);
            At(new Vector3(2, 0, -10));
            EngineLoop.Step(2);
            At(new Vector3(3, 0, -10));
            Run("cam:setFollowMoveObj(..., 30, false)", target);
            target.position = new Vector3(9, 0, 0);
            EngineLoop.Step(3);
            At(new Vector3(3, 0, -10));
        }

        [Fact]
        public void FingerLeftAfterAPinchStartsANewDragWithoutAJump()
        {
            Touch second = new Touch { fingerId = 1, position = new Vector2(1000, 360), phase = TouchPhase.Moved };
            for (int i = 0; i < 3; i++)
            {
                Input.SetTouches(new Touch { fingerId = 0, position = new Vector2(600, 360), phase = TouchPhase.Moved }, second);
                EngineLoop.Step();
            }
            Input.SetTouches(second);                                 // touch 0 lifts, the other stays
            EngineLoop.Step(5);
            At(new Vector3(0, 0, -10));
            for (int i = 1; i <= 5; i++)                              // then it drags as one finger does
            {
                second.position = new Vector2(1000 + 20 * i, 360);
                Input.SetTouches(second);
                EngineLoop.Step();
            }
            At(new Vector3(-2, 0, -10));
        }

        [Fact]
        public void LockingModesHoldTheCameraAndBoundsKeepItIn()
        {
            Run("cam:setMoveSpeed('0.01')");
            Vector3 start = cam.transform.position;
            foreach (string mode in new[] { "Camera_LockScreen", "Camera_Production", "Camera_MoveBuild", "Camera_GuidePanel" })
            {
                Run("FarmCameraMove.camera_type = FarmCameraType." + mode);
                Drag(new Vector3(400, 300), new Vector3(20, 0), 10);
                Pinch(100, 50, 5);
                Input.SetScroll(1);
                EngineLoop.Step(10);
                At(start);
                Drag(new Vector3(400, 300), Vector3.zero, 1);
                Assert.True(LuaBool("cam:GetIsClick()"), mode);     // taps still count
            }

            // The guide lock holds it in free mode too; setSynBuilding enters the move-building mode.
            Run("FarmCameraMove.camera_type = FarmCameraType.Camera_Free; cam.is_guide_lockCamera = true");
            Drag(new Vector3(400, 300), new Vector3(20, 0), 10);
            At(start);
            Run("cam.is_guide_lockCamera = false; cam:setSynBuilding()");
            Assert.True(LuaBool("FarmCameraMove.camera_type == FarmCameraType.Camera_MoveBuild"));
            Drag(new Vector3(400, 300), new Vector3(20, 0), 10);
            At(start);

            // DelTouchEvent switches input off, AddTouchEvent back on.
            Run("FarmCameraMove.camera_type = FarmCameraType.Camera_Free; cam:DelTouchEvent()");
            Drag(new Vector3(400, 300), new Vector3(20, 0), 10);
            At(start);
            Run("cam:AddTouchEvent()");
            for (int i = 0; i <= 6; i++)                             // one finger drags like the mouse
            {
                Input.SetTouches(new Touch { position = new Vector2(400 + 20 * i, 300), phase = i == 0 ? TouchPhase.Began : i == 6 ? TouchPhase.Ended : TouchPhase.Moved });
                EngineLoop.Step();
            }
            Input.SetTouches();
            EngineLoop.Step(30);
            Assert.True(cam.transform.position.x < -1, "moved " + cam.transform.position);

            // The marks of rect_margin_list bound x and y, however far the drag goes.
            var marks = new List<Transform>();
            foreach (Vector3 p in new[] { new Vector3(-3, -1, 0), new Vector3(4, 2, 0) })
            {
                Transform t = new GameObject("Margin").transform;
                t.position = p;
                marks.Add(t);
            }
            cam.GetComponent<FarmCameraMove>().rect_margin_list = marks;
            Drag(new Vector3(100, 100), new Vector3(100, 50), 10);
            EngineLoop.Step(30);
            At(new Vector3(-3, -1, -10));
            Drag(new Vector3(1200, 700), new Vector3(-100, -50), 10);
            EngineLoop.Step(30);
            At(new Vector3(4, 2, -10));
        }
    }
}
