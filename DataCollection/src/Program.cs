/*
 * Enables visual styles and runs FormMain as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace DataCollection
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());

        }
    }
}
