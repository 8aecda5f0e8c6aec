/*
 * Returns one icon's data from ogww32.dll as a ushort byte count and a pointer to those bytes;
 * copying it out needs both.
 */
using System;
using System.Runtime.InteropServices;


namespace OpenGLfromDLL {
  public static class ICO_CLOCKWISE_16 {
   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "ICO_CLOCKWISE_16_ByteCount")]
    public static extern ushort ByteCount();

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "ICO_CLOCKWISE_16_Bytes")]
    public static extern IntPtr Bytes();

  }
}
