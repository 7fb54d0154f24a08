using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.LCDriver.VirtualMode
{
    partial class ModuleAutoConfigurationUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleAutoConfigurationUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this._pictureBox = new System.Windows.Forms.PictureBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this._ultraComboType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraButtonDetail = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonDelete = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboType)).BeginInit();
            this.SuspendLayout();
            // 
            // _pictureBox
            // 
            resources.ApplyResources(this._pictureBox, "_pictureBox");
            this._pictureBox.Name = "_pictureBox";
            this._pictureBox.TabStop = false;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // _ultraComboType
            // 
            resources.ApplyResources(this._ultraComboType, "_ultraComboType");
            this._ultraComboType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._ultraComboType.Name = "_ultraComboType";
            this._ultraComboType.ValueChanged += new System.EventHandler(this._ultraComboType_ValueChanged);
            // 
            // _ultraButtonDetail
            // 
            resources.ApplyResources(this._ultraButtonDetail, "_ultraButtonDetail");
            this._ultraButtonDetail.Name = "_ultraButtonDetail";
            this._ultraButtonDetail.Click += new System.EventHandler(this._buttonDetail_Click);
            // 
            // _ultraButtonDelete
            // 
            resources.ApplyResources(this._ultraButtonDelete, "_ultraButtonDelete");
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            appearance1.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance1.BorderColor = System.Drawing.Color.Transparent;
            appearance1.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance1.Image = global::Calvetix.LCDriver.VirtualMode.Properties.Resources.delete;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this._ultraButtonDelete.Appearance = appearance1;
            this._ultraButtonDelete.Name = "_ultraButtonDelete";
            this._ultraButtonDelete.ShapeImage = global::Calvetix.LCDriver.VirtualMode.Properties.Resources.delete;
            this._ultraButtonDelete.ShowFocusRect = false;
            this._ultraButtonDelete.ShowOutline = false;
            this._ultraButtonDelete.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // ModuleAutoConfigurationUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraButtonDelete);
            this.Controls.Add(this._ultraButtonDetail);
            this.Controls.Add(this._ultraComboType);
            this.Controls.Add(this._pictureBox);
            this.MinimumSize = new System.Drawing.Size(254, 28);
            this.Name = "ModuleAutoConfigurationUI";
            this.Load += new System.EventHandler(this.ModuleAutoConfigurationUI_Load);
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private PictureBox _pictureBox;
        private ImageList imageList1;
        private UltraButton _ultraButtonDetail;
        private UltraButton _ultraButtonDelete;
        /// <summary>
        /// モジュールタイプ選択をするコンボボックス
        /// </summary>
        protected UltraComboEditor _ultraComboType;

        #endregion
    }
}
