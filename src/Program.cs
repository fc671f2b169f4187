/*
 * Starts the Windows Forms message loop with a single Form1 window.
 */
using System;
using System.Windows.Forms;

namespace T_310_Schlüssel
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
