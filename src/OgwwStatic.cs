/*
 * Imports native static controls in label, bitmap and icon forms. All three are created from the
 * same instance handle, parent window, control ID, position, size and notify flag, and SetBitmap
 * or SetIcon then gives the returned proxy an image. POINT and SIZE are aliased from Win32 so the
 * native functions receive those structs by value.
 */
using System.Runtime.InteropServices;

using POINT = OpenGLfromDLL.Win32.POINT;
using SIZE = OpenGLfromDLL.Win32.SIZE;

namespace OpenGLfromDLL
{
    public static class OgwwStatic
    {
        /// <summary>
        /// bNotify marshals as a four-byte Win32 BOOL, the default for bool in P/Invoke.
        /// </summary>
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwStatic_ConstructLabel")]
        public static extern nint ConstructLabel(nint hInst, nint hWndParent, uint uiStaticID, POINT position, SIZE size, bool bNotify);
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwStatic_ConstructBitmap")]
        public static extern nint ConstructBitmap(nint hInst, nint hWndParent, uint uiStaticID, POINT position, SIZE size, bool bNotify);
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwStatic_ConstructIcon")]
        public static extern nint ConstructIcon(nint hInst, nint hWndParent, uint uiStaticID, POINT position, SIZE size, bool bNotify);

        /// <summary>
        /// bShared is likewise a four-byte BOOL. hBmp can be a handle produced by the OgwwUtils
        /// image helpers.
        /// </summary>
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwStatic_SetBitmap")]
        public static extern bool SetBitmap(nint staticProxy, nint hBmp, bool bShared);
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwStatic_SetIcon")]
        public static extern bool SetIcon(nint staticProxy, nint hIco, bool bShared);
    }
}
