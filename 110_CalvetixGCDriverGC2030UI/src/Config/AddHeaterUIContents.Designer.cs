namespace Calvetix.GCDriver.GC2030UI.Config
{
    partial class AddHeaterUIContents
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._strName = new Calvetix.GCDriver.GCUIControl.StringUI();
            this._strUnitType = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._strHeatZone = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._dblMaxTemp = new Calvetix.GCDriver.GCUIControl.DoubleUI();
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
            this._strName.Size = new System.Drawing.Size(263, 22);
            this._strName.TabIndex = 0;
            this._strName.TextBoxWidth = 100;
            // 
            // _strUnitType
            // 
            this._strUnitType.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strUnitType.DisplayString = "Unit type:";
            this._strUnitType.ID = null;
            this._strUnitType.LabelWidth = 140;
            this._strUnitType.Location = new System.Drawing.Point(10, 66);
            this._strUnitType.Name = "_strUnitType";
            this._strUnitType.ReadOnly = true;
            this._strUnitType.Size = new System.Drawing.Size(263, 22);
            this._strUnitType.TabIndex = 1;
            this._strUnitType.TextBoxWidth = 100;
            // 
            // _strHeatZone
            // 
            this._strHeatZone.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strHeatZone.DisplayString = "Heat zone:";
            this._strHeatZone.ID = null;
            this._strHeatZone.LabelWidth = 140;
            this._strHeatZone.Location = new System.Drawing.Point(10, 38);
            this._strHeatZone.Name = "_strHeatZone";
            this._strHeatZone.ReadOnly = true;
            this._strHeatZone.Size = new System.Drawing.Size(263, 22);
            this._strHeatZone.TabIndex = 2;
            this._strHeatZone.TextBoxWidth = 100;
            // 
            // _dblMaxTemp
            // 
            this._dblMaxTemp.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblMaxTemp.DisplayString = "Maximum temperature:";
            this._dblMaxTemp.ID = null;
            this._dblMaxTemp.LabelWidth = 140;
            this._dblMaxTemp.Location = new System.Drawing.Point(10, 94);
            this._dblMaxTemp.Name = "_dblMaxTemp";
            this._dblMaxTemp.ReadOnly = false;
            this._dblMaxTemp.Size = new System.Drawing.Size(280, 22);
            this._dblMaxTemp.TabIndex = 4;
            this._dblMaxTemp.TextBoxWidth = 60;
            // 
            // AddHeaterUIContents
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._dblMaxTemp);
            this.Controls.Add(this._strHeatZone);
            this.Controls.Add(this._strUnitType);
            this.Controls.Add(this._strName);
            this.Name = "AddHeaterUIContents";
            this.Size = new System.Drawing.Size(276, 126);
            this.ResumeLayout(false);

        }

        #endregion

        private GCUIControl.StringUI _strName;
        private Config.UIControl.StringLabelUI _strUnitType;
        private Config.UIControl.StringLabelUI _strHeatZone;
        private GCUIControl.DoubleUI _dblMaxTemp;
    }
}
