using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace OpenGLfromDLL
{
	public class TheApplication : IDisposable
	{
		public static class SW
		{
		    public const int SW_SHOW = 5;
		    public const int SW_SHOWDEFAULT = 10;
		}

		public static class WM
		{
		    public const uint WM_CREATE = 0x0001;
		    public const uint WM_DESTROY = 0x0002;
		    public const uint WM_CLOSE = 0x0010;
		    public const uint WM_COMMAND = 0x0111;
		}

		[DllImport("kernel32.dll")]
		public static extern IntPtr GetModuleHandle(string lpModuleName);

		public static TheApplication Singleton = null;

		public static void Main(string[] args)
		{
		    try
		    {
			// A null module name returns the handle of the running executable.
			IntPtr hInst = GetModuleHandle(null);
			Singleton = new TheApplication(hInst, IntPtr.Zero);
			Singleton.Run(args);
			Singleton.Dispose();
			// The pause keeps the console output readable before the process ends, and it also
			// applies after an error.
			Thread.Sleep(3000);
		    }

		    catch(Exception e)
		    {
			Console.WriteLine(e.Message);
			Thread.Sleep(3000);
		    }
		}

		// Menu/Tool bar IDs.
		//
		private const UInt32 MENU_FILE_NEW_ID = 1;
		private const UInt32 MENU_FILE_OPEN_ID = 2;
		private const UInt32 MENU_FILE_EXIT_ID = 10;
		private const UInt32 MENU_HELP_ID = 11;
		private const UInt32 MENU_TEST_CASE1_ID = 15;
		private const UInt32 MENU_TEST_CASE2_ID = 16;
		private const UInt32 MENU_TEST_CASE3_ID = 17;

		// LayoutTest label IDs.
		//
		private const UInt32 LAYOUTTEST_LABEL1_ID = 20;
		private const UInt32 LAYOUTTEST_LABEL2_ID = 21;

		// LayoutTest button IDs.
		//
		private const UInt32 LAYOUTTEST_BUTTON1_ID = 30;
		private const UInt32 LAYOUTTEST_BUTTON2_ID = 31;
		private const UInt32 LAYOUTTEST_BUTTON3_ID = 32;

		// LayoutTest edit IDs.
		//
		private const UInt32 LAYOUTTEST_EDIT_ID = 40;

		// Status bar ID.
		//
		private const Int32 STATUS_BAR_ID = 100;

		// Tool bar ID.
		//
		private const Int32 TOOL_BAR_ID = 200;

		// Client window IDs being used by the ogwwLIB plugins.
		//
		private const Int32 CANVAS_ID = 300;

		// Window IDs of the scene actors of the OpenGL plane.
		//
		private const UInt32 ACTOR_ID = 400;
		private const UInt32 ACTOR_TOOL_EDGES_ID = 401;
		private const string ACTOR_TOOL_EDGES_LABEL0 = "3→6";
		private const string ACTOR_TOOL_EDGES_LABEL1 = "6→3";
		private const UInt32 ACTOR_TOOL_COLORS_ID = 402;
		private const string ACTOR_TOOL_COLORS_LABEL0 = "RGB";
		private const string ACTOR_TOOL_COLORS_LABEL1 = "CYM";
		private const UInt32 ACTOR_TOOL_ROTATION_ID = 403;
		private const UInt32 ACTOR_TOOL_COLORTILE01_ID = 404;
		private const UInt32 ACTOR_TOOL_COLORTILE02_ID = 405;
		private const UInt32 ACTOR_TOOL_STATICTEST_ID = 406;

		public bool MainWindowMessageLoopPreprocessCallback(
		    IntPtr hWnd, UInt32 msg,
		    IntPtr wParam, IntPtr lParam)
		{
		    switch (msg)
		    {
			case WM.WM_CREATE:

			    // Initialize the application.
			    //
			    if(Singleton != null)
			    {
				// The menu, status bar and tool bar are built before the OpenGL content. The
				// layouter then gets the client area that remains.
				Singleton.AddMenuBar(hWnd);
				Singleton.AddStatusBar(hWnd);
				Singleton.AddToolBar(hWnd);

				Singleton.AddOpenGlContent(hWnd);
			    }

			    break;

			case WM.WM_DESTROY:

			    // Cancel the application.
			    //
			    if(Singleton != null)
			    {
				// Every Remove method returns at once when its layouter handle is zero. The three
				// calls can therefore run whichever content is currently shown.
				Singleton.RemoveOpenGlContent(hWnd);
				Singleton.RemoveRowLayoutContent(hWnd);
				Singleton.RemoveColLayoutContent(hWnd);
			    }

			    break;

			case WM.WM_CLOSE:

			    // This message goes to the Win32-API DefWindowProc, so
			    // the WM_DESTROY message defined will finally be called.

			    break;

			case WM.WM_COMMAND:

			    // The whole wParam is compared, so a command only matches a case when its high
			    // word, the notification code, is zero and its low word is the ID.
			    UInt32 wmId = (UInt32)wParam;
			    string fileOpenFileName = null;

			    // Parse the menu selections.
			    //
			    switch (wmId)
			    {
				case MENU_FILE_OPEN_ID:

				    fileOpenFileName = OgwwGenericWindow.FileOpenDialog(
					IntPtr.Zero, "Select a bitmap", "",
					"All\0*.*\0Bitmap\0*.BMP\0", 2,
					0);

				    OgwwConsole.WriteMessage("~~" + fileOpenFileName);
				    OgwwConsole.WriteMessageFws("%s\n", fileOpenFileName);

				    break;

				case MENU_FILE_EXIT_ID:

				    // This message will call the Win32-API
				    // PostQuitMessage to leave this application!!!
				    OgwwMainFrame.PostQuitMessage(0);
				    break;

				case MENU_HELP_ID:

				    OgwwGenericWindow.MessageBox(IntPtr.Zero,
	"This is a very simple OpenGL test application.\n\nThe Test includes:\n" +
	"- a menu bar (that is fully controlled by the main frame window),\n" +
	"- a tool bar (that is based on a dedicated window),\n" +
	"- a status bas (that is based on a dedicated window) and\n" +
	"- a canvas window (that serves as the OpenGL canvas).",
				      "OpenGL test application", MB.OK | MB.ICONINFORMATION);
				    break;

				case MENU_TEST_CASE1_ID:

				    // LayouterUnregister takes only the main frame, so one layouter is expected to
				    // be registered at a time. The other two contents are removed before the new
				    // one is added.
				    if(Singleton != null)
				    {
					Singleton.RemoveRowLayoutContent(hWnd);
					Singleton.RemoveColLayoutContent(hWnd);

					// AddOpenGlContent returns early while its layouter exists, so choosing Case 1
					// again keeps the current canvas and GL contexts.
					Singleton.AddOpenGlContent(hWnd);
				    }

				    break;

				case MENU_TEST_CASE2_ID:

				    if(Singleton != null)
				    {
					Singleton.RemoveOpenGlContent(hWnd);
					Singleton.RemoveColLayoutContent(hWnd);

					Singleton.AddRowLayoutContent(hWnd);
				    }

				    break;

				case MENU_TEST_CASE3_ID:

				    if(Singleton != null)
				    {
					Singleton.RemoveOpenGlContent(hWnd);
					Singleton.RemoveRowLayoutContent(hWnd);

					Singleton.AddColLayoutContent(hWnd);
				    }

				    break;
			    }
			    break;
		    }
		    // The same value is returned for every message, handled or not.
		    return true;
		}

		public bool ActorPlaneMessageLoopPreprocessCallback(
	              IntPtr hWnd, UInt32 msg,
		      IntPtr wParam, IntPtr lParam)
		{
		    switch (msg)
		    {
			case WM.WM_COMMAND:

			    UInt32 wmId = (UInt32)wParam;

			    // Parse the menu selections.
			    //
			    switch (wmId)
			    {
				case ACTOR_TOOL_EDGES_ID:

				    // _edges only takes the values 3 and 6. The label shows the switch the current
				    // shape stands for, "3→6" for the triangle and "6→3" for the hexagon.
				    if(_edges == 3)
				    {
					_edges = 6;

					// The tool handles are zeroed when the OpenGL content is removed. The checks
					// keep SetText from reaching a destroyed label.
					if(_pweakACTOR_TOOL_EDGES != IntPtr.Zero)
					    OgwwGenericWindow.SetText(_pweakACTOR_TOOL_EDGES, ACTOR_TOOL_EDGES_LABEL1);
				    }
				    else
				    {
					_edges = 3;

					if(_pweakACTOR_TOOL_EDGES != IntPtr.Zero)
					    OgwwGenericWindow.SetText(_pweakACTOR_TOOL_EDGES, ACTOR_TOOL_EDGES_LABEL0);
				    }

				     break;

				case ACTOR_TOOL_COLORS_ID:

				    // _colors only takes the values 0 and 1. The value 0 is the set assigned in
				    // the constructor, and the label names the set now in use.
				    if(_colors == 0)
				    {
					// The first three entries colour the triangle corners. All six are used only
					// by the hexagon.
					_color1.Red   = 0.0f;
					_color1.Green = 1.0f;
					_color1.Blue  = 1.0f;

					_color2.Red   = 1.0f;
					_color2.Green = 0.0f;
					_color2.Blue  = 1.0f;

					_color3.Red   = 1.0f;
					_color3.Green = 1.0f;
					_color3.Blue  = 0.0f;

					_color4.Red   = 0.5f;
					_color4.Green = 0.5f;
					_color4.Blue  = 0.7f;

					_color5.Red   = 0.7f;
					_color5.Green = 0.5f;
					_color5.Blue  = 0.5f;

					_color6.Red   = 0.5f;
					_color6.Green = 0.7f;
					_color6.Blue  = 0.7f;

					if(_pweakACTOR_TOOL_COLORS != IntPtr.Zero)
					    OgwwGenericWindow.SetText(_pweakACTOR_TOOL_COLORS, ACTOR_TOOL_COLORS_LABEL1);

					_colors = 1;
				    }
				    else
				    {
					_color1.Red   = 1.0f;
					_color1.Green = 0.0f;
					_color1.Blue  = 0.0f;

					_color2.Red   = 0.0f;
					_color2.Green = 1.0f;
					_color2.Blue  = 0.0f;

					_color3.Red   = 0.0f;
					_color3.Green = 0.0f;
					_color3.Blue  = 1.0f;

					_color4.Red   = 0.7f;
					_color4.Green = 0.7f;
					_color4.Blue  = 0.0f;

					_color5.Red   = 0.0f;
					_color5.Green = 0.7f;
					_color5.Blue  = 0.7f;

					_color6.Red   = 0.7f;
					_color6.Green = 0.0f;
					_color6.Blue  = 0.7f;

					if(_pweakACTOR_TOOL_COLORS != IntPtr.Zero)
					    OgwwGenericWindow.SetText(_pweakACTOR_TOOL_COLORS, ACTOR_TOOL_COLORS_LABEL0);

					_colors = 0;
				    }

				     break;

				case ACTOR_TOOL_ROTATION_ID:

				     // _clockwise only changes the sign of the per-frame angle step. The new
				     // direction shows from the next idle frame.
				     if(!_clockwise)
				     {
					IntPtr hicon = OgwwUtils.CreateIconFromBytes(ICO_CLOCKWISE_16.Bytes(), ICO_CLOCKWISE_16.ByteCount(), 16, 16);

					OgwwStatic.SetIcon(_pweakACTOR_TOOL_ROTATION, hicon, false);

					_clockwise = true;
				     }
				     else
				     {
					IntPtr hicon = OgwwUtils.CreateIconFromBytes(ICO_COUNTERCLOCKWISE_16.Bytes(), ICO_COUNTERCLOCKWISE_16.ByteCount(), 16, 16);

					OgwwStatic.SetIcon(_pweakACTOR_TOOL_ROTATION, hicon, false);

					_clockwise = false;
				     }

				     break;

				 case ACTOR_TOOL_STATICTEST_ID:

				     // _statictest alternates between 0 and 1 together with the SS_CENTERIMAGE
				     // style.
				     if(_statictest == 0)
				     {
					OgwwGenericWindow.RemoveStyleFlag(_pweakACTOR_TOOL_STATICTEST, OgwwGenericWindow.STYLE.SS_CENTERIMAGE);

					_statictest += 1;

					// The WM_SIZE is sent to the actor plane so that its controls are laid out
					// again with the changed style.
					Win32.SendMessage(hWnd, Win32.WM.WM_SIZE, 0, 0);
				     }
				     else
				     {
					OgwwGenericWindow.AddStyleFlag(_pweakACTOR_TOOL_STATICTEST, OgwwGenericWindow.STYLE.SS_CENTERIMAGE);

					_statictest = 0;

					Win32.SendMessage(hWnd, Win32.WM.WM_SIZE, 0, 0);
				     }

				     break;

				 case ACTOR_TOOL_COLORTILE01_ID:
				     break;

				 case ACTOR_TOOL_COLORTILE02_ID:
				     break;
			     }

			    break;
		     }
		     return true;
		}

		// Processes the run time.
		//
		// This function is basically the message loop of Windows and can't
		// immediately working with common behaviour of OGWW.
		//
		static float _theta = 0.0f;

		public void MessageLoopIdleCallback(IntPtr hWnd)
		{
		    // Runs once per idle pass of the message loop. It returns before any GL call until the
		    // main frame exists and both contexts are set. RemoveOpenGlContent zeroes the
		    // contexts, so nothing is drawn while the row or column layout is shown.
		    if (Singleton._puniqueMainFrame == IntPtr.Zero) return;
		    if (GetHDevCtx() == IntPtr.Zero || GetHGlResCtx() == IntPtr.Zero) return;

		    IntPtr pweakCanvas = Singleton._pweakOglCanvas;

		    // Check if we came up with a new geometric configuration...
		    //
		    Win32.RECT r = OgwwGenericWindow.GetClientRect(pweakCanvas);

		    int width = r.right - r.left;
		    int height = r.bottom - r.top;

		    // The viewport is rebuilt only when the canvas client size differs from the stored
		    // one. For example, a canvas of 640x480 compared with a stored 0x0 calls
		    // ResetViewport(640, 480), and later frames of the same size skip the call.
		    if(_viewportSize.cx != width || _viewportSize.cy != height)
		    {
			// Initialize/Update the viewport.
			//
			OgwwOpenGL.ResetViewport(width, height, false);
			_viewportSize.cx = width;
			_viewportSize.cy = height;
		    }

		    // Clear the current viewport.
		    //
		    OgwwOpenGL.ClearColor(0.0f, 0.0f, 0.0f, 0.0f);
		    OgwwOpenGL.Clear(OgwwOpenGL.GL_COLOR_BUFFER_BIT);

		    // Save the current geometric environment (stack view).
		    //
		    OgwwOpenGL.PushMatrix();

		    // Create rotated viewport.
		    OgwwOpenGL.Rotatef(_theta, 0.0f, 0.0f, 1.0f);

		    // The OpenGL actors.
		    //
		    OgwwOpenGL.Begin(OgwwOpenGL.GL_POLYGON);

		    // The triangle vertices lie on the unit circle at 90, -30 and 210 degrees, because
		    // 0.87 is about sin 60 degrees. The hexagon uses ±0.44 for the side vertices rather
		    // than ±0.5.
		    if(_edges == 3)
		    {
			OgwwOpenGL.Color3f(_color1.Red, _color1.Green, _color1.Blue);
			OgwwOpenGL.Vertex2f(0.0f, 1.0f);
			OgwwOpenGL.Color3f(_color2.Red, _color2.Green, _color2.Blue);
			OgwwOpenGL.Vertex2f(0.87f, -0.5f);
			OgwwOpenGL.Color3f(_color3.Red, _color3.Green, _color3.Blue);
			OgwwOpenGL.Vertex2f(-0.87f, -0.5f);
		    }
		    else
		    {
			OgwwOpenGL.Color3f(_color1.Red, _color1.Green, _color1.Blue);
			OgwwOpenGL.Vertex2f(0.0f, 1.0f);
			OgwwOpenGL.Color3f(_color2.Red, _color2.Green, _color2.Blue);
			OgwwOpenGL.Vertex2f(0.87f, 0.44f);
			OgwwOpenGL.Color3f(_color3.Red, _color3.Green, _color3.Blue);
			OgwwOpenGL.Vertex2f(0.87f, -0.44f);
			OgwwOpenGL.Color3f(_color4.Red, _color4.Green, _color4.Blue);
			OgwwOpenGL.Vertex2f(0.0f, -1.0f);
			OgwwOpenGL.Color3f(_color5.Red, _color5.Green, _color5.Blue);
			OgwwOpenGL.Vertex2f(-0.87f, -0.44f);
			OgwwOpenGL.Color3f(_color6.Red, _color6.Green, _color6.Blue);
			OgwwOpenGL.Vertex2f(-0.87f, 0.44f);
		    }
		    OgwwOpenGL.End();

		    // Restore the geometric environment to previously saved one.
		    //
		    OgwwOpenGL.PopMatrix();
		    // The frame is drawn to the back buffer and only appears after this swap, which uses
		    // the device context enabled on the canvas.
		    OgwwOpenGL.SwapBuffers(Singleton.GetHDevCtx());

		    // Increment rotation angle for next refresh...
		    //
		    if(_clockwise)
			_theta -= 1.0f;
		    else
			_theta += 1.0f;

		    // Some consulting room and satisfaction of feedback...
		    //
		    OgwwMainFrame.Sleep(1);
	       }

		// Private instance member variables. For learing purpose only, the following
		// activities are used:
		//
		// o simple construction and cleanup of windows,
		// o add or remove of content and
		// o programming of simple layout dialogs without resource files.
		//
		// OGWW standard plugins used:
		//
		// o menu bar (fully controlled by OGWW comfort main frame windows) and
		// o an OGWW canvas (an OpenGL capable window in this example) which takes
		//   the OpenGL-canvas and the OpenGL-actors.
		//
		private IntPtr _puniqueMainFrame;   // Unique window handle.
		//
		private IntPtr _pweakStatusBar;     // Optional OGWW controlled status bar.
		private IntPtr _pweakToolBar;       // Optional OGWW controlled tool bar.
		private IntPtr _pweakOglLayouter;   // The only layouter which drives
						    // all contents of the frame window.
		//
		private IntPtr _pweakOglCanvas;     // The OpenGL capable canvas window.
		//
		private IntPtr _pweakRowLayouter;   // The row  layout content.
		private IntPtr _pweakColLayouter;   // The column layout content.
		//
		private IntPtr _pweakACTOR_TOOL_EDGES      = IntPtr.Zero; // Upper tool  left area.
		private IntPtr _pweakACTOR_TOOL_COLORS     = IntPtr.Zero; // Upper tool  right area.
		private IntPtr _pweakACTOR_TOOL_ROTATION   = IntPtr.Zero; // Lower tool  left area.
		private IntPtr _pweakACTOR_TOOL_STATICTEST = IntPtr.Zero; // Lower tool  right area.
		//
		private IntPtr _hDevCtx;            // The device context handle.
		private IntPtr _hGlRc;              // The rendering context handle.
		//
		private Win32.SIZE _viewportSize;   // The current geometry of the canvas.
		//
		private COLOR3F _color1;
		private COLOR3F _color2;
		private COLOR3F _color3;
		private COLOR3F _color4;
		private COLOR3F _color5;
		private COLOR3F _color6;
		private UInt32 _edges;
		private UInt32 _colors;
		private bool _clockwise;
		private UInt32 _statictest;
		//
		private OgwwGenericWindow.WNDPROCCB _mainWindowCallback; // Kept referenced while the
		private OgwwGenericWindow.WNDPROCCB _actorPlaneCallback; // native side can call them.
		//
		private bool _disposed = false;

		private struct COLOR3F
		{
		    public float Red;
		    public float Green;
		    public float Blue;
		}

		/// <summary>
		/// The main frame is constructed here, while its window is created later in Run by Show.
		/// hPrevInst is always zero in the shown call.
		/// </summary>
		private TheApplication(IntPtr hInst, IntPtr hPrevInst)
		{
		    OgwwConsole.WriteMessageFws("Initial debug level is: %s\n", OgwwUtils.GetDebugLevelName());
		    OgwwUtils.SetDebugLevel(2);
		    OgwwConsole.WriteMessageFws("New debug level is: %s\n", OgwwUtils.GetDebugLevelName());

		    // Setup instance handles (Step #2 of the three dialog creation phases:
		    // Construct, add(/remove) content and finally destruct).
		    //
		    _puniqueMainFrame = OgwwMainFrame.Construct(hInst, hPrevInst);

		    _pweakStatusBar = IntPtr.Zero;
		    _pweakToolBar   = IntPtr.Zero;

		    _pweakOglLayouter = IntPtr.Zero;
		    _pweakOglCanvas   = IntPtr.Zero;

		    _hDevCtx = IntPtr.Zero;
		    _hGlRc   = IntPtr.Zero;

		    // Setup the OpenGL actors.
		    //
		    _color1.Red   = 1.0f;
		    _color1.Green = 0.0f;
		    _color1.Blue  = 0.0f;

		    _color2.Red   = 0.0f;
		    _color2.Green = 1.0f;
		    _color2.Blue  = 0.0f;

		    _color3.Red   = 0.0f;
		    _color3.Green = 0.0f;
		    _color3.Blue  = 1.0f;

		    _color4.Red   = 0.7f;
		    _color4.Green = 0.7f;
		    _color4.Blue  = 0.0f;

		    _color5.Red   = 0.0f;
		    _color5.Green = 0.7f;
		    _color5.Blue  = 0.7f;

		    _color6.Red   = 0.7f;
		    _color6.Green = 0.0f;
		    _color6.Blue  = 0.7f;

		    // These start values must match the "3→6" and "RGB" labels and the counterclockwise
		    // icon set in AddOpenGlContent.
		    _edges = 3;
		    _colors = 0;
		    _clockwise = false;

		    _statictest = 0;
		}

		public void Dispose()
		{
		    Dispose(true);
		    // Take yourself off the Finalization queue 
		    // to prevent finalization code for this object
		    // from executing a second time.
		    GC.SuppressFinalize(this);
		}

		// Dispose(bool disposing) executes in two distinct scenarios.
		// If disposing equals true, the method has been called directly
		// or indirectly by a user's code. Managed and unmanaged resources
		// can be disposed.
		// If disposing equals false, the method has been called by the 
		// runtime from inside the finalizer and you should not reference 
		// other objects. Only unmanaged resources can be disposed.
		protected virtual void Dispose(bool disposing)
		{
		    // Tidying-up Win32-API related resources.
		    //

		    // Check to see if Dispose has already been called.
		    if(!this._disposed)
		    {
			// If disposing equals true, dispose all managed
			// and unmanaged resources.
			if(disposing)
			{
			    // Dispose managed resources.
			}

			    // Call the appropriate methods to clean up
			    // unmanaged resources here.
			    // If disposing is false,
			    // only the following code is executed.


			// Delete the widgets (Step #3 of the three dialog creation phases:
			// Construct, add(/remove) content and finally destruct).
			//
                        if(OgwwMainFrame.Destruct(_puniqueMainFrame))
		        {
			    _puniqueMainFrame = IntPtr.Zero;
			    OgwwConsole.WriteMessage("MainWindow successfully deleted.\n");
		        }
			else
			    OgwwConsole.WriteMessage("MainWindow deletion failed.\n");

			_pweakStatusBar = IntPtr.Zero;
			_pweakToolBar = IntPtr.Zero;

			_pweakOglLayouter = IntPtr.Zero;
			_pweakOglCanvas = IntPtr.Zero;

			_hDevCtx = IntPtr.Zero;
			_hGlRc  = IntPtr.Zero;

			// Note disposing has been done.
			_disposed = true;
		    }
		}

		public IntPtr GetHDevCtx()
		{
		    return _hDevCtx;
		}

		public void SetHDevCtx(IntPtr hDC)
		{
		    _hDevCtx = hDC;
		}

		public IntPtr GetHGlResCtx()
		{
		    return _hGlRc;
		}

		public void SetHGlResCtx(IntPtr hGlRc)
		{
		    _hGlRc = hGlRc;
		}

		private void Run(string[] args)
		{
		    // Early process control (implicitely based on Common Controls).
		    //
		    Win32.InitCommonControls();
		    OgwwThemes.Init();

		    // Register own callback processors.
		    //
		    OgwwMainFrame.RegisterMessageLoopPreprocessCallback(_puniqueMainFrame,
			_mainWindowCallback = new OgwwGenericWindow.WNDPROCCB(MainWindowMessageLoopPreprocessCallback));

		    // Show the main frame client window and put it into the runtime control.
		    // After this call all the widgets will have all the initial stuff to be
		    // properly prepared. This is also true for the child widgets added with
		    // the specific callback.
		    // Because the rendering context does not exist at this time point, the
		    // next phase "drizzling" has to be done after this call successfully
		    // returned (i.e. Show() is blocking behaviour!).
		    //
		    if(OgwwMainFrame.Show(_puniqueMainFrame, "MyWin", "OpenGLfromDLL", SW.SW_SHOWDEFAULT) == IntPtr.Zero)
			OgwwConsole.WriteError("Window creation failed!\n");
		    else
		    {
			// Installs an idle loop process to perform all activities
			// that are needed to be covered within the runtime of the
			// application.
			//
			int exitCode = OgwwMainFrame.Run(_puniqueMainFrame,
			    new OgwwGenericWindow.IDLEPROCCB(MessageLoopIdleCallback));

			// Ending process, OGWW-Common widgets.
			//
			OgwwGenericWindow.DestroyWindow(OgwwGenericWindow.HWnd(_puniqueMainFrame));
			OgwwThemes.Release();
		    }
		}

		private void AddMenuBar(IntPtr hWnd)
		{
		    // Create menu bar.
		    //
		    IntPtr hMenu = OgwwMainFrame.CreateMenu();

		    // Create File menu.
		    //
		    IntPtr hFileMenu = OgwwMainFrame.CreateMenu();
		    OgwwMainFrame.AppendMenuPopup(hMenu, hFileMenu, "&File");

		    OgwwMainFrame.AppendMenuEntry(hFileMenu, MENU_FILE_NEW_ID,  "&New");
		    OgwwMainFrame.AppendMenuEntry(hFileMenu, MENU_FILE_OPEN_ID, "&Open");
		    OgwwMainFrame.AppendMenuSeparator(hFileMenu);
		    OgwwMainFrame.AppendMenuEntry(hFileMenu, MENU_FILE_EXIT_ID, "E&xit");

		    // Create Test menu.
		    //
		    IntPtr hTestMenu = OgwwMainFrame.CreateMenu();
		    OgwwMainFrame.AppendMenuPopup(hMenu, hTestMenu, "&Test");

		    OgwwMainFrame.AppendMenuEntry(hTestMenu, MENU_TEST_CASE1_ID, "Case &1 - OpenGL");
		    OgwwMainFrame.AppendMenuEntry(hTestMenu, MENU_TEST_CASE2_ID, "Case &2 - Row layout");
		    OgwwMainFrame.AppendMenuEntry(hTestMenu, MENU_TEST_CASE3_ID, "Case &3 - Column layout");

		    // Create help menu entry.
		    //
		    OgwwMainFrame.AppendMenuEntry(hMenu, MENU_HELP_ID, "&Help");

		    // Register a specific menu to a main frame window.
		    //
		    OgwwMainFrame.SetMenu(hWnd, hMenu);
		}

		private void AddStatusBar(IntPtr hWnd)
		{
		    // Create a (sub-)window of status bar class. 
		    //
		    _pweakStatusBar = OgwwMainFrame.StatusBarCreateAndRegister(
			_puniqueMainFrame, hWnd, STATUS_BAR_ID,
			1);

		    OgwwStatusBar.SetText(_pweakStatusBar, 0, "Ready for action!!!");
		}

		private void AddToolBar(IntPtr hWnd)
		{
		    // Create a (sub-)window of tool bar class. 
		    //
		    _pweakToolBar = OgwwMainFrame.ToolBarCreateAndRegister(
			_puniqueMainFrame, hWnd, TOOL_BAR_ID, 16,
			3);

		    OgwwToolBar.AddButton(_pweakToolBar,
			OgwwUtils.CreateDIBitmapFromBytes(16, 16, 1, 8,
			    BMP_NEW2_256.IMG_ColorBits(),
			    BMP_NEW2_256.IMG_ColorCount(),
			    BMP_NEW2_256.IMG_PixelBits(), true),
			OgwwUtils.CreateDIBitmapFromBytes(16, 16, 1, 1,
			    BMP_NEW2_256.MASK_ColorBits(),
			    BMP_NEW2_256.MASK_ColorCount(),
			    BMP_NEW2_256.MASK_PixelBits(), true),
		          MENU_FILE_NEW_ID,
			  4,
		          0);

		    OgwwToolBar.AddButton(_pweakToolBar,
			OgwwUtils.CreateDIBitmapFromBytes(16, 16, 1, 8,
			    BMP_OPEN2_256.IMG_ColorBits(),
			    BMP_OPEN2_256.IMG_ColorCount(),
			    BMP_OPEN2_256.IMG_PixelBits(), true),
			OgwwUtils.CreateDIBitmapFromBytes(16, 16, 1, 1,
			    BMP_OPEN2_256.MASK_ColorBits(),
			    BMP_OPEN2_256.MASK_ColorCount(),
			    BMP_OPEN2_256.MASK_PixelBits(), true),
		          MENU_FILE_OPEN_ID,
			  4,
		          0);

		    // This entry has no bitmaps and ID 0, and only its last argument differs from the
		    // other buttons.
		    OgwwToolBar.AddButton(_pweakToolBar,
			IntPtr.Zero, IntPtr.Zero,
		          0,
			  0,
		          1);

		    OgwwToolBar.AddButton(_pweakToolBar,
			OgwwUtils.CreateDIBitmapFromBytes(16, 16, 1, 8,
			    BMP_HELP_256.IMG_ColorBits(),
			    BMP_HELP_256.IMG_ColorCount(),
			    BMP_HELP_256.IMG_PixelBits(), true),
			OgwwUtils.CreateDIBitmapFromBytes(16, 16, 1, 1,
			    BMP_HELP_256.MASK_ColorBits(),
			    BMP_HELP_256.MASK_ColorCount(),
			    BMP_HELP_256.MASK_PixelBits(), true),
			MENU_HELP_ID,
			4,
		        0);

		    // Set tool bar visible.
		    //
		    OgwwToolBar.Show(_pweakToolBar);
		}

	        private void AddOpenGlContent(IntPtr hWnd)
		{
		    // Guard against multiple adding content.
		    //
		    if(_pweakOglLayouter != IntPtr.Zero) return;

		    // Create an instance of an OGWW comfort layouter
		    // class of type row.
		    //
		    _pweakOglLayouter = OgwwRowLayouter.Construct();

		    // Register this layouter to main frame window instance,
		    // which takes the whole right side of the frame window
		    // as canvas.
		    //
		    OgwwMainFrame.LayouterRegister(_puniqueMainFrame, _pweakOglLayouter);

		    // Add one new row with variable height of 1.0, containing the
		    // OpenGL canvas being the only cell in the row...
		    //
		    IntPtr hRow = OgwwRowLayouter.AddRowVariableHeight(_pweakOglLayouter, 1, 1);

		    Win32.POINT p = new Win32.POINT();
		    Win32.SIZE s = new Win32.SIZE();

		    p.x = 0; p.y = 0; s.cx = 100; s.cy = 100;
		    IntPtr pweakActor = OgwwBlank.ConstructPlane(
			OgwwGenericWindow.HInst(_puniqueMainFrame),
			hWnd, ACTOR_ID, p, s, false);

		    p.x = 0; p.y = 0; s.cx = 100; s.cy = 100;
		    _pweakOglCanvas = OgwwBlank.ConstructCanvas(
			OgwwGenericWindow.HInst(_puniqueMainFrame),
			hWnd, CANVAS_ID, p, s);

		    // The canvas takes the variable width and the actor plane keeps a fixed 77 pixels.
		    OgwwLayouterRow.AddCellVariableDimension(
			hRow, "OnlyRowCanvas", _pweakOglCanvas, 1,
			60);

		    OgwwLayouterRow.AddCellFixedDimension(
			hRow, "OnlyRowActors", pweakActor, 77);

		    // Clicks on the actor tools arrive at the actor plane, so this callback handles them
		    // rather than the main frame callback.
		    OgwwBlank.RegisterMessageLoopPreprocessCallback(pweakActor,
			_actorPlaneCallback = new OgwwGenericWindow.WNDPROCCB(ActorPlaneMessageLoopPreprocessCallback));

		    IntPtr hDevCtx = IntPtr.Zero;
		    IntPtr hGlRc = IntPtr.Zero;

		    // The contexts are requested for the canvas window itself, so drawing and SwapBuffers
		    // target the canvas.
		    Boolean success = OgwwBlank.EnableOpenGL(
			OgwwGenericWindow.HWnd(_pweakOglCanvas),
			out hDevCtx, out hGlRc, 24, 16);

		    // On failure the contexts stay zero and the idle callback skips drawing.
		    if(hDevCtx != IntPtr.Zero && hGlRc != IntPtr.Zero)
			OgwwConsole.WriteInformation("OpenGL enabled.\n");
		    else
			OgwwConsole.WriteError("OpenGL enabling failed!\n");

		    SetHDevCtx(hDevCtx);
		    SetHGlResCtx(hGlRc);

		    IntPtr pweakRowLayouter = OgwwRowLayouter.Construct();
		    OgwwBlank.SetLayouter(pweakActor, pweakRowLayouter);

		    p.x = 0; p.y = 0; s.cx = 32; s.cy = 24;

		    // The actor rows are 2 + 24 + 1 + 24 + 1 + 24 = 76 pixels high in total.
		    int dySpace = 2, dyTool = s.cy;

		    OgwwRowLayouter.AddRowFixedHeight(pweakRowLayouter, dySpace);
		    IntPtr hRowFirst = OgwwRowLayouter.AddRowFixedHeight(pweakRowLayouter, dyTool);
		    OgwwRowLayouter.AddRowFixedHeight(pweakRowLayouter, 1);
		    IntPtr hRowSecond = OgwwRowLayouter.AddRowFixedHeight(pweakRowLayouter, dyTool);
		    OgwwRowLayouter.AddRowFixedHeight(pweakRowLayouter, 1);
		    IntPtr hRowFourth = OgwwRowLayouter.AddRowFixedHeight(pweakRowLayouter, dyTool);

		    // Control: Four scene actors used.
		    //
		    _pweakACTOR_TOOL_EDGES = OgwwStatic.ConstructLabel(
			OgwwGenericWindow.HInst(_puniqueMainFrame),
		        OgwwGenericWindow.HWnd(pweakActor),
		        ACTOR_TOOL_EDGES_ID, p, s, true);

		    OgwwGenericWindow.SetText(_pweakACTOR_TOOL_EDGES, ACTOR_TOOL_EDGES_LABEL0);

		    _pweakACTOR_TOOL_COLORS = OgwwStatic.ConstructLabel(
			OgwwGenericWindow.HInst(_puniqueMainFrame),
			OgwwGenericWindow.HWnd(pweakActor),
			ACTOR_TOOL_COLORS_ID, p, s, true);

		    OgwwGenericWindow.SetText(_pweakACTOR_TOOL_COLORS, ACTOR_TOOL_COLORS_LABEL0);

		    // Add one row of five cells, three in fixed width and the other in
		    // variable with ratio normalization by (0.3 / 0.3). Note that the
		    // previous row has to be fixed in height, otherwise the ratio does
		    // fail and the cell size of the cells with fixed sizes would collapse
		    // with layouter defined size!!!
		    //
		    OgwwLayouterRow.AddCellFixedDimension(hRowFirst, "UpperRowLeftSpace", IntPtr.Zero, dySpace);
		    OgwwLayouterRow.AddCellVariableDimension(hRowFirst, "UpperRowLabel1", _pweakACTOR_TOOL_EDGES, 0.3f, dyTool);
		    OgwwLayouterRow.AddCellFixedDimension(hRowFirst, "UpperRowMiddleSpace", IntPtr.Zero, dySpace);
		    OgwwLayouterRow.AddCellVariableDimension(hRowFirst, "UpperRowLabel2", _pweakACTOR_TOOL_COLORS, 0.3f, dyTool);
		    OgwwLayouterRow.AddCellFixedDimension(hRowFirst, "UpperRowRightSpace", IntPtr.Zero, dySpace);

		    _pweakACTOR_TOOL_ROTATION = OgwwStatic.ConstructIcon(
			OgwwGenericWindow.HInst(_puniqueMainFrame),
		        OgwwGenericWindow.HWnd(pweakActor),
		        ACTOR_TOOL_ROTATION_ID, p, s, true);

		    IntPtr hicon = OgwwUtils.CreateIconFromBytes(ICO_COUNTERCLOCKWISE_16.Bytes(), ICO_COUNTERCLOCKWISE_16.ByteCount(), 16, 16);
		    OgwwStatic.SetIcon(_pweakACTOR_TOOL_ROTATION, hicon, false);

		    _pweakACTOR_TOOL_STATICTEST = OgwwStatic.ConstructBitmap(
			OgwwGenericWindow.HInst(_puniqueMainFrame),
			OgwwGenericWindow.HWnd(pweakActor),
		        ACTOR_TOOL_STATICTEST_ID, p, s, true);

		    IntPtr hbitmap = OgwwUtils.CreateDIBitmapFromBytes(16, 16, 1, 8,
			BMP_HELP_256.IMG_ColorBits(),
			BMP_HELP_256.IMG_ColorCount(),
			BMP_HELP_256.IMG_PixelBits(), true);

		    OgwwStatic.SetBitmap(_pweakACTOR_TOOL_STATICTEST, hbitmap, false);

		    OgwwLayouterRow.AddCellFixedDimension(hRowSecond, "SecondRowLeftSpace", IntPtr.Zero, 1);
		    OgwwLayouterRow.AddCellVariableDimension(hRowSecond, "SecondRowLabel1", _pweakACTOR_TOOL_ROTATION, 0.3f, dyTool);
		    OgwwLayouterRow.AddCellFixedDimension(hRowSecond, "SecondRowLeftSpace", IntPtr.Zero, 1);
		    OgwwLayouterRow.AddCellVariableDimension(hRowSecond, "SecondRowLabel1", _pweakACTOR_TOOL_STATICTEST, 0.3f, dyTool);
		    OgwwLayouterRow.AddCellFixedDimension(hRowSecond, "SecondRowRightSpace", IntPtr.Zero, 1);

		    p.x = 0; p.y = 0; s.cx = 32; s.cy = 24;

		    IntPtr pweakACTOR_TOOL_COLORTILE01 = OgwwBlank.ConstructPlane(
			OgwwGenericWindow.HInst(_puniqueMainFrame),
		        OgwwGenericWindow.HWnd(pweakActor),
		        ACTOR_TOOL_COLORTILE01_ID, p, s, true);

		    // Each tile gets its own solid brush.
		    OgwwBlank.SetBackBrush(pweakACTOR_TOOL_COLORTILE01,
			Win32.CreateSolidBrush(0x806060));
		    OgwwBlank.SetFrameEdge(pweakACTOR_TOOL_COLORTILE01, 1);
		    OgwwBlank.SetFrameFlags(pweakACTOR_TOOL_COLORTILE01, 15);

		    IntPtr pweakACTOR_TOOL_COLORTILE02 = OgwwBlank.ConstructPlane(
			OgwwGenericWindow.HInst(_puniqueMainFrame),
		        OgwwGenericWindow.HWnd(pweakActor),
		        ACTOR_TOOL_COLORTILE02_ID, p, s, true);

		    OgwwBlank.SetBackBrush(pweakACTOR_TOOL_COLORTILE02,
			Win32.CreateSolidBrush(0x608060));
		    OgwwBlank.SetFrameEdge(pweakACTOR_TOOL_COLORTILE02, 2);
		    OgwwBlank.SetFrameFlags(pweakACTOR_TOOL_COLORTILE02, 15);

		    OgwwLayouterRow.AddCellFixedDimension(hRowFourth, "FourthRowLeftSpace", IntPtr.Zero, 1);
		    OgwwLayouterRow.AddCellVariableDimension(hRowFourth, "FourthRowLabel1", pweakACTOR_TOOL_COLORTILE01, 0.3f, dyTool);
		    OgwwLayouterRow.AddCellFixedDimension(hRowFourth, "FourthRowLeftSpace", IntPtr.Zero, 1);
		    OgwwLayouterRow.AddCellVariableDimension(hRowFourth, "FourthRowLabel1", pweakACTOR_TOOL_COLORTILE02, 0.3f, dyTool);
		    OgwwLayouterRow.AddCellFixedDimension(hRowFourth, "FourthRowRightSpace", IntPtr.Zero, 1);

		    // Force the creating of a new viewport within the canvas!
		    //
		    Win32.SendMessage(hWnd, Win32.WM.WM_SIZE, 0, 0);
		    // This zeroes the stored size after the WM_SIZE send, so the first idle frame always
		    // sees a mismatch and builds a viewport for the new canvas.
		    _viewportSize.cx = 0; _viewportSize.cy = 0;
		}

		private void RemoveOpenGlContent(IntPtr hWnd)
		{
		    // Guard against multiple removing content.
		    //
		    if(_pweakOglLayouter == IntPtr.Zero) return;

		    // Clear member references!!!
		    //
		    _pweakACTOR_TOOL_EDGES      = IntPtr.Zero;
		    _pweakACTOR_TOOL_COLORS     = IntPtr.Zero;
		    _pweakACTOR_TOOL_ROTATION   = IntPtr.Zero;
		    _pweakACTOR_TOOL_STATICTEST = IntPtr.Zero;

		    // Rows and cells are removed last-first until RemoveLast returns zero.
		    IntPtr hRowRemoved = OgwwRowLayouter.RemoveLast(_pweakOglLayouter);
		    while(hRowRemoved != IntPtr.Zero)
		    {
			IntPtr pweakCell = OgwwLayouterRow.RemoveLast(hRowRemoved);
			while(pweakCell != IntPtr.Zero)
			{
			    if(OgwwLayouterCell.Window(pweakCell) == _pweakOglCanvas)
			    {
				// OpenGL is disabled while the canvas window still exists and before its cell is
				// destructed. The contexts are then zeroed so the idle callback stops drawing.
				IntPtr hDevCtx = GetHDevCtx();
				IntPtr hGlRc = GetHGlResCtx();

				OgwwBlank.DisableOpenGL(
				    OgwwGenericWindow.HWnd(_pweakOglCanvas), hDevCtx, hGlRc);
				OgwwConsole.WriteInformation("OpenGL disabled.\n");

				SetHDevCtx(IntPtr.Zero);
				SetHGlResCtx(IntPtr.Zero);

				_pweakOglCanvas = IntPtr.Zero;
			    }
			    else if(OgwwLayouterCell.Window(pweakCell) != IntPtr.Zero)
			    {
				IntPtr pweakActor = OgwwLayouterCell.Window(pweakCell);

				if(pweakActor != IntPtr.Zero)
				{
				    // The actor plane owns a nested row layouter. Its rows and cells are
				    // destructed here, before the actor cell itself.
				    IntPtr pweakRowLayouter = OgwwBlank.GetLayouter(pweakActor);
				    if(pweakRowLayouter != IntPtr.Zero)
				    {
					IntPtr pweakRow = OgwwRowLayouter.RemoveLast(pweakRowLayouter);
					while(pweakRow != IntPtr.Zero)
					{
					    IntPtr hCellRemoved = OgwwLayouterRow.RemoveLast(pweakRow);
					    while(hCellRemoved != IntPtr.Zero)
					    {
						OgwwLayouterCell.Destruct(hCellRemoved, true);
						hCellRemoved = IntPtr.Zero;
						hCellRemoved = OgwwLayouterRow.RemoveLast(pweakRow);
					    }
					    OgwwLayouterRow.Destruct(pweakRow);
					    pweakRow = IntPtr.Zero;

					    pweakRow = OgwwRowLayouter.RemoveLast(pweakRowLayouter);
					}
				    }
				}
			    }

			    // Finally destruct the cell.
			    //
			    OgwwLayouterCell.Destruct(pweakCell, true);
			    pweakCell = IntPtr.Zero;

			    pweakCell = OgwwLayouterRow.RemoveLast(hRowRemoved);
			}
			OgwwLayouterRow.Destruct(hRowRemoved);
			hRowRemoved = IntPtr.Zero;

			hRowRemoved = OgwwRowLayouter.RemoveLast(_pweakOglLayouter);
		   }
		   // The layouter is unregistered from the frame before it is destructed.
		   OgwwMainFrame.LayouterUnregister(_puniqueMainFrame);
		   OgwwRowLayouter.Destruct(_pweakOglLayouter);
		   _pweakOglLayouter = IntPtr.Zero;
		}

		private void AddRowLayoutContent(IntPtr hWnd)
		{
		    // Guard against multiple adding content.
		    //
		    if(_pweakRowLayouter != IntPtr.Zero) return;

		    int dxLabel = 100, dySpace = 16;
		    int dyButton = 20, dxButton = 65;
		    int dxEdit = 210, dyEdit = 64;

		    // Create an instance of an OGWW comfort layouter
		    // class of type row.
		    //
		    _pweakRowLayouter = OgwwRowLayouter.Construct();

		    // Register this layouter to main frame window instance.
		    //
		    OgwwMainFrame.LayouterRegister(_puniqueMainFrame, _pweakRowLayouter);

		    // Add three rows, one with variable height of 0.3 at the
		    // top of the frame containing two labels in the middle of
		    // the row and two rows with variable width of 0.8/0.7 at
		    // the bottom containing three labels in the middle/right
		    // of the row and two rows with fixed height at the bottom.
		    //
		    OgwwRowLayouter.AddRowVariableHeight(_pweakRowLayouter, 0.3f, 1);
		    IntPtr hRowFirst = OgwwRowLayouter.AddRowFixedHeight(_pweakRowLayouter, dySpace);
		    OgwwRowLayouter.AddRowFixedHeight(_pweakRowLayouter, 5);
		    IntPtr hRowSecond = OgwwRowLayouter.AddRowFixedHeight(_pweakRowLayouter, dyButton);
		    OgwwRowLayouter.AddRowFixedHeight(_pweakRowLayouter, 5);
		    IntPtr hRowThird = OgwwRowLayouter.AddRowVariableHeight(_pweakRowLayouter, 0.8f, dyEdit);
		    OgwwRowLayouter.AddRowVariableHeight(_pweakRowLayouter, 0.7f, 1);

		    // Create two labels that are stored in the first row.
		    // The third label is created and stored at the third
		    // control with edit content.
		    //
		    Win32.POINT p = new Win32.POINT();
		    Win32.SIZE s = new Win32.SIZE();

		    // Control: First upper row.
		    //
		    p.x = 10; p.y = 50; s.cx = dxLabel; s.cy = dySpace;
		    IntPtr hLabelFirst = OgwwStatic.ConstructLabel(
			OgwwGenericWindow.HInst(_puniqueMainFrame),
		        hWnd, LAYOUTTEST_LABEL1_ID, p, s, false);
		    OgwwGenericWindow.SetText(hLabelFirst, "AABBCCyy");

		    p.x = 135; p.y = 50; s.cx = dxLabel; s.cy = dySpace;
		    IntPtr hLabelSecond = OgwwStatic.ConstructLabel(
			OgwwGenericWindow.HInst(_puniqueMainFrame),
		        hWnd, LAYOUTTEST_LABEL2_ID, p, s, false);
		    OgwwGenericWindow.SetText(hLabelSecond, "DDEEFFyy");

		    // Add one row of five cells, two in fixed width and the other three
		    // in variable with ratio normalization by (0.3 / 0.1 / 0.3).
		    //
		    OgwwLayouterRow.AddCellFixedDimension(hRowFirst, "UpperRowLeftSpace", IntPtr.Zero, 10);
		    OgwwLayouterRow.AddCellVariableDimension(hRowFirst, "UpperRowLabel1", hLabelFirst, 0.3f, 60);
		    OgwwLayouterRow.AddCellVariableDimension(hRowFirst, "UpperRowMiddleSpace", IntPtr.Zero, 0.1f, 10);
		    OgwwLayouterRow.AddCellVariableDimension(hRowFirst, "UpperRowLabel2", hLabelSecond, 0.3f, 60);
		    OgwwLayouterRow.AddCellFixedDimension(hRowFirst, "UpperRowRightSpace", IntPtr.Zero, 10);

		    // Control: Second middle row.
		    //
		    p.x = 10; p.y = 74; s.cx = dxButton; s.cy = dyButton;
		    IntPtr hButtonFirst = OgwwButton.ConstructBitmapButton(
			OgwwGenericWindow.HInst(_puniqueMainFrame),
		        hWnd, LAYOUTTEST_BUTTON1_ID, p, s, false);
		    OgwwGenericWindow.SetText(hButtonFirst, "GHy");

		    IntPtr hbitmap = OgwwUtils.CreateDIBitmapFromBytes(16, 16, 1, 8,
			BMP_NEW2_256.IMG_ColorBits(),
			BMP_NEW2_256.IMG_ColorCount(),
			BMP_NEW2_256.IMG_PixelBits(), true);
		    OgwwButton.SetBitmap(hButtonFirst, hbitmap);

		    p.x = 100; p.y = 74;
		    IntPtr hButtonSecond = OgwwButton.ConstructPushButton(
			OgwwGenericWindow.HInst(_puniqueMainFrame),
		        hWnd, LAYOUTTEST_BUTTON2_ID, p, s, false, false);
		    OgwwGenericWindow.SetText(hButtonSecond, "JKy");
		    OgwwGenericWindow.SetFont(hButtonSecond, "Courier New", 11,
			OgwwGenericWindow.FONT_WEIGHT.FW_NORMAL);

		    p.x = 190; p.y = 74; 
		    IntPtr hButtonThird = OgwwButton.ConstructPushButton(
			OgwwGenericWindow.HInst(_puniqueMainFrame),
		        hWnd, LAYOUTTEST_BUTTON3_ID, p, s, false, true);
		    OgwwGenericWindow.SetText(hButtonThird, "MNy");

		    OgwwLayouterRow.AddCellFixedDimension(hRowSecond, "LowerRowLeftSpace", IntPtr.Zero, 10);
		    // The button cells use s.cx, which is still dxButton (65) at this point.
		    OgwwLayouterRow.AddCellFixedDimension(hRowSecond, "LowerRowLabel3", hButtonFirst, s.cx);
		    OgwwLayouterRow.AddCellVariableDimension(hRowSecond, "LowerRowLeftSpace", IntPtr.Zero, 0.1f, 10);
		    OgwwLayouterRow.AddCellFixedDimension(hRowSecond, "LowerRowLabel4", hButtonSecond, s.cx);
		    OgwwLayouterRow.AddCellVariableDimension(hRowSecond, "LowerRowRightSpace", IntPtr.Zero, 0.1f, 10);
		    OgwwLayouterRow.AddCellFixedDimension(hRowSecond, "LowerRowLabel5", hButtonThird, s.cx);
		    OgwwLayouterRow.AddCellFixedDimension(hRowSecond, "LowerRowRightSpace", IntPtr.Zero, 10);

		    // Control: Third lower row.
		    //
		    p.x = 10; p.y = 104; s.cx = dxEdit; s.cy = dyEdit;
		    IntPtr hEdit = OgwwEdit.Construct(
			OgwwGenericWindow.HInst(_puniqueMainFrame),
		        hWnd, LAYOUTTEST_EDIT_ID, p, s);
		    OgwwGenericWindow.SetFont(hEdit, "Courier New", 11,
			OgwwGenericWindow.FONT_WEIGHT.FW_NORMAL);

		    OgwwLayouterRow.AddCellFixedDimension(hRowThird, "LowerRowLeftSpace", IntPtr.Zero, 10);
		    // The edit is the only variable cell, so it takes the whole width between the two
		    // 10-pixel spaces, with 210 as its second size argument.
		    OgwwLayouterRow.AddCellVariableDimension(hRowThird, "LowerRowEdit", hEdit, 1.0f, s.cx);
		    OgwwLayouterRow.AddCellFixedDimension(hRowThird, "LowerRowRightSpace", IntPtr.Zero, 10);

		    // After leaving this function the main frame window will be
		    // informed that the size has changed. Note that simulating
		    // of the event requires full simulation. So also the wParam
		    // and the lParam parameters have to be set properly.
		    //
		    Win32.SendMessage(hWnd, Win32.WM.WM_SIZE, 0, 0);
		}

		private void RemoveRowLayoutContent(IntPtr hWnd)
		{
		    // Guard against multiple removing content.
		    //
		    if(_pweakRowLayouter == IntPtr.Zero) return;

		    IntPtr hRowRemoved = OgwwRowLayouter.RemoveLast(_pweakRowLayouter);
		    while(hRowRemoved != IntPtr.Zero)
		    {
			// Cells are destructed before their row, and rows before the layouter.
			IntPtr hCellRemoved = OgwwLayouterRow.RemoveLast(hRowRemoved);
			while(hCellRemoved != IntPtr.Zero)
			{
			    OgwwLayouterCell.Destruct(hCellRemoved, true);
			    hCellRemoved = IntPtr.Zero;
			    hCellRemoved = OgwwLayouterRow.RemoveLast(hRowRemoved);
			}
			OgwwLayouterRow.Destruct(hRowRemoved);
			hRowRemoved = IntPtr.Zero;

			hRowRemoved = OgwwRowLayouter.RemoveLast(_pweakRowLayouter);
		   }
		   // The layouter is unregistered before it is destructed.
		   OgwwMainFrame.LayouterUnregister(_puniqueMainFrame);
		   OgwwRowLayouter.Destruct(_pweakRowLayouter);
		   _pweakRowLayouter = IntPtr.Zero;
		}

		private void AddColLayoutContent(IntPtr hWnd)
		{
		    // Guard against multiple adding content.
		    //
		    if(_pweakColLayouter != IntPtr.Zero) return;

		    int dxLabel = 75, dySpace = 16;
		    int dxButton = 40, dyButton = 20;
		    int dxEdit = 75, dyEdit = 180;

		    // Create an instance of an OGWW comfort layouter
		    // class of type col.
		    //
		    _pweakColLayouter = OgwwColLayouter.Construct();

		    // Register this layouter to main frame window instance.
		    //
		    OgwwMainFrame.LayouterRegister(_puniqueMainFrame, _pweakColLayouter);

		    // Add three columns, first with variable width of 0.1, one at
		    // the left with width of 0.4 and with two middle/right columns
		    // of fixed width and with one right bottom with width of 0.4
		    // and finally one bottom with variable width of 0.1.
		    //
		    OgwwColLayouter.AddColVariableWidth(_pweakColLayouter, 0.1f, 1);
		    IntPtr hColLeft = OgwwColLayouter.AddColVariableWidth(_pweakColLayouter, 0.4f, dxLabel);
		    OgwwColLayouter.AddColFixedWidth(_pweakColLayouter, 5);
		    IntPtr hColMiddle = OgwwColLayouter.AddColFixedWidth(_pweakColLayouter, dxButton);
		    OgwwColLayouter.AddColFixedWidth(_pweakColLayouter, 5);
		    IntPtr hColRight = OgwwColLayouter.AddColVariableWidth(_pweakColLayouter, 0.4f, dxEdit);
		    OgwwColLayouter.AddColVariableWidth(_pweakColLayouter, 0.1f, 1);

		    // Create two labels that are stored in the first row.
		    // The third label is created and stored at the third
		    // control with edit content.
		    //
		    Win32.POINT p = new Win32.POINT();
		    Win32.SIZE s = new Win32.SIZE();

		    // Control: First left column.
		    //
		    p.x = 10; p.y = 50; s.cx = dxLabel; s.cy = dySpace;
		    IntPtr hLabelFirst = OgwwStatic.ConstructLabel(
			OgwwGenericWindow.HInst(_puniqueMainFrame),
		        hWnd, LAYOUTTEST_LABEL1_ID, p, s, false);
		    OgwwGenericWindow.SetText(hLabelFirst, "AABBCCyy");

		    p.x = 10; p.y = 74; s.cx = dxLabel; s.cy = dySpace;
		    IntPtr hLabelSecond = OgwwStatic.ConstructLabel(
			OgwwGenericWindow.HInst(_puniqueMainFrame),
		        hWnd, LAYOUTTEST_LABEL2_ID, p, s, false);
		    OgwwGenericWindow.SetText(hLabelSecond, "DDEEFFyy");

		    // Add one column of five cells, two in fixed width and the other three
		    // in variable with ratio normalization by (0.3 / 0.1 / 0.3).
		    //
		    OgwwLayouterCol.AddCellFixedDimension(hColLeft, "LeftColLeftSpace", IntPtr.Zero, 10);
		    OgwwLayouterCol.AddCellVariableDimension(hColLeft, "LeftColLabel1", hLabelFirst, 0.3f, 14);
		    OgwwLayouterCol.AddCellVariableDimension(hColLeft, "LeftColMiddleSpace", IntPtr.Zero, 0.1f, 10);
		    OgwwLayouterCol.AddCellVariableDimension(hColLeft, "LeftColLabel2", hLabelSecond, 0.3f, 14);
		    OgwwLayouterCol.AddCellFixedDimension(hColLeft, "LeftColRightSpace", IntPtr.Zero, 10);

		    // Control: Second middle row.
		    //
		    p.x = 10; p.y = 74; s.cx = dxButton; s.cy = dyButton;
		    IntPtr hButtonFirst = OgwwButton.ConstructBitmapButton(
			OgwwGenericWindow.HInst(_puniqueMainFrame),
		        hWnd, LAYOUTTEST_BUTTON1_ID, p, s, false);
		    OgwwGenericWindow.SetText(hButtonFirst, "GHy");

		    IntPtr hbitmap = OgwwUtils.CreateDIBitmapFromBytes(16, 16, 1, 8,
			BMP_NEW2_256.IMG_ColorBits(),
			BMP_NEW2_256.IMG_ColorCount(),
			BMP_NEW2_256.IMG_PixelBits(), true);
		    OgwwButton.SetBitmap(hButtonFirst, hbitmap);

		    p.x = 100; p.y = 74;
		    IntPtr hButtonSecond = OgwwButton.ConstructPushButton(
			OgwwGenericWindow.HInst(_puniqueMainFrame),
		        hWnd, LAYOUTTEST_BUTTON2_ID, p, s, false, false);
		    OgwwGenericWindow.SetText(hButtonSecond, "JKy");
		    OgwwGenericWindow.SetFont(hButtonSecond, "Courier New", 11,
			OgwwGenericWindow.FONT_WEIGHT.FW_NORMAL);

		    p.x = 190; p.y = 74; 
		    IntPtr hButtonThird = OgwwButton.ConstructPushButton(
			OgwwGenericWindow.HInst(_puniqueMainFrame),
		        hWnd, LAYOUTTEST_BUTTON3_ID, p, s, false, true);
		    OgwwGenericWindow.SetText(hButtonThird, "MNy");

		    OgwwLayouterCol.AddCellFixedDimension(hColMiddle, "RightColLeftSpace", IntPtr.Zero, 10);
		    // The button cells use s.cy, which is dyButton (20) at this point, as their fixed
		    // height.
		    OgwwLayouterCol.AddCellFixedDimension(hColMiddle, "RightColLabel3", hButtonFirst, s.cy);
		    OgwwLayouterCol.AddCellVariableDimension(hColMiddle, "RightColLeftSpace", IntPtr.Zero, 0.1f, 10);
		    OgwwLayouterCol.AddCellFixedDimension(hColMiddle, "RightColLabel4", hButtonSecond, s.cy);
		    OgwwLayouterCol.AddCellVariableDimension(hColMiddle, "RightColRightSpace", IntPtr.Zero, 0.1f, 10);
		    OgwwLayouterCol.AddCellFixedDimension(hColMiddle, "RightColLabel5", hButtonThird, s.cy);
		    OgwwLayouterCol.AddCellFixedDimension(hColMiddle, "RightColRightSpace", IntPtr.Zero, 10);

		    // Control: Third lower row.
		    //
		    p.x = 270; p.y = 10; s.cx = dxEdit; s.cy = dyEdit;
		    IntPtr hEdit = OgwwEdit.Construct(
			OgwwGenericWindow.HInst(_puniqueMainFrame),
		        hWnd, LAYOUTTEST_EDIT_ID, p, s);
		    OgwwGenericWindow.SetFont(hEdit, "Courier New", 11,
			OgwwGenericWindow.FONT_WEIGHT.FW_NORMAL);

		    OgwwLayouterCol.AddCellFixedDimension(hColRight, "RightRowLeftSpace", IntPtr.Zero, 10);
		    // The edit fills the right column between the 10-pixel spaces, with dxEdit (75) as its
		    // second size argument.
		    OgwwLayouterCol.AddCellVariableDimension(hColRight, "RightRowEdit", hEdit, 1.0f, s.cx);
		    OgwwLayouterCol.AddCellFixedDimension(hColRight, "RightRowRightSpace", IntPtr.Zero, 10);

		    // After leaving this function the main frame window will be
		    // informed that the size has changed. Note that simulating
		    // of the event requires full simulation. So also the wParam
		    // and the lParam parameters have to be set properly.
		    //
		    Win32.SendMessage(hWnd, Win32.WM.WM_SIZE, 0, 0);
		}

		private void RemoveColLayoutContent(IntPtr hWnd)
		{
		    // Guard against multiple removing content.
		    //
		    if(_pweakColLayouter == IntPtr.Zero) return;

		    IntPtr hColRemoved = OgwwColLayouter.RemoveLast(_pweakColLayouter);
		    while(hColRemoved != IntPtr.Zero)
		    {
			// Cells are destructed before their column, and columns before the layouter.
			IntPtr hCellRemoved = OgwwLayouterCol.RemoveLast(hColRemoved);
			while(hCellRemoved != IntPtr.Zero)
			{
			    OgwwLayouterCell.Destruct(hCellRemoved, true);
			    hCellRemoved = IntPtr.Zero;
			    hCellRemoved = OgwwLayouterCol.RemoveLast(hColRemoved);
			}
			OgwwLayouterCol.Destruct(hColRemoved);
			hColRemoved = IntPtr.Zero;

			hColRemoved = OgwwColLayouter.RemoveLast(_pweakColLayouter);
		   }
		   OgwwMainFrame.LayouterUnregister(_puniqueMainFrame);
		   OgwwColLayouter.Destruct(_pweakColLayouter);
		   _pweakColLayouter = IntPtr.Zero;
		}
	}
}
