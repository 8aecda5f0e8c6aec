/*
 * Reads one bitmap and its mask from ogww32.dll as counts and raw pointers. The two halves share
 * one shape: ColorCount for sizing, then ColorBits and PixelBits for the data.
 */
using System;
using System.Runtime.InteropServices;


namespace OpenGLfromDLL {
  public static class BMP_OPEN2_256 {
   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "BMP_OPEN2_256_ColorCount")]
    public static extern ushort IMG_ColorCount();

   /// <summary>
   /// No method in this class frees the memory behind these pointers, and none copies it into
   /// managed arrays.
   /// </summary>
   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "BMP_OPEN2_256_ColorBits")]
    public static extern System.IntPtr IMG_ColorBits();

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "BMP_OPEN2_256_PixelBits")]
    public static extern System.IntPtr IMG_PixelBits();

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "BMP_OPEN2_MASK_ColorCount")]
    public static extern ushort MASK_ColorCount();

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "BMP_OPEN2_MASK_ColorBits")]
    public static extern System.IntPtr MASK_ColorBits();

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "BMP_OPEN2_MASK_PixelBits")]
    public static extern System.IntPtr MASK_PixelBits();
  }
}
