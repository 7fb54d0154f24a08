/*
 * Builds a detail view of added heaters as a two-column list of temperature parameter widgets. The
 * constructor runs the designer layout first, which puts two left-docked panels side by side in
 * the inherited status panel. It then creates one widget per heater, taking its setting, monitor
 * and ready IDs from the heater status and its command ID from the base GetCmdId, before the base
 * SetupParamUI binds it to the status data. The first three heaters fill the left column and any
 * others go to the right column, which scrolls.
 */
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GCUIControl;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GC2030UI.Status.AddHeater
{
    /// <summary>
    /// 追加ヒーターの詳細状態表示UI
    /// </summary>
    public class S_HeaterAdvanceStatusUI : AddHeaterStatusUIBase
    {
        //===============================================================
        #region ローカル変数
        //===============================================================

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Left column, 220 wide; holds at most three heater widgets.
        /// </summary>
        Infragistics.Win.Misc.UltraPanel _leftContentsPanel;
        /// <summary>
        /// Right column placed at x 220; AutoScroll lets it show heaters beyond what fits in its
        /// 116 height.
        /// </summary>
        Infragistics.Win.Misc.UltraPanel _rightContentsPanel;


        #endregion

        //===============================================================
        #region protectedメソッド 
        //===============================================================

        /// <summary>
        /// 使用しているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion



        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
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
            this._devicePanel.Size = new System.Drawing.Size(445, 35);
            // 
            // _deviceInfoControl
            // 
            this._deviceInfoControl.DeviceIcon = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.AddHeaterIcon;
            // 
            // _contentsPanel
            // 
            this._contentsPanel.Size = new System.Drawing.Size(445, 151);
            // 
            // _statusPanel
            // 
            this._statusPanel.ClientArea.Controls.Add(this._rightContentsPanel);
            this._statusPanel.ClientArea.Controls.Add(this._leftContentsPanel);
            this._statusPanel.Size = new System.Drawing.Size(445, 116);
            // 
            // _leftContentsPanel
            // 
            this._leftContentsPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this._leftContentsPanel.Location = new System.Drawing.Point(0, 0);
            this._leftContentsPanel.Name = "_leftContentsPanel";
            this._leftContentsPanel.Size = new System.Drawing.Size(220, 116);
            this._leftContentsPanel.TabIndex = 0;
            // 
            // _rightContentsPanel
            // 
            this._rightContentsPanel.AutoScroll = true;
            this._rightContentsPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this._rightContentsPanel.Location = new System.Drawing.Point(220, 0);
            this._rightContentsPanel.Name = "_rightContentsPanel";
            this._rightContentsPanel.Size = new System.Drawing.Size(225, 116);
            this._rightContentsPanel.TabIndex = 1;
            // 
            // S_HeaterAdvanceStatusUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "S_HeaterAdvanceStatusUI";
            this.Size = new System.Drawing.Size(445, 151);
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
        //===============================================================
        #region コンストラクタ
        //===============================================================

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="refStatusData">GCステータスデータ</param>
        /// <param name="heaterList">追加ヒーター情報リスト</param>
        public S_HeaterAdvanceStatusUI(GCZStatusData refStatusData, List<AddHeaterStatusData> heaterList) 
            :base(refStatusData)
        {
            // Must come first so both column panels exist before widgets are added to them.
            InitializeComponent();
            // Next top edge for a widget in the current column; each widget is placed directly
            // below the previous one.
            int y = 0;
            int count = 0;

            foreach (AddHeaterStatusData status in heaterList)
            {
                var widget = new IndicateControlParameterUI();
                widget.ID_Settings = status.HeaterStatus.TempSet.GetID();
                widget.ID_Monitor = status.HeaterStatus.Temp.GetID();
                widget.ID_Ready = status.HeaterStatus.TempReady.GetID();
                widget.ID_CMD_Set = this.GetCmdId(status.ConfigData);
                widget.Location = new System.Drawing.Point(0, y);
                widget.SetUIMode(GCUCDriverUI.EUIContentsMode.Detail,
                    GCUCDriverUI.EUISizeMode.Large);

                this.SetupParamUI(refStatusData, widget);
                this._leftContentsPanel.ClientArea.Controls.Add(widget);
                y += widget.Size.Height;
                count++;

                // Stops the left column at three; count then marks the first heater index for the
                // right column.
                if (count == 3)
                    break;
            }

            // With five heaters, indices 0 to 2 go left and the loop below places 3 and 4 on the
            // right; with three or fewer the right column stays empty.
            if (heaterList.Count > 3)
            {
                // Restart at the top for the right column.
                y = 0;

                for (int i = count; i < heaterList.Count; ++i)
                {
                    var widget = new IndicateControlParameterUI();
                    widget.ID_Settings = heaterList[i].HeaterStatus.TempSet.GetID();
                    widget.ID_Monitor = heaterList[i].HeaterStatus.Temp.GetID();
                    widget.ID_Ready = heaterList[i].HeaterStatus.TempReady.GetID();
                    widget.ID_CMD_Set = this.GetCmdId(heaterList[i].ConfigData);
                    widget.Location = new System.Drawing.Point(0, y);
                    widget.SetUIMode(GCUCDriverUI.EUIContentsMode.Detail,
                        GCUCDriverUI.EUISizeMode.Large);

                    this.SetupParamUI(refStatusData, widget);
                    this._rightContentsPanel.ClientArea.Controls.Add(widget);
                    y += widget.Size.Height;
                }
            }
        }

        #endregion
    }
}
