using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Calvetix.BELRARO.VirtualMode
{
    /// <summary>
    /// The control for adding a module.
    /// </summary>
    public partial class ModuleAddUI : UserControl
    {
        #region fields
        /// <summary>
        /// The remaining number of module can be added.
        /// </summary>
        private int _remainingCount;

        /// <summary>
        /// The container of the components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion fields

        #region Properties
        /// <summary>
        /// The module name.
        /// </summary>
        private Label _labelModule;

        /// <summary>
        /// The tool tip to indicate the module name.
        /// </summary>
        private ToolTip _toolTipModule;

        /// <summary>
        /// The add button.
        /// </summary>
        private UltraButton _ultraButton;
        #endregion Properties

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
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            this._labelModule = new System.Windows.Forms.Label();
            this._toolTipModule = new System.Windows.Forms.ToolTip(this.components);
            this._ultraButton = new UltraButton();
            this.SuspendLayout();
            // 
            // _labelModule
            // 
            this._labelModule.Location = new System.Drawing.Point(48, 3);
            this._labelModule.Name = "_labelModule";
            this._labelModule.Size = new System.Drawing.Size(132, 40);
            this._labelModule.TabIndex = 2;
            this._labelModule.Text = "System controller(1/4)";
            this._labelModule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ultraButton
            // 
            appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this._ultraButton.Appearance = appearance;
            this._ultraButton.ImageSize = new System.Drawing.Size(0, 0);
            this._ultraButton.Location = new System.Drawing.Point(0, 3);
            this._ultraButton.Name = "_ultraButton";
            this._ultraButton.Size = new System.Drawing.Size(47, 40);
            this._ultraButton.TabIndex = 1;
            this._ultraButton.Click += new EventHandler(this._ultraButton_Click);
            // 
            // ModuleAddUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.Controls.Add(this._ultraButton);
            this.Controls.Add(this._labelModule);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ModuleAddUI";
            this.Size = new System.Drawing.Size(180, 46);
            this.ResumeLayout(false);
        }
        #endregion Constructors
    }
}
