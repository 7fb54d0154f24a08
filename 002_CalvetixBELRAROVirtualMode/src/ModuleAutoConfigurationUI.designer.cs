using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.BELRARO.VirtualMode
{
    /// <summary>
    /// The control indicating setting of automatic recognition module.
    /// </summary>
    public partial class ModuleAutoConfigurationUI : UserControl
    {
        #region Events
        /// <summary>
        /// The argument of the delete module event.
        /// </summary>
        public class DeleteModuleEventArgs : EventArgs
        {
            /// <summary>
            /// Gets the value for the module ID.
            /// </summary>
            public int ModuleID { get; set; }

            /// <summary>
            /// Default constructor.
            /// </summary>
            public DeleteModuleEventArgs()
                : this(0)
            {
            }

            /// <summary>
            /// Initializes a new instance of the 
            /// <see cref="DeleteModuleEventArgs"/> class.
            /// </summary>
            /// <param name="moduleID">The module ID</param>
            public DeleteModuleEventArgs(int moduleID)
            {
                this.ModuleID = moduleID;
            }
        }

        /// <summary>
        /// The argument of the changed module event.
        /// </summary>
        public class ChangedModuleEventArgs : EventArgs
        {
            /// <summary>
            /// Gets the value for the changed module ID.
            /// </summary>
            public int ModuleID { get; set; }

            /// <summary>
            /// Gets the value for the changed module type ID.
            /// </summary>
            public int TypeID { get; set; }

            /// <summary>
            /// Gets the value for the presvious module ID.
            /// </summary>
            public int PreviousModuleID { get; set; }

            /// <summary>
            /// Gets the value for the presvious module type ID.
            /// </summary>
            public int PreviousTypeID { get; set; }

            /// <summary>
            /// Default constructor.
            /// </summary>
            public ChangedModuleEventArgs()
                : this(0, 0, -1, -1)
            {
            }

            /// <summary>
            /// Initializes a new instance of the
            /// <see cref="ChangedModuleEventArgs"/> class.
            /// </summary>
            /// <param name="moduleID">The changed module ID.</param>
            /// <param name="typeID">The changed module type ID.</param>
            /// <param name="previousModuleID">
            /// The presvious module ID.
            /// </param>
            /// <param name="previousTypeID">
            /// The presvious module type ID.
            /// </param>
            public ChangedModuleEventArgs(int moduleID, int typeID, int previousModuleID = -1, int previousTypeID = -1)
            {
                this.ModuleID = moduleID;
                this.TypeID = typeID;
                this.PreviousModuleID = previousModuleID;
                this.PreviousTypeID = previousTypeID;
            }
        }
        #endregion Events

        #region fields
        /// <summary>
        /// The list of detail data.
        /// </summary>
        public List<DetailDataBase> _detailDataList;

        /// <summary>
        /// The index of selected module index in area keeping module type.
        /// </summary>
        private int _currentIndex;

        /// <summary>
        /// The container of the components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion fields

        #region Properties
        /// <summary>
        /// The module image.
        /// </summary>
        private PictureBox _pictureBox;

        /// <summary>
        /// The iamge list.
        /// </summary>
        private ImageList imageList1;

        /// <summary>
        ///  Detail setting button.
        /// </summary>
        private UltraButton _ultraButtonDetail;

        /// <summary>
        /// Delete button.
        /// </summary>
        private UltraButton _ultraButtonDelete;

        /// <summary>
        /// Type or version of module.
        /// </summary>
        protected UltraComboEditor _ultraComboType;

        #endregion Protected Member

        #region Constructors
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources
                = new System.ComponentModel.ComponentResourceManager(
                typeof(ModuleAutoConfigurationUI));
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            this._pictureBox = new System.Windows.Forms.PictureBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this._ultraComboType = new UltraComboEditor();
            this._ultraButtonDetail = new UltraButton();
            this._ultraButtonDelete = new UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboType)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox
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
            this._ultraComboType.ValueChanged += new System.EventHandler(
                this._ultraComboType_ValueChanged);
            // 
            // _ultraButtonDetail
            // 
            resources.ApplyResources(
                this._ultraButtonDetail, "_ultraButtonDetail");
            this._ultraButtonDetail.Name = "_ultraButtonDetail";
            this._ultraButtonDetail.Click += new EventHandler(
                this._buttonDetail_Click);

            // 
            // _ultraButtonDelete
            // 
            resources.ApplyResources(
                this._ultraButtonDelete, "_ultraButtonDelete");
            appearance.BackColor = System.Drawing.SystemColors.Control;
            appearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance.BorderColor = System.Drawing.Color.Transparent;
            appearance.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance.Image = global::Calvetix.BELRARO.VirtualMode.Properties.Resources.delete;
            appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this._ultraButtonDelete.Appearance = appearance;
            this._ultraButtonDelete.Name = "_ultraButtonDelete";
            this._ultraButtonDelete.ShapeImage =
                global::Calvetix.BELRARO.VirtualMode.Properties.Resources.delete;
            this._ultraButtonDelete.ShowFocusRect = false;
            this._ultraButtonDelete.ShowOutline = false;
            this._ultraButtonDelete.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonDelete.Click += new EventHandler(
                this.buttonDelete_Click);
            
            // 
            // ModuleAutoConfigurationUI.cs
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.Controls.Add(this._ultraButtonDelete);
            this.Controls.Add(this._ultraButtonDetail);
            this.Controls.Add(this._ultraComboType);
            this.Controls.Add(this._pictureBox);
            this.MinimumSize = new System.Drawing.Size(254, 28);
            this.Name = "ModuleAutoConfigurationUI";
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Constructors
    }
}
