/*
 * Binds the ogww32.dll calls that return the window proxy held in a layouter cell and that
 * destruct the cell, taking a bool passed as destroyWindow.
 */
using System;
using System.Runtime.InteropServices;

namespace OpenGLfromDLL {
  public static class OgwwLayouterCell {
   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwLayouterCell_Window")]
    public static extern IntPtr Window(IntPtr layouterCellProxy);

   [DllImport("ogww32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwLayouterCell_Destruct")]
    public static extern bool Destruct(IntPtr layouterCellProxy, bool destroyWindow);
  }
}
