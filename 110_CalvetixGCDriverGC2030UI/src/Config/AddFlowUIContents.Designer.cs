namespace Calvetix.GCDriver.GC2030UI.Config
{
    partial class AddFlowUIContents
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._strName = new Calvetix.GCDriver.GCUIControl.StringUI();
            this._strType = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._strZone = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._strSlot = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._edropGasType = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._edropControlMode = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this.SuspendLayout();
            // 
            // _strName
            // 
            this._strName.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strName.DisplayString = "Name:";
            this._strName.ID = null;
            this._strName.LabelWidth = 140;
            this._strName.Location = new System.Drawing.Point(10, 10);
            this._strName.Name = "_strName";
            this._strName.ReadOnly = false;
            this._strName.Size = new System.Drawing.Size(264, 22);
            this._strName.TabIndex = 0;
            this._strName.TextBoxWidth = 100;
            // 
            // _strType
            // 
            this._strType.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strType.DisplayString = "Type:";
            this._strType.ID = null;
            this._strType.LabelWidth = 140;
            this._strType.Location = new System.Drawing.Point(10, 38);
            this._strType.Name = "_strType";
            this._strType.ReadOnly = true;
            this._strType.Size = new System.Drawing.Size(264, 22);
            this._strType.TabIndex = 1;
            this._strType.TextBoxWidth = 100;
            // 
            // _strZone
            // 
            this._strZone.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strZone.DisplayString = "Zone:";
            this._strZone.ID = null;
            this._strZone.LabelWidth = 140;
            this._strZone.Location = new System.Drawing.Point(10, 66);
            this._strZone.Name = "_strZone";
            this._strZone.ReadOnly = true;
            this._strZone.Size = new System.Drawing.Size(264, 22);
            this._strZone.TabIndex = 2;
            this._strZone.TextBoxWidth = 100;
            // 
            // _strSlot
            // 
            this._strSlot.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strSlot.DisplayString = "Slot:";
            this._strSlot.ID = null;
            this._strSlot.LabelWidth = 140;
            this._strSlot.Location = new System.Drawing.Point(10, 94);
            this._strSlot.Name = "_strSlot";
            this._strSlot.ReadOnly = true;
            this._strSlot.Size = new System.Drawing.Size(264, 22);
            this._strSlot.TabIndex = 3;
            this._strSlot.TextBoxWidth = 100;
            // 
            // _edropGasType
            // 
            this._edropGasType.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropGasType.ComboBoxWidth = 60;
            this._edropGasType.DisplayString = "Gas type:";
            this._edropGasType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropGasType.ID = null;
            this._edropGasType.LabelWidth = 140;
            this._edropGasType.Location = new System.Drawing.Point(10, 122);
            this._edropGasType.Name = "_edropGasType";
            this._edropGasType.ReadOnly = false;
            this._edropGasType.Size = new System.Drawing.Size(208, 22);
            this._edropGasType.TabIndex = 4;
            // 
            // _edropControlMode
            // 
            this._edropControlMode.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropControlMode.ComboBoxWidth = 100;
            this._edropControlMode.DisplayString = "Control mode:";
            this._edropControlMode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropControlMode.ID = null;
            this._edropControlMode.LabelWidth = 140;
            this._edropControlMode.Location = new System.Drawing.Point(10, 150);
            this._edropControlMode.Name = "_edropControlMode";
            this._edropControlMode.ReadOnly = false;
            this._edropControlMode.Size = new System.Drawing.Size(256, 22);
            this._edropControlMode.TabIndex = 5;
            // 
            // AddFlowUIContents
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._edropControlMode);
            this.Controls.Add(this._edropGasType);
            this.Controls.Add(this._strSlot);
            this.Controls.Add(this._strZone);
            this.Controls.Add(this._strType);
            this.Controls.Add(this._strName);
            this.Name = "AddFlowUIContents";
            this.Size = new System.Drawing.Size(277, 182);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
