/*
 * Tile user control that shows a model name and four valve icons, A to D, drawing its data from
 * the binding source that TileBase creates over TileData. Each icon's ValvePosition and Visible
 * are bound to ValveX_Position and ValveX_Installed, so an icon is hidden when its valve is not
 * installed. The label's Text is bound to ModelName, and all bindings update on property change.
 * Clicks on an icon are handed to the matching method of the StatusUI set through SetStatusUI, and
 * are ignored until that call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A.Subcontroller.Tiles
{
    /// <summary>
    /// サブコントローラのタイル（バルブA～D）
    /// </summary>
    public class L_SubcNormalTile : TileBase
    {
        /// <summary>
        /// イベントハンドラー
        /// </summary>
        #region イベントハンドラー

        private void rvIconA_Click(object sender, EventArgs e)
        {
            // A click before SetStatusUI has been called does nothing.
            if (_statusUI != null)
            {
                _statusUI.rvIconA_Click();
            }
        }

        private void rvIconB_Click(object sender, EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.rvIconB_Click();
            }
        }

        private void rvIconC_Click(object sender, EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.rvIconC_Click();
            }
        }

        private void rvIconD_Click(object sender, EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.rvIconD_Click();
            }
        }
        #endregion

        #region   constructor
        /// <summary>
        /// constructor
        /// </summary>
        public L_SubcNormalTile()
        {
            // The TileBase constructor has already run and created bindingSource, which the
            // bindings added here need.
            InitializeComponent();
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        ///  使用されているリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components field here is never assigned, so the binding source's container is
            // disposed by TileBase through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_SubcNormalTile));
            this.rvIconA = new Calvetix.LCDriver.CBM20A.Subcontroller.L_RVIconControl();
            this.ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
            this.rvIconB = new Calvetix.LCDriver.CBM20A.Subcontroller.L_RVIconControl();
            this.rvIconC = new Calvetix.LCDriver.CBM20A.Subcontroller.L_RVIconControl();
            this.rvIconD = new Calvetix.LCDriver.CBM20A.Subcontroller.L_RVIconControl();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // rvIconA
            // 
            this.rvIconA.AB = Calvetix.LCDriver.CBM20A.Subcontroller.L_RVIconControl.EnumABType.A;
            this.rvIconA.DataBindings.Add(new System.Windows.Forms.Binding("ValvePosition", this.bindingSource, "ValveA_Position", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rvIconA.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "ValveA_Installed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.rvIconA, "rvIconA");
            this.rvIconA.Name = "rvIconA";
            this.rvIconA.RVType = Calvetix.LCDriver.CBM20A.Subcontroller.L_RVIconControl.EnumRVType.RV2;
            this.rvIconA.Selected = false;
            this.rvIconA.ValvePosition = 0;
            this.rvIconA.Click += new System.EventHandler(this.rvIconA_Click);
            // 
            // ultraLabelModelName
            // 
            this.ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraLabelModelName, "ultraLabelModelName");
            this.ultraLabelModelName.Name = "ultraLabelModelName";
            // 
            // rvIconB
            // 
            this.rvIconB.AB = Calvetix.LCDriver.CBM20A.Subcontroller.L_RVIconControl.EnumABType.B;
            this.rvIconB.DataBindings.Add(new System.Windows.Forms.Binding("ValvePosition", this.bindingSource, "ValveB_Position", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rvIconB.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "ValveB_Installed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.rvIconB, "rvIconB");
            this.rvIconB.Name = "rvIconB";
            this.rvIconB.RVType = Calvetix.LCDriver.CBM20A.Subcontroller.L_RVIconControl.EnumRVType.RV2;
            this.rvIconB.Selected = false;
            this.rvIconB.ValvePosition = 0;
            this.rvIconB.Click += new System.EventHandler(this.rvIconB_Click);
            // 
            // rvIconC
            // 
            this.rvIconC.AB = Calvetix.LCDriver.CBM20A.Subcontroller.L_RVIconControl.EnumABType.C;
            this.rvIconC.DataBindings.Add(new System.Windows.Forms.Binding("ValvePosition", this.bindingSource, "ValveC_Position", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rvIconC.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "ValveC_Installed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.rvIconC, "rvIconC");
            this.rvIconC.Name = "rvIconC";
            this.rvIconC.RVType = Calvetix.LCDriver.CBM20A.Subcontroller.L_RVIconControl.EnumRVType.RV6;
            this.rvIconC.Selected = false;
            this.rvIconC.ValvePosition = 1;
            this.rvIconC.Click += new System.EventHandler(this.rvIconC_Click);
            // 
            // rvIconD
            // 
            this.rvIconD.AB = Calvetix.LCDriver.CBM20A.Subcontroller.L_RVIconControl.EnumABType.D;
            this.rvIconD.DataBindings.Add(new System.Windows.Forms.Binding("ValvePosition", this.bindingSource, "ValveD_Position", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rvIconD.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "ValveD_Installed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.rvIconD, "rvIconD");
            this.rvIconD.Name = "rvIconD";
            this.rvIconD.RVType = Calvetix.LCDriver.CBM20A.Subcontroller.L_RVIconControl.EnumRVType.RV6;
            this.rvIconD.Selected = false;
            this.rvIconD.ValvePosition = 1;
            this.rvIconD.Click += new System.EventHandler(this.rvIconD_Click);
            // 
            // L_SubcNormalTile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.rvIconD);
            this.Controls.Add(this.rvIconC);
            this.Controls.Add(this.rvIconB);
            this.Controls.Add(this.rvIconA);
            this.Controls.Add(this.ultraLabelModelName);
            resources.ApplyResources(this, "$this");
            this.Name = "L_SubcNormalTile";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabelModelName;
        private L_RVIconControl rvIconA;
        private L_RVIconControl rvIconB;
        private L_RVIconControl rvIconC;
        private L_RVIconControl rvIconD;
    }

}
