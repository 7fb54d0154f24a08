using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.GCUCDriverUI
{
    /// <summary>
    /// <para lang="en">Default direct UI class with doble type for Calvetix.GCUCDriverDomain.ICommandDouble.</para>
    /// <para lang="ja">Calvetix.GCUCDriverDomain.ICommandDouble専用デフォルト即時制御UI</para>
    /// </summary>
    public partial class DefaultDirectUIDouble : UserControl, IUICommandDesigner
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private System.Windows.Forms.TextBox _txValue;
        private Label _lbUnit;
        private Label _lbKey;
        private Button _buttonSubmit;
        private ErrorProvider _errorProvider;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this._txValue = new System.Windows.Forms.TextBox();
            this._lbUnit = new System.Windows.Forms.Label();
            this._lbKey = new System.Windows.Forms.Label();
            this._buttonSubmit = new System.Windows.Forms.Button();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _txValue
            // 
            this._txValue.Location = new System.Drawing.Point(203, 1);
            this._txValue.Name = "_txValue";
            this._txValue.Size = new System.Drawing.Size(130, 19);
            this._txValue.TabIndex = 12;
            // 
            // _lbUnit
            // 
            this._lbUnit.Location = new System.Drawing.Point(339, 4);
            this._lbUnit.Name = "_lbUnit";
            this._lbUnit.Size = new System.Drawing.Size(45, 12);
            this._lbUnit.TabIndex = 11;
            this._lbUnit.Text = "lbUnit";
            // 
            // _lbKey
            // 
            this._lbKey.Location = new System.Drawing.Point(2, 4);
            this._lbKey.Name = "_lbKey";
            this._lbKey.Size = new System.Drawing.Size(195, 13);
            this._lbKey.TabIndex = 10;
            this._lbKey.Text = "lbKey";
            // 
            // _buttonSubmit
            // 
            this._buttonSubmit.Location = new System.Drawing.Point(390, 0);
            this._buttonSubmit.Name = "_buttonSubmit";
            this._buttonSubmit.Size = new System.Drawing.Size(60, 20);
            this._buttonSubmit.TabIndex = 13;
            this._buttonSubmit.Text = "Submit";
            this._buttonSubmit.UseVisualStyleBackColor = true;
            this._buttonSubmit.Click += new System.EventHandler(this._buttonSubmit_Click);
            // 
            // _errorProvider
            // 
            this._errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this._errorProvider.ContainerControl = this;
            // 
            // DefaultDirectUIDouble
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._buttonSubmit);
            this.Controls.Add(this._txValue);
            this.Controls.Add(this._lbUnit);
            this.Controls.Add(this._lbKey);
            this.Name = "DefaultDirectUIDouble";
            this.Size = new System.Drawing.Size(450, 22);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
