using System;
using System.Windows.Forms;

namespace DeviceApplication1
{
    internal static class Program
    {
        [MTAThread]
        static void Main()
        {
            // Blocks running the message loop until frmMain closes, ending the program.
            Application.Run(new frmMain());
        }
    }
}
