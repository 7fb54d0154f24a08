/*
 * Builds a brush from three bound doubles (mask width, total width and total height) that is black
 * everywhere except one cell at the top of the centre column. A three-column, two-row Grid holds
 * black rectangles in both side columns and in the lower centre cell, and the Grid is wrapped in a
 * VisualBrush. Conversion is one-way.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Pump.ParamTileUI.ValveSettingControlData
{
    /// <summary>
    /// バルブ図の中央の線がつながって見えないようにするためのコンバーター
    /// </summary>
    public class CenterBorderGapMaskConverter : IMultiValueConverter
    {
        /// <summary>
        /// 入力
        /// </summary>
        /// <param name="values">入力値</param>
        /// <param name="targetType">targetType</param>
        /// <param name="parameter">parameter</param>
        /// <param name="culture">culture</param>
        /// <returns></returns>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var doubleTypeName = typeof(double);

            // Exactly three boxed doubles are required; anything else returns UnsetValue, so the
            // binding uses its fallback or default value.
            if (values == null ||
                values.Length != 3 ||
                values[0] == null ||
                values[1] == null ||
                values[2] == null ||
                !doubleTypeName.IsInstanceOfType(values[0]) ||
                !doubleTypeName.IsInstanceOfType(values[1]) ||
                !doubleTypeName.IsInstanceOfType(values[2]))
            {
                return DependencyProperty.UnsetValue;
            }

            var maskWidth = (double)values[0];
            var totalWidth = (double)values[1];
            var totalHeight = (double)values[2];

            // A width or height within LC_Constant.DoubleEpsilon of zero returns null, so no brush
            // is produced.
            if (Math.Abs(totalWidth) < LC_Constant.DoubleEpsilon ||
                Math.Abs(totalHeight) < LC_Constant.DoubleEpsilon)
            {
                return null;
            }

            var grid = new Grid() { Width = totalWidth, Height = totalHeight };

            // 列構成を定義
            var col0 = new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) };
            // The centre column is fixed at maskWidth and the side columns split the rest equally;
            // with totalWidth 100 and maskWidth 10 the columns are 45, 10 and 45. GridLength
            // rejects a negative maskWidth with an exception.
            var col1 = new ColumnDefinition() { Width = new GridLength(maskWidth) };
            var col2 = new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) };
            grid.ColumnDefinitions.Add(col0);
            grid.ColumnDefinitions.Add(col1);
            grid.ColumnDefinitions.Add(col2);

            // 行構成を定義
            var row0 = new RowDefinition() { Height = new GridLength(totalHeight / 2.0) };
            // The top row is fixed at half the height and this star row takes the remainder, so a
            // height of 40 gives two rows of 20.
            var row1 = new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) };
            grid.RowDefinitions.Add(row0);
            grid.RowDefinitions.Add(row1);

            // 図形を構成する矩形を定義
            var rect1 = new Rectangle() { Fill = Brushes.Black };
            var rect2 = new Rectangle() { Fill = Brushes.Black };
            var rect3 = new Rectangle() { Fill = Brushes.Black };

            // 矩形の配置
            Grid.SetRowSpan(rect1, 2);
            // The side rectangles span both rows, filling their columns from top to bottom.
            Grid.SetRow(rect1, 0);
            Grid.SetColumn(rect1, 0);

            // The centre rectangle sits only in the lower row, leaving the upper half of the
            // centre column unfilled; that cell is the gap.
            Grid.SetRow(rect2, 1);
            Grid.SetColumn(rect2, 1);

            Grid.SetRowSpan(rect3, 2);
            Grid.SetRow(rect3, 0);
            Grid.SetColumn(rect3, 2);

            // 親コンテナに入れる。
            grid.Children.Add(rect1);
            // In the resulting brush the unfilled top-centre cell stays transparent, while all
            // other areas are black.
            grid.Children.Add(rect2);
            grid.Children.Add(rect3);

            // マスク用のブラシを作成
            return new VisualBrush(grid);
        }

        /// <summary>
        /// 出力
        /// </summary>
        /// <param name="value">出力値</param>
        /// <param name="targetTypes">targetType</param>
        /// <param name="parameter">parameter</param>
        /// <param name="culture">culture</param>
        /// <returns></returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // Returns a one-element array holding Binding.DoNothing whatever the number of target
            // types, so no source value is updated.
            return new object[] { System.Windows.Data.Binding.DoNothing };
        }
    }
}
