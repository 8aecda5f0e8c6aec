/*
 * Exposes a few fixed-function OpenGL 1.x calls from opengl32.dll, plus the gdi32 SwapBuffers
 * call, as static methods, together with the enum values they take. Callers pass the public mask
 * and mode fields into Clear, Begin and MatrixMode. ResetViewport chains Viewport, MatrixMode,
 * LoadIdentity and Ortho to set up a frame. The extern methods act on whichever GL context is
 * current on the calling thread, so one must be made current before any call.
 */
using System;
using System.Runtime.InteropServices;

namespace OpenGLfromDLL
{
    /// <summary>
    /// Holds no instance state; every member is static and either a GL enum value or a thin
    /// P/Invoke wrapper.
    /// </summary>
    public static class OgwwOpenGL
    {
        #region "Attribute Bits"
        /// <summary>
        /// GL_CURRENT_BIT
        /// </summary>
        public static uint GL_CURRENT_BIT = 0x00000001;

        /// <summary>
        /// GL_POINT_BIT
        /// </summary>
        public static uint GL_POINT_BIT = 0x00000002;

        /// <summary>
        /// GL_LINE_BIT
        /// </summary>
        public static uint GL_LINE_BIT = 0x00000004;

        /// <summary>
        /// GL_POLYGON_BIT
        /// </summary>
        public static uint GL_POLYGON_BIT = 0x00000008;

        /// <summary>
        /// GL_POLYGON_STIPPLE_BIT
        /// </summary>
        public static uint GL_POLYGON_STIPPLE_BIT = 0x00000010;

        /// <summary>
        /// GL_PIXEL_MODE_BIT
        /// </summary>
        public static uint GL_PIXEL_MODE_BIT = 0x00000020;

        /// <summary>
        /// GL_LIGHTING_BIT
        /// </summary>
        public static uint GL_LIGHTING_BIT = 0x00000040;

        /// <summary>
        /// GL_FOG_BIT
        /// </summary>
        public static uint GL_FOG_BIT = 0x00000080;

        /// <summary>
        /// GL_DEPTH_BUFFER_BIT
        /// </summary>
        public static uint GL_DEPTH_BUFFER_BIT = 0x00000100;

        /// <summary>
        /// GL_ACCUM_BUFFER_BIT
        /// </summary>
        public static uint GL_ACCUM_BUFFER_BIT = 0x00000200;

        /// <summary>
        /// GL_STENCIL_BUFFER_BIT
        /// </summary>
        public static uint GL_STENCIL_BUFFER_BIT = 0x00000400;

        /// <summary>
        /// GL_VIEWPORT_BIT
        /// </summary>
        public static uint GL_VIEWPORT_BIT = 0x00000800;

        /// <summary>
        /// GL_TRANSFORM_BIT
        /// </summary>
        public static uint GL_TRANSFORM_BIT = 0x00001000;

        /// <summary>
        /// GL_ENABLE_BIT
        /// </summary>
        public static uint GL_ENABLE_BIT = 0x00002000;

        /// <summary>
        /// GL_COLOR_BUFFER_BIT
        /// </summary>
        public static uint GL_COLOR_BUFFER_BIT = 0x00004000;

        /// <summary>
        /// GL_HINT_BIT
        /// </summary>
        public static uint GL_HINT_BIT = 0x00008000;

        /// <summary>
        /// GL_EVAL_BIT
        /// </summary>
        public static uint GL_EVAL_BIT = 0x00010000;

        /// <summary>
        /// GL_LIST_BIT
        /// </summary>
        public static uint GL_LIST_BIT = 0x00020000;

        /// <summary>
        /// GL_TEXTURE_BIT
        /// </summary>
        public static uint GL_TEXTURE_BIT = 0x00040000;

        /// <summary>
        /// GL_SCISSOR_BIT
        /// </summary>
        public static uint GL_SCISSOR_BIT = 0x00080000;

        /// <summary>
        /// GL_ALL_ATTRIB_BITS
        /// </summary>
        public static uint GL_ALL_ATTRIB_BITS = 0x000fffff;
        #endregion
        #region "Defines"
        /// <summary>
        /// Primitive modes for Begin. They run 0 to 9 rather than being single bits, so only one
        /// can be passed at a time.
        /// </summary>
        public static uint GL_POINTS = 0x0000;

        public static uint GL_LINES = 0x0001;

        public static uint GL_LINE_LOOP = 0x0002;

        public static uint GL_LINE_STRIP = 0x0003;

        public static uint GL_TRIANGLES = 0x0004;

        public static uint GL_TRIANGLE_STRIP = 0x0005;

        public static uint GL_TRIANGLE_FAN = 0x0006;

        public static uint GL_QUADS = 0x0007;

        public static uint GL_QUAD_STRIP = 0x0008;

        public static uint GL_POLYGON = 0x0009;

        /// <summary>
        /// Names a piece of state to query; it is not one of the values MatrixMode accepts.
        /// </summary>
        public static uint GL_MATRIX_MODE = 0x0BA0;

        /// <summary>
        /// The matrix stacks MatrixMode can select. ResetViewport uses the first two.
        /// </summary>
        public static uint GL_MODELVIEW = 0x1700;

        public static uint GL_PROJECTION = 0x1701;

        public static uint GL_TEXTURE = 0x1702;

        #endregion

        /// <summary>
        /// Saves and restores the top of the currently selected matrix stack, so pushes and pops
        /// must pair within the same matrix mode.
        /// </summary>
        [DllImport("opengl32.dll", EntryPoint = "glPushMatrix")]
        public static extern void PushMatrix();

        [DllImport("opengl32.dll", EntryPoint = "glPopMatrix")]
        public static extern void PopMatrix();

        [DllImport("opengl32.dll", EntryPoint = "glClearColor")]
        public static extern void ClearColor(float fRed, float fGreen, float fBlue, float fAlpha);

        /// <summary>
        /// Takes an OR of the buffer bits above, e.g. GL_COLOR_BUFFER_BIT | GL_DEPTH_BUFFER_BIT =
        /// 0x4100.
        /// </summary>
        [DllImport("opengl32.dll", EntryPoint = "glClear")]
        public static extern void Clear(uint nMask);

        /// <summary>
        /// The angle is in degrees about the axis (fX, fY, fZ), and the rotation multiplies the
        /// current matrix.
        /// </summary>
        [DllImport("opengl32.dll", EntryPoint = "glRotatef")]
        public static extern void Rotatef(float fAngle, float fX, float fY, float fZ);

        [DllImport("opengl32.dll", EntryPoint = "glScalef")]
        public static extern void Scalef(float fX, float fY, float fZ);

        [DllImport("opengl32.dll", EntryPoint = "glTranslatef")]
        public static extern void Translatef(float fX, float fY, float fZ);

        /// <summary>
        /// Vertex and color calls must sit between Begin and End. The mode is one of the primitive
        /// values above.
        /// </summary>
        [DllImport("opengl32.dll", EntryPoint = "glBegin")]
        public static extern void Begin(uint mode);

        [DllImport("opengl32.dll", EntryPoint = "glEnd")]
        public static extern void End();

        /// <summary>
        /// Sets the current color that the following Vertex2f calls take on.
        /// </summary>
        [DllImport("opengl32.dll", EntryPoint = "glColor3f")]
        public static extern void Color3f(float fRed, float fGreen, float fBlue);

        /// <summary>
        /// Supplies a vertex with z = 0 and w = 1.
        /// </summary>
        [DllImport("opengl32.dll", EntryPoint = "glVertex2f")]
        public static extern void Vertex2f(float fU, float fV);

        [DllImport("opengl32.dll", EntryPoint = "glViewport")]
        public static extern void Viewport(int x, int y, int width, int height);

        [DllImport("opengl32.dll", EntryPoint = "glMatrixMode")]
        public static extern void MatrixMode(uint mode);

        [DllImport("opengl32.dll", EntryPoint = "glLoadIdentity")]
        public static extern void LoadIdentity();

        /// <summary>
        /// Multiplies the current matrix rather than replacing it, which is why ResetViewport loads
        /// the identity first.
        /// </summary>
        [DllImport("opengl32.dll", EntryPoint = "glOrtho")]
        public static extern void Ortho(double left, double right, double bottom, double top, double near, double far);

        /// <summary>
        /// Takes a device context handle rather than a GL context and returns false if presenting
        /// the back buffer fails.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "SwapBuffers")]
        public static extern bool SwapBuffers(IntPtr hDevCtx);

        public static void ResetViewport(int width, int height, bool initOrthoProjection)
        {
            // The origin is the window's lower-left corner.
            Viewport(0, 0, width, height);
            MatrixMode(GL_PROJECTION);
            LoadIdentity();
            // For an 800 by 600 window, one unit becomes one pixel, (0, 0) maps to bottom-left,
            // and z is kept within -1 to 1. Without this projection, coordinates stay in the -1 to
            // 1 identity range.
            if (initOrthoProjection)
                Ortho(0, width, 0, height, -1.0, 1.0);
            // Leaves modelview selected and reset, so later Translatef or Rotatef calls move the
            // drawing instead of altering the projection set above.
            MatrixMode(GL_MODELVIEW);
            LoadIdentity();
        }
    }
}
