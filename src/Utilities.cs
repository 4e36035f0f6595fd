/*
 * Declares the languages available for code generation and a check that a string is a plain ASCII
 * identifier.
 */
using System.Drawing;

using MindFusion.Drawing;
using MindFusion.Scheduling;
using Image = System.Drawing.Image;

namespace MindFusion.Scheduling.WinForms.Tools.ThemeEditor
{
    public enum CodeProviderType
    {
        CSharp,
        VisualBasic,
    }

    public class Utilities
    {
        /// <summary>
		/// Checks if the identifier is valid
		/// </summary>
		public static bool CheckIdentifier(string identifier)
        {
            // Only ASCII letters, digits and underscores are allowed, and not a leading digit:
            // "_a1" passes, while "1a" and "a-b" fail.
            if (identifier.Length == 0)
                return false;

            int i = 0;
            foreach (char c in identifier)
            {
                bool isLetter = ((c >= 'a') && (c <= 'z')) ||
                                ((c >= 'A') && (c <= 'Z')) ||
                                (c == '_');
                bool isNumber = (c >= '0') && (c <= '9');

                if (!isLetter && !isNumber)
                    return false;
                if (i == 0 && isNumber)
                    return false;

                i++;
            }
            return true;
        }
    }
}
