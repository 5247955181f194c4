using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace GamePad.Tests
{
    /// <summary>
    /// A child process for the tests of the jobs that end GamePad, which would end the test run
    /// too: starts GamePad as Program.Main does and then ends it by the tray menu's
    /// Exit, after adding the phones given as IP:port, or by closing the window and answering
    /// Yes. GamePad exits with 0; 3 means it did not end, after the stacks of its threads.
    /// </summary>
    public static class ChildProgram
    {
        public static void Main(string[] args)
        {
            App app = GamePadFixture.StartApp();
            if (args[0] == "tray-exit")
            {
                // phones added by IP and port: GamePad in the test run shares the announcement port
                foreach (string phone in args.Skip(1))
                {
                    Thread connect = new Thread(app.connectManually);
                    connect.Start(new object[] { phone.Split(':')[0], int.Parse(phone.Split(':')[1]) });
                    connect.Join();
                }
                ToolStripMenuItem exit = (ToolStripMenuItem)GamePadTest.Field(app, "beendenToolStripMenuItem");
                app.BeginInvoke(new MethodInvoker(exit.PerformClick));
            }
            else if (args[0] == "close-yes")
            {
                app.BeginInvoke(new MethodInvoker(app.Close));
                GamePadTest.MessageBoxAnswer(GamePadTest.MessageBoxOpen(), "Yes");
            }
            Thread.Sleep(30000);
            // Mono writes the stacks of all threads on SIGQUIT, for the test's message
            System.Diagnostics.Process.Start("kill", "-QUIT " + System.Diagnostics.Process.GetCurrentProcess().Id).WaitForExit();
            Thread.Sleep(1000);
            Environment.Exit(3);
        }
    }
}
