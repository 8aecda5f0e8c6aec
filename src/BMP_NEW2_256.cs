/*
 * Gives access to one image and one mask held in ogww32.dll, each described by a ushort color
 * count and two native pointers, one to color data and one to pixel data. Nothing is cached here,
 * so each call goes to the DLL again.
 */
using System;
using System.Runtime.InteropServices;


namespace OpenGLfromDLL {
  public static class BMP_NEW2_256 {
   /// <summary>
   /// A ushort return caps the reported color count at 65535.
   /// </summary>
   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "BMP_NEW2_256_ColorCount")]
    public static extern ushort IMG_ColorCount();

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "BMP_NEW2_256_ColorBits")]
    public static extern System.IntPtr IMG_ColorBits();

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "BMP_NEW2_256_PixelBits")]
    public static extern System.IntPtr IMG_PixelBits();

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "BMP_NEW2_MASK_ColorCount")]
    public static extern ushort MASK_ColorCount();

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "BMP_NEW2_MASK_ColorBits")]
    public static extern System.IntPtr MASK_ColorBits();

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "BMP_NEW2_MASK_PixelBits")]
    public static extern System.IntPtr MASK_PixelBits();
  }
}
