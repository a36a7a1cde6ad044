// Stand-in for the Krug host's shell: its main window is a real WinForms form whose message loop runs on its own background thread.
using System.Threading;
using System.Windows.Forms;

namespace Krug.InterfaceProvider
{
    public class Shell
    {
        private static readonly object gate = new object();
        private static Shell instance;

        public static Shell Instance { get { lock (gate) return instance ?? (instance = new Shell()); } }

        public Form MainFrame { get; private set; }

        /// <summary>Creates the main frame on its own thread and returns once its window exists, so BeginInvoke works.</summary>
        private Shell()
        {
            var created = new ManualResetEvent(false);
            var loop = new Thread(() =>
            {
                MainFrame = new Form { Text = "Krug" };
                MainFrame.HandleCreated += (sender, args) => created.Set();
                Application.Run(MainFrame);
            });
            loop.IsBackground = true;
            loop.Start();
            created.WaitOne();
        }
    }
}
