/*
 * Shows extra heaters in two side-by-side columns. The constructor creates one large, detail-mode
 * indicator per AddHeaterStatusData, puts up to three in the left panel and the rest in the right
 * panel. Each indicator gets its settings, monitor and ready IDs from the heater's status and a
 * command ID from GetCmdId on its config, then is bound to the shared status model through
 * SetupParamUI. Rows are stacked by hand with a running height, because the indicators are placed
 * by Location rather than docked.
 */
using System.Collections.Generic;
using Infragistics.Win.Misc;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCDriver.Unit;
using Calvetix.GCUCDriverUI;
using Calvetix.GCDriver.GC2030UI.Properties;

namespace Calvetix.GCDriver.GC2030UI.Status.AddHeater
{
    /// <summary>
    /// 拡張ヒータ詳細UIクラス
    /// </summary>
    public class L_HeaterAdvanceStatusUI : AddHeaterStatusUIBase
    {
        /// <summary>
        /// 左側コンテンツパネル
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel _leftContentsPanel;

        /// <summary>
        /// 右側コンテンツパネル
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel _rightContentsPanel;

        #region Designer用変数
        /// <summary>
        /// 開発者管理コンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless designer code assigns it, so disposal is skipped then;
            // base.Dispose always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._leftContentsPanel = new Infragistics.Win.Misc.UltraPanel();
            this._rightContentsPanel = new Infragistics.Win.Misc.UltraPanel();
            this._devicePanel.ClientArea.SuspendLayout();
            this._devicePanel.SuspendLayout();
            this._contentsPanel.ClientArea.SuspendLayout();
            this._contentsPanel.SuspendLayout();
            this._statusPanel.ClientArea.SuspendLayout();
            this._statusPanel.SuspendLayout();
            this._leftContentsPanel.SuspendLayout();
            this._rightContentsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _devicePanel
            // 
            this._devicePanel.Size = new System.Drawing.Size(605, 45);
            // 
            // _deviceInfoControl
            // 
            this._deviceInfoControl.DeviceIcon = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.AddHeaterIcon_L;
            this._deviceInfoControl.Size = new System.Drawing.Size(127, 45);
            this._deviceInfoControl.StatusUISize = Calvetix.GCUCDriverUI.EUISizeMode.Large;
            // 
            // _contentsPanel
            // 
            this._contentsPanel.Size = new System.Drawing.Size(605, 205);
            // 
            // _statusPanel
            // 
            this._statusPanel.ClientArea.Controls.Add(this._rightContentsPanel);
            this._statusPanel.ClientArea.Controls.Add(this._leftContentsPanel);
            this._statusPanel.Location = new System.Drawing.Point(0, 45);
            this._statusPanel.Size = new System.Drawing.Size(605, 160);
            // 
            // _leftContentsPanel
            // 
            this._leftContentsPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this._leftContentsPanel.Location = new System.Drawing.Point(0, 0);
            this._leftContentsPanel.Name = "_leftContentsPanel";
            this._leftContentsPanel.Size = new System.Drawing.Size(299, 160);
            this._leftContentsPanel.TabIndex = 0;
            // 
            // _rightContentsPanel
            // 
            this._rightContentsPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this._rightContentsPanel.Location = new System.Drawing.Point(299, 0);
            this._rightContentsPanel.Name = "_rightContentsPanel";
            this._rightContentsPanel.Size = new System.Drawing.Size(306, 160);
            this._rightContentsPanel.TabIndex = 1;
            // 
            // L_HeaterAdvanceStatusUI
            // 
            this.Name = "L_HeaterAdvanceStatusUI";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Size = new System.Drawing.Size(605, 205);
            this._devicePanel.ClientArea.ResumeLayout(false);
            this._devicePanel.ResumeLayout(false);
            this._contentsPanel.ClientArea.ResumeLayout(false);
            this._contentsPanel.ResumeLayout(false);
            this._statusPanel.ClientArea.ResumeLayout(false);
            this._statusPanel.ResumeLayout(false);
            this._leftContentsPanel.ResumeLayout(false);
            this._rightContentsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="refStatusData">ステータスモデルデータ</param>
        /// <param name="heaterList">ヒータリスト</param>
        public L_HeaterAdvanceStatusUI(GCZStatusData refStatusData, List<AddHeaterStatusData> heaterList)
            : base(refStatusData)
        {
            InitializeComponent();

            // totalHeight is the y offset of the next row; i counts heaters placed in the left
            // panel and is where the right-hand loop resumes.
            int totalHeight = 0;
            int i = 0;

            // An empty list leaves both panels without indicators.
            foreach (AddHeaterStatusData heater in heaterList)
            {
                Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI heaterParam
                    = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
                
                heaterParam.ID_Settings = heater.HeaterStatus.TempSet.GetID();
                heaterParam.ID_Monitor = heater.HeaterStatus.Temp.GetID();
                heaterParam.ID_Ready = heater.HeaterStatus.TempReady.GetID();
                heaterParam.ID_CMD_Set = GetCmdId(heater.ConfigData);

                // With rows that stay 45 pixels high, the first three heaters land at y = 0, 45
                // and 90.
                heaterParam.Location = new System.Drawing.Point(0, totalHeight);
                // Keeps the control's current width and forces a 45-pixel height.
                heaterParam.Size = new System.Drawing.Size(heaterParam.Size.Width, 45);

                heaterParam.SetUIMode(EUIContentsMode.Detail, EUISizeMode.Large);

                // UIの設定
                SetupParamUI(refStatusData, heaterParam);

                this._leftContentsPanel.ClientArea.Controls.Add(heaterParam);

                // The height is read after SetUIMode and SetupParamUI have run, so the next offset
                // follows whatever size the control ends with.
                totalHeight += heaterParam.Size.Height;

                i++;

                // 左側パネルには3つまで表示する
                if (i == 3)
                {
                    // The left column stops at the third heater; with three or fewer heaters the
                    // right panel stays empty.
                    break;
                }
            }

            // At this point i is 3, so with five heaters, indices 3 and 4 go to the right column.
            if (heaterList.Count > 3)
            {
                // The right column starts again at its own top.
                totalHeight = 0;
                // Every remaining heater is added to the right column, with no cap on the count.
                for (int j = i; j < heaterList.Count; j++)
                {
                    Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI heaterParam
                        = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();

                    heaterParam.ID_Settings = heaterList[j].HeaterStatus.TempSet.GetID();
                    heaterParam.ID_Monitor = heaterList[j].HeaterStatus.Temp.GetID();
                    heaterParam.ID_Ready = heaterList[j].HeaterStatus.TempReady.GetID();
                    heaterParam.ID_CMD_Set = GetCmdId(heaterList[j].ConfigData);

                    heaterParam.Location = new System.Drawing.Point(0, totalHeight);
                    heaterParam.Size = new System.Drawing.Size(heaterParam.Size.Width, 45);

                    heaterParam.SetUIMode(EUIContentsMode.Detail, EUISizeMode.Large);

                    // UIの設定
                    SetupParamUI(refStatusData, heaterParam);

                    this._rightContentsPanel.ClientArea.Controls.Add(heaterParam);

                    totalHeight += heaterParam.Size.Height;
                }
            }
        }
    }
}
