/*
 * Starts the program by running the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace NordeNo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FormMain());
        }
    }
}
