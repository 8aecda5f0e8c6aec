/*
 * Holds shared types and the ogww32.dll calls that work on a window proxy: handle lookup, minimum
 * size and client area, text, font and style flags. It also provides message boxes and a file-open
 * dialog. The callback delegate types declared here are also used by other bindings, such as the
 * message-loop callback in OgwwBlank. MessageBox, FileOpenDialog and DestroyWindow take a raw
 * window handle, which HWnd yields from a proxy.
 */
using System;
using System.Runtime.InteropServices;

namespace OpenGLfromDLL {
  using static Win32;

// Public calls to the ogww32.dll OgwwGenericWindow class.
  public static class OgwwGenericWindow {

    /// <summary>
    /// The enum's underlying type is int, so AddStyleFlag and RemoveStyleFlag pass each value as a
    /// 32-bit integer.
    /// </summary>
    public enum STYLE { ///< These are STYLEs from Windows.h.
      SS_CENTERIMAGE = 0x00000200,
    };

    // FONT_WEIGHTs from Windows.h, passed to SetFont as ints.
    public static class FONT_WEIGHT {
      public const int FW_NORMAL = 400;
    }

    // Delegate for a function that handles system window messages.
    public delegate bool WNDPROCCB(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

    // Delegate for a function that is called repeatedly within the Windows message loop.
    public delegate void IDLEPROCCB(IntPtr hWnd);

    /// <summary>
    /// uiFlags is a uint, so the uint constants in MB, such as MB.OK and MB.ICONINFORMATION, can be
    /// passed directly.
    /// </summary>
    [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwGenericWindow_MessageBox")]
    public static extern void MessageBox(IntPtr hWnd, [MarshalAs (UnmanagedType.LPWStr)] string lpcwsMessage, [MarshalAs (UnmanagedType.LPWStr)] string lpcwsTitle, uint uiFlags);

    /// <summary>
    /// For a string return, the marshaler copies the native UTF-16 string into a managed string and
    /// then frees the native buffer with CoTaskMemFree, so the DLL must allocate it with
    /// CoTaskMemAlloc. A null pointer comes back as null. GetText returns its string the same way.
    /// </summary>
    [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwGenericWindow_CoFileOpenDialog")]
    public static extern string FileOpenDialog(IntPtr hWnd, [MarshalAs (UnmanagedType.LPWStr)] string lpcwsTitle, [MarshalAs (UnmanagedType.LPWStr)] string lpcwsInitialPath, [MarshalAs (UnmanagedType.LPWStr)] string lpcwsFilter, uint dwFilterIndex, uint dwFlags);

    [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwGenericWindow_HInst")]
    public static extern IntPtr HInst(IntPtr windowProxy);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwGenericWindow_HParentWnd")]
    public static extern IntPtr HParentWnd(IntPtr windowProxy);

    /// <summary>
    /// Returns the raw handle that MessageBox, FileOpenDialog, DestroyWindow and
    /// OgwwBlank.EnableOpenGL expect.
    /// </summary>
    [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwGenericWindow_HWnd")]
    public static extern IntPtr HWnd(IntPtr windowProxy);

   /// <summary>
   /// SIZE and RECT come back by value, so the caller holds a copy that later window changes do not
   /// update.
   /// </summary>
   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwGenericWindow_GetMinSize")]
    public static extern SIZE GetMinSize(IntPtr windowProxy);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwGenericWindow_SetMinSize")]
    public static extern void SetMinSize(IntPtr windowProxy, SIZE minSize);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwGenericWindow_GetClientRect")]
    public static extern RECT GetClientRect(IntPtr windowProxy);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwGenericWindow_SetText")]
   public static extern void SetText(IntPtr windowProxy, [MarshalAs (UnmanagedType.LPWStr)] string text);

  // Get the window text.
   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwGenericWindow_CoGetText")]
   public static extern string GetText(IntPtr windowProxy);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwGenericWindow_SetFont")]
    public static extern bool SetFont(IntPtr windowProxy, [MarshalAs (UnmanagedType.LPWStr)] string wszFaceName, int fontSize, int weight);

    /// <summary>
    /// DestroyWindow acts on the handle given, not on a proxy.
    /// </summary>
    [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwGenericWindow_DestroyWindow")]
    public static extern bool DestroyWindow(IntPtr hwnd);

    [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwGenericWindow_AddStyleFlag")]
    public static extern bool AddStyleFlag(IntPtr windowProxy, OgwwGenericWindow.STYLE lFlag);

    [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwGenericWindow_RemoveStyleFlag")]
    public static extern bool RemoveStyleFlag(IntPtr windowProxy, OgwwGenericWindow.STYLE lFlag);

  }
}
