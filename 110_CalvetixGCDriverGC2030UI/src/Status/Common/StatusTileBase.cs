/*
 * Base user control for status tiles: it lays out a device header strip, holding device info and a
 * line number, above a scrollable status area, and gives derived tiles one refresh path. UpdateUI
 * walks the whole child tree and hides parameter indicators that have no monitor value and no
 * matching view model. It then passes the update to each IRootDataUIDirectControl found below it
 * and records the IRootDataUIStatus children. SetUIMode works from that recorded list, so mode
 * changes reach children only after an UpdateUI. The SetupParamUI overloads point a parameter
 * control at the system status summary ID and a not-connected text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Calvetix.GCUCDriverUI;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GC2030UI.Status.UIControl;
using Calvetix.GCDriver.GC2030UI.Status.AOC;

namespace Calvetix.GCDriver.GC2030UI.Status.Common
{
    /// <summary>
    /// Status画面用のユーザーコントロールのベースクラスです。
    /// 各ステータス画面用のユーザーコントロールの親派生クラスです。
    /// </summary>
    public class StatusTileBase : UserControl
    {
        #region 各派生クラスで参照するフィールド
        /// <summary>
        /// 状況詳細データへの参照です。
        /// </summary>
        protected GCZStatusData RefStatusData;

        /// <summary>
        /// Empty until UpdateUI first runs; after that it holds the children found at the end of
        /// the most recent UpdateUI.
        /// </summary>
        private List<IRootDataUIStatus> _controlList = new List<IRootDataUIStatus>();

        #endregion

        #region 各派生クラスで参照するコントロール

        protected UltraPanel _devicePanel;
        public DeviceInfoControl _deviceInfoControl;
        protected UltraPanel _contentsPanel;
        protected UltraPanel _statusPanel;
        protected IndicateLineDisplayUI _indicateLineNoUI;

        #endregion

        #region Constructor

        public StatusTileBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 状況詳細データがある場合のconstructerです。
        /// </summary>
        /// <param name="refStatusData">状況詳細データへの参照</param>
        public StatusTileBase(GCZStatusData refStatusData)
        {
            // The parameterless constructor leaves this null, so derived tiles built that way have
            // no status data.
            RefStatusData = refStatusData;

            InitializeComponent();
        }

        /// <summary>
        /// 各自の実装。
        /// </summary>
        public void SetUIMode(EUIContentsMode mode, EUISizeMode size)
        {
            // Controls added to the tree after the last UpdateUI are not in this list and miss the
            // mode change.
            foreach (var item in _controlList)
            {
                item.SetUIMode(mode, size);
            }
        }


        #endregion



        /// <summary>
        /// viewModelを受け取りUIを更新するUpdateUIメソッド
        /// </summary>
        /// <param name="viewModel">更新するviewModelを受け取ります。</param>
        public virtual void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
        {
            ViewModelFindService viewModelFindService = new ViewModelFindService();
            //IndicateControlParameterUIを探します。
            List<IndicateControlParameterUI> foundItems1 = FindControls<IndicateControlParameterUI>(this);

            // Only indicators whose MonitorValue is empty are checked; when Find returns null for
            // the indicator's ID_Monitor in this viewModel, the indicator is hidden, and
            // indicators already showing a value keep their visibility.
            foreach (IndicateControlParameterUI item in foundItems1)
            {
                if (item.MonitorValue == string.Empty)
                {
                    //viewModelを検索する
                    IViewModel foundViewModel = viewModelFindService.Find(item.ID_Monitor, viewModel);

                    Control foundUI = item;

                    if ((foundViewModel == null) && (item != null))
                    {
                        foundUI.Visible = false;
                    }
                }
            }

            //IndicateControlParameterWithBtnを探します。
            List<IndicateControlParameterWithBtn> foundItems3
                = FindControls<IndicateControlParameterWithBtn>(this);

            // Same check for the button variant; the search returns these controls themselves but
            // none of their children, because GetAllControl stops descending at them.
            foreach (IndicateControlParameterWithBtn item in foundItems3)
            {
                if (item.MonitorValue == string.Empty)
                {
                    //viewModelを検索する
                    IViewModel foundViewModel = viewModelFindService.Find(item.ID_Monitor, viewModel);

                    Control foundUI = item;

                    if ((foundViewModel == null) && (item != null))
                    {
                        foundUI.Visible = false;
                    }
                }
            }

            // IRootDataUIDirectControlを探します
            // 再帰的に探す
            var foundDirect = FindControls<IRootDataUIDirectControl>(this);
            // Each direct-control child at any depth, except inside a button-type parameter
            // control, gets the same view model and command list.
            foundDirect.ForEach((elem) =>
                elem.UpdateUI(viewModel, commandViewModel));

            // Taken after the direct controls have updated, so SetUIMode sees the tree as it is
            // now.
            _controlList = FindControls<IRootDataUIStatus>(this);
        }

        /// <summary>
        /// StatusTileBase配下のIndicateLineDisplayUIにDataIDを設定します。
        /// </summary>
        /// <param name="viewModel">更新するviewModelを受け取ります。</param>
        /// <param name="lineId">表示するラインのID</param>
        public void SetIndicateLineNo(IViewModelStruct viewModel, String lineId)
        {
            // The ID is set before UpdateUI so the label looks up the new line in this viewModel.
            this._indicateLineNoUI.ID_Monitor = lineId;
            this._indicateLineNoUI.UpdateUI(viewModel);

        }

        #region 子コントロール探索処理

        /// <summary>
        /// 指定したコントロール下にある、指定したIDataUIインスタンスを探して返す。
        /// </summary>
        /// <param name="baseControl">探す基準となるコントール</param>
        /// <returns>見つかったインスタンス</returns>
        protected List<T> FindControls<T>(Control baseControl)
            where T : class
        {
            // Keeps each control that an as cast turns into T, so interfaces as well as classes
            // match; results come in depth-first order with a parent before its children, and a
            // control with no children gives an empty list.
            List<T> result = new List<T>();

            List<Control> allControls = GetAllControl(baseControl);

            foreach (Control item in allControls)
            {
                T castResult = item as T;
                if (castResult != null)
                    result.Add(castResult);
            }

            return result;
        }

        /// <summary>
        /// 指定したコントロールの下にあるコントロール（再帰的に探す）をリストにして返します。
        /// </summary>
        /// <param name="top">基準にするコントロール。</param>
        /// <returns>再帰的に見つかったコントロールのリスト</returns>
        private List<Control> GetAllControl(Control top)
        {
            List<Control> result = new List<Control>();

            // A button-type parameter control is a leaf: its parent's loop still lists it, but its
            // own children are never added, and starting the search at one yields an empty list.
            if (top is IndicateControlParameterWithBtn) return result;

            foreach (Control ctrl in top.Controls)
            {
                result.Add(ctrl);
                result.AddRange(GetAllControl(ctrl));
            }

            return result;
        }

        #endregion



        /// <summary>
        /// UIの.NET部品に情報を与える
        /// </summary>
        /// <param name="refStatusData">描画の基準となるステータスデータ</param>
        /// <param name="parameterUI">表示データを記述するUI部品</param>
        internal void SetupParamUI(GCZStatusData refStatusData, IndicateControlParameterUI parameterUI)
        {
            // All three overloads do the same: the summary ID comes from the system status entry,
            // and the name of EGCUCStatus.NotConnected is stored as the disconnect text.
            parameterUI.ID_StatusSummary = refStatusData.SystemStatus.SystemStatus.GetID();
            parameterUI.DisconnectStatusSumamry = EGCUCStatus.NotConnected.ToString();
        }

        /// <summary>
        /// UIの.NET部品に情報を与える
        /// </summary>
        /// <param name="refStatusData">描画の基準となるステータスデータ</param>
        /// <param name="parameterUI">表示データを記述するUI部品</param>
        internal void SetupParamUI(GCZStatusData refStatusData, IndicateControlParameterWithBtn parameterUI)
        {
            parameterUI.ID_StatusSummary = refStatusData.SystemStatus.SystemStatus.GetID();
            parameterUI.DisconnectStatusSumamry = EGCUCStatus.NotConnected.ToString();
        }

        ///<summary>
        /// AOCデータ管理パート用 IndicateAOCControlParameterUIコントロール 初期化
        ///</summary>
        /// <param name="refStatusData">描画の基準となるステータスデータ</param>
        /// <param name="parameterUI">表示データを記述するUI部品</param>
        internal void SetupParamUI(GCZStatusData refStatusData, IndicateAOCControlParameterUI parameterUI)
        {
            parameterUI.ID_StatusSummary = refStatusData.SystemStatus.SystemStatus.GetID();
            parameterUI.DisconnectStatusSumamry = EGCUCStatus.NotConnected.ToString();
        }

        #region Componenet デザイナ のメンバー

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking follows the Add order: _devicePanel, added after _statusPanel, is docked first
        /// and takes the top 35 pixels, and _statusPanel then fills the remaining 245 with
        /// scrolling.
        /// </summary>
        private void InitializeComponent()
        {
            this._contentsPanel = new Infragistics.Win.Misc.UltraPanel();
            this._statusPanel = new Infragistics.Win.Misc.UltraPanel();
            this._devicePanel = new Infragistics.Win.Misc.UltraPanel();
            this._deviceInfoControl = new DeviceInfoControl();
            this._indicateLineNoUI = new Calvetix.GCDriver.GC2030UI.Status.UIControl.IndicateLineDisplayUI();
            this._contentsPanel.ClientArea.SuspendLayout();
            this._contentsPanel.SuspendLayout();
            this._statusPanel.SuspendLayout();
            this._devicePanel.ClientArea.SuspendLayout();
            this._devicePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _contentsPanel
            // 
            this._contentsPanel.ClientArea.Controls.Add(this._statusPanel);
            this._contentsPanel.ClientArea.Controls.Add(this._devicePanel);
            this._contentsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._contentsPanel.Location = new System.Drawing.Point(0, 0);
            this._contentsPanel.Name = "_contentsPanel";
            this._contentsPanel.Size = new System.Drawing.Size(360, 280);
            this._contentsPanel.TabIndex = 2;
            // 
            // _statusPanel
            // 
            this._statusPanel.AutoScroll = true;
            this._statusPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._statusPanel.Location = new System.Drawing.Point(0, 35);
            this._statusPanel.Name = "_statusPanel";
            this._statusPanel.Size = new System.Drawing.Size(360, 245);
            this._statusPanel.TabIndex = 2;
            // 
            // _devicePanel
            // 
            this._devicePanel.ClientArea.Controls.Add(this._indicateLineNoUI);
            this._devicePanel.ClientArea.Controls.Add(this._deviceInfoControl);
            this._devicePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._devicePanel.Location = new System.Drawing.Point(0, 0);
            this._devicePanel.Margin = new System.Windows.Forms.Padding(0);
            this._devicePanel.Name = "_devicePanel";
            this._devicePanel.Size = new System.Drawing.Size(360, 35);
            this._devicePanel.TabIndex = 1;
            // 
            // _deviceInfoControl
            // 
            this._deviceInfoControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._deviceInfoControl.DeviceIcon = null;
            this._deviceInfoControl.DeviceIconVisible = true;
            this._deviceInfoControl.Dock = System.Windows.Forms.DockStyle.Left;
            this._deviceInfoControl.Location = new System.Drawing.Point(0, 0);
            this._deviceInfoControl.Margin = new System.Windows.Forms.Padding(0);
            this._deviceInfoControl.Name = "_deviceInfoControl";
            this._deviceInfoControl.NameVisible = true;
            this._deviceInfoControl.Size = new System.Drawing.Size(127, 35);
            this._deviceInfoControl.StatusUISize = Calvetix.GCUCDriverUI.EUISizeMode.Small;
            this._deviceInfoControl.TabIndex = 1;
            // 
            // _indicateLineNoUI
            // 
            this._indicateLineNoUI.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._indicateLineNoUI.ID_Monitor = null;
            this._indicateLineNoUI.Location = new System.Drawing.Point(156, 9);
            this._indicateLineNoUI.Margin = new System.Windows.Forms.Padding(0);
            this._indicateLineNoUI.Name = "_indicateLineNoUI";
            this._indicateLineNoUI.Size = new System.Drawing.Size(48, 16);
            this._indicateLineNoUI.TabIndex = 4;
            // 
            // StatusTileBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._contentsPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "StatusTileBase";
            this.Size = new System.Drawing.Size(360, 280);
            this._contentsPanel.ClientArea.ResumeLayout(false);
            this._contentsPanel.ResumeLayout(false);
            this._statusPanel.ResumeLayout(false);
            this._devicePanel.ClientArea.ResumeLayout(false);
            this._devicePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
