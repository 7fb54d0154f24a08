/*
 * Product ID wizard page: a label and a text box limited to 30 characters, whose Text is bound
 * through a BindingSource to a ProductIDPageViewModel's ProductID property. InitializeComponent
 * points the source only at the view model's type. Once a page view model is assigned, the source
 * switches to that instance, so typed text reaches the object that later adds the installer
 * argument.
 */
using System.Windows.Forms;
using Calvetix.DriverDeployment.Interfaces;
using DeploymentSettings = Calvetix.DriverDeployment.DeploymentSettings;

namespace Calvetix.DriverDeployment.ChromeleonDrivers
{
    public class ProductIDUI : StandardUI
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label _labelProductID;
        private System.Windows.Forms.TextBox _textBoxProductID;
        private System.Windows.Forms.BindingSource _bindingSource;

        public ProductIDUI()
            :
            base(Resources.Messages.ProductID_Title, MessageCreator.FormatWithProductName(Resources.Messages.ProductID_Description))
        {
            InitializeComponent();
        }

        protected override void OnSetPageViewModel()
        {
            base.OnSetPageViewModel();

            // Replacing the design-time type with the assigned instance makes the text box read
            // and write that object's ProductID.
            _bindingSource.DataSource = _pageViewModel;
        }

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
            this._labelProductID = new System.Windows.Forms.Label();
            this._textBoxProductID = new System.Windows.Forms.TextBox();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _labelProductID
            // 
            this._labelProductID.AutoSize = true;
            this._labelProductID.Location = new System.Drawing.Point(65, 140);
            this._labelProductID.Name = "_labelProductID";
            this._labelProductID.Size = new System.Drawing.Size(87, 18);
            this._labelProductID.TabIndex = 5;
            this._labelProductID.Text = "ProductID:";
            // 
            // _textBoxProductID
            // 
            this._textBoxProductID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "ProductID", true));
            this._textBoxProductID.Location = new System.Drawing.Point(68, 158);
            this._textBoxProductID.MaxLength = 30;
            this._textBoxProductID.Name = "_textBoxProductID";
            this._textBoxProductID.Size = new System.Drawing.Size(392, 25);
            this._textBoxProductID.TabIndex = 6;
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(ProductIDPageViewModel);
            // 
            // ProductIDUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._textBoxProductID);
            this.Controls.Add(this._labelProductID);
            this.Name = "ProductIDUI";
            this.Controls.SetChildIndex(this._labelProductID, 0);
            this.Controls.SetChildIndex(this._textBoxProductID, 0);
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
