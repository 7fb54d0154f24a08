/*
 * Severity levels, Fatal or Error, that go with an error message shown to the user.
 */
using System.Windows.Forms;

using VerifyTool.ApplicationLayer;

namespace VerifyTool
{
    /// <summary>
    /// エラーレベルを表す。
    /// </summary>
    public enum ErrorLevel
    {
        Fatal,
        Error,
    }
}
