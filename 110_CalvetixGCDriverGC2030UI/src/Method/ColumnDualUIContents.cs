/*
 * Shows the column method settings for one injection line as two side-by-side tiles: a main column
 * and an optional second column. The constructor keeps the method data and the line. SetViewModel
 * then picks that line's column (Column1 or Column2) and, when the injector dual mode is SingleL,
 * also its R column. It initializes each settings control and records the IDs of the method data
 * it edits. UpdateUI later refreshes the main control, and the sub control only while its tile is
 * visible. The tile-state handler keeps an enlarged tile on its own side so the other tile stays
 * shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCGenericUI;


namespace Calvetix.GCDriver.GC2030UI.Method
{
    /// <summary>
    /// カラムコントロールUIクラス
    /// </summary>
    public partial class ColumnDualUIContents : DeviceMethodUIBase
    {
        #region フィールド

        /// <summary>
        /// 試薬UI完成時に、画面の大きさを調節できるように仮作成
        /// ライン１、ライン２ 必ずどちらかを指定しているか
        /// </summary>
        private ELineNo _lineNo;

        /// <summary>
        /// カラムメソッドデータ
        /// </summary>
        private GCZMethodData _gczMethodData;

        #endregion

        #region コンストラクタ


        /// <summary>
        /// 引数のあるコンストラクタ
        /// </summary>
        /// <param name="gczMethodData">GCZ Method Data for initialize </param>
        /// <param name="lineNo"></param>
        public ColumnDualUIContents(GCZMethodData gczMethodData, ELineNo lineNo)
        {
            // Runs first so the tile panel and both settings controls exist before anything else
            // touches them.
            this.InitializeComponent();
            this._gczMethodData = gczMethodData;

            // UIタイトルを適切なものに
            this.MethodUITitle = MethodUIResources.Title_Column;

            this._lineNo = lineNo;
            // The base class receives the line as the enum's integer value.
            this.LineNo = (int)this._lineNo;
            
            this._helpID = GC2030HelpID.Method_Column;
        }

        #endregion

        #region IGCZMethodUIBase実装メソッド

        /// <summary>
        /// UI内を再描画するメソッド
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();
            // The main control is always initialized in SetViewModel, so it is always refreshed
            // here.
            _columnSettingsMain.UpdateUI(this.MethodViewModelStruct);
            // The sub control is initialized only when a sub column exists, so a hidden sub tile
            // is skipped rather than refreshed.
            if (this._tileSubColumn.Visible)
            {
                _columnSettingsSub.UpdateUI(this.MethodViewModelStruct);
            }
        }

        /// <summary>
        /// ViewModelをセットし、コントロールの初期化を行う。
        /// </summary>
        /// <param name="viewModel">ViewModelの実体</param>
        /// <param name="configData">GCZコンフィグレーション</param>
        public override void SetViewModel(
            IViewModelStruct viewModel,
            GCZConfigData configData, 
            string uiTitle)
        {
            base.SetViewModel(viewModel, configData, uiTitle);

            ColumnMethod columnMethod;
            ColumnMethod columnMethSub = null;
            // Any line other than Line1 falls through to the Line2 columns.
            if (this._lineNo == ELineNo.Line1)
            {
                columnMethod = _gczMethodData.ColumnsMethod.Column1;

                // デュアルモードOFFならサブカラム情報をセット
                if (ConfigData.Modules.GCInjs.GetInjConfig(this._lineNo).InjDualMode.GetEnumValue() == Calvetix.TalleDex.GC2Def.DualMode.SingleL)
                {
                    // Only the SingleL dual mode pairs the line with its R column. Every other
                    // mode leaves columnMethSub null, so only the main tile is used.
                    columnMethSub = _gczMethodData.ColumnsMethod.Column1R;
                }
            }
            else
            {
                columnMethod = _gczMethodData.ColumnsMethod.Column2;

                // デュアルモードOFFならサブカラム情報をセット
                if (ConfigData.Modules.GCInjs.GetInjConfig(this._lineNo).InjDualMode.GetEnumValue() == Calvetix.TalleDex.GC2Def.DualMode.SingleL)
                {
                    columnMethSub = _gczMethodData.ColumnsMethod.Column2R;
                }

            }

            // Initialize binds the control to the chosen column, and the base class then sees this
            // UI as editing that data.
            this._columnSettingsMain.Initialize(columnMethod);

            if (columnMethSub != null)
            {
                this._columnSettingsSub.Initialize(columnMethSub);
                // The IDs are listed main first, then sub, matching the two tiles from left to
                // right.
                base.MethodDataIDList =
                    new List<string>() { columnMethod.GetID(),columnMethSub.GetID() };
            }
            else
            {
                // サブを非表示とする
                _tileSubColumn.Visible = false;
                base.MethodDataIDList =
                    new List<string>() { columnMethod.GetID() };
            }
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// 片方のタイルが大きくなるときに、もう片方を常に表示しておく
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _tilePanelColumns_TileStateChanging(object sender, Infragistics.Win.Misc.TileStateChangingEventArgs e)
        {
            // Only transitions to Large reposition the layout; returning to normal needs no
            // change.
            if (e.NewState == TileState.Large)
            {
                if (e.Tile.Equals(this._tileMainColumn))
                {
                    // Enlarging the main tile, which sits at grid position (0,0), puts the large
                    // area on the left. The sub tile, at (1,0), then stays visible on the right.
                    this._tilePanelColumns.LargeTilePosition = LargeTilePosition.Left;
                    return;
                }
                // Any other tile, which here is the sub tile, is enlarged on the right so the main
                // tile remains on the left.
                this._tilePanelColumns.LargeTilePosition = LargeTilePosition.Right;
            }
        }

        #endregion

        #region コンポーネントデザイナからコピー


        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Contained components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナのサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnDualUIContents));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this._tilePanelColumns = new Infragistics.Win.Misc.UltraTilePanel();
            this._tileMainColumn = new Infragistics.Win.Misc.UltraTile();
            this._columnSettingsMain = new Calvetix.GCDriver.GC2030UI.Method.ColumnSettingsControl();
            this._tileSubColumn = new Infragistics.Win.Misc.UltraTile();
            this._columnSettingsSub = new Calvetix.GCDriver.GC2030UI.Method.ColumnSettingsControl();
            this._pnlMain.ClientArea.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._pnlAdvance.SuspendLayout();
            this._pnlNormal.ClientArea.SuspendLayout();
            this._pnlNormal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._tilePanelColumns)).BeginInit();
            this._tilePanelColumns.SuspendLayout();
            this._tileMainColumn.SuspendLayout();
            this._tileSubColumn.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlMain
            // 
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            // 
            // _pnlAdvance
            // 
            resources.ApplyResources(this._pnlAdvance, "_pnlAdvance");
            // 
            // _pnlNormal
            // 
            this._pnlNormal.ClientArea.Controls.Add(this._tilePanelColumns);
            resources.ApplyResources(this._pnlNormal, "_pnlNormal");
            // 
            // _tilePanelColumns
            // 
            this._tilePanelColumns.AnimationsEnabled = false;
            resources.ApplyResources(this._tilePanelColumns, "_tilePanelColumns");
            this._tilePanelColumns.Name = "_tilePanelColumns";
            this._tilePanelColumns.NormalModeDimensions = new System.Drawing.Size(2, 1);
            this._tilePanelColumns.Tiles.Add(this._tileMainColumn);
            this._tilePanelColumns.Tiles.Add(this._tileSubColumn);
            appearance1.BorderColor = System.Drawing.Color.Silver;
            this._tilePanelColumns.TileSettings.Appearance = appearance1;
            this._tilePanelColumns.TileSettings.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            appearance2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(168)))), ((int)(((byte)(168)))));
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            resources.ApplyResources(appearance2, "appearance2");
            this._tilePanelColumns.TileSettings.HeaderAppearance = appearance2;
            this._tilePanelColumns.TileSettings.ShowCloseButton = Infragistics.Win.DefaultableBoolean.False;
            this._tilePanelColumns.TileSettings.ShowTileShadow = Infragistics.Win.DefaultableBoolean.False;
            this._tilePanelColumns.TileStateChanging += new Infragistics.Win.Misc.TileStateChangingEventHandler(this._tilePanelColumns_TileStateChanging);
            // 
            // _tileMainColumn
            // 
            resources.ApplyResources(this._tileMainColumn, "_tileMainColumn");
            this._tileMainColumn.Control = this._columnSettingsMain;
            this._tileMainColumn.Controls.Add(this._columnSettingsMain);
            this._tileMainColumn.Name = "_tileMainColumn";
            this._tileMainColumn.PositionInNormalMode = new System.Drawing.Point(0, 0);
            // 
            // _columnSettingsMain
            // 
            resources.ApplyResources(this._columnSettingsMain, "_columnSettingsMain");
            this._columnSettingsMain.Name = "_columnSettingsMain";
            // 
            // _tileSubColumn
            // 
            resources.ApplyResources(this._tileSubColumn, "_tileSubColumn");
            this._tileSubColumn.Control = this._columnSettingsSub;
            this._tileSubColumn.Controls.Add(this._columnSettingsSub);
            this._tileSubColumn.Name = "_tileSubColumn";
            this._tileSubColumn.PositionInNormalMode = new System.Drawing.Point(1, 0);
            // 
            // _columnSettingsSub
            // 
            resources.ApplyResources(this._columnSettingsSub, "_columnSettingsSub");
            this._columnSettingsSub.Name = "_columnSettingsSub";
            // 
            // ColumnDualUIContents
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DeviceIcon = ((System.Drawing.Image)(resources.GetObject("$this.DeviceIcon")));
            this.Name = "ColumnDualUIContents";
            resources.ApplyResources(this, "$this");
            this._pnlMain.ClientArea.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this._pnlAdvance.ResumeLayout(false);
            this._pnlNormal.ClientArea.ResumeLayout(false);
            this._pnlNormal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._tilePanelColumns)).EndInit();
            this._tilePanelColumns.ResumeLayout(false);
            this._tileMainColumn.ResumeLayout(false);
            this._tileSubColumn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region コンポーネントデザイナからコピー

        private IContainer components;
        /// <summary>
        /// The panel is a 2x1 normal-mode grid holding the main tile at column 0 and the sub tile
        /// at column 1.
        /// </summary>
        private UltraTilePanel _tilePanelColumns;
        private UltraTile _tileMainColumn;
        private ColumnSettingsControl _columnSettingsMain;
        private UltraTile _tileSubColumn;
        private ColumnSettingsControl _columnSettingsSub;

        #endregion
    }
}
