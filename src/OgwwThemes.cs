/*
 * Imports native theme setup: Init reports success as a bool, and Release takes no arguments.
 */
using System.Runtime.InteropServices;

namespace OpenGLfromDLL
{
    public static class OgwwThemes
    {
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwThemes_Init")]
        public static extern bool Init();
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwThemes_Release")]
        public static extern void Release();
    }
}
