// Stand-in for UnityEngine.Input: the pointer (mouse button 0) and key releases, given by the host
// through Press, Move, Release and ReleaseKey and read by the scripts for one frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        public static Vector3 mousePosition;
        static bool held;
        static bool down;
        static bool up;
        static List<KeyCode> keysUp = new List<KeyCode>();

        /// <summary>
        /// Only button 0 can ever read as pressed in this stub, unlike Unity, where buttons 1 and 2
        /// report the right and middle mouse buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && down;
        }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && held;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && up;
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return keysUp.Contains(key);
        }

        public static void Press(Vector2 screen)
        {
            mousePosition = screen;
            held = down = true;
        }

        public static void Move(Vector2 screen)
        {
            mousePosition = screen;
        }

        public static void Release()
        {
            held = false;
            up = true;
        }

        public static void ReleaseKey(KeyCode key)
        {
            keysUp.Add(key);
        }

        internal static void EndFrame()
        {
            down = up = false;
            keysUp.Clear();
        }

        internal static void Reset()
        {
            EndFrame();
            held = false;
            mousePosition = Vector3.zero;
        }
    }
}
