/*
 * Follows the same shape as the clockwise icon binding: a ushort length and a native pointer,
 * which a caller combines, for example with Marshal.Copy, into a managed byte array.
 */
using System;
using System.Runtime.InteropServices;


namespace OpenGLfromDLL {
  public static class ICO_COUNTERCLOCKWISE_16 {
   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "ICO_COUNTERCLOCKWISE_16_ByteCount")]
    public static extern ushort ByteCount();

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "ICO_COUNTERCLOCKWISE_16_Bytes")]
    public static extern IntPtr Bytes();

  }
}
