using System.Text;

namespace Calvetix.GCDriver.GCInstallInfoUI
{
    /// <summary>
    /// Check the input value is acceptable or not.
    /// </summary>
    class NameValidator
    {
        /// <summary>
        /// Check the input value is acceptable or not.
        /// </summary>
        /// <param name="name">Input name.</param>
        /// <param name="message">Error Message</param>
        /// <returns>Acceptable[True], non-acceptable[False]</returns>
        public static bool Validate(string name, out string message)
        {
            // Stays empty whenever the method returns true, so callers can show it without a null
            // check.
            message = string.Empty;

            // Check input or not.
            if (string.IsNullOrEmpty(name))
            {
                message = "Input name";
                return false;
            }

            // Check the name is less than 7 characters or not.
            if (name.Length > 7)
            {
                message = "Too Long (max 7 characters)";
                return false;
            }

            // Check the name is only be set with isreleted with allowable.
            byte[] buff = Encoding.GetEncoding("iso-2022-jp").GetBytes(name);
            // Equal counts mean every character became a single byte; any extra byte sends the
            // name to the else branch.
            if (name.Length == buff.Length)
            {
                foreach (byte buffdata in buff)
                {
                    // Only printable ASCII from space (32) to tilde (126) passes, so control
                    // characters are rejected.
                    if (!(32 <= buffdata && 126 >= buffdata))
                    {
                        message = "Set thie Name to use Alphabet, numeric or mark";
                        return false;
                    }
                }
            }
            else
            {
                message = "Set thie Name to use Alphabet, numeric or mark";
                return false;
            }

            return true;
        }
    }
}
