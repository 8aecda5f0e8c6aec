/*
 * Exposes six ogww32.dll exports that return two bitmap data sets, an image and a mask, each as a
 * ushort color count plus raw pointers to color data and pixel data. The class holds no state;
 * callers read through the returned pointers, for example with Marshal.Copy, and need the count
 * alongside them.
 */
using System;
using System.Runtime.InteropServices;


namespace OpenGLfromDLL {
  public static class BMP_HELP_256 {
   /// <summary>
   /// Cdecl has to match how the native export is built, or the stack is left unbalanced after each
   /// call on x86.
   /// </summary>
   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "BMP_HELP_256_ColorCount")]
    public static extern ushort IMG_ColorCount();

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "BMP_HELP_256_ColorBits")]
    public static extern System.IntPtr IMG_ColorBits();

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "BMP_HELP_256_PixelBits")]
    public static extern System.IntPtr IMG_PixelBits();

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "BMP_HELP_MASK_ColorCount")]
    public static extern ushort MASK_ColorCount();

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "BMP_HELP_MASK_ColorBits")]
    public static extern System.IntPtr MASK_ColorBits();

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "BMP_HELP_MASK_PixelBits")]
    public static extern System.IntPtr MASK_PixelBits();
  }
}
