/*
 * Runs the demo's main window as the application's message loop.
 */
using System.Windows.Forms;

namespace AlroDex_Demo_Tool
{
    static class Program
    {
        static void Main()
        {
            Application.Run(new AlroDex_Demo_Tool());
        }
    }
}
