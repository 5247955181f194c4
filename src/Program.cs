/*
 * Starts the Windows Forms application with the App form and reports errors in message boxes: a
 * domain-wide handler shows details of any unhandled exception, and a catch around Application.Run
 * shows the text of one that leaves the message loop.
 */
using System;
using System.Windows.Forms;

namespace GamePad
{
    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The handler joins the message, Data, inner exception, source, failing method and
            // stack trace with newlines into one box titled "Application Error".
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(
                (object sender, UnhandledExceptionEventArgs eventArgs) =>
                {
                    Exception exception = (Exception)eventArgs.ExceptionObject;
                    string message  = exception.Message + "\n" +
                                      exception.Data + "\n" +
                                      exception.InnerException + "\n" +
                                      exception.Source + "\n" +
                                      exception.TargetSite + "\n" +
                                      exception.StackTrace;
                    MessageBox.Show(message, "Application Error");
                }
            );

            try
            {
                Application.Run(new App());
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }
    }
}
