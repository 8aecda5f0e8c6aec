/*
 * Binds ogww32.dll functions that create a blank child window as a canvas or a plane, configure
 * its layouter, background brush and frame, show it, and switch OpenGL rendering on and off for a
 * window. Construction returns an opaque proxy pointer that the other calls here take, and
 * Destruct takes that same proxy. EnableOpenGL and DisableOpenGL instead take a raw window handle,
 * which OgwwGenericWindow.HWnd yields from a proxy.
 */
using System;
using System.Runtime.InteropServices;

namespace OpenGLfromDLL {
  using static Win32;
  using static OgwwGenericWindow;

  public static class OgwwBlank {
   /// <summary>
   /// POINT and SIZE are passed by value, so the native side receives its own copy of the position
   /// and size.
   /// </summary>
   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwBlank_ConstructCanvas")]
    public static extern IntPtr ConstructCanvas(IntPtr hInst, IntPtr hWndParent, uint uiBlankID, POINT position, SIZE size);

   /// <summary>
   /// A C# bool parameter is marshaled as a 4-byte Win32 BOOL by default, and the bool returns of
   /// Destruct and EnableOpenGL are read the same way.
   /// </summary>
   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwBlank_ConstructPlane")]
    public static extern IntPtr ConstructPlane(IntPtr hInst, IntPtr hWndParent, uint uiBlankID, POINT position, SIZE size, bool bIsOwnerDrawn);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwBlank_Destruct")]
    public static extern bool Destruct(IntPtr blankProxy);

   /// <summary>
   /// The marshaler builds a native function pointer from the delegate, but that pointer stays
   /// valid only while the delegate object is alive. Keep a reference, for example in a field, for
   /// as long as the blank may call it, or the garbage collector can reclaim it and a later
   /// callback will fail.
   /// </summary>
   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwBlank_RegisterMessageLoopPreprocessCallback")]
    public static extern void RegisterMessageLoopPreprocessCallback(IntPtr blankProxy, WNDPROCCB lpfnMessageLoopPreprocessCallback);

   /// <summary>
   /// hDC and hRC are written by the native call on return; DisableOpenGL takes parameters of the
   /// same names and types alongside hwnd.
   /// </summary>
   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwBlank_EnableOpenGL")]
    public static extern bool EnableOpenGL(IntPtr hwnd, out IntPtr hDC, out IntPtr hRC, byte colorBits, byte depthBits);

       [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwBlank_DisableOpenGL")]
    public static extern void DisableOpenGL(IntPtr hwnd, IntPtr hDC, IntPtr hRC);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwBlank_Show")]
    public static extern IntPtr Show(IntPtr blankProxy);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwBlank_SetLayouter")]
    public static extern IntPtr SetLayouter(IntPtr blankProxy, IntPtr layouterProxy);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwBlank_GetLayouter")]
    public static extern IntPtr GetLayouter(IntPtr blankProxy);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwBlank_SetBackBrush")]
    public static extern IntPtr SetBackBrush(IntPtr blankProxy, IntPtr hBackBrush);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwBlank_GetBackBrush")]
    public static extern IntPtr GetBackBrush(IntPtr blankProxy);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwBlank_SetFrameEdge")]
    public static extern uint SetFrameEdge(IntPtr blankProxy, uint nFrameEdge);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwBlank_GetFrameEdge")]
    public static extern uint GetFrameEdge(IntPtr blankProxy);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwBlank_SetFrameFlags")]
    public static extern uint SetFrameFlags(IntPtr blankProxy, uint nFrameFlags);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwBlank_GetFrameFlags")]
    public static extern uint GetFrameFlags(IntPtr blankProxy);
  }
}
