/*
 * Turns on visual styles and GDI text drawing, then runs MainForm's message loop until that form
 * closes.
 */
using System;
using System.Windows.Forms;

namespace Database_Storage_Analyzer
{
    static class Program
    {
        //The start of the wizard.
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
