using System.Windows.Forms;

namespace ElveVio.Revit.Extentions.Utilities
{
    public static class MessageBoxUtilities
    {
        public const string Caption = "ElveVio";

        // okOnly: OK button, else OK/Cancel; topMost: shown above other windows
        public static DialogResult ShowMessage1(string message, MessageBoxIcon icon, bool okOnly, bool topMost = false)
        {
            System.Console.WriteLine("[message] " + message); // also on the console, for a run without a screen
            var buttons = okOnly ? MessageBoxButtons.OK : MessageBoxButtons.OKCancel;
            if (!topMost) return MessageBox.Show(message, Caption, buttons, icon);
            using (var owner = new Form { TopMost = true })
                return MessageBox.Show(owner, message, Caption, buttons, icon);
        }
    }
}
