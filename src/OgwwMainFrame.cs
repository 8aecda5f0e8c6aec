/*
 * Declares the managed entry points into the main frame functions of ogww32.dll, all using the
 * Cdecl convention. Construct yields the nint proxy that nearly every other import here takes as
 * windowProxy, and Destruct receives that same proxy at the end. Menus, tool bar, status bar, main
 * content and layouter are attached through this proxy. Imports marked CharSet.Unicode pass their
 * strings as UTF-16 pointers that are valid only for the duration of the call.
 */
using System.Runtime.InteropServices;

namespace OpenGLfromDLL
{
    public static class OgwwMainFrame
    {
        /// <summary>
        /// Returns the proxy handle that the other imports take as windowProxy; keep it until it is
        /// passed to Destruct.
        /// </summary>
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwMainFrame_Construct")]
        public static extern nint Construct(nint hInst, nint hPrevInst);

        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwMainFrame_Destruct")]
        public static extern bool Destruct(nint windowProxy);
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwMainFrame_HPrevInst")]
        public static extern nint HPrevInst(nint windowProxy);
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwMainFrame_HResCtx")]
        public static extern nint HResCtx(nint windowProxy);
        /// <summary>
        /// The marshaller gives native code a function pointer that stays valid only while the
        /// delegate object is reachable. The caller must therefore hold a reference to the delegate
        /// for as long as the native side may invoke it. A temporary lambda can be garbage
        /// collected, and later calls through the pointer would then fail.
        /// </summary>
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwMainFrame_RegisterMessageLoopPreprocessCallback")]
        public static extern void RegisterMessageLoopPreprocessCallback(nint windowProxy, OgwwGenericWindow.WNDPROCCB lpfnMessageLoopPreprocessCallback);
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "OgwwMainFrame_Show")]
        public static extern nint Show(nint windowProxy, string windowClassName, string windowName, int nCmdShow);
        /// <summary>
        /// The idle delegate is kept alive by this argument only for the duration of this call,
        /// which lasts until the native loop returns its int result.
        /// </summary>
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwMainFrame_Run")]
        public static extern int Run(nint windowProxy, OgwwGenericWindow.IDLEPROCCB lpfnIdleProc);
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwMainFrame_PostQuitMessage")]
        public static extern void PostQuitMessage(int nExitCode);
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwMainFrame_Sleep")]
        public static extern void Sleep(uint dwMilliseconds);

        /// <summary>
        /// The handle returned by CreateMenu is what the Append calls take as hParentMenu. Nesting
        /// comes from passing one created menu as hMenu to AppendMenuPopup on another.
        /// </summary>
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwMainFrame_CreateMenu")]
        public static extern nint CreateMenu();
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "OgwwMainFrame_AppendMenuPopup")]
        public static extern bool AppendMenuPopup(nint hParentMenu, nint hMenu, string wcsText);
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "OgwwMainFrame_AppendMenuEntry")]
        public static extern bool AppendMenuEntry(nint hParentMenu, uint nMenuId, string wcsText);
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwMainFrame_AppendMenuSeparator")]
        public static extern bool AppendMenuSeparator(nint hParentMenu);
        /// <summary>
        /// Unlike the calls around it, SetMenu takes a native window handle rather than the frame
        /// proxy, so the value from Construct does not belong here.
        /// </summary>
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwMainFrame_SetMenu")]
        public static extern bool SetMenu(nint hWnd, nint hMenu);
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwMainFrame_HMenuBar")]
        public static extern nint HMenuBar(nint windowProxy);

        /// <summary>
        /// Both create calls take the frame proxy plus a separate parent window handle. Their
        /// results are the proxies that OgwwStatusBar and OgwwToolBar methods take as their first
        /// argument.
        /// </summary>
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwMainFrame_StatusBarCreateAndRegister")]
        public static extern nint StatusBarCreateAndRegister(nint windowProxy, nint hWndParent, int idStatus, int iCountParts);
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwMainFrame_ToolBarCreateAndRegister")]
        public static extern nint ToolBarCreateAndRegister(nint windowProxy, nint hWndParent, uint iToolBarID, uint iBitmapSize, ushort wBitmapCount);

        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwMainFrame_ToolBar")]
        public static extern nint ToolBar(nint windowProxy);
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwMainFrame_StatusBar")]
        public static extern nint StatusBar(nint windowProxy);

        /// <summary>
        /// mainContentProxy and layouterProxy are proxies created elsewhere, for example by
        /// OgwwRowLayouter.Construct for the layouter. The Unregister variants return an nint
        /// instead of a bool.
        /// </summary>
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwMainFrame_MainContentRegister")]
        public static extern bool MainContentRegister(nint windowProxy, nint mainContentProxy);
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwMainFrame_MainContentUnregister")]
        public static extern nint MainContentUnregister(nint windowProxy);
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwMainFrame_LayouterRegister")]
        public static extern bool LayouterRegister(nint windowProxy, nint layouterProxy);
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwMainFrame_LayouterUnregister")]
        public static extern nint LayouterUnregister(nint windowProxy);
    }
}
