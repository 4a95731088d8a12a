/*
 * Lets only one copy of the app run. The first start holds a named mutex while it runs MainForm. A
 * later start finds the mutex taken, posts the registered message to all top-level windows, and
 * exits.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace TeamCalendar
{
    static class Program
    {
        /// <summary>
        /// The message a second start posts so that the running one shows its window. It stays -1,
        /// which no message carries, where the OS has no user32.
        /// </summary>
        public static int InstanceMessageID = -1;

        const string InstanceName = "TeamCalendar.Instance";
        static readonly IntPtr HWND_BROADCAST = new IntPtr(0xffff);

        [DllImport("user32")]
        static extern int RegisterWindowMessage(string message);

        [DllImport("user32")]
        static extern bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [STAThread]
        static void Main()
        {
            // The user32 calls are made only on Windows NT platforms; the same name gives the same
            // message ID in every process.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                InstanceMessageID = RegisterWindowMessage(InstanceName);

            bool firstInstance;
            // firstInstance is true only when this call created the mutex; it stays held until
            // Application.Run returns.
            using (Mutex mutex = new Mutex(true, InstanceName, out firstInstance))
            {
                if (firstInstance)
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new MainForm());
                }
                else if (InstanceMessageID != -1)
                {
                    // HWND_BROADCAST posts to every top-level window, so the running instance's
                    // windows receive it too.
                    PostMessage(HWND_BROADCAST, InstanceMessageID, IntPtr.Zero, IntPtr.Zero);
                }
            }
        }
    }
}
