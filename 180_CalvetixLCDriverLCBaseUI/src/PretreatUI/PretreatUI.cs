/*
 * Edits the pretreatment settings held by a PretreatUIViewModel: a mode combo picks which of six
 * mode editors is visible, and a tray group lists the rack positions available. Setting ViewModel
 * binds the combo, fills its mode list and hands each child editor its slice of the data. From
 * then on, each PropertyChanged from the view model drives the UI: a RackSettingsList change
 * rebuilds the tray table and resizes the group, and a PretreatMode change switches editor
 * visibility. A null property name does both, and every change raises DirtyEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using static Calvetix.LCDriver.CommonData.PretreatData;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI.UIData;

namespace Calvetix.LCDriver.LCBaseUI.PretreatUI
{
    public partial class PretreatUI : UserControl
    {
        #region フィールド
        private string _systemType;
        private readonly string _trayLabelSeparator = ", ";
        /// <summary>
        /// Replaced by the view model's list whenever RackSettingsList changes; read by
        /// UpdateTraySettingsUI to build one tray element per entry.
        /// </summary>
        private System.Collections.Generic.List<IRackSettings> _rackSettingsList = new System.Collections.Generic.List<IRackSettings>();
        private PretreatUIViewModel _viewModel;

        private HelpProcedureBase _helpProcedure;
        private string _helpID;
        /// <summary>
        /// When false, the tray table shows only a not-specified label instead of rack entries.
        /// </summary>
        private bool _rackSpecified;
        private readonly int _initialColumnCount;
        private readonly int _initialRowCount;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PretreatUI()
            : base()
        {
            this.InitializeComponent();
            // Captured right after InitializeComponent so the tray table can be reset to its
            // designer size before each rebuild adds columns and rows.
            this._initialColumnCount = this._tableLayoutPanel.ColumnCount;
            this._initialRowCount = this._tableLayoutPanel.RowCount;
            // プログラム編集UIを設定
            this._dilutionUI.ProgramUI = this._programUI;
            // Dilution and reagent editors share this one program editor instance.
            this._reagentUI.ProgramUI = this._programUI;
        }


        #region プロパティ

        /// <summary>
        /// ビューモデルを取得、設定します。
        /// </summary>
        public PretreatUIViewModel ViewModel
        {
            get { return this._viewModel;  }
            set
            {
                // A null value is ignored and the current view model stays in place.
                if(value == null)       // nullは設定できない
                {
                    return;
                }

                this._viewModel = value;
                this.OnSetViewModel();
            }
        }
        #endregion

        #region イベント

        /// <summary>ダーティイベント</summary>
        public event CommonEvent.DirtyEventHandler DirtyEvent;

        #endregion

        #region メソッド

        /// <summary>
        /// ヘルプに必要な情報を設定します。
        /// </summary>
        /// <param name="helpProcedure"></param>
        /// <param name="helpID"></param>
        public void SetHelpInformation(HelpProcedureBase helpProcedure, string helpID)
        {
            // Stored for PretreatUI_HelpRequested; until this is called, F1 does nothing here.
            this._helpProcedure = helpProcedure;
            this._helpID = helpID;
        }



        /// <summary>
        /// 変更した値を確定します
        /// </summary>
        public void Commit()
        {
            // Only the co-injection editor is committed here.
            this._coinjectionUI.Commit();
        }

        /// <summary>
        /// ダーティイベントを送信します。
        /// </summary>
        private void NotifyDirty()
        {
            // With no subscribers the event is not raised.
            if (this.DirtyEvent == null) { return; }
            this.DirtyEvent();
        }

        /// <summary>
        /// ビューモデルが設定されたときの処理
        /// </summary>
        private void OnSetViewModel()
        {
            // The combo's Value and ReadOnly bindings read PretreatMode and ReadOnly through this
            // source and write back on each property change.
            this._bindingSource.DataSource = this._viewModel;

            // プロパティ変更ハンドラ追加
            this._viewModel.PropertyChanged += this._uiData_PropertyChanged;

            // 前処理モード設定
            this.initializeComboMode();

            // プログラムクロマトチェッカー
            this._programUI.PretreatProgramChecker = this._viewModel.PretreatProgramChecker;

            // プログラムテーブルの更新
            this._programUI.UpdateUI(this._viewModel.GetData().ProgramData);

            // UI設定
            this._reagentUI.PretreatReagentUIData = this._viewModel.PretreatReagentUIData ;
            // Each mode editor gets its own data object from the view model.
            this._dilutionUI.PretreatDilutionUIData = this._viewModel.PretreatDilutionUIData;

            this._coinjectionUI.PretreatCoInjectionUIData = this._viewModel.PretreatCoInjectionUIData;
        }

        /// <summary>
        /// データ変更の有無を返します。
        /// </summary>
        /// <returns></returns>
        public bool IsDirty()
        {
            // Short-circuits: true as soon as the view model or the reagent, program or dilution
            // editor reports a change.
            return this._viewModel.IsDirty() ||
                   this._reagentUI.IsDirty ||
                   this._programUI.IsDirty ||
                   this._dilutionUI.IsDirty();
        }
        #endregion

        #region コントロールイベント

        /// <summary>
        /// プロパティの変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _uiData_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // トレイ設定
            if (e.PropertyName == "RackSettingsList" || e.PropertyName == null)
            {
                // Copies the rack state first because UpdateTraySettingsUI reads these fields,
                // then resizes the group box around the rebuilt table.
                this._rackSettingsList = this._viewModel.RackSettingsList;
                this._rackSpecified = this._viewModel.RackSpecified;
                this.UpdateTraySettingsUI();
                this.updateGroupTray();
            }

            // 前処理モード
            if (e.PropertyName == "PretreatMode" || e.PropertyName == null)
            {
                EnumPretreatMode mode = this._viewModel.PretreatMode;
                // The combo value is set only for modes that initializeComboMode added; editor
                // visibility below still follows the mode either way.
                if (this._ultraComboPretreat.Items.Contains(mode))
                {
                    this._ultraComboPretreat.Value = mode;
                }

                this._standardUI.Visible = (mode == EnumPretreatMode.Standard);
                this._programUI.Visible = (mode == EnumPretreatMode.Program);
                this._dilutionUI.Visible = (mode == EnumPretreatMode.Dilution);
                this._reagentUI.Visible = (mode == EnumPretreatMode.Reagent);
                this._coinjectionUI.Visible = (mode == EnumPretreatMode.Coinjection);
                this._overlapUI.Visible = (mode == EnumPretreatMode.Overlap);
                // The tray group is hidden only in Standard mode and shown for every other mode.
                this._ultraGroupTray.Visible = (mode != EnumPretreatMode.Standard);

                // プログラムの選択ロジックの初期設定
                if(mode == EnumPretreatMode.Program)
                {
                    // Runs when the mode becomes Program, and also on a null-name refresh while in
                    // Program.
                    this._programUI.CheckInitialize();
                }
            }

            // ダーティ通知
            this.NotifyDirty();
        }

        /// <summary>
        /// トレイ設定UIを更新します。
        /// </summary>
        private void UpdateTraySettingsUI()
        {
            foreach (Object c in this._tableLayoutPanel.Controls)
            {
                ((System.Windows.Forms.Control)c).Dispose();
            }
            // Clears the table and restores the designer column and row counts so repeated
            // rebuilds do not keep growing it.
            this._tableLayoutPanel.Controls.Clear();
            this._tableLayoutPanel.ColumnCount = this._initialColumnCount;
            this._tableLayoutPanel.RowCount = this._initialRowCount;

            // Takes a snapshot with ToArray so the enumeration does not depend on the collection
            // while each child is disposed.
            foreach (System.Windows.Forms.Control c in this._ultraPanelControlVial.ClientArea.Controls.Cast<System.Windows.Forms.Control>().ToArray())
            {
                c.Dispose();
            }
            this._ultraPanelControlVial.ClientArea.Controls.Clear();
            // Stays hidden unless a rack offering tray 0 is found below.
            this._ultraPanelControlVial.Visible = false;

            // トレイが指定されない->Rackが存在しない場合の処理
            if (!this._rackSpecified)
            {
                // Without a specified rack, only the not-specified label is shown and the rack
                // list is not read.
                this.CreateNotspecifiedLabel();
                return;
            }

            // A null or empty list leaves the table empty and the control vial panel hidden.
            if (this._rackSettingsList == null || this._rackSettingsList.Count < 1) { return; }

            // コントロールバイアル
            if (this._rackSettingsList.FirstOrDefault(i => i.GetPossibleTrayNumber().Contains(0)) != null)
            {
                // Shown when any rack's possible tray numbers include 0; that rack still gets its
                // own entry in the table below.
                this.CreateControlVialControl();
            }

            // トレイ位置
            for (int elementIndex = 0; elementIndex < this._rackSettingsList.Count; elementIndex++)
            {
                // TableLayoutPanel 2列
                if (elementIndex % 2 == 0)
                {
                    // Fills two rows per column: index 0 adds a column, index 1 adds a row, index
                    // 2 adds a column. With three racks the table grows by two columns and one
                    // row.
                    this._tableLayoutPanel.ColumnCount++;
                }
                else
                {
                    this._tableLayoutPanel.RowCount++;
                }

                List<int> trayNumberOfRack = this._rackSettingsList[elementIndex].GetPossibleTrayNumber();
                // For trays [1, 2] the text is "[1, 2]"; a null list gives an empty string.
                string trayLabelText = (trayNumberOfRack == null) ? string.Empty : string.Format("[{0}]", string.Join(_trayLabelSeparator, trayNumberOfRack.Select(x => x.ToString()).ToArray()));

                TraySettingElementUI ele = new TraySettingElementUI();
                ele.SetLabels(trayLabelText, this._rackSettingsList[elementIndex].RackName);

                // Placement is column = index / 2 and row = index % 2, so index 3 lands in column
                // 1, row 1.
                this._tableLayoutPanel.Controls.Add(ele, elementIndex / 2, elementIndex % 2);
            }
        }

        /// <summary>
        /// トレイ不要を表示するコントロールを作成し、表示します
        /// </summary>
        private void CreateNotspecifiedLabel()
        {
            // The table is shrunk to a single cell for the one label.
            this._tableLayoutPanel.ColumnCount = 1;
            this._tableLayoutPanel.RowCount = 1;

            TraySettingElementUI ele = new TraySettingElementUI();

            ele.SetNotSpecifiedLabel();

            this._tableLayoutPanel.Controls.Add(ele, 1, 1);
        }


        /// <summary>
        /// コントロールバイアルを作成します。
        /// </summary>
        private void CreateControlVialControl()
        {
            // コントロールバイアル
            this._ultraPanelControlVial.Visible = true;
            TraySettingElementUI ele = new TraySettingElementUI();
            // Uses the resource texts for the control vial instead of a rack entry.
            ele.SetLabels(Properties.Resources.TrayLabelControlVial, Properties.Resources.RackName_ControlVial);
            this._ultraPanelControlVial.ClientArea.Controls.Add(ele);
        }

        /// <summary>
        /// 前処理モードUI初期化
        /// </summary>
        private void initializeComboMode()
        {
            // Clearing first keeps items from piling up when ViewModel is set again; items follow
            // PretreatModeList order, and modes not in the switch are skipped.
            this._ultraComboPretreat.Items.Clear();

            foreach (EnumPretreatMode mode in this._viewModel.PretreatModeList)
            {
                switch (mode)
                {
                    case EnumPretreatMode.Standard:
                        this._ultraComboPretreat.Items.Add(EnumPretreatMode.Standard, Properties.Resources.Pretreat_Mode_Standard);
                        break;
                    case EnumPretreatMode.Program:
                        this._ultraComboPretreat.Items.Add(EnumPretreatMode.Program, Properties.Resources.Pretreat_Mode_Program);
                        break;
                    case EnumPretreatMode.Dilution:
                        this._ultraComboPretreat.Items.Add(EnumPretreatMode.Dilution, Properties.Resources.Pretreat_Mode_Dilution);
                        break;
                    case EnumPretreatMode.Reagent:
                        this._ultraComboPretreat.Items.Add(EnumPretreatMode.Reagent, Properties.Resources.Pretreat_Mode_Reagent);
                        break;
                    case EnumPretreatMode.Coinjection:
                        this._ultraComboPretreat.Items.Add(EnumPretreatMode.Coinjection, Properties.Resources.Pretreat_Mode_Coinjection);
                        break;
                    case EnumPretreatMode.Overlap:
                        this._ultraComboPretreat.Items.Add(EnumPretreatMode.Overlap, Properties.Resources.Pretreat_Mode_Overlap);
                        break;
                }
            }
        }

        public void SetSystemType(string systemType)
        {
            this._systemType = systemType;
        }

        #region ヘルプイベント
        private void PretreatUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Without help information the request is left unhandled.
            if (this._helpProcedure == null)
            {
                return;
            }

            // When ShowHelp returns false the request stays unhandled, and WinForms passes it on
            // to the parent control.
            hlpevent.Handled = this._helpProcedure.ShowHelp(this, this._helpID);
        }

        #endregion

        #endregion


        #region レイアウト系
        /// <summary>
        /// トレイ設定グループのコントロールを更新します。
        /// </summary>
        private void updateGroupTray()
        {
            // FlowPanelで指定
            int bottom = this._flowLayoutPanel.Top + this._flowLayoutPanel.Height + this._flowLayoutPanel.Margin.Bottom;

            // 横サイズ
            int right = this._flowLayoutPanel.Left + this._flowLayoutPanel.Width + this._flowLayoutPanel.Margin.Right;


            // Sizes the group to the flow panel's far edges plus margin, e.g. Top 20, Height 100,
            // Margin.Bottom 3 gives Height 123.
            this._ultraGroupTray.Height = bottom;
            this._ultraGroupTray.Width = right;
        }
        private void _ultraComboPretreat_BeforeDropDown(object sender, CancelEventArgs e)
        {
            // A failed Validate keeps the list closed, so the mode cannot be changed while the
            // current input is invalid.
            if (!_viewModel.Validate())
            {
                e.Cancel = true;
            }
        }
        #endregion
    }
}
