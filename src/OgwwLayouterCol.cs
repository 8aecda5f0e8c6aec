/*
 * Binds ogww32.dll functions that fill one layouter column with named cells, each wrapping a
 * window proxy and sized by a fixed or a variable dimension, and that walk those cells and remove
 * the last one. The column proxy comes first in every call, and the cell proxies returned here are
 * what Next and OgwwLayouterCell take.
 */
using System;
using System.Runtime.InteropServices;

namespace OpenGLfromDLL {
  public static class OgwwLayouterCol {
   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwLayouterCol_AddCellFixedDimension")]
    public static extern IntPtr AddCellFixedDimension(IntPtr layouterColProxy, [MarshalAs (UnmanagedType.LPWStr)] string wszName, IntPtr windowProxy, int preferredFixedDimension);

   /// <summary>
   /// The variable form pairs a float preference with an int minimum, while the fixed form takes a
   /// single int.
   /// </summary>
   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwLayouterCol_AddCellVariableDimension")]
    public static extern IntPtr AddCellVariableDimension(IntPtr layouterColProxy, [MarshalAs (UnmanagedType.LPWStr)] string wszName, IntPtr windowProxy, float preferredVariableDimension, int minimumDimension);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwLayouterCol_Destruct")]
    public static extern bool Destruct(IntPtr layouterColProxy);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwLayouterCol_First")]
    public static extern IntPtr First(IntPtr layouterColProxy);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwLayouterCol_Next")]
    public static extern IntPtr Next(IntPtr layouterColProxy, IntPtr cellProxy);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwLayouterCol_RemoveLast")]
    public static extern IntPtr RemoveLast(IntPtr layouterColProxy);
  }
}
