/*
 * Imports native helpers for the debug level setting and for building bitmap and icon handles from
 * files or raw bytes. These handles can then be given to the static controls and the tool bar.
 */
using System.Runtime.InteropServices;

namespace OpenGLfromDLL
{
    public static class OgwwUtils
    {
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Utils_GetDebugLevel")]
        public static extern int GetDebugLevel();

        /// <summary>
        /// The entry point name differs from the managed name. The marshaller copies the returned
        /// string and frees its native buffer with CoTaskMemFree.
        /// </summary>
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "Utils_CoGetDebugLevelName")]
        public static extern string GetDebugLevelName();
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Utils_SetDebugLevel")]
        public static extern bool SetDebugLevel(int nDebugLevel);

        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "Utils_LoadImage")]
        public static extern nint LoadImage(string wszImagePath);

        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "Utils_InspectBitmapFile")]
        public static extern void InspectBitmapFile(string wszImagePath);

        /// <summary>
        /// The palette and pixel arguments are raw pointers, so callers must place that data in
        /// pinned or unmanaged memory and keep it valid for the whole call. wColorCount carries the
        /// palette entry count.
        /// </summary>
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Utils_CreateDIBitmapFromBytes")]
        public static extern nint CreateDIBitmapFromBytes(int lWidth, int lHeight, ushort wBitPlanes, ushort wBitCount, nint pbColorByts, ushort wColorCount, nint pbPixelBytes, bool bPixelBitsReversed);
        /// <summary>
        /// Takes the same inputs as the DIB variant plus a device context. That context can come
        /// from Win32.GetDC and must then be handed back with Win32.ReleaseDC.
        /// </summary>
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "Utils_CreateDDBitmapFromBytes")]
        public static extern nint CreateDDBitmapFromBytes(nint hDC, int lWidth, int lHeight, ushort wBitPlanes, ushort wBitCount, nint pbColorByts, ushort wColorCount, nint pbPixelBytes, bool bPixelBitsReversed);

        /// <summary>
        /// Because wByteCount is a ushort, icon data passed this way is limited to 65535 bytes.
        /// </summary>
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "Utils_CreateIconFromBytes")]
        public static extern nint CreateIconFromBytes(nint pbIconBytes, ushort wByteCount, int lWidth, int lHeight);
    }
}
