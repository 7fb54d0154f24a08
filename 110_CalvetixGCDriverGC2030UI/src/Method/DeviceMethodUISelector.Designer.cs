namespace Calvetix.GCDriver.GC2030UI.Method
{
    partial class DeviceMethodUISelector
    {
        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceMethodUISelector));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this._pnlDeviceMethodUICollection = new Infragistics.Win.Misc.UltraPanel();
            this._expBarSelect = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this._imageDeviceIcon = new System.Windows.Forms.ImageList(this.components);
            this._pnlDeviceMethodUICollection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expBarSelect)).BeginInit();
            this.SuspendLayout();
            // 
            // _pnlDeviceMethodUICollection
            // 
            resources.ApplyResources(this._pnlDeviceMethodUICollection, "_pnlDeviceMethodUICollection");
            this._pnlDeviceMethodUICollection.Name = "_pnlDeviceMethodUICollection";
            // 
            // _expBarSelect
            // 
            appearance1.BackColor = System.Drawing.Color.WhiteSmoke;
            this._expBarSelect.Appearance = appearance1;
            resources.ApplyResources(this._expBarSelect, "_expBarSelect");
            this._expBarSelect.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
            this._expBarSelect.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this._expBarSelect.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
            this._expBarSelect.ImageListSmall = this._imageDeviceIcon;
            this._expBarSelect.ImageTransparentColor = System.Drawing.Color.Navy;
            this._expBarSelect.ItemSettings.AllowDragCopy = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.None;
            this._expBarSelect.ItemSettings.AllowDragMove = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.None;
            this._expBarSelect.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this._expBarSelect.Margins.Bottom = 0;
            this._expBarSelect.Margins.Left = 0;
            this._expBarSelect.Margins.Right = 0;
            this._expBarSelect.Margins.Top = 0;
            this._expBarSelect.Name = "_expBarSelect";
            this._expBarSelect.ShowDefaultContextMenu = false;
            this._expBarSelect.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.Toolbox;
            this._expBarSelect.TabStop = false;
            this._expBarSelect.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this._expBarSelect.ActiveItemChanging += new Infragistics.Win.UltraWinExplorerBar.ActiveItemChangingEventHandler(this.ExpBarSelect_ItemChanging);
            this._expBarSelect.ActiveItemChanged += new Infragistics.Win.UltraWinExplorerBar.ActiveItemChangedEventHandler(this.ExpBarSelect_ItemChanged);
            // 
            // _imageDeviceIcon
            // 
            this._imageDeviceIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageDeviceIcon.ImageStream")));
            this._imageDeviceIcon.TransparentColor = System.Drawing.Color.Navy;
            this._imageDeviceIcon.Images.SetKeyName(0, "Oven");
            this._imageDeviceIcon.Images.SetKeyName(1, "AOCs");
            this._imageDeviceIcon.Images.SetKeyName(2, "Injs");
            this._imageDeviceIcon.Images.SetKeyName(3, "Columns");
            this._imageDeviceIcon.Images.SetKeyName(4, "Afts");
            this._imageDeviceIcon.Images.SetKeyName(5, "Dets");
            this._imageDeviceIcon.Images.SetKeyName(6, "AddHeaters");
            this._imageDeviceIcon.Images.SetKeyName(7, "AddFlows");
            this._imageDeviceIcon.Images.SetKeyName(8, "General");
            // 
            // DeviceMethodUISelector
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._pnlDeviceMethodUICollection);
            this.Controls.Add(this._expBarSelect);
            resources.ApplyResources(this, "$this");
            this.Name = "DeviceMethodUISelector";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.DeviceMethodUISelector_HelpRequested);
            this._pnlDeviceMethodUICollection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expBarSelect)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar _expBarSelect;
        private Infragistics.Win.Misc.UltraPanel _pnlDeviceMethodUICollection;
        private System.Windows.Forms.ImageList _imageDeviceIcon;
    }
}
