/*
 * Context menu entries of CalvetixGrid: the editing operations Cut, Copy, Paste, Insert and Clear,
 * plus Separator.
 */
namespace Calvetix.LCDriver.LCBaseUI
{
    /// <summary>
    /// CalvetixGridのコンテキストメニュー項目
    /// </summary>
    public enum CalvetixGridCustomOperation
    {
        Cut,
        Copy,
        Paste,
        Insert,
        Clear,
        Separator
    }
}
