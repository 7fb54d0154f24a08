namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    partial class FCV14_ValveSettingPopUpUI
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureBox;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionSet;
        private System.Windows.Forms.ImageList _imageList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCV14_ValveSettingPopUpUI));
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            this._ultraPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._ultraOptionSet = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._imageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSet)).BeginInit();
            this.SuspendLayout();
            this._ultraPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this._ultraPictureBox, "_ultraPictureBox");
            this._ultraPictureBox.Name = "_ultraPictureBox";
            this._ultraOptionSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.DataValue = "デフォルト項目";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "ValueListItem1";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            valueListItem3.DataValue = "ValueListItem2";
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            valueListItem4.DataValue = "ValueListItem3";
            resources.ApplyResources(valueListItem4, "valueListItem4");
            valueListItem4.ForceApplyResources = "";
            valueListItem5.DataValue = "ValueListItem4";
            resources.ApplyResources(valueListItem5, "valueListItem5");
            valueListItem5.ForceApplyResources = "";
            valueListItem6.DataValue = "ValueListItem5";
            resources.ApplyResources(valueListItem6, "valueListItem6");
            valueListItem6.ForceApplyResources = "";
            this._ultraOptionSet.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6});
            this._ultraOptionSet.ItemSpacingHorizontal = 10;
            resources.ApplyResources(this._ultraOptionSet, "_ultraOptionSet");
            this._ultraOptionSet.Name = "_ultraOptionSet";
            this._ultraOptionSet.ValueChanged += new System.EventHandler(this._ultraPictureBox_TextChanged);
            this._imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageList.ImageStream")));
            this._imageList.TransparentColor = System.Drawing.Color.Transparent;
            this._imageList.Images.SetKeyName(0, "valve6-1.PNG");
            this._imageList.Images.SetKeyName(1, "valve6-2.PNG");
            this._imageList.Images.SetKeyName(2, "valve6-3.PNG");
            this._imageList.Images.SetKeyName(3, "valve6-4.PNG");
            this._imageList.Images.SetKeyName(4, "valve6-5.PNG");
            this._imageList.Images.SetKeyName(5, "valve6-6.PNG");
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._ultraPictureBox);
            this.Controls.Add(this._ultraOptionSet);
            this.Name = "FCV14_ValveSettingPopUpUI";
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSet)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
