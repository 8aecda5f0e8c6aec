/*
 * Imports text access on a status bar proxy, such as the one
 * OgwwMainFrame.StatusBarCreateAndRegister returns, with each part addressed by index.
 */
using System.Runtime.InteropServices;

namespace OpenGLfromDLL
{
    public static class OgwwStatusBar
    {
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwStatusBar_HParentWnd")]
        public static extern nint HParentWnd(nint statusBarProxy);

        /// <summary>
        /// The marshaller copies the returned UTF-16 string and then frees the native pointer with
        /// CoTaskMemFree, so the native side must allocate it that way.
        /// </summary>
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "OgwwStatusBar_GetText")]
        public static extern string GetText(nint statusBarProxy, int iPartIndex);

        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "OgwwStatusBar_SetText")]
        public static extern void SetText(nint statusBarProxy, int iPartIndex, string wszText);
    }
}
