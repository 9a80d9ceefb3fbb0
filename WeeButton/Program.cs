using System;
using System.Windows.Forms;

using WeeButton.User_Interface;

namespace WeeButton
{
    static class Program
    {
        /// <summary>
        /// Sets up the program's options, then shows the device choice.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ProgramOptions options = ProgramOptions.Instance_;
            Application.Run(new DeviceChoice());
        }
    }
}
