namespace Calvetix.GCDriver.GC2030UI.Method
{
    partial class AutosamplerInjectionModePopupControl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutosamplerInjectionModePopupControl));
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            this._injImageList = new System.Windows.Forms.ImageList(this.components);
            this._ultraGroupBoxSolventFlushMode = new Infragistics.Win.Misc.UltraGroupBox();
            this._solventOptionSet = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._injModeOptionSet = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxSolventFlushMode)).BeginInit();
            this._ultraGroupBoxSolventFlushMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._solventOptionSet)).BeginInit();
            this._tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._injModeOptionSet)).BeginInit();
            this.SuspendLayout();
            // 
            // _injImageList
            // 
            this._injImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this._injImageList, "_injImageList");
            this._injImageList.TransparentColor = System.Drawing.Color.Maroon;
            // 
            // _ultraGroupBoxSolventFlushMode
            // 
            this._ultraGroupBoxSolventFlushMode.Controls.Add(this._solventOptionSet);
            resources.ApplyResources(this._ultraGroupBoxSolventFlushMode, "_ultraGroupBoxSolventFlushMode");
            this._ultraGroupBoxSolventFlushMode.Name = "_ultraGroupBoxSolventFlushMode";
            // 
            // _solventOptionSet
            // 
            this._solventOptionSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem6.DataValue = "SameAspPostsolvent";
            resources.ApplyResources(valueListItem6, "valueListItem6");
            valueListItem6.ForceApplyResources = "";
            valueListItem7.DataValue = "SameAsPresolvent";
            resources.ApplyResources(valueListItem7, "valueListItem7");
            valueListItem7.ForceApplyResources = "";
            this._solventOptionSet.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem6,
            valueListItem7});
            this._solventOptionSet.ItemSpacingVertical = 8;
            resources.ApplyResources(this._solventOptionSet, "_solventOptionSet");
            this._solventOptionSet.Name = "_solventOptionSet";
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Controls.Add(this._injModeOptionSet, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._ultraGroupBoxSolventFlushMode, 0, 1);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // _injModeOptionSet
            // 
            this._injModeOptionSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.DataValue = "Normal";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "Slvt_Air_Smpl";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            valueListItem3.DataValue = "Slvt_Smpl_Air";
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            valueListItem4.DataValue = "Slvt_Air_Std_Air_Smpl_Air";
            resources.ApplyResources(valueListItem4, "valueListItem4");
            valueListItem4.ForceApplyResources = "";
            valueListItem5.DataValue = "Slvt_Std_Smpl_Air";
            resources.ApplyResources(valueListItem5, "valueListItem5");
            valueListItem5.ForceApplyResources = "";
            this._injModeOptionSet.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5});
            this._injModeOptionSet.ItemSpacingVertical = 6;
            resources.ApplyResources(this._injModeOptionSet, "_injModeOptionSet");
            this._injModeOptionSet.Name = "_injModeOptionSet";
            // 
            // AutosamplerInjectionModePopupControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._tableLayoutPanel);
            this.Name = "AutosamplerInjectionModePopupControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxSolventFlushMode)).EndInit();
            this._ultraGroupBoxSolventFlushMode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._solventOptionSet)).EndInit();
            this._tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._injModeOptionSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ImageList _injImageList;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxSolventFlushMode;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _injModeOptionSet;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _solventOptionSet;
    }
}
