using System.Windows.Forms;

namespace App.Help
{
    public static class HelpFormCode
    {
        public static string GetHelpFormName(HelpCode helpCode)
        {
            // Position in this array equals the HelpCode integer value.
            string[] helpCodes = new string[]{
                "FrmHelpTop",
            };

            // Only value 0 has an entry; others throw IndexOutOfRangeException.
            return helpCodes[(int)helpCode];
        }
    }
}
