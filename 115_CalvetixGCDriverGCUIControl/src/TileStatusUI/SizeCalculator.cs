/*
 * Scales the tile status UI's fixed base sizes and screen coordinates for the Small and enlarged
 * size modes. Every public method picks a rate of 1.0 for Small and 1.36 for any other size mode,
 * then multiplies by it through GetSize or the matching point arithmetic. Frame and drawing-area
 * sizes come from per-content-mode constants. The header size is derived as the gap between the
 * frame and the area. The class holds only read-only constants, so its methods can be called in
 * any order.
 */
using System;
using System.Drawing;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GCUIControl.TileStatusUI
{
    /// <summary>
    /// サイズ計算ヘルパー
    /// </summary>
    public class SizeCalculator
    {
        /// <summary>
        /// 大きさを補正する乗数
        /// </summary>
        private readonly decimal MULTIPLE_TO_LARGE = 1.36m;

        /// <summary>
        /// ノーマルモード時の正しいサイズ
        /// </summary>
        private readonly Size NORMAL = new Size(220, 170);

        /// <summary>
        /// 抽象化モード時の正しいサイズ
        /// </summary>
        private readonly Size ABSTRUCT = new Size(145, 170);

        /// <summary>
        /// 詳細モード時の正しいサイズ
        /// </summary>
        private readonly Size DETAIL = new Size(445, 170);

        /// <summary>
        /// ノーマルモード時の正しい描画領域サイズ
        /// </summary>
        private readonly Size AREA_NORMAL = new Size(220, 151);

        /// <summary>
        /// 抽象化モード時の正しい描画領域サイズ
        /// </summary>
        private readonly Size AREA_ABSTRUCT = new Size(145, 151);


        /// <summary>
        /// 詳細モード時の正しい描画領域サイズ
        /// </summary>
        private readonly Size AREA_DETAIL = new Size(445, 151);

        /// <summary>
        /// 指定したサイズを乗数分補正したサイズを取得
        /// </summary>
        /// <param name="original">画面がデフォルトの時に表示されているUI素材のサイズ</param>
        /// <param name="multiplier">乗数</param>
        /// <returns>補正後のサイズ</returns>
        private Size GetSize(Size original, decimal multiplier)
        {
            //乗数を掛けて結果を算出
            decimal width = System.Convert.ToDecimal(original.Width) * multiplier;
            decimal height = System.Convert.ToDecimal(original.Height) * multiplier;
            // Convert.ToInt32 rounds each decimal to the nearest integer, with ties going to even,
            // so 220 × 1.36 = 299.2 becomes 299 and 170 × 1.36 = 231.2 becomes 231. A product
            // outside the int range throws OverflowException.
            return new Size(System.Convert.ToInt32(width), System.Convert.ToInt32(height));
        }

        /// <summary>
        /// 枠全体の正しいサイズを計算して取得します。
        /// </summary>
        public Size CalculateFrame(EUIContentsMode mode, EUISizeMode size)
        {
            // Small keeps the base size. Large scales by MULTIPLE_TO_LARGE.
            decimal enlargementRate = size == EUISizeMode.Small ? 1.0m : MULTIPLE_TO_LARGE;

            // Any content mode other than Abstruct or Detail falls through to the normal frame
            // size, including a value outside the enum.
            if (EUIContentsMode.Abstruct == mode)
            {
                return this.GetSize(ABSTRUCT, enlargementRate);
            }
            else if (EUIContentsMode.Detail == mode)
            {
                // Enlarged detail frame: 445 × 1.36 = 605.2 and 170 × 1.36 = 231.2, giving 605 ×
                // 231.
                return this.GetSize(DETAIL, enlargementRate);
            }
            else
            {
                return this.GetSize(NORMAL, enlargementRate);
            }
        }

        /// <summary>
        /// 描画領域の正しいサイズを計算して取得します。
        /// </summary>
        public Size CalculateArea(EUIContentsMode mode, EUISizeMode size)
        {
            decimal enlargementRate = size == EUISizeMode.Small ? 1.00m : MULTIPLE_TO_LARGE;

            if (EUIContentsMode.Abstruct == mode)
            {
                // Enlarged abstract area: 145 × 1.36 = 197.2 and 151 × 1.36 = 205.36, giving 197 ×
                // 205.
                return this.GetSize(AREA_ABSTRUCT, enlargementRate);
            }
            else if (EUIContentsMode.Detail == mode)
            {
                return this.GetSize(AREA_DETAIL, enlargementRate);
            }
            else
            {
                return this.GetSize(AREA_NORMAL, enlargementRate);
            }
        }

        /// <summary>
        /// ヘッダの正しいサイズを計算して取得します。
        /// </summary>
        public Size CalculateHeader(EUIContentsMode mode, EUISizeMode size)
        {
            //全体のサイズと描画領域のサイズ
            Size all = this.CalculateFrame(mode, size);
            // Both sizes are rounded separately before subtracting, so the header height is 170 −
            // 151 = 19 in Small and 231 − 205 = 26 when enlarged, rather than a rescaled 19.
            Size area = this.CalculateArea(mode, size);

            //高さ
            int height = all.Height - area.Height;

            //下への食い込みを大きさに補正。
            if (height < 0) height = 0;

            //右の出っ張りは幅に補正
            int width = area.Width;

            // The width comes from the drawing area, and with the shown constants it equals the
            // frame width in every mode.
            return new Size(width, height);
        }

        /// <summary>
        /// 指定したサイズを変換して取得します
        /// </summary>
        public Size Calculate(EUISizeMode sizeMode, Size originalSize)
        {
            // Unlike the frame and area methods, this applies the same rate to any size the caller
            // passes in.
            decimal enlargementRate = sizeMode == EUISizeMode.Small ? 1.0m : MULTIPLE_TO_LARGE;

            return this.GetSize(originalSize, enlargementRate);
        }

        /// <summary>
        /// 指定した画面上の位置座標を変換して取得します
        /// </summary>
        public Point Calculate(EUISizeMode sizeMode, Point originalPosition)
        {
            decimal enlargementRate = sizeMode == EUISizeMode.Small ? 1.0m : MULTIPLE_TO_LARGE;

            decimal x = System.Convert.ToDecimal(originalPosition.X) * enlargementRate;
            decimal y = System.Convert.ToDecimal(originalPosition.Y) * enlargementRate;

            // Each coordinate is rounded on its own, so (10, 25) enlarged becomes (14, 34) from
            // 13.6 and 34.0. Negative coordinates scale away from the origin in the same way.
            return new Point(System.Convert.ToInt32(x), System.Convert.ToInt32(y));
        }
    }
}
