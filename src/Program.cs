using System;
using System.Windows.Forms;

namespace GamePad
{
    class Program : Form
    {
        /// <summary>
        /// Windows Forms requires a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Shows any exception that reaches the domain unhandled, including ones from worker
            // threads that the try block below never sees.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(
                (object sender, UnhandledExceptionEventArgs eventArgs) =>
                {
                    // Assumes ExceptionObject is an Exception; a non-Exception object would make
                    // this cast throw inside the handler.
                    string message  = ((System.Exception)eventArgs.ExceptionObject).Message + "\n" +
                                      ((System.Exception)eventArgs.ExceptionObject).Data + "\n" +
                                      ((System.Exception)eventArgs.ExceptionObject).InnerException + "\n" +
                                      ((System.Exception)eventArgs.ExceptionObject).Source + "\n" +
                                      ((System.Exception)eventArgs.ExceptionObject).TargetSite + "\n" +
                                      ((System.Exception)eventArgs.ExceptionObject).StackTrace;
                    MessageBox.Show(message, "Application Error");
                }
            );

            // Only catches exceptions thrown on this thread out of the message loop.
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
