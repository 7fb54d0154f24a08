using System.Drawing;
using Calvetix.GCDriver.GCDriverExtension; 

namespace Calvetix.GCDriver.GCUIControl
{
    /// <summary>
    /// 状態別に色を返すファクトリクラス
    /// </summary>
    public class StatusColorFactory
    {
        private static readonly System.Drawing.Color ColorProcessing = Color.FromArgb(209, 196, 94);
        private static readonly System.Drawing.Color ColorRunning = Color.FromArgb(135, 197, 207);
        private static readonly System.Drawing.Color ColorReady = Color.FromArgb(142, 193, 83);
        private static readonly System.Drawing.Color ColorDisconnect = Color.FromArgb(166, 169, 173);
        private static readonly System.Drawing.Color ColorError = Color.FromArgb(227, 136, 136);
        
        /// <summary>
        /// 外部制御の状態ごとに表示する色を生成する
        /// </summary>
        /// <param name="extStatusDisplayType">外部制御の状態</param>
        /// <returns>状態に応じた色</returns>
        public System.Drawing.Color Create(EExtStatusTypeDisplay extStatusDisplayType)
        {
            // Each display state maps to one fixed shared colour, so callers comparing colours by
            // value see the same result for the same state.
            if (extStatusDisplayType == EExtStatusTypeDisplay.Error)
                return ColorError;
            if (extStatusDisplayType == EExtStatusTypeDisplay.Ready)
                return ColorReady;
            if (extStatusDisplayType == EExtStatusTypeDisplay.Running)
                return ColorRunning;
            if (extStatusDisplayType == EExtStatusTypeDisplay.NotReady)
                return ColorProcessing;
            // Any value other than Error, Ready, Running or NotReady, including ones added to
            // the enum later, falls through to the disconnected grey.
            return ColorDisconnect;
        }
    }
}
