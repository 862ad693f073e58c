using System;
using System.Windows.Forms;

namespace BestNotes
{
    /// <summary>
    /// Entry point: runs the tray form.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Main());
        }
    }
}
