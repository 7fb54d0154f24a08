/*
 * Exposes the connecting icon bitmap, taken from the project's resources, through a single static
 * read-only property.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    /// <summary>
    /// 固定イメージ(接続中アイコン)を保持するクラス
    /// </summary>
    public static class IconCreator
    {
        /// <summary>
        /// 接続中
        /// </summary>
        public static Bitmap ConnectingImage
        {
            get
            {
                return Properties.Resources.Connecting;
            }
        }
    }
}
