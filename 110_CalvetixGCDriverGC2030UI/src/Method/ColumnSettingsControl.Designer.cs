namespace Calvetix.GCDriver.GC2030UI.Method
{
    partial class ColumnSettingsControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnSettingsControl));
            this._pnlColumnSettings = new Infragistics.Win.Misc.UltraPanel();
            this._pnlComment = new Infragistics.Win.Misc.UltraPanel();
            this._grpComment = new Infragistics.Win.Misc.UltraGroupBox();
            this._txtComment = new Calvetix.GCDriver.GC2030UI.Method.UIControl.MultiLineTextUI();
            this._pnlOption = new Infragistics.Win.Misc.UltraPanel();
            this._grpOption = new Infragistics.Win.Misc.UltraGroupBox();
            this._gridOption = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ColumnOptionGridUI();
            this._pnlActiveDate = new Infragistics.Win.Misc.UltraPanel();
            this._dateActiveDate = new Calvetix.GCDriver.GC2030UI.Method.UIControl.DateDropDownUI();
            this._pnlMaxTemp = new Infragistics.Win.Misc.UltraPanel();
            this._dblMaxTemp = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pnlFilmThickness = new Infragistics.Win.Misc.UltraPanel();
            this._dblFilmThickness = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pnlLength = new Infragistics.Win.Misc.UltraPanel();
            this._dblLength = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pnlInnerDiameter = new Infragistics.Win.Misc.UltraPanel();
            this._dblInnerDiameter = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pnlType = new Infragistics.Win.Misc.UltraPanel();
            this._edropType = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._pnlColumnID = new Infragistics.Win.Misc.UltraPanel();
            this._txtColumnID = new Calvetix.GCDriver.GC2030UI.Method.UIControl.SingleLineTextUI();
            this._pnlName = new Infragistics.Win.Misc.UltraPanel();
            this._txtName = new Calvetix.GCDriver.GC2030UI.Method.UIControl.SingleLineTextUI();
            this._pnlColumnSettings.ClientArea.SuspendLayout();
            this._pnlColumnSettings.SuspendLayout();
            this._pnlComment.ClientArea.SuspendLayout();
            this._pnlComment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grpComment)).BeginInit();
            this._grpComment.SuspendLayout();
            this._pnlOption.ClientArea.SuspendLayout();
            this._pnlOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grpOption)).BeginInit();
            this._grpOption.SuspendLayout();
            this._pnlActiveDate.ClientArea.SuspendLayout();
            this._pnlActiveDate.SuspendLayout();
            this._pnlMaxTemp.ClientArea.SuspendLayout();
            this._pnlMaxTemp.SuspendLayout();
            this._pnlFilmThickness.ClientArea.SuspendLayout();
            this._pnlFilmThickness.SuspendLayout();
            this._pnlLength.ClientArea.SuspendLayout();
            this._pnlLength.SuspendLayout();
            this._pnlInnerDiameter.ClientArea.SuspendLayout();
            this._pnlInnerDiameter.SuspendLayout();
            this._pnlType.ClientArea.SuspendLayout();
            this._pnlType.SuspendLayout();
            this._pnlColumnID.ClientArea.SuspendLayout();
            this._pnlColumnID.SuspendLayout();
            this._pnlName.ClientArea.SuspendLayout();
            this._pnlName.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlColumnSettings
            // 
            resources.ApplyResources(this._pnlColumnSettings, "_pnlColumnSettings");
            // 
            // _pnlColumnSettings.ClientArea
            // 
            this._pnlColumnSettings.ClientArea.Controls.Add(this._pnlComment);
            this._pnlColumnSettings.ClientArea.Controls.Add(this._pnlOption);
            this._pnlColumnSettings.ClientArea.Controls.Add(this._pnlActiveDate);
            this._pnlColumnSettings.ClientArea.Controls.Add(this._pnlMaxTemp);
            this._pnlColumnSettings.ClientArea.Controls.Add(this._pnlFilmThickness);
            this._pnlColumnSettings.ClientArea.Controls.Add(this._pnlLength);
            this._pnlColumnSettings.ClientArea.Controls.Add(this._pnlInnerDiameter);
            this._pnlColumnSettings.ClientArea.Controls.Add(this._pnlType);
            this._pnlColumnSettings.ClientArea.Controls.Add(this._pnlColumnID);
            this._pnlColumnSettings.ClientArea.Controls.Add(this._pnlName);
            this._pnlColumnSettings.Name = "_pnlColumnSettings";
            // 
            // _pnlComment
            // 
            // 
            // _pnlComment.ClientArea
            // 
            this._pnlComment.ClientArea.Controls.Add(this._grpComment);
            resources.ApplyResources(this._pnlComment, "_pnlComment");
            this._pnlComment.Name = "_pnlComment";
            // 
            // _grpComment
            // 
            this._grpComment.Controls.Add(this._txtComment);
            resources.ApplyResources(this._grpComment, "_grpComment");
            this._grpComment.Name = "_grpComment";
            // 
            // _txtComment
            // 
            this._txtComment.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._txtComment.DisplayString = "lbKey";
            resources.ApplyResources(this._txtComment, "_txtComment");
            this._txtComment.ID = null;
            this._txtComment.LabelWidth = 0;
            this._txtComment.Name = "_txtComment";
            this._txtComment.ReadOnly = true;
            // 
            // _pnlOption
            // 
            // 
            // _pnlOption.ClientArea
            // 
            this._pnlOption.ClientArea.Controls.Add(this._grpOption);
            resources.ApplyResources(this._pnlOption, "_pnlOption");
            this._pnlOption.Name = "_pnlOption";
            // 
            // _grpOption
            // 
            this._grpOption.Controls.Add(this._gridOption);
            resources.ApplyResources(this._grpOption, "_grpOption");
            this._grpOption.Name = "_grpOption";
            // 
            // _gridOption
            // 
            resources.ApplyResources(this._gridOption, "_gridOption");
            this._gridOption.DisplayRowNum = 3;
            this._gridOption.ID = null;
            this._gridOption.Name = "_gridOption";
            this._gridOption.ReadOnly = false;
            // 
            // _pnlActiveDate
            // 
            // 
            // _pnlActiveDate.ClientArea
            // 
            this._pnlActiveDate.ClientArea.Controls.Add(this._dateActiveDate);
            resources.ApplyResources(this._pnlActiveDate, "_pnlActiveDate");
            this._pnlActiveDate.Name = "_pnlActiveDate";
            // 
            // _dateActiveDate
            // 
            this._dateActiveDate.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dateActiveDate.DisplayString = "Activation date:";
            this._dateActiveDate.ID = null;
            this._dateActiveDate.LabelWidth = 140;
            resources.ApplyResources(this._dateActiveDate, "_dateActiveDate");
            this._dateActiveDate.Name = "_dateActiveDate";
            this._dateActiveDate.ReadOnly = false;
            // 
            // _pnlMaxTemp
            // 
            // 
            // _pnlMaxTemp.ClientArea
            // 
            this._pnlMaxTemp.ClientArea.Controls.Add(this._dblMaxTemp);
            resources.ApplyResources(this._pnlMaxTemp, "_pnlMaxTemp");
            this._pnlMaxTemp.Name = "_pnlMaxTemp";
            // 
            // _dblMaxTemp
            // 
            this._dblMaxTemp.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblMaxTemp.DisplayString = "Max usable temperature:";
            this._dblMaxTemp.ID = null;
            this._dblMaxTemp.LabelWidth = 140;
            resources.ApplyResources(this._dblMaxTemp, "_dblMaxTemp");
            this._dblMaxTemp.Name = "_dblMaxTemp";
            this._dblMaxTemp.ReadOnly = false;
            this._dblMaxTemp.TextBoxWidth = 80;
            // 
            // _pnlFilmThickness
            // 
            // 
            // _pnlFilmThickness.ClientArea
            // 
            this._pnlFilmThickness.ClientArea.Controls.Add(this._dblFilmThickness);
            resources.ApplyResources(this._pnlFilmThickness, "_pnlFilmThickness");
            this._pnlFilmThickness.Name = "_pnlFilmThickness";
            // 
            // _dblFilmThickness
            // 
            this._dblFilmThickness.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblFilmThickness.DisplayString = "Film thickness:";
            this._dblFilmThickness.ID = null;
            this._dblFilmThickness.LabelWidth = 140;
            resources.ApplyResources(this._dblFilmThickness, "_dblFilmThickness");
            this._dblFilmThickness.Name = "_dblFilmThickness";
            this._dblFilmThickness.ReadOnly = false;
            this._dblFilmThickness.TextBoxWidth = 80;
            // 
            // _pnlLength
            // 
            // 
            // _pnlLength.ClientArea
            // 
            this._pnlLength.ClientArea.Controls.Add(this._dblLength);
            resources.ApplyResources(this._pnlLength, "_pnlLength");
            this._pnlLength.Name = "_pnlLength";
            // 
            // _dblLength
            // 
            this._dblLength.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblLength.DisplayString = "Length:";
            this._dblLength.ID = null;
            this._dblLength.LabelWidth = 140;
            resources.ApplyResources(this._dblLength, "_dblLength");
            this._dblLength.Name = "_dblLength";
            this._dblLength.ReadOnly = false;
            this._dblLength.TextBoxWidth = 80;
            // 
            // _pnlInnerDiameter
            // 
            // 
            // _pnlInnerDiameter.ClientArea
            // 
            this._pnlInnerDiameter.ClientArea.Controls.Add(this._dblInnerDiameter);
            resources.ApplyResources(this._pnlInnerDiameter, "_pnlInnerDiameter");
            this._pnlInnerDiameter.Name = "_pnlInnerDiameter";
            // 
            // _dblInnerDiameter
            // 
            this._dblInnerDiameter.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblInnerDiameter.DisplayString = "Inner diameter:";
            this._dblInnerDiameter.ID = null;
            this._dblInnerDiameter.LabelWidth = 140;
            resources.ApplyResources(this._dblInnerDiameter, "_dblInnerDiameter");
            this._dblInnerDiameter.Name = "_dblInnerDiameter";
            this._dblInnerDiameter.ReadOnly = false;
            this._dblInnerDiameter.TextBoxWidth = 80;
            // 
            // _pnlType
            // 
            // 
            // _pnlType.ClientArea
            // 
            this._pnlType.ClientArea.Controls.Add(this._edropType);
            resources.ApplyResources(this._pnlType, "_pnlType");
            this._pnlType.Name = "_pnlType";
            // 
            // _edropType
            // 
            this._edropType.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropType.ComboBoxWidth = 100;
            this._edropType.DisplayString = "Type:";
            this._edropType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this._edropType.ID = null;
            this._edropType.LabelWidth = 140;
            resources.ApplyResources(this._edropType, "_edropType");
            this._edropType.Name = "_edropType";
            this._edropType.ReadOnly = false;
            // 
            // _pnlColumnID
            // 
            // 
            // _pnlColumnID.ClientArea
            // 
            this._pnlColumnID.ClientArea.Controls.Add(this._txtColumnID);
            resources.ApplyResources(this._pnlColumnID, "_pnlColumnID");
            this._pnlColumnID.Name = "_pnlColumnID";
            // 
            // _txtColumnID
            // 
            this._txtColumnID.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._txtColumnID.DisplayString = "Column ID:";
            resources.ApplyResources(this._txtColumnID, "_txtColumnID");
            this._txtColumnID.ID = null;
            this._txtColumnID.LabelWidth = 140;
            this._txtColumnID.Name = "_txtColumnID";
            this._txtColumnID.ReadOnly = true;
            // 
            // _pnlName
            // 
            // 
            // _pnlName.ClientArea
            // 
            this._pnlName.ClientArea.Controls.Add(this._txtName);
            resources.ApplyResources(this._pnlName, "_pnlName");
            this._pnlName.Name = "_pnlName";
            // 
            // _txtName
            // 
            this._txtName.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._txtName.DisplayString = "Name:";
            resources.ApplyResources(this._txtName, "_txtName");
            this._txtName.ID = null;
            this._txtName.LabelWidth = 140;
            this._txtName.Name = "_txtName";
            this._txtName.ReadOnly = true;
            // 
            // ColumnSettingsControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._pnlColumnSettings);
            this.Name = "ColumnSettingsControl";
            resources.ApplyResources(this, "$this");
            this._pnlColumnSettings.ClientArea.ResumeLayout(false);
            this._pnlColumnSettings.ResumeLayout(false);
            this._pnlComment.ClientArea.ResumeLayout(false);
            this._pnlComment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grpComment)).EndInit();
            this._grpComment.ResumeLayout(false);
            this._pnlOption.ClientArea.ResumeLayout(false);
            this._pnlOption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grpOption)).EndInit();
            this._grpOption.ResumeLayout(false);
            this._grpOption.PerformLayout();
            this._pnlActiveDate.ClientArea.ResumeLayout(false);
            this._pnlActiveDate.ResumeLayout(false);
            this._pnlMaxTemp.ClientArea.ResumeLayout(false);
            this._pnlMaxTemp.ResumeLayout(false);
            this._pnlFilmThickness.ClientArea.ResumeLayout(false);
            this._pnlFilmThickness.ResumeLayout(false);
            this._pnlLength.ClientArea.ResumeLayout(false);
            this._pnlLength.ResumeLayout(false);
            this._pnlInnerDiameter.ClientArea.ResumeLayout(false);
            this._pnlInnerDiameter.ResumeLayout(false);
            this._pnlType.ClientArea.ResumeLayout(false);
            this._pnlType.ResumeLayout(false);
            this._pnlColumnID.ClientArea.ResumeLayout(false);
            this._pnlColumnID.ResumeLayout(false);
            this._pnlName.ClientArea.ResumeLayout(false);
            this._pnlName.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Calvetix.GCDriver.GC2030UI.Method.UIControl.SingleLineTextUI _txtName;
        private Calvetix.GCDriver.GC2030UI.Method.UIControl.SingleLineTextUI _txtColumnID;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropType;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _dblInnerDiameter;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _dblLength;
        private Infragistics.Win.Misc.UltraPanel _pnlColumnSettings;
        private Infragistics.Win.Misc.UltraPanel _pnlFilmThickness;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _dblFilmThickness;
        private Infragistics.Win.Misc.UltraGroupBox _grpComment;
        private Calvetix.GCDriver.GC2030UI.Method.UIControl.MultiLineTextUI _txtComment;
        private Infragistics.Win.Misc.UltraGroupBox _grpOption;
        private Infragistics.Win.Misc.UltraPanel _pnlActiveDate;
        private Infragistics.Win.Misc.UltraPanel _pnlMaxTemp;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _dblMaxTemp;
        private Infragistics.Win.Misc.UltraPanel _pnlLength;
        private Infragistics.Win.Misc.UltraPanel _pnlInnerDiameter;
        private Infragistics.Win.Misc.UltraPanel _pnlType;
        private Infragistics.Win.Misc.UltraPanel _pnlColumnID;
        private Infragistics.Win.Misc.UltraPanel _pnlName;
        private Infragistics.Win.Misc.UltraPanel _pnlComment;
        private Infragistics.Win.Misc.UltraPanel _pnlOption;
        private UIControl.DateDropDownUI _dateActiveDate;
        private UIControl.ColumnOptionGridUI _gridOption;
    }
}
