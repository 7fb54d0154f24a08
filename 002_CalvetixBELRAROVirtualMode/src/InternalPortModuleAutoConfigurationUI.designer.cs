using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.BELRARO.VirtualMode
{
    /// <summary>
    /// The control indicating setting of automatic recognition internal 
    /// port module.
    /// </summary>
    public partial class InternalPortModuleAutoConfigurationUI
        : ModuleAutoConfigurationUI
    {
        #region fields
        /// <summary>
        /// The container of the components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion fields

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
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(
                typeof(InternalPortModuleAutoConfigurationUI));

            ((System.ComponentModel.ISupportInitialize)(
                this._ultraComboType)).BeginInit();
            this.SuspendLayout();

            // 
            // InternalPortModuleAutoConfigurationUI.cs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.Name = "InternalPortModuleAutoConfigurationUI";
            ((System.ComponentModel.ISupportInitialize)(
                this._ultraComboType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Constructors
    }
}
