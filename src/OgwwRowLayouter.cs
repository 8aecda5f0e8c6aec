/*
 * Imports the native row layouter. Construct gives a proxy that is filled with rows of fixed or
 * variable height, walked with First and Next, and trimmed with RemoveLast. The proxy can be
 * attached to a main frame through OgwwMainFrame.LayouterRegister and is freed with Destruct.
 */
using System.Runtime.InteropServices;

namespace OpenGLfromDLL
{
    public static class OgwwRowLayouter
    {
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwRowLayouter_Construct")]
        public static extern nint Construct();

        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwRowLayouter_Destruct")]
        public static extern bool Destruct(nint rowLayouterProxy);

        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwRowLayouter_AddRowFixedHeight")]
        public static extern nint AddRowFixedHeight(nint layouterProxy, int fixedPreferredHeight);
        /// <summary>
        /// The float preferred height is paired with an int lower bound, unlike the single int of
        /// the fixed-height row.
        /// </summary>
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwRowLayouter_AddRowVariableHeight")]
        public static extern nint AddRowVariableHeight(nint layouterProxy, float variablePreferredHeight, int minimumHeight);
        /// <summary>
        /// First and Next return row proxies. Next takes the row returned by the previous call,
        /// which gives a cursor-style walk over the rows.
        /// </summary>
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwRowLayouter_First")]
        public static extern nint First(nint rowLayouterProxy);
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwRowLayouter_Next")]
        public static extern nint Next(nint rowLayouterProxy, nint rowProxy);
        [DllImport("ogww32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OgwwRowLayouter_RemoveLast")]
        public static extern nint RemoveLast(nint rowLayouterProxy);
    }
}
