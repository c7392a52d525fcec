// Stand-in for Windows user32 under Mono: the C# side of libuser32stub.so. Each public method
// answers the user32 call of the same name that the native library passes on.
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace User32Helper
{
    public static class User32
    {
        public const int WM_COPYDATA = 0x4A;
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int WM_SYSCOMMAND = 0x112;
        private const int HWND_TOPMOST = -1;
        private const int HWND_NOTOPMOST = -2;
        private const int SWP_NOSIZE = 0x1;
        private const int SWP_NOMOVE = 0x2;

        private static readonly MethodInfo wndProc = typeof(Control).GetMethod("WndProc",
            BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(Message).MakeByRefType() }, null);

        /// <summary>
        /// Runs the message through the window procedure of a control of this process, on its UI
        /// thread, and waits for the answer (m.Result). A handle from FindWindow for another
        /// process's window goes to that process. Unknown handles answer 0, as on Windows.
        /// </summary>
        public static int SendMessage(int hWnd, int msg, int wParam, IntPtr lParam)
        {
            try
            {
                if (RemoteWindow.IsRemote(hWnd))
                {
                    return RemoteWindow.Send(hWnd, msg, wParam, lParam);
                }
                Control control = Control.FromHandle((IntPtr)hWnd);
                // Dragging a borderless window (ReleaseCapture + WM_NCLBUTTONDOWN/WM_SYSCOMMAND):
                // the form follows the mouse until the left button is released.
                if (msg == WM_NCLBUTTONDOWN || msg == WM_SYSCOMMAND)
                {
                    Form form = control as Form;
                    if (form != null && !control.InvokeRequired)
                    {
                        Drag(form);
                    }
                    return 0;
                }
                if (control == null)
                {
                    return 0;
                }
                Message m = Message.Create((IntPtr)hWnd, msg, (IntPtr)wParam, lParam);
                if (control.InvokeRequired)
                {
                    control.Invoke(new MethodInvoker(delegate { m = Dispatch(control, m); }));
                }
                else
                {
                    m = Dispatch(control, m);
                }
                return (int)m.Result.ToInt64();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("user32 SendMessage: " + ex);
                return 0;
            }
        }

        private static void Drag(Form form)
        {
            int dx = Cursor.Position.X - form.Left;
            int dy = Cursor.Position.Y - form.Top;
            while ((Control.MouseButtons & MouseButtons.Left) != 0)
            {
                form.Location = new System.Drawing.Point(Cursor.Position.X - dx, Cursor.Position.Y - dy);
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        // As the Windows message loop does, an exception in the window procedure goes to
        // Application.ThreadException and the message answers 0.
        private static Message Dispatch(Control control, Message m)
        {
            object[] args = { m };
            try
            {
                wndProc.Invoke(control, args);
            }
            catch (TargetInvocationException ex)
            {
                Application.OnThreadException(ex.InnerException);
                m.Result = IntPtr.Zero;
                return m;
            }
            return (Message)args[0];
        }

        /// <summary>
        /// A top-level window of this process whose title is windowName (the class name is not
        /// compared), else another process's window listening under that title, else 0.
        /// </summary>
        public static int FindWindow(IntPtr className, IntPtr windowName)
        {
            try
            {
                string title = Kernel32.Utf8(windowName);
                if (title == null)
                {
                    return 0;
                }
                FormCollection forms = Application.OpenForms;
                for (int i = 0; i < forms.Count; i++)
                {
                    Form form = forms[i];
                    if (form.Text == title && form.IsHandleCreated)
                    {
                        return (int)form.Handle.ToInt64();
                    }
                }
                return RemoteWindow.Find(title);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("user32 FindWindow: " + ex);
                return 0;
            }
        }

        /// <summary>Child windows are not searched: always 0 (not found).</summary>
        public static int FindWindowEx(IntPtr parent, IntPtr child, IntPtr className, IntPtr windowName)
        {
            return 0;
        }

        /// <summary>Shows (any nCmdShow but SW_HIDE = 0) or hides a form of this process.</summary>
        public static int ShowWindowAsync(int hWnd, int nCmdShow)
        {
            try
            {
                Control control = Control.FromHandle((IntPtr)hWnd);
                if (control == null)
                {
                    return 0;
                }
                bool wasVisible = control.Visible;
                control.BeginInvoke(new MethodInvoker(delegate { control.Visible = nCmdShow != 0; }));
                return wasVisible ? 1 : 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("user32 ShowWindowAsync: " + ex);
                return 0;
            }
        }

        /// <summary>HWND_TOPMOST/HWND_NOTOPMOST set Form.TopMost; position and size unless SWP_NOMOVE/SWP_NOSIZE.</summary>
        public static int SetWindowPos(int hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, int flags)
        {
            try
            {
                Control control = Control.FromHandle((IntPtr)hWnd);
                if (control == null)
                {
                    return 0;
                }
                MethodInvoker apply = delegate
                {
                    Form form = control as Form;
                    if (form != null && hWndInsertAfter == HWND_TOPMOST)
                    {
                        form.TopMost = true;
                    }
                    if (form != null && hWndInsertAfter == HWND_NOTOPMOST)
                    {
                        form.TopMost = false;
                    }
                    if ((flags & SWP_NOMOVE) == 0)
                    {
                        control.Location = new System.Drawing.Point(x, y);
                    }
                    if ((flags & SWP_NOSIZE) == 0)
                    {
                        control.Size = new System.Drawing.Size(cx, cy);
                    }
                };
                if (control.InvokeRequired)
                {
                    control.Invoke(apply);
                }
                else
                {
                    apply();
                }
                return 1;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("user32 SetWindowPos: " + ex);
                return 0;
            }
        }

        /// <summary>The handle of the active form of this process, or 0.</summary>
        public static int GetForegroundWindow()
        {
            try
            {
                Form form = Form.ActiveForm;
                return form != null && form.IsHandleCreated ? (int)form.Handle.ToInt64() : 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>Nothing to release: answers TRUE.</summary>
        public static int ReleaseCapture()
        {
            return 1;
        }

        /// <summary>
        /// For a window of this process: writes this process's id and answers the managed id of the
        /// window's UI thread. For any other handle: 0.
        /// </summary>
        public static int GetWindowThreadProcessId(int hWnd, IntPtr processId)
        {
            try
            {
                Control control = Control.FromHandle((IntPtr)hWnd);
                if (control == null)
                {
                    return 0;
                }
                if (processId != IntPtr.Zero)
                {
                    System.Runtime.InteropServices.Marshal.WriteInt32(processId, Process.GetCurrentProcess().Id);
                }
                int threadId = 0;
                MethodInvoker read = delegate { threadId = System.Threading.Thread.CurrentThread.ManagedThreadId; };
                if (control.InvokeRequired)
                {
                    control.Invoke(read);
                }
                else
                {
                    read();
                }
                return threadId;
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
