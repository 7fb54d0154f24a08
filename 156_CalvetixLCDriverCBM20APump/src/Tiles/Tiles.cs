/*
 * Builds a pump status tile as a column of label rows, chosen from the number of solvent lines,
 * the display form and the large flag. The constructor adds each row through AddItem, which stacks
 * the labels top to bottom and stores a text formatter for each value label. Setting the
 * BindingSource's DataSource hands the TileData to SetData, which moves the PropertyChanged
 * subscription and redraws. Every change notice ends in RefreshItems, which reruns all formatters
 * on the UI thread. Clicks go to the StatusUI given to SetStatusUI, together with the current
 * data, and the derived classes only fix the three constructor arguments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Calvetix.LCDriver.CommonData;
using Labels = Calvetix.LCDriver.CBM20A.Pump.StatusTileUI.Properties.Resources;

namespace Calvetix.LCDriver.CBM20A.Pump.Tiles
{
    /// <summary>
    /// ポンプのステータスタイル。BindingSource の DataSource (TileData) の値を表示し、変更通知で表示を更新します。
    /// クリックした項目（流量、圧力リミット、濃度、バルブ、混合、ポンプ ON/OFF）の設定は StatusUI に渡します。
    /// </summary>
    public class TileBase : UserControl
    {
        /// <summary>null の間はクリックを無視します。</summary>
        protected StatusUI _statusUI;

        private readonly BindingSource _bindingSource = new BindingSource();
        /// <summary>
        /// Each entry pairs a value label with the function that turns TileData into its text.
        /// RefreshItems walks this list in the order the rows were added.
        /// </summary>
        private readonly List<KeyValuePair<Control, Func<TileData, string>>> _items = new List<KeyValuePair<Control, Func<TileData, string>>>();
        private TileData _data;
        /// <summary>
        /// Y position of the next row. It starts at a 4 pixel margin and grows by each row's
        /// height, so rows can only be appended, never inserted.
        /// </summary>
        private int _nextTop = 4;

        public TileBase()
            : this(1, EnumTileState.Normal, false)
        {
        }

        /// <param name="lines">送液する液の数 (ISO: 1, BGE: 2, TGE: 3, QGE: 4)</param>
        /// <param name="form">表示形式 (Simple / Normal / Detail)</param>
        /// <param name="large">1列表示用の大きいタイル</param>
        protected TileBase(int lines, EnumTileState form, bool large)
        {
            // Size and font must be set before any AddItem call, because AddItem takes column
            // widths from Width and row height from the font.
            this.Size = large ? new Size(300, 260) : new Size(200, 180);
            if (large)
            {
                // A 1.25 times larger font also makes every row of a large tile taller.
                this.Font = new Font(this.Font.FontFamily, this.Font.Size * 1.25f);
            }
            // This row has no caption, so its Tag is null and the model name still shows while
            // ValueAvailable is false.
            AddItem(null, d => d.ModelName, null);
            AddItem(Labels.Flow, d => d.Flow + " mL/min", (ui, d) => ui.flow_Click111());
            if (form != EnumTileState.Simple)
            {
                AddItem(Labels.Pressure, d => d.Pressure + " " + d.PressureUnit, null);
            }
            if (lines >= 2)
            {
                // Added only for two or more lines, so a single-line tile has no concentration
                // row.
                AddItem(Labels.Concentration, d => FormatConc(d, lines), (ui, d) => ui.concControl_Click());
            }
            if (form == EnumTileState.Detail)
            {
                AddItem(Labels.PressureMaximum, d => d.MaximumPressureLimit + " " + d.PressureUnit, (ui, d) => ui.PMax_Click111());
                AddItem(Labels.PressureMinimum, d => d.MinimumPressureLimit + " " + d.PressureUnit, (ui, d) => ui.PMin_Click111());
                int pumps = (lines == 4) ? 1 : lines;
                for (int i = 0; i < pumps; i++)
                {
                    // All iterations of a for loop share one i, so each lambda captures this copy
                    // instead. If they captured i, they would all see the final value, which
                    // equals pumps.
                    int pump = i;
                    AddItem(Labels.Valve + " " + (char)('A' + i), d => FormatValve(d, pump), (ui, d) => ClickValve(ui, d, pump));
                }
            }
            AddItem("Pump", d => d.PumpOn ? "On" : "Off", (ui, d) => ui.statusPumpOn_Click());
            // Assigning BindingSource.DataSource is how data reaches the tile. The handler passes
            // null when the source is not a TileData.
            this._bindingSource.DataSourceChanged += (sender, e) => this.SetData(this._bindingSource.DataSource as TileData);
        }

        /// <summary>
        /// バインディングソース (DataSource に TileData を設定します)
        /// </summary>
        public BindingSource BindingSource
        {
            get { return this._bindingSource; }
        }

        /// <summary>
        /// StatusUIインスタンスの設定
        /// </summary>
        public void SetStatusUI(StatusUI statusUI)
        {
            this._statusUI = statusUI;
        }

        private void AddItem(string caption, Func<TileData, string> text, Action<StatusUI, TileData> click)
        {
            int left = 4;
            // Row height is the font height rounded up, plus 6. For example, 13.6 pixels gives 14
            // + 6 = 20.
            int height = (int)Math.Ceiling(this.Font.GetHeight()) + 6;
            if (caption != null)
            {
                // The caption column takes a third of the width. On a 200 pixel tile it is 66
                // wide, and the value starts at x 70 with width 200 - 70 - 4 = 126.
                this.Controls.Add(new UltraLabel { Text = caption, Location = new Point(left, _nextTop), Size = new Size(this.Width / 3, height) });
                left += this.Width / 3;
            }
            // Tag carries the caption so that RefreshItems can tell captioned rows from the
            // caption-less model row.
            UltraLabel value = new UltraLabel { Location = new Point(left, _nextTop), Size = new Size(this.Width - left - 4, height), Tag = caption };
            if (click != null)
            {
                value.Cursor = Cursors.Hand;
                value.Click += (sender, e) =>
                {
                    // Clicks do nothing until both a StatusUI and data are present. The handler
                    // gets the data current at click time, not the data present when the row was
                    // built.
                    if (this._statusUI != null && this._data != null)
                    {
                        click(this._statusUI, this._data);
                    }
                };
            }
            this.Controls.Add(value);
            this._items.Add(new KeyValuePair<Control, Func<TileData, string>>(value, text));
            _nextTop += height;
        }

        private void SetData(TileData data)
        {
            if (this._data != null)
            {
                // The old data is unhooked so that a replaced TileData can no longer trigger
                // redraws.
                this._data.PropertyChanged -= this.Data_PropertyChanged;
            }
            this._data = data;
            if (this._data != null)
            {
                this._data.PropertyChanged += this.Data_PropertyChanged;
            }
            this.RefreshItems();
        }

        private void Data_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Change notices may arrive on a non-UI thread. BeginInvoke queues the redraw on the
            // control's thread without waiting for it.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(this.RefreshItems));
            }
            else
            {
                this.RefreshItems();
            }
        }

        /// <summary>
        /// 全項目の表示を更新します（値がない間は "----"）。
        /// </summary>
        private void RefreshItems()
        {
            foreach (var item in this._items)
            {
                // Null data blanks every row. Data without values shows "----" on captioned rows.
                // Otherwise each row runs its own formatter.
                item.Key.Text = (this._data == null) ? string.Empty
                    : (!this._data.ValueAvailable && item.Key.Tag != null) ? "----" : item.Value(this._data);
            }
        }

        private static string FormatConc(TileData d, int lines)
        {
            double percentA = 100 - d.PercentB - (lines >= 3 ? d.PercentC : 0) - (lines >= 4 ? d.PercentD : 0);
            string text = string.Format(CultureInfo.CurrentCulture, "A {0:F1} / B {1:F1}", percentA, d.PercentB);
            if (lines >= 3) text += string.Format(CultureInfo.CurrentCulture, " / C {0:F1}", d.PercentC);
            if (lines >= 4) text += string.Format(CultureInfo.CurrentCulture, " / D {0:F1}", d.PercentD);
            return text + " %";
        }

        private static string FormatValve(TileData d, int pump)
        {
            // Only pumps 0 to 2 have entries. The constructor never asks for a higher index,
            // because four lines produce only valve A.
            bool[] installed = { d.PumpA_ValveInstalled, d.PumpB_ValveInstalled, d.PumpC_ValveInstalled };
            EnumSolenoidValveModel[] types = { d.PumpA_ValveType, d.PumpB_ValveType, d.PumpC_ValveType };
            int[] positions = { d.PumpA_ValvePosition, d.PumpB_ValvePosition, d.PumpC_ValvePosition };
            // A pump without an installed valve shows "-" instead of the formatted type and
            // position.
            return installed[pump] ? ValveValue.ToString(types[pump], positions[pump]) : "-";
        }

        private static void ClickValve(StatusUI ui, TileData d, int pump)
        {
            // A pump in blending mode opens its blending handler, and otherwise its solenoid valve
            // handler. Any index above 1 goes to the C handlers.
            bool[] blending = { d.PumpA_Blending, d.PumpB_Blending, d.PumpC_Blending };
            switch (pump)
            {
                case 0: if (blending[0]) ui.blendingA_Click(); else ui.svIconA_Click(); break;
                case 1: if (blending[1]) ui.blendingB_Click(); else ui.svIconB_Click(); break;
                default: if (blending[2]) ui.blendingC_Click(); else ui.svIconC_Click(); break;
            }
        }
    }

    /// <summary>
    /// Each class fixes one combination. Iso, Bge, Tge and Qge pass 1 to 4 lines; Simple, Normal
    /// and Detail pick the form; the L_ prefix selects the large tile.
    /// </summary>
    public class IsoSimpleTile : TileBase { public IsoSimpleTile() : base(1, EnumTileState.Simple, false) { } }
    public class IsoNormalTile : TileBase { public IsoNormalTile() : base(1, EnumTileState.Normal, false) { } }
    public class IsoDetailTile : TileBase { public IsoDetailTile() : base(1, EnumTileState.Detail, false) { } }
    public class L_IsoSimpleTile : TileBase { public L_IsoSimpleTile() : base(1, EnumTileState.Simple, true) { } }
    public class L_IsoNormalTile : TileBase { public L_IsoNormalTile() : base(1, EnumTileState.Normal, true) { } }
    public class L_IsoDetailTile : TileBase { public L_IsoDetailTile() : base(1, EnumTileState.Detail, true) { } }
    public class BgeSimpleTile : TileBase { public BgeSimpleTile() : base(2, EnumTileState.Simple, false) { } }
    public class BgeNormalTile : TileBase { public BgeNormalTile() : base(2, EnumTileState.Normal, false) { } }
    public class BgeDetailTile : TileBase { public BgeDetailTile() : base(2, EnumTileState.Detail, false) { } }
    public class L_BgeSimpleTile : TileBase { public L_BgeSimpleTile() : base(2, EnumTileState.Simple, true) { } }
    public class L_BgeNormalTile : TileBase { public L_BgeNormalTile() : base(2, EnumTileState.Normal, true) { } }
    public class L_BgeDetailTile : TileBase { public L_BgeDetailTile() : base(2, EnumTileState.Detail, true) { } }
    public class TgeSimpleTile : TileBase { public TgeSimpleTile() : base(3, EnumTileState.Simple, false) { } }
    public class TgeNormalTile : TileBase { public TgeNormalTile() : base(3, EnumTileState.Normal, false) { } }
    public class TgeDetailTile : TileBase { public TgeDetailTile() : base(3, EnumTileState.Detail, false) { } }
    public class L_TgeSimpleTile : TileBase { public L_TgeSimpleTile() : base(3, EnumTileState.Simple, true) { } }
    public class L_TgeNormalTile : TileBase { public L_TgeNormalTile() : base(3, EnumTileState.Normal, true) { } }
    public class L_TgeDetailTile : TileBase { public L_TgeDetailTile() : base(3, EnumTileState.Detail, true) { } }
    public class QgeSimpleTile : TileBase { public QgeSimpleTile() : base(4, EnumTileState.Simple, false) { } }
    public class QgeNormalTile : TileBase { public QgeNormalTile() : base(4, EnumTileState.Normal, false) { } }
    public class QgeDetailTile : TileBase { public QgeDetailTile() : base(4, EnumTileState.Detail, false) { } }
    public class L_QgeSimpleTile : TileBase { public L_QgeSimpleTile() : base(4, EnumTileState.Simple, true) { } }
    public class L_QgeNormalTile : TileBase { public L_QgeNormalTile() : base(4, EnumTileState.Normal, true) { } }
    public class L_QgeDetailTile : TileBase { public L_QgeDetailTile() : base(4, EnumTileState.Detail, true) { } }
}
