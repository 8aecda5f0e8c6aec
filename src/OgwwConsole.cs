/*
 * Forwards text to ogww32.dll console functions at four levels, information, message, warning and
 * error, each returning a uint. Strings are marshaled as null-terminated UTF-16 pointers that live
 * only for the duration of the call.
 */
using System.Runtime.InteropServices;

namespace OpenGLfromDLL {
  public static class OgwwConsole {
   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "Console_WriteInformation")]
    public static extern uint WriteInformation([MarshalAs (UnmanagedType.LPWStr)] string wszText);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "Console_WriteMessage")]
    public static extern uint WriteMessage([MarshalAs (UnmanagedType.LPWStr)] string wszText);

   /// <summary>
   /// Each format variant carries exactly one extra argument of a fixed type, because the imports
   /// declare no variable argument list: an int here, a string in WriteMessageFws and a uint in
   /// WriteErrorFdw.
   /// </summary>
   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "Console_WriteMessageFi")]
    public static extern uint WriteMessageFi([MarshalAs (UnmanagedType.LPWStr)] string wszFormat, int nVal);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "Console_WriteMessageFws")]
    public static extern uint WriteMessageFws([MarshalAs (UnmanagedType.LPWStr)] string wszFormat, [MarshalAs (UnmanagedType.LPWStr)] string wszVal);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "Console_WriteWarning")]
    public static extern uint WriteWarning([MarshalAs (UnmanagedType.LPWStr)] string wszText);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "Console_WriteError")]
    public static extern uint WriteError([MarshalAs (UnmanagedType.LPWStr)] string wszText);

   /// <summary>
   /// dwErrorMessageID is passed as an unsigned 32-bit value, which matches a Win32 DWORD.
   /// </summary>
   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "Console_WriteErrorFdw")]
    public static extern uint WriteErrorFdw([MarshalAs (UnmanagedType.LPWStr)] string wszFormat, uint dwErrorMessageID);
  }
}
