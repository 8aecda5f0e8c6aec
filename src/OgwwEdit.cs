/*
 * Binds the ogww32.dll functions that create an edit control under a parent window and show it,
 * with Show taking the proxy that Construct returns.
 */
using System;
using System.Runtime.InteropServices;

namespace OpenGLfromDLL {
  using static Win32;

  public static class OgwwEdit {
   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwEdit_Construct")]
    public static extern IntPtr Construct(IntPtr hInst, IntPtr hWndParent, uint uiEditID, POINT position, SIZE size);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwEdit_Show")]
    public static extern IntPtr Show(IntPtr editProxy);
  }
}
