using System;
using System.Windows.Forms;

namespace YES
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
        }
    }
}
