/*
 * Two-valve version of the subcontroller tile, with a model name label and valve icons A and B,
 * both set to RV2. These are bound through the inherited binding source to ModelName and to the
 * ValveA and ValveB _Position and _Installed properties of TileData. Clicks on either icon are
 * forwarded to the StatusUI given by SetStatusUI, and dropped while none is set.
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
    /// サブコントローラのタイル（バルブA、B）
    /// </summary>
    public class L_SubcSimpleTile : TileBase
    {
        #region   constructor
        /// <summary>
        /// constructor
        /// </summary>
        public L_SubcSimpleTile()
        {
            // Relies on TileBase having built bindingSource before these bindings are added.
            InitializeComponent();
        }
        #endregion

        #region イベントハンドラー

        private void rvIconA_Click(object sender, EventArgs e)
        {
            // Null when SetStatusUI has not been called yet, in which case the click is ignored.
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
            // Only TileBase assigns its own components container; this field stays null, so
            // cleanup falls to base.Dispose.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_SubcSimpleTile));
            this.ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
            this.rvIconA = new Calvetix.LCDriver.CBM20A.Subcontroller.L_RVIconControl();
            this.rvIconB = new Calvetix.LCDriver.CBM20A.Subcontroller.L_RVIconControl();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabelModelName
            // 
            this.ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraLabelModelName, "ultraLabelModelName");
            this.ultraLabelModelName.Name = "ultraLabelModelName";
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
            // L_SubcSimpleTile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.rvIconB);
            this.Controls.Add(this.rvIconA);
            this.Controls.Add(this.ultraLabelModelName);
            resources.ApplyResources(this, "$this");
            this.Name = "L_SubcSimpleTile";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabelModelName;
        private L_RVIconControl rvIconA;
        private L_RVIconControl rvIconB;
    }
}
