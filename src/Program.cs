/*
 * Builds the browser window, opens one tab for each command-line argument taken as an absolute
 * URI, then runs the window's message loop.
 */
namespace GameClient
{
    using System;
    using System.Windows.Forms;

    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            WebBrowserForm form = new WebBrowserForm();
            foreach (string arg in args)
            {
                form.OpenUrl(new Uri(arg));
            }
            Application.Run(form);
        }
    }
}
