/*
 * Declares the few system functions, structs and message values the program calls directly rather
 * than through ogww32.dll.
 */
using System.Runtime.InteropServices;

namespace OpenGLfromDLL
{
    public static class Win32
    {
        /// <summary>
        /// With no CharSet, the default Ansi setting lets the runtime bind to SendMessageA when
        /// there is no exact SendMessage export.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(nint hWnd, WM uiMsg, uint wParam, int lParam);

        [DllImport("Comctl32.dll", EntryPoint = "InitCommonControls")]
        public static extern void InitCommonControls();

        /// <summary>
        /// crColor is a COLORREF laid out as 0x00BBGGRR, so pure red is 0x000000FF.
        /// </summary>
        [DllImport("Gdi32.dll", EntryPoint = "CreateSolidBrush")]
        public static extern nint CreateSolidBrush(uint crColor);

        /// <summary>
        /// Each device context from GetDC must be returned with ReleaseDC, using the same window
        /// handle.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "GetDC")]
        public static extern nint GetDC(nint hWnd);
        [DllImport("User32.dll", EntryPoint = "ReleaseDC")]
        public static extern nint ReleaseDC(nint hWnd, nint hDC);

        /// <summary>
        /// These structs use default sequential layout, so their field order matches the Win32
        /// POINT, RECT and SIZE layouts when they are passed by value.
        /// </summary>
        public struct POINT
        {
            public int x;
            public int y;
        }
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }
        public struct SIZE
        {
            public int cx;
            public int cy;
        }

        public enum WM : uint
        {
            /// <summary>
            /// Matches the Win32 value of the WM_SIZE message.
            /// </summary>
            WM_SIZE = 5
        }
    }
}
