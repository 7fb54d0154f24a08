/*
 * Opens the viewer's compiled help file, kept beside the executable, at its table of contents.
 */
using System.IO;
using System.Windows.Forms;

namespace Calvetix.SystemCheck.SCRViewer
{
    /// <summary>
    /// ビューワのヘルプ（プログラムと同じフォルダのヘルプファイル）を表示します。
    /// </summary>
    class HelpService
    {
        private static readonly string HELP_FILE_NAME = "SCRViewer.chm";

        /// <summary>
        /// メイン画面のヘルプ（目次）を表示します。
        /// </summary>
        /// <param name="parent">ヘルプの親コントロール</param>
        public void ShowMainFormHelp(Control parent)
        {
            // The path is built from Application.StartupPath, so the current working directory
            // does not matter.
            Help.ShowHelp(parent, Path.Combine(Application.StartupPath, HELP_FILE_NAME), HelpNavigator.TableOfContents);
        }
    }
}
