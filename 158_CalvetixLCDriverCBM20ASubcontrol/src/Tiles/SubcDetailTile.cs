/*
 * Detailed subcontroller tile that shows the model name, valve icons A to D, and a solenoid valve
 * control with its caption label. The solenoid control and its label are both hidden when
 * SolenoidValve_Installed is false. All values come through the binding source inherited from
 * TileBase, bound to TileData properties that update on property change. The solenoid control also
 * takes its ValvePosition and ValveType from SolenoidValve_Position and SolenoidValve_Type. Each
 * click handler, for the four icons and the solenoid control, passes the click to the matching
 * StatusUI method only once SetStatusUI has supplied one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.LCDriver.CommonData;


namespace Calvetix.LCDriver.CBM20A.Subcontroller.Tiles
{
    /// <summary>
    /// サブコントローラのタイル（バルブA～D、電磁弁）
    /// </summary>
    public class SubcDetailTile : TileBase
    {
        #region   constructor
        /// <summary>
        /// constructor
        /// </summary>
        public SubcDetailTile()
        {
            // bindingSource already exists here because the TileBase constructor runs first.
            InitializeComponent();
        }
		#endregion

        #region イベントハンドラー

        private void rvIconA_Click(object sender, EventArgs e)
        {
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

        private void svControl_Click(object sender, EventArgs e)
        {
            // Same null guard as the icon handlers: clicks before SetStatusUI are dropped.
            if (_statusUI != null)
            {
                _statusUI.svControl_Click();
            }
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
            // This class never fills components, so the binding source's container is released by
            // TileBase via base.Dispose.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubcDetailTile));
            this.ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.rvIconA = new Calvetix.LCDriver.CBM20A.Subcontroller.RVIconControl();
            this.rvIconB = new Calvetix.LCDriver.CBM20A.Subcontroller.RVIconControl();
            this.rvIconC = new Calvetix.LCDriver.CBM20A.Subcontroller.RVIconControl();
            this.rvIconD = new Calvetix.LCDriver.CBM20A.Subcontroller.RVIconControl();
            this.ultraLabelSV = new Infragistics.Win.Misc.UltraLabel();
            this.svControl = new Calvetix.LCDriver.CBM20A.Subcontroller.SVControl();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabelModelName
            // 
            this.ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraLabelModelName, "ultraLabelModelName");
            this.ultraLabelModelName.Name = "ultraLabelModelName";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // rvIconA
            // 
            this.rvIconA.AB = Calvetix.LCDriver.CBM20A.Subcontroller.RVIconControl.EnumABType.A;
            this.rvIconA.DataBindings.Add(new System.Windows.Forms.Binding("ValvePosition", this.bindingSource, "ValveA_Position", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rvIconA.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "ValveA_Installed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.rvIconA, "rvIconA");
            this.rvIconA.Name = "rvIconA";
            this.rvIconA.RVType = Calvetix.LCDriver.CBM20A.Subcontroller.RVIconControl.EnumRVType.RV2;
            this.rvIconA.Selected = false;
            this.rvIconA.ValvePosition = 0;
            this.rvIconA.Click += new System.EventHandler(this.rvIconA_Click);
            // 
            // rvIconB
            // 
            this.rvIconB.AB = Calvetix.LCDriver.CBM20A.Subcontroller.RVIconControl.EnumABType.B;
            this.rvIconB.DataBindings.Add(new System.Windows.Forms.Binding("ValvePosition", this.bindingSource, "ValveB_Position", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rvIconB.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "ValveB_Installed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.rvIconB, "rvIconB");
            this.rvIconB.Name = "rvIconB";
            this.rvIconB.RVType = Calvetix.LCDriver.CBM20A.Subcontroller.RVIconControl.EnumRVType.RV2;
            this.rvIconB.Selected = false;
            this.rvIconB.ValvePosition = 0;
            this.rvIconB.Click += new System.EventHandler(this.rvIconB_Click);
            // 
            // rvIconC
            // 
            this.rvIconC.AB = Calvetix.LCDriver.CBM20A.Subcontroller.RVIconControl.EnumABType.C;
            this.rvIconC.DataBindings.Add(new System.Windows.Forms.Binding("ValvePosition", this.bindingSource, "ValveC_Position", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rvIconC.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "ValveC_Installed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.rvIconC, "rvIconC");
            this.rvIconC.Name = "rvIconC";
            this.rvIconC.RVType = Calvetix.LCDriver.CBM20A.Subcontroller.RVIconControl.EnumRVType.RV6;
            this.rvIconC.Selected = false;
            this.rvIconC.ValvePosition = 1;
            this.rvIconC.Click += new System.EventHandler(this.rvIconC_Click);
            // 
            // rvIconD
            // 
            this.rvIconD.AB = Calvetix.LCDriver.CBM20A.Subcontroller.RVIconControl.EnumABType.D;
            this.rvIconD.DataBindings.Add(new System.Windows.Forms.Binding("ValvePosition", this.bindingSource, "ValveD_Position", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rvIconD.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "ValveD_Installed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.rvIconD, "rvIconD");
            this.rvIconD.Name = "rvIconD";
            this.rvIconD.RVType = Calvetix.LCDriver.CBM20A.Subcontroller.RVIconControl.EnumRVType.RV6;
            this.rvIconD.Selected = false;
            this.rvIconD.ValvePosition = 1;
            this.rvIconD.Click += new System.EventHandler(this.rvIconD_Click);
            // 
            // ultraLabelSV
            // 
            this.ultraLabelSV.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "SolenoidValve_Installed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraLabelSV, "ultraLabelSV");
            this.ultraLabelSV.Name = "ultraLabelSV";
            // 
            // svControl
            // 
            this.svControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.svControl.DataBindings.Add(new System.Windows.Forms.Binding("ValvePosition", this.bindingSource, "SolenoidValve_Position", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.svControl.DataBindings.Add(new System.Windows.Forms.Binding("ValveType", this.bindingSource, "SolenoidValve_Type", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.svControl.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "SolenoidValve_Installed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.svControl, "svControl");
            this.svControl.Name = "svControl";
            this.svControl.Selected = false;
            this.svControl.ValvePosition = 1;
            this.svControl.ValveType = Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.None;
            this.svControl.Click += new System.EventHandler(this.svControl_Click);
            // 
            // SubcDetailTile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.svControl);
            this.Controls.Add(this.ultraLabelSV);
            this.Controls.Add(this.rvIconD);
            this.Controls.Add(this.rvIconC);
            this.Controls.Add(this.rvIconB);
            this.Controls.Add(this.rvIconA);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraLabelModelName);
            resources.ApplyResources(this, "$this");
            this.Name = "SubcDetailTile";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabelModelName;
        /// <summary>
        /// Its text comes only from the resource file; it has no data binding.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private RVIconControl rvIconA;
        private RVIconControl rvIconB;
        private RVIconControl rvIconC;
        private RVIconControl rvIconD;
        private Infragistics.Win.Misc.UltraLabel ultraLabelSV;
        private SVControl svControl;
    }
}
