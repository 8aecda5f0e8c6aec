/*
 * Mirrors the column bindings for a layouter row: it adds named cells of fixed or variable
 * dimension that wrap window proxies, walks them with First and Next, removes the last one and
 * destructs the row. Cell proxies from these calls can be passed to OgwwLayouterCell to reach the
 * wrapped window or to destruct a cell.
 */
using System;
using System.Runtime.InteropServices;

// This wrapper exposes ogww32.dll functions that the app can use.
namespace OpenGLfromDLL {
  public static class OgwwLayouterRow {
   /// <summary>
   /// wszName is marshaled as a temporary UTF-16 string that is freed after the call, so the native
   /// side has to copy it if it keeps the name.
   /// </summary>
   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwLayouterRow_AddCellFixedDimension")]
    public static extern IntPtr AddCellFixedDimension(IntPtr layouterRowProxy, [MarshalAs (UnmanagedType.LPWStr)] string wszName, IntPtr windowProxy, int preferredFixedDimension);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwLayouterRow_AddCellVariableDimension")]
    public static extern IntPtr AddCellVariableDimension(IntPtr layouterRowProxy, [MarshalAs (UnmanagedType.LPWStr)] string wszName, IntPtr windowProxy, float preferredVariableDimension, int minimumDimension);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwLayouterRow_Destruct")]
    public static extern bool Destruct(IntPtr layouterRowProxy);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwLayouterRow_First")]
    public static extern IntPtr First(IntPtr layouterRowProxy);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwLayouterRow_Next")]
    public static extern IntPtr Next(IntPtr layouterRowProxy, IntPtr cellProxy);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwLayouterRow_RemoveLast")]
    public static extern IntPtr RemoveLast(IntPtr layouterRowProxy);
  }
}
