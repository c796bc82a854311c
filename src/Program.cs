/*
 * Starts the tray application, directly when any command-line argument is given, and otherwise
 * only when no other process holds the named mutex.
 */
namespace LabelCreator
{
  using System;
  using System.Threading;
  using System.Windows.Forms;

  internal static class Program
  {
    [STAThread]
    private static void Main(string[] args)
    {
      if (args.Length > 0)
      {
        // With arguments, the mutex check and the visual-style setup are skipped, and SysTrayApp
        // is given true.
        Application.Run(new SysTrayApp(true));
      }
      else
      {
        Mutex mutex = new Mutex(false, "LabelCreator");
        try
        {
          // A zero timeout makes WaitOne return at once; false means another process owns the
          // mutex, so a warning is shown instead of a second tray app.
          if (mutex.WaitOne(0, false))
          {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length == 0)
              Application.Run(new SysTrayApp());
          }
          else
            MessageBox.Show("התוכנה כבר מופעלת במחשב", "LabelCreator", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        finally
        { 
          if (mutex != null)
          {
            mutex.Close();
            mutex = null;
          }
        }
      }
    }
  }
}
