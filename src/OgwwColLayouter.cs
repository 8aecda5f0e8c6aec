/*
 * Binds ogww32.dll functions for a column layouter: construct it, append columns of fixed or
 * variable width, walk the columns, remove the last one and destruct it. Every call after
 * Construct takes the proxy that Construct returned, and each added column comes back as its own
 * proxy.
 */
using System;
using System.Runtime.InteropServices;

namespace OpenGLfromDLL {
  public static class OgwwColLayouter {
   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwColLayouter_Construct")]
    public static extern IntPtr Construct();

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwColLayouter_Destruct")]
    public static extern bool Destruct(IntPtr colLayouterProxy);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwColLayouter_AddColFixedWidth")]
    public static extern IntPtr AddColFixedWidth(IntPtr layouterProxy, int fixedPreferredWidth);

   /// <summary>
   /// Variable columns take a float preferred width plus an int minimum, unlike fixed columns,
   /// which take a single int.
   /// </summary>
   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwColLayouter_AddColVariableWidth")]
    public static extern IntPtr AddColVariableWidth(IntPtr layouterProxy, float variablePreferredWidth, int minimumWidth);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwColLayouter_First")]
    public static extern IntPtr First(IntPtr colLayouterProxy);

   /// <summary>
   /// To iterate, call First, then call Next with the proxy returned by the previous call.
   /// </summary>
   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwColLayouter_Next")]
    public static extern IntPtr Next(IntPtr colLayouterProxy, IntPtr colProxy);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwColLayouter_RemoveLast")]
    public static extern IntPtr RemoveLast(IntPtr colLayouterProxy);
  }
}
