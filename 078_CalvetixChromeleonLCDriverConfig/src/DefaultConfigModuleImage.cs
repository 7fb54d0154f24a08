using System.Drawing;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    /// <summary>
    /// _DRV コンフィギュレーション画像デフォルト画像。
    /// </summary>
    public class DefaultConfigModuleImage : IConfigModuleImage
    {
        /// <summary>
        /// 画像を取得する。
        /// </summary>
        /// <param name="moduleID">モジュールID。</param>
        /// <returns>画像。</returns>
        public Image GetModuleImage( string moduleID )
        {
            // Every call returns a new blank 24x20 bitmap whatever moduleID is given, so each
            // caller owns and disposes its own image.
            return new Bitmap(24, 20);
        }
    }
}
