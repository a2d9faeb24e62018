using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms.WindowsHook
{
    public enum MouseActivity
    {
        CursorMoved,
        MouseDown,
        MouseLeftButtonDown,
        MouseUp,
        MouseWheel
    }

    /// <summary>
    /// A mouse event seen by the hook; X and Y are screen coordinates.
    /// </summary>
    public class MouseActivityEventArgs : EventArgs
    {
        public MouseActivity MouseEvent { get; private set; }
        public int X { get; private set; }
        public int Y { get; private set; }
        public int Delta { get; private set; }

        public Point Location
        {
            get { return new Point(X, Y); }
        }

        public MouseActivityEventArgs(MouseActivity mouseEvent, int x, int y, int delta)
        {
            MouseEvent = mouseEvent;
            X = x;
            Y = y;
            Delta = delta;
        }
    }

    /// <summary>
    /// Keyboard and mouse events of the whole application, before they reach the control that
    /// has the focus. It is a message filter on the thread that first subscribes (the UI thread),
    /// so it sees the application's own input; a key handler that sets Handled swallows the key.
    /// </summary>
    public static class HookManager
    {
        public delegate void MouseActivityEventHandler(object sender, MouseActivityEventArgs e);
        public delegate void KeyEventHandlerExt(object sender, KeyEventArgs e, int flags);

        private const int WM_KEYDOWN = 0x100, WM_KEYUP = 0x101, WM_CHAR = 0x102, WM_SYSKEYDOWN = 0x104, WM_SYSKEYUP = 0x105;
        private const int WM_MOUSEMOVE = 0x200, WM_LBUTTONDOWN = 0x201, WM_LBUTTONUP = 0x202, WM_RBUTTONDOWN = 0x204,
            WM_RBUTTONUP = 0x205, WM_MBUTTONDOWN = 0x207, WM_MBUTTONUP = 0x208, WM_MOUSEWHEEL = 0x20A;

        private static Filter filter;

        public static event KeyEventHandler KeyDown { add { Install(); keyDown += value; } remove { keyDown -= value; } }
        public static event KeyEventHandler KeyUp { add { Install(); keyUp += value; } remove { keyUp -= value; } }
        public static event KeyPressEventHandler KeyPress { add { Install(); keyPress += value; } remove { keyPress -= value; } }
        public static event KeyEventHandlerExt KeyDownExt { add { Install(); keyDownExt += value; } remove { keyDownExt -= value; } }
        public static event KeyEventHandlerExt KeyUpExt { add { Install(); keyUpExt += value; } remove { keyUpExt -= value; } }
        public static event MouseActivityEventHandler OnMouseActivity { add { Install(); mouseActivity += value; } remove { mouseActivity -= value; } }

        private static KeyEventHandler keyDown, keyUp;
        private static KeyPressEventHandler keyPress;
        private static KeyEventHandlerExt keyDownExt, keyUpExt;
        private static MouseActivityEventHandler mouseActivity;

        /// <summary>
        /// True while one of the application's forms is the active window.
        /// </summary>
        public static bool ApplicationIsActivated()
        {
            return Form.ActiveForm != null;
        }

        public static void Install()
        {
            if (filter == null)
            {
                filter = new Filter();
                Application.AddMessageFilter(filter);
            }
        }

        private class Filter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                switch (m.Msg)
                {
                    case WM_KEYDOWN:
                    case WM_SYSKEYDOWN:
                    case WM_KEYUP:
                    case WM_SYSKEYUP:
                        bool down = m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN;
                        Keys code = (Keys)(int)m.WParam & Keys.KeyCode;
                        KeyEventArgs e = new KeyEventArgs(code | Control.ModifierKeys);
                        (down ? keyDownExt : keyUpExt)?.Invoke(null, e, 0);
                        (down ? keyDown : keyUp)?.Invoke(null, e);
                        return e.Handled || e.SuppressKeyPress;
                    case WM_CHAR:
                        KeyPressEventArgs p = new KeyPressEventArgs((char)(int)m.WParam);
                        keyPress?.Invoke(null, p);
                        return p.Handled;
                    case WM_MOUSEMOVE:
                        RaiseMouse(MouseActivity.CursorMoved, 0);
                        break;
                    case WM_LBUTTONDOWN:
                        RaiseMouse(MouseActivity.MouseLeftButtonDown, 0);
                        RaiseMouse(MouseActivity.MouseDown, 0);
                        break;
                    case WM_RBUTTONDOWN:
                    case WM_MBUTTONDOWN:
                        RaiseMouse(MouseActivity.MouseDown, 0);
                        break;
                    case WM_LBUTTONUP:
                    case WM_RBUTTONUP:
                    case WM_MBUTTONUP:
                        RaiseMouse(MouseActivity.MouseUp, 0);
                        break;
                    case WM_MOUSEWHEEL:
                        RaiseMouse(MouseActivity.MouseWheel, (short)((long)m.WParam >> 16));
                        break;
                }
                return false;
            }

            private static void RaiseMouse(MouseActivity activity, int delta)
            {
                Point p = Control.MousePosition;
                mouseActivity?.Invoke(null, new MouseActivityEventArgs(activity, p.X, p.Y, delta));
            }
        }
    }
}

namespace Brivevan.Cs.Lib.Windows.Forms
{
    using Brivevan.Cs.Lib.Windows.Forms.WindowsHook;

    /// <summary>
    /// The application's key events and modifier state, from the hook.
    /// </summary>
    public static class Keyboard
    {
        public static event KeyEventHandler KeyDown { add { HookManager.KeyDown += value; } remove { HookManager.KeyDown -= value; } }
        public static event KeyEventHandler KeyUp { add { HookManager.KeyUp += value; } remove { HookManager.KeyUp -= value; } }
        public static event KeyPressEventHandler KeyPress { add { HookManager.KeyPress += value; } remove { HookManager.KeyPress -= value; } }

        public static bool ControlDown
        {
            get { return (Control.ModifierKeys & Keys.Control) == Keys.Control; }
        }

        public static bool ShiftDown
        {
            get { return (Control.ModifierKeys & Keys.Shift) == Keys.Shift; }
        }

        public static bool AltDown
        {
            get { return (Control.ModifierKeys & Keys.Alt) == Keys.Alt; }
        }
    }

    /// <summary>
    /// Raises MouseDown for a button press anywhere in the application. The main window reports
    /// its bounds through ChangeBounds and EnsureHook.
    /// </summary>
    public static class Mouse
    {
        private static EventHandler mouseDown;

        public static event EventHandler MouseDown
        {
            add { EnsureHook(Bounds, false); mouseDown += value; }
            remove { mouseDown -= value; }
        }

        public static Rectangle Bounds { get; private set; }

        public static void ChangeBounds(Rectangle bounds)
        {
            Bounds = bounds;
        }

        /// <summary>
        /// Installs the hook; calling it again keeps a single subscription.
        /// </summary>
        public static void EnsureHook(Rectangle bounds, bool reinstall)
        {
            Bounds = bounds;
            HookManager.OnMouseActivity -= OnMouseActivity;
            HookManager.OnMouseActivity += OnMouseActivity;
        }

        private static void OnMouseActivity(object sender, MouseActivityEventArgs e)
        {
            if (e.MouseEvent == MouseActivity.MouseDown)
                mouseDown?.Invoke(null, EventArgs.Empty);
        }
    }
}
