// Stand-in for Unity's Input, Touch and TouchPhase (engine not available here): the host or a test
// feeds the state with SetTouches, SetMouse and SetScroll.
namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Ended, Canceled }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static Touch[] touches = new Touch[0];
        static bool held;
        static float scroll;

        public static Vector3 mousePosition { get; private set; }
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }

        // Only the left button (0) is simulated.
        public static bool GetMouseButton(int button) { return button == 0 && held; }

        public static float GetAxis(string axisName) { return axisName == "Mouse ScrollWheel" ? scroll : 0; }

        // Host side. Touches and the mouse stay as set; a scroll lasts one frame.
        public static void SetTouches(params Touch[] current) { touches = current ?? new Touch[0]; }
        public static void SetMouse(Vector3 position, bool isHeld) { mousePosition = position; held = isHeld; }
        public static void SetScroll(float delta) { scroll = delta; }

        internal static void EndOfFrame()
        {
            scroll = 0;
        }

        internal static void Reset()
        {
            touches = new Touch[0];
            held = false;
            scroll = 0;
            mousePosition = Vector3.zero;
        }
    }
}
