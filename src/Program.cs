/*
 * Starts the Windows Forms app after installing two global exception handlers, then runs MainForm
 * until it closes. UI-thread exceptions are logged and shown as a warning while the app keeps
 * running; exceptions from other threads are logged and reported before the process ends.
 */
using System.Windows.Forms;
using ArcheryTimerSystem.Utils;

namespace ArcheryTimerSystem
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for COM-based features such as clipboard
        /// and common dialogs.
        /// </summary>
        [System.STAThread]
        static void Main()
        {
            // Safety net global: tangkap exception pada UI thread daripada menutup aplikasi
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += Application_ThreadException;

            // Safety net global: unhandled exception pada non-UI thread
            System.AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            // Both calls must come before the first window is created;
            // SetCompatibleTextRenderingDefault throws otherwise.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        private static void Application_ThreadException(object sender,
            System.Threading.ThreadExceptionEventArgs e)
        {
            Logger.Error("Unhandled exception pada UI thread", e.Exception);
            // Returning normally from this handler lets the message loop continue.
            MessageBox.Show(
                "Ralat tidak dijangka berlaku, tetapi aplikasi akan terus berjalan.\n\n" +
                $"Mesej: {e.Exception.Message}\n\n" +
                "Sila semak log di %AppData%\\ArcheryTimerSystem\\Logs\\ untuk butiran penuh.",
                "Ralat Aplikasi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private static void CurrentDomain_UnhandledException(object sender,
            System.UnhandledExceptionEventArgs e)
        {
            // The thrown object may not derive from Exception, so the cast can yield null.
            var ex = e.ExceptionObject as System.Exception;
            if (ex != null)
            {
                Logger.Error("Unhandled exception — aplikasi akan tutup", ex);
            }
            else
            {
                Logger.Error($"Unhandled exception (bukan Exception object) — " +
                             $"aplikasi akan tutup: {e.ExceptionObject}");
            }

            // The process still terminates after this handler returns; the dialog only delays
            // that.
            MessageBox.Show(
                "Ralat serius berlaku dan aplikasi terpaksa ditutup.\n\n" +
                $"Mesej: {ex?.Message ?? "Tidak diketahui"}\n\n" +
                "Sila semak log di %AppData%\\ArcheryTimerSystem\\Logs\\ untuk butiran penuh.",
                "Ralat Serius", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
