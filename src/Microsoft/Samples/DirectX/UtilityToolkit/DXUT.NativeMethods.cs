// DXUT: NativeMethods
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Samples.DirectX.UtilityToolkit
{
    /// <summary>
    /// Win32 imports used for timing, the monitor, keyboard and mouse capture, and message polling.
    /// The private constructor keeps the class from being instantiated.
    /// </summary>
    public class NativeMethods
    {
        /// <summary>
        /// Sets the minimum system timer resolution in milliseconds. Each call is normally paired
        /// with timeEndPeriod using the same value.
        /// </summary>
        [DllImport("winmm.dll",
            EntryPoint = "timeBeginPeriod")]
        [SuppressUnmanagedCodeSecurityAttribute]
        public static extern IntPtr timeBeginPeriod(uint period);

        /// <summary>
        /// Counts per second of the high-resolution counter. Elapsed seconds are the counter delta
        /// divided by this. For example, 3,000,000 counts at 10,000,000 per second is 0.3 s.
        /// </summary>
        [DllImport("kernel32",
            EntryPoint = "QueryPerformanceFrequency")]
        [SuppressUnmanagedCodeSecurityAttribute]
        public static extern bool QueryPerformanceFrequency(ref long PerformanceFrequency);

        /// <summary>
        /// Current value of the high-resolution counter. It only has meaning relative to another
        /// reading.
        /// </summary>
        [DllImport("kernel32",
            EntryPoint = "QueryPerformanceCounter")]
        [SuppressUnmanagedCodeSecurityAttribute]
        public static extern bool QueryPerformanceCounter(ref long PerformanceCount);

        /// <summary>
        /// Size must be set to the size of MonitorInformation before the call, or the call fails.
        /// </summary>
        [DllImport("User32.dll",
            EntryPoint = "GetMonitorInfo",
            CharSet = CharSet.Auto)]
        [SuppressUnmanagedCodeSecurityAttribute]
        public static extern bool GetMonitorInfo(IntPtr hWnd, ref MonitorInformation info);

        /// <summary>
        /// flags chooses what is returned when the window is on no monitor, for example the nearest
        /// or the primary monitor.
        /// </summary>
        [DllImport("User32.dll",
         EntryPoint = "MonitorFromWindow",
         CharSet = CharSet.Auto)]
        [SuppressUnmanagedCodeSecurityAttribute]
        public static extern IntPtr MonitorFromWindow(IntPtr hWnd, uint flags);

        /// <summary>
        /// The high bit of the result is set while the key is down. See IsKeyDown.
        /// </summary>
        [DllImport("User32.dll",
            EntryPoint = "GetAsyncKeyState",
            CharSet = CharSet.Auto)]
        [SuppressUnmanagedCodeSecurityAttribute]
        public static extern short GetAsyncKeyState(uint key);

        /// <summary>
        /// Routes mouse input to the window even when the cursor is outside it, until
        /// ReleaseCapture is called.
        /// </summary>
        [DllImport("User32.dll",
            EntryPoint = "SetCapture",
            CharSet = CharSet.Auto)]
        [SuppressUnmanagedCodeSecurityAttribute]
        public static extern IntPtr SetCapture(IntPtr handle);

        [DllImport("User32.dll",
            EntryPoint = "ReleaseCapture",
            CharSet = CharSet.Auto)]
        [SuppressUnmanagedCodeSecurityAttribute]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Caret blink interval in milliseconds.
        /// </summary>
        [DllImport("User32.dll",
            EntryPoint = "GetCaretBlinkTime",
            CharSet = CharSet.Auto)]
        [SuppressUnmanagedCodeSecurityAttribute]
        public static extern int GetCaretBlinkTime();

        /// <summary>
        /// Checks the queue without blocking. flags decides whether the message is removed, and the
        /// return is false when no message is waiting.
        /// </summary>
        [DllImport("User32.dll",
            EntryPoint = "PeekMessage",
            CharSet = CharSet.Auto)]
        [SuppressUnmanagedCodeSecurityAttribute]
        public static extern bool PeekMessage(out Message msg, IntPtr hWnd,
                                              uint messageFilterMin,
                                              uint messageFilterMax, uint flags);

        /// <summary>
        /// Field order and types must match the native MSG layout, because the struct is marshalled
        /// as is.
        /// </summary>
        public struct Message
        {
            public IntPtr hWnd;
            public WindowMessage msg;
            public IntPtr wParam;
            public IntPtr lParam;
            public uint time;
            public Point p;
        }

        /// <summary>
        /// Mirrors the native MINMAXINFO: five points in this order.
        /// </summary>
        public struct MinMaxInformation
        {
            public Point reserved;
            public Point MaxSize;
            public Point MaxPosition;
            public Point MinTrackSize;
            public Point MaxTrackSize;

        }

        /// <summary>
        /// Mirrors the native MONITORINFO. Size is the struct's byte size and must be filled in by
        /// the caller.
        /// </summary>
        public struct MonitorInformation
        {
            public uint Size;
            public NativeRectangle MonitorRectangle;
            public NativeRectangle WorkRectangle;
            public uint Flags;
        }

        /// <summary>
        /// Mirrors the native RECT: the four edges, where a Rectangle holds a width and a height.
        /// </summary>
        public struct NativeRectangle
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        // Constructor to prevent instancing
        private NativeMethods()
        {
        }

        /// <summary>
        /// Backed by uint so the values match the msg field of Message.
        /// </summary>
        public enum WindowMessage : uint
        {
            /// <summary>
            /// The WM_DESTROY message is sent when a window is being destroyed. 
            /// It is sent to the window procedure of the window being destroyed after the window is removed from the screen. 
            /// This message is sent first to the window being destroyed and then to the child windows (if any) as they are destroyed. 
            /// During the processing of the message, it can be assumed that all child windows still exist.
            /// lParam: Not used; must be zero
            /// wParam: Not used; must be zero 
            /// </summary>
            Destroy = 0x0002,


            /// <summary>
            /// The WM_CLOSE message is sent as a signal that a window or an application should terminate.
            /// lParam: Not used; must be zero
            /// wParam: Not used; must be zero 
            /// </summary>
            Close = 0x0010,

            /// <summary>
            /// The WM_QUIT message indicates a request to terminate an application and is generated when the application calls the 
            /// PostQuitMessage function. It causes the GetMessage function to return zero.
            /// lParam: Specifies the exit code
            /// wParam: Not used; must be zero 
            /// </summary>
            Quit = 0x0012,

            /// <summary>
            /// The WM_PAINT message is sent when the system or another application 
            /// makes a request to paint a portion of an application's window. The message is sent when the UpdateWindow or RedrawWindow 
            /// function is called, or by the DispatchMessage function when the application obtains a WM_PAINT message by using the 
            /// GetMessage or PeekMessage function.
            /// lParam: Not used; must be zero
            /// wParam: Not used; must be zero 
            /// </summary>
            Paint = 0x000F,

            /// <summary>
            ///  The WM_SETCURSOR message is sent to a window if the mouse causes the cursor to move within a window and mouse input 
            ///  is not captured.
            /// lParam: Specifies the 16-bit identifier of the window the cursor is in
            /// wParam: Specifies the 16-bit identifier of the window the cursor is in (same value as above)
            /// </summary>
            SetCursor = 0x0020,

            /// <summary>
            /// The WM_ACTIVATEAPP message is sent when a window belonging to a different application than the active window is about to 
            /// be activated. The message is sent to the application whose window is being activated and to the application whose window 
            /// is being deactivated.
            /// lParam: Specifies the task or thread structure corresponding to the task or thread to which the window belongs. 
            /// The structure is not the TASKENTRY or THREADENTRY structure described in Tool Help.
            /// Windows with the same task or thread as the window passed to the window procedure receive the message after the change of 
            /// activation has taken place.
            /// If wParam is nonzero, lParam is a task handle. If wParam is zero, lParam is a thread identifier.
            /// wParam: Specifies the window being activated. If this parameter is TRUE, the window belongs to the application being activated. 
            /// If this parameter is FALSE, the window belongs to the application being deactivated. 
            /// </summary>
            ActivateApplication = 0x001C,

            /// <summary>
            ///  The WM_ENTERMENULOOP message informs an application's main window procedure that a menu modal loop has been 
            ///  entered.
            ///  lParam: Not used; must be zero
            ///  wParam: Specifies FALSE if a normal menu operation occurred or TRUE if a menu operation occurred as a result of 
            ///  the TrackPopupMenu function
            /// </summary>
            EnterMenuLoop = 0x0211,

            /// <summary>
            /// The WM_EXITMENULOOP message informs an application's main window procedure that a menu modal loop has been exited.
            /// lParam: Not used; must be zero
            /// wParam: Specifies FALSE if a normal menu operation occurred or TRUE if a menu operation occurred as a result of the 
            /// TrackPopupMenu function. 
            /// </summary>
            ExitMenuLoop = 0x0212,

            /// <summary>
            /// The WM_NCHITTEST message is sent to a window when the cursor moves, or when a mouse button is pressed or released. 
            /// If the mouse is not captured, the message is sent to the window beneath the cursor. Otherwise, the message is sent to 
            /// the window that has captured the mouse.
            /// lParam: Specifies the x and y coordinates of the cursor
            /// wParam: Specifies the virtual-key state. This parameter can be any combination of the following values: 
            ///     MK_CONTROL    CTRL key is down.
            ///     MK_LBUTTON    Left mouse button is down.
            ///     MK_MBUTTON    Middle mouse button is down.
            ///     MK_RBUTTON    Right mouse button is down.
            ///     MK_SHIFT.     SHIFT key is down.
            /// </summary>
            NonClientHitTest = 0x0084,

            /// <summary>
            /// The WM_POWERBROADCAST message notifies applications that the computer is about to enter suspended mode, or certain other 
            /// power management events have occurred. This message is sent to the window procedure of top-level windows and may only be 
            /// sent to Windows 95-based applications.
            /// lParam: Not used
            /// wParam: Specifies an event code. This parameter can be one of the following values: 
            ///     PBT_APMQUERYSUSPEND      An application can request permission to suspend operations.
            ///     PBT_APMQUERYSTANDBY      An application can request permission to go into stand-by.
            ///     PBT_APMSUSPEND           Notifies applications that the system is about to enter suspended mode.
            ///     PBT_APMSTANDBY           Notifies applications that the system is about to enter stand-by mode.
            ///     PBT_APMRESUMECRITICAL    Notifies applications that the system is resuming operation because of a critical event.
            ///     PBT_APMRESUMEQUERYSUSPEND The system is resuming operation after being sent a PBT_APMQUERYSUSPEND message to which 
            ///                                 no application or driver returned the value BROADCAST_QUERY_DENY.
            ///     PBT_APMRESUMESUSPEND      The system is resuming from a previous suspended session.
            ///     PBT_APMRESUMESTANDBY      The system is resuming from a previous stand-by.
            /// </summary>
            PowerBroadcast = 0x0218,

            /// <summary>
            /// A window receives this message when the user chooses a command from the Window menu (formerly known as the system or 
            /// control menu) or when the user chooses the maximize button, minimize button, restore button, or close button. 
            /// lParam: Specifies the horizontal position of the cursor, in screen coordinates, if a window menu command is chosen
            /// wParam: Specifies the type of system command requested. This parameter can be one of the following values: 
            ///     SC_CLOSE                SC_HOTKEY               SC_HSCROLL            SC_KEYMENU
            ///     SC_MAXIMIZE(SC_ZOOM)    SC_MINIMIZE(SC_ICON)    SC_MONITORPOWER       SC_MOUSEMENU
            ///     SC_MOVE                 SC_NEXTWINDOW           SC_PREVWINDOW         SC_RESTORE
            ///     SC_SCREENSAVE           SC_SEPARATOR            SC_SIZE               SC_TASKLIST
            ///     SC_VSCROLL
            /// </summary>
            SystemCommand = 0x0112,

            /// <summary>
            /// Used to determine the minimum or maximum tracking size of a window.
            /// lParam: Pointer to a MINMAXINFO structure that contains the default maximized width and height and the default 
            /// maximum tracking size and minimum tracking size. 
            /// wParam: Not used; must be zero 
            /// </summary>
            GetMinMax = 0x0024,


            /// <summary>
            /// The WM_SYSKEYDOWN message is sent to the window with keyboard focus when the user presses the F10 key (which activates 
            /// the menu bar) or holds down the ALT key and then presses another key. It also occurs when no window currently has 
            /// keyboard focus; in this case, the WM_SYSKEYDOWN message is sent to the active window. The window that receives the 
            /// message can distinguish between these two contexts by checking the context code in the lParam parameter. 
            /// lParam: Specifies the repeat count, scan code, extended-key flag, context code, previous key-state flag, and transition-state
            /// flag.
            /// wParam: Specifies the virtual-key code of the key being pressed
            /// </summary>
            SystemKeyDown = 0x0104,

            /// <summary>
            /// The WM_SYSKEYUP message is sent to the window with keyboard focus when the user releases a key that was pressed while the 
            /// ALT key was held down. It also occurs when no window currently has keyboard focus; in this case, the WM_SYSKEYUP message 
            /// is sent to the active window. The window that receives the message can distinguish between these two contexts by 
            /// checking the context code in the lParam parameter. The WM_SYSKEYUP message is also sent to the window with keyboard focus 
            /// when the user releases a key during a fast menu operation, that is, when the user presses ALT+TAB or ALT+ESC. 
            /// lParam: Specifies the repeat count, scan code, extended-key flag, context code, previous key-state flag, and 
            /// transition-state flag. 
            /// wParam: Specifies the virtual-key code of the key being released
            /// </summary>
            SystemKeyUp = 0x0105,

            /// <summary>
            /// The WM_SYSCHAR message is sent to the window with keyboard focus when a character key is typed while the ALT key is 
            /// held down. It also occurs when no window currently has keyboard focus; in this case, the WM_SYSCHAR message is sent 
            /// to the active window. The window that receives the message can distinguish between these two contexts by checking the 
            /// context code in the lParam parameter. 
            /// lParam: Specifies the repeat count, scan code, extended-key flag, context code, previous key-state flag, and transition-state 
            /// flag
            /// wParam: Specifies the character code of the key
            /// </summary>
            SystemCharacter = 0x0106,

            /// <summary>
            /// The WM_KEYDOWN message is posted to the window with the keyboard focus when a nonsystem key is pressed. A nonsystem 
            /// key is a key that is pressed when the ALT key is not pressed.
            /// lParam: Specifies the repeat count, scan code, extended-key flag, context code, previous key-state flag, and transition-state 
            /// flag
            /// wParam: Specifies the virtual-key code of the nonsystem key
            /// </summary>
            KeyDown = 0x0100,

            /// <summary>
            /// The WM_KEYUP message is posted to the window with keyboard focus when a nonsystem key is released. A nonsystem key is a 
            /// key that is pressed when the ALT key is not pressed, or a keyboard key that is pressed when a window has the keyboard 
            /// focus.
            /// lParam: Specifies the repeat count, scan code, extended-key flag, context code, previous key-state flag, and transition-state 
            /// flag
            /// wParam: Specifies the virtual-key code of the nonsystem key
            /// </summary>
            KeyUp = 0x0101,

            /// <summary>
            /// The WM_CHAR message is posted to the window with the keyboard focus when a WM_KEYDOWN message is translated by the 
            /// TranslateMessage function. The WM_CHAR message contains the character code of the key that was pressed.
            /// lParam: Specifies the repeat count, scan code, extended-key flag, context code, previous key-state flag, and transition-state 
            /// flag
            /// wParam: Specifies the character code of the key
            /// </summary>
            Character = 0x0102,


            /// <summary>
            /// The WM_MOUSEMOVE message is posted to a window when the cursor moves. If the mouse is not captured, the message is posted 
            /// to the window that contains the cursor. Otherwise, the message is posted to the window that has captured the mouse. 
            /// lParam: Specifies the x- and y-coordinate of the cursor.
            /// wParam: Indicates whether various virtual keys are down. 
            /// </summary>
            MouseMove = 0x0200,

            /// <summary>
            /// The WM_LBUTTONDOWN message is posted when the user presses the left mouse button while the cursor is in the client area 
            /// of a window. If the mouse is not captured, the message is posted to the window beneath the cursor. Otherwise, the message 
            /// is posted to the window that has captured the mouse. 
            /// lParam: Specifies the x- and y-coordinate of the cursor.
            /// wParam: Indicates whether various virtual keys are down. 
            /// </summary>
            LeftButtonDown = 0x0201,

            /// <summary>
            /// The WM_LBUTTONUP message is posted when the user releases the left mouse button while the cursor is in the client area of a window. 
            /// If the mouse is not captured, the message is posted to the window beneath the cursor. Otherwise, the message is posted to the window 
            /// that has captured the mouse. 
            /// lParam: Specifies the x- and y-coordinate of the cursor.
            /// wParam: Indicates whether various virtual keys are down. 
            /// </summary>
            LeftButtonUp = 0x0202,

            /// <summary>
            /// The WM_LBUTTONDBLCLK message is posted when the user double-clicks the left mouse button while the cursor is in the client 
            /// area of a window. If the mouse is not captured, the message is posted to the window beneath the cursor. Otherwise, the mes
            /// sage is posted to the window that has captured the mouse. 
            /// lParam: Specifies the x- and y-coordinate of the cursor.
            /// wParam: Indicates whether various virtual keys are down. 
            /// </summary>
            LeftButtonDoubleClick = 0x0203,


            /// <summary>
            /// The WM_RBUTTONDOWN message is posted when the user presses the right mouse button while the cursor is in the client area 
            /// of a window. If the mouse is not captured, the message is posted to the window beneath the cursor. Otherwise, the message 
            /// is posted to the window that has captured the mouse. 
            /// lParam: Specifies the x- and y-coordinate of the cursor.
            /// wParam: Indicates whether various virtual keys are down. 
            /// </summary>
            RightButtonDown = 0x0204,

            /// <summary>
            /// The WM_RBUTTONUP message is posted when the user releases the right mouse button while the cursor is in the client area of a window. 
            /// If the mouse is not captured, the message is posted to the window beneath the cursor. Otherwise, the message is posted to the window 
            /// that has captured the mouse. 
            /// lParam: Specifies the x- and y-coordinate of the cursor.
            /// wParam: Indicates whether various virtual keys are down. 
            /// </summary>
            RightButtonUp = 0x0205,

            /// <summary>
            /// The WM_RBUTTONDBLCLK message is posted when the user double-clicks the right mouse button while the cursor is in the client 
            /// area of a window. If the mouse is not captured, the message is posted to the window beneath the cursor. Otherwise, the message 
            /// is posted to the window that has captured the mouse. 
            /// lParam: Specifies the x- and y-coordinate of the cursor.
            /// wParam: Indicates whether various virtual keys are down. 
            /// </summary>
            RightButtonDoubleClick = 0x0206,


            /// <summary>
            /// The WM_MBUTTONDOWN message is posted when the user presses the middle mouse button while the cursor is in the client 
            /// area of a window. If the mouse is not captured, the message is posted to the window beneath the cursor. Otherwise, the message 
            /// is posted to the window that has captured the mouse. 
            /// lParam: Specifies the x- and y-coordinate of the cursor.
            /// wParam: Indicates whether various virtual keys are down. 
            /// </summary>
            MiddleButtonDown = 0x0207,

            /// <summary>
            /// The WM_MBUTTONUP message is posted when the user releases the middle mouse button while the cursor is in the client area of a window. 
            /// If the mouse is not captured, the message is posted to the window beneath the cursor. Otherwise, the message is posted to the window 
            /// that has captured the mouse. 
            /// lParam: Specifies the x- and y-coordinate of the cursor.
            /// wParam: Indicates whether various virtual keys are down. 
            /// </summary>
            MiddleButtonUp = 0x0208,

            /// <summary>
            /// The WM_MBUTTONDBLCLK message is posted when the user double-clicks the middle mouse button while the cursor is in the client 
            /// area of a window. If the mouse is not captured, the message is posted to the window beneath the cursor. Otherwise, the message 
            /// is posted to the window that has captured the mouse. 
            /// lParam: Specifies the x- and y-coordinate of the cursor.
            /// wParam: Indicates whether various virtual keys are down. 
            /// </summary>
            MiddleButtonDoubleClick = 0x0209,


            /// <summary>
            /// The WM_MOUSEWHEEL message is sent to the focus window when the mouse wheel is rotated. The DefWindowProc function propagates 
            /// the message to the window's parent. There should be no internal forwarding of the message, since DefWindowProc propagates 
            /// it up the parent chain until it finds a window that processes it. 
            /// lParam: Specifies the x- and y-coordinate of the cursor.
            /// wParam: Indicates whether various virtual keys are down. 
            /// </summary>
            MouseWheel = 0x020A,


            /// <summary>
            /// The WM_XBUTTONDOWN message is posted when the user presses the X1 or X2 mouse button while the cursor is in the client area
            /// of a window. If the mouse is not captured, the message is posted to the window beneath the cursor. Otherwise, the message 
            /// is posted to the window that has captured the mouse. 
            /// lParam: Specifies the x- and y-coordinate of the cursor.
            /// wParam: Indicates whether various virtual keys are down. 
            /// </summary>
            XButtonDown = 0x020B,

            /// <summary>
            /// The WM_XBUTTONUP message is posted when the user releases the X1 or X2 mouse button while the cursor is in the client area of a window. 
            /// If the mouse is not captured, the message is posted to the window beneath the cursor. Otherwise, the message is posted to the window 
            /// that has captured the mouse. 
            /// lParam: Specifies the x- and y-coordinate of the cursor.
            /// wParam: Indicates whether various virtual keys are down. 
            /// </summary>
            XButtonUp = 0x020C,

            /// <summary>
            /// The WM_XBUTTONDBLCLK message is posted when the user double-clicks the X1 or X2 mouse button while the cursor is in the 
            /// client area of a window. If the mouse is not captured, the message is posted to the window beneath the cursor. Otherwise, 
            /// the message is posted to the window that has captured the mouse. 
            /// lParam: Specifies the x- and y-coordinate of the cursor.
            /// wParam: Indicates whether various virtual keys are down. 
            /// </summary>
            XButtonDoubleClick = 0x020D,

            /// <summary>
            /// Constant for the first mouse message
            /// </summary>
            MouseFirst = LeftButtonDown,

            /// <summary>
            /// Constant for the last mouse message
            /// </summary>
            MouseLast = XButtonDoubleClick,

            /// <summary>
            /// The WM_ENTERSIZEMOVE message is sent one time to a window after it enters the moving or sizing modal loop. 
            /// The window enters the moving or sizing modal loop when the user clicks the window's title bar or sizing border, 
            /// or when the window passes the WM_SYSCOMMAND message to the DefWindowProc function and the wParam parameter of the 
            /// message specifies the SC_MOVE or SC_SIZE value. 
            /// lParam: Not used; must be zero
            /// wParam: Not used; must be zero 
            /// </summary>
            EnterSizeMove = 0x0231,

            /// <summary>
            /// The WM_EXITSIZEMOVE message is sent one time to a window, after it has exited the moving or sizing modal loop. 
            /// lParam: Not used; must be zero
            /// wParam: Not used; must be zero 
            /// </summary>
            ExitSizeMove = 0x0232,

            /// <summary>
            ///  The WM_SIZE message is sent to a window after its size has changed.
            /// lParam: Value of width of client area and value of height of client area
            /// wParam: Value that identifies type of resizing
            /// </summary>
            Size = 0x0005,
        }

        /// <summary>
        /// Masks the high bit, which reports the current state. The low bit, which is not checked,
        /// only reports presses since the last call.
        /// </summary>
        public static bool IsKeyDown(Keys key)
        {
            return (NativeMethods.GetAsyncKeyState((uint)key) & 0x8000) != 0;
        }

        /// <summary>
        /// Retreives the low word of a long as a short
        /// </summary>
        /// <param name="l">Value to convert from</param>
        /// <returns>The low word of l as short</returns>
        public static short LoWord(uint l)
        {
            // Example: 0x00050003 gives 3. The cast to short makes 0xFFFF come back as -1, which
            // keeps signed coordinates such as negative cursor positions.
            return (short)(l & 0xFFFF);
        }

        /// <summary>
        /// Retreives the high word of a long as a short
        /// </summary>
        /// <param name="l">Value to convert from</param>
        /// <returns>The high word of l as short</returns>
        public static short HiWord(uint l)
        {
            // Example: 0x00050003 gives 5. The cast to short keeps the upper half signed.
            return (short)(l >> 16);
        }

        /// <summary>
        /// Make a 32  bit unsigned integer out of two arbitrary shorts
        /// </summary>
        /// <param name="l">low</param>
        /// <param name="r">high</param>
        /// <returns>32 bit unsigned integer</returns>
        public static uint MakeUInt32(short l, short r)
        {
            // Masking each half first keeps a negative low word from sign-extending into the high
            // word. For example, MakeUInt32(-1, 5) gives 0x0005FFFF, and MakeUInt32(3, 5) gives
            // 0x00050003.
            return (uint)((l & 0xffff) | ((r & 0xffff) << 16));
        }

        /// <summary>
        /// Bit flags, so several buttons can be combined with '|'.
        /// </summary>
        public enum MouseButtons
        {
            Left = 0x0001,
            Right = 0x0002,
            Middle = 0x0010,
            Side1 = 0x0020,
            Side2 = 0x0040,
        }
    }
}
