/*
 * Imports operations on a tool bar proxy, such as the one OgwwMainFrame.ToolBarCreateAndRegister
 * returns. Buttons are added from an image bitmap and a mask bitmap, and Show displays the tool
 * bar.
 */
using System.Runtime.InteropServices;

namespace OpenGLfromDLL
{
    public static class OgwwToolBar
    {
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwToolBar_HParentWnd")]
        public static extern nint HParentWnd(nint toolbarProxy);

        /// <summary>
        /// byState and byStyle are single bytes, matching the byte-sized state and style fields of
        /// a Win32 toolbar button.
        /// </summary>
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwToolBar_AddButton")]
        public static extern uint AddButton(nint toolbarProxy, nint hBmpImage, nint hBmpMask, uint uiCommandID, byte byState, byte byStyle);
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwToolBar_Show")]
        public static extern nint Show(nint toolbarProxy);
    }
}
