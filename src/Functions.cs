/*
 * Wraps two user32 imports, one that releases mouse capture and one that sends window messages.
 * IsExistForm returns true if any open form has the given Name, and false otherwise.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CoinGazua
{
    public static class Functions
    {
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        public static bool IsExistForm(string formName)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name == formName)
                    return true;
            }
            return false;
        }
    }
}
