/*
 * Binds ogww32.dll functions that create a push button or a bitmap button under a parent window,
 * each returning an opaque proxy, and that attach an image to a button through that proxy.
 */
using System;
using System.Runtime.InteropServices;

namespace OpenGLfromDLL {
  using static Win32;

  public static class OgwwButton {
   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwButton_ConstructPushButton")]
    public static extern IntPtr ConstructPushButton(IntPtr hInst, IntPtr hWndParent, uint uiButtonID, POINT position, SIZE size, bool bFlat, bool bIsDefault);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwButton_ConstructBitmapButton")]
    public static extern IntPtr ConstructBitmapButton(IntPtr hInst, IntPtr hWndParent, uint uiButtonID, POINT position, SIZE size, bool bFlat);

   /// <summary>
   /// The image is passed as a raw pointer, and this binding neither tracks nor releases it.
   /// </summary>
   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwButton_SetBitmap")]
    public static extern void SetBitmap(IntPtr buttonProxy, IntPtr image);
  }
}
