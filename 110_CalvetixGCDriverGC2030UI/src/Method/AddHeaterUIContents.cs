/*
 * Builds a method-editing panel with one temperature input per additional heater (Inj1, Det1,
 * Inj2, Det2, AUX3 to AUX5, Satellite) and a collapsible grid for a heater temperature program.
 * The constructor creates the controls, then binds each input and the grid to its item in the
 * given GCZMethodData by ID. SetViewModel, called afterwards, reads the config and hides the input
 * panel of each heater that is unused or not set to the AddHeater purpose. The program grid is
 * hidden together with the Satellite input. SetExpectedTraceSender passes a sender on to the
 * program grid.
 */
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.Misc;

using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GC2030UI.Method.UIControl;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.TalleDex.GC2Def;


namespace Calvetix.GCDriver.GC2030UI.Method
{
    public partial class AddHeaterUIContents : DeviceMethodUIBase
    {
        #region --- Control ---
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Each of the eight DoubleUI inputs sits alone in a matching _pnlTemp panel. This lets
        /// SetViewModel hide an input, along with its layout space, by hiding that panel.
        /// </summary>
        private GCUIControl.DoubleUI _dblTempInj1;
        private GCUIControl.DoubleUI _dblTempSatellite;
        private GCUIControl.DoubleUI _dblTempAux5;
        private GCUIControl.DoubleUI _dblTempAux4;
        private GCUIControl.DoubleUI _dblTempAux3;

        private GCUIControl.DoubleUI _dblTempDet2;
        private GCUIControl.DoubleUI _dblTempInj2;

        private GCUIControl.DoubleUI _dblTempDet1;
        /// <summary>
        /// Starts collapsed (Expanded is false in InitializeComponent) and toggles when its header
        /// is clicked. Its ExpandedStateChanging event is routed through the ExpandedStateChanging
        /// handler below.
        /// </summary>
        private Infragistics.Win.Misc.UltraExpandableGroupBox _expandTempPrg;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Infragistics.Win.Misc.UltraPanel _pnlTempArea;
        private Infragistics.Win.Misc.UltraPanel _pnlTempSatellite;
        private Infragistics.Win.Misc.UltraPanel _pnlTempAux5;
        private Infragistics.Win.Misc.UltraPanel _pnlTempAux4;
        private Infragistics.Win.Misc.UltraPanel _pnlTempAux3;
        private Infragistics.Win.Misc.UltraPanel _pnlTempDet2;
        private Infragistics.Win.Misc.UltraPanel _pnlTempInj2;
        private Infragistics.Win.Misc.UltraPanel _pnlTempDet1;
        private Infragistics.Win.Misc.UltraPanel _pnlTempInj1;
        /// <summary>
        /// Program grid inside the expandable group; the constructor binds it to the heater
        /// temperature program and hands it the group box through SetProgramID.
        /// </summary>
        private ProgramGridCommonUI _gridTempPrg;
        #endregion


        #region --- Function ---
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Generated from the Designer

        /// <summary> 
        /// デザイナーサポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddHeaterUIContents));
            this._pnlTempArea = new Infragistics.Win.Misc.UltraPanel();
            this._pnlTempSatellite = new Infragistics.Win.Misc.UltraPanel();
            this._dblTempSatellite = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pnlTempAux5 = new Infragistics.Win.Misc.UltraPanel();
            this._dblTempAux5 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pnlTempAux4 = new Infragistics.Win.Misc.UltraPanel();
            this._dblTempAux4 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pnlTempAux3 = new Infragistics.Win.Misc.UltraPanel();
            this._dblTempAux3 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pnlTempDet2 = new Infragistics.Win.Misc.UltraPanel();
            this._dblTempDet2 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pnlTempInj2 = new Infragistics.Win.Misc.UltraPanel();
            this._dblTempInj2 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pnlTempDet1 = new Infragistics.Win.Misc.UltraPanel();
            this._dblTempDet1 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pnlTempInj1 = new Infragistics.Win.Misc.UltraPanel();
            this._dblTempInj1 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._expandTempPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridTempPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._pnlMain.ClientArea.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._pnlAdvance.ClientArea.SuspendLayout();
            this._pnlAdvance.SuspendLayout();
            this._pnlNormal.ClientArea.SuspendLayout();
            this._pnlNormal.SuspendLayout();
            this._pnlTempArea.ClientArea.SuspendLayout();
            this._pnlTempArea.SuspendLayout();
            this._pnlTempSatellite.ClientArea.SuspendLayout();
            this._pnlTempSatellite.SuspendLayout();
            this._pnlTempAux5.ClientArea.SuspendLayout();
            this._pnlTempAux5.SuspendLayout();
            this._pnlTempAux4.ClientArea.SuspendLayout();
            this._pnlTempAux4.SuspendLayout();
            this._pnlTempAux3.ClientArea.SuspendLayout();
            this._pnlTempAux3.SuspendLayout();
            this._pnlTempDet2.ClientArea.SuspendLayout();
            this._pnlTempDet2.SuspendLayout();
            this._pnlTempInj2.ClientArea.SuspendLayout();
            this._pnlTempInj2.SuspendLayout();
            this._pnlTempDet1.ClientArea.SuspendLayout();
            this._pnlTempDet1.SuspendLayout();
            this._pnlTempInj1.ClientArea.SuspendLayout();
            this._pnlTempInj1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandTempPrg)).BeginInit();
            this._expandTempPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlAdvance.ClientArea
            // 
            this._pnlAdvance.ClientArea.Controls.Add(this._expandTempPrg);
            this._pnlAdvance.MinimumSize = new System.Drawing.Size(220, 456);
            // 
            // _pnlNormal.ClientArea
            // 
            this._pnlNormal.ClientArea.Controls.Add(this._pnlTempArea);
            // 
            // _pnlTempArea.ClientArea
            // 
            this._pnlTempArea.ClientArea.Controls.Add(this._pnlTempSatellite);
            this._pnlTempArea.ClientArea.Controls.Add(this._pnlTempAux5);
            this._pnlTempArea.ClientArea.Controls.Add(this._pnlTempAux4);
            this._pnlTempArea.ClientArea.Controls.Add(this._pnlTempAux3);
            this._pnlTempArea.ClientArea.Controls.Add(this._pnlTempDet2);
            this._pnlTempArea.ClientArea.Controls.Add(this._pnlTempInj2);
            this._pnlTempArea.ClientArea.Controls.Add(this._pnlTempDet1);
            this._pnlTempArea.ClientArea.Controls.Add(this._pnlTempInj1);
            // 
            // _pnlTempArea
            // 
            resources.ApplyResources(this._pnlTempArea, "_pnlTempArea");
            this._pnlTempArea.Name = "_pnlTempArea";
            // 
            // _pnlTempSatellite.ClientArea
            // 
            this._pnlTempSatellite.ClientArea.Controls.Add(this._dblTempSatellite);
            // 
            // _pnlTempSatellite
            // 
            resources.ApplyResources(this._pnlTempSatellite, "_pnlTempSatellite");
            this._pnlTempSatellite.Name = "_pnlTempSatellite";
            // 
            // _dblTempSatellite
            // 
            this._dblTempSatellite.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblTempSatellite.DisplayString = "Satellite Temperature:";
            this._dblTempSatellite.ID = null;
            this._dblTempSatellite.LabelWidth = 150;
            resources.ApplyResources(this._dblTempSatellite, "_dblTempSatellite");
            this._dblTempSatellite.Name = "_dblTempSatellite";
            this._dblTempSatellite.ReadOnly = false;
            this._dblTempSatellite.TextBoxWidth = 80;
            // 
            // _pnlTempAux5.ClientArea
            // 
            this._pnlTempAux5.ClientArea.Controls.Add(this._dblTempAux5);
            // 
            // _pnlTempAux5
            // 
            resources.ApplyResources(this._pnlTempAux5, "_pnlTempAux5");
            this._pnlTempAux5.Name = "_pnlTempAux5";
            // 
            // _dblTempAux5
            // 
            this._dblTempAux5.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblTempAux5.DisplayString = "AUX5 Temperature:";
            this._dblTempAux5.ID = null;
            this._dblTempAux5.LabelWidth = 150;
            resources.ApplyResources(this._dblTempAux5, "_dblTempAux5");
            this._dblTempAux5.Name = "_dblTempAux5";
            this._dblTempAux5.ReadOnly = false;
            this._dblTempAux5.TextBoxWidth = 80;
            // 
            // _pnlTempAux4.ClientArea
            // 
            this._pnlTempAux4.ClientArea.Controls.Add(this._dblTempAux4);
            // 
            // _pnlTempAux4
            // 
            resources.ApplyResources(this._pnlTempAux4, "_pnlTempAux4");
            this._pnlTempAux4.Name = "_pnlTempAux4";
            // 
            // _dblTempAux4
            // 
            this._dblTempAux4.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblTempAux4.DisplayString = "AUX4 Temperature:";
            this._dblTempAux4.ID = null;
            this._dblTempAux4.LabelWidth = 150;
            resources.ApplyResources(this._dblTempAux4, "_dblTempAux4");
            this._dblTempAux4.Name = "_dblTempAux4";
            this._dblTempAux4.ReadOnly = false;
            this._dblTempAux4.TextBoxWidth = 80;
            // 
            // _pnlTempAux3.ClientArea
            // 
            this._pnlTempAux3.ClientArea.Controls.Add(this._dblTempAux3);
            // 
            // _pnlTempAux3
            // 
            resources.ApplyResources(this._pnlTempAux3, "_pnlTempAux3");
            this._pnlTempAux3.Name = "_pnlTempAux3";
            // 
            // _dblTempAux3
            // 
            this._dblTempAux3.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblTempAux3.DisplayString = "AUX3 Temperature:";
            this._dblTempAux3.ID = null;
            this._dblTempAux3.LabelWidth = 150;
            resources.ApplyResources(this._dblTempAux3, "_dblTempAux3");
            this._dblTempAux3.Name = "_dblTempAux3";
            this._dblTempAux3.ReadOnly = false;
            this._dblTempAux3.TextBoxWidth = 80;
            // 
            // _pnlTempDet2.ClientArea
            // 
            this._pnlTempDet2.ClientArea.Controls.Add(this._dblTempDet2);
            // 
            // _pnlTempDet2
            // 
            resources.ApplyResources(this._pnlTempDet2, "_pnlTempDet2");
            this._pnlTempDet2.Name = "_pnlTempDet2";
            // 
            // _dblTempDet2
            // 
            this._dblTempDet2.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblTempDet2.DisplayString = "Det2 Temperature:";
            this._dblTempDet2.ID = null;
            this._dblTempDet2.LabelWidth = 150;
            resources.ApplyResources(this._dblTempDet2, "_dblTempDet2");
            this._dblTempDet2.Name = "_dblTempDet2";
            this._dblTempDet2.ReadOnly = false;
            this._dblTempDet2.TextBoxWidth = 80;
            // 
            // _pnlTempInj2.ClientArea
            // 
            this._pnlTempInj2.ClientArea.Controls.Add(this._dblTempInj2);
            // 
            // _pnlTempInj2
            // 
            resources.ApplyResources(this._pnlTempInj2, "_pnlTempInj2");
            this._pnlTempInj2.Name = "_pnlTempInj2";
            // 
            // _dblTempInj2
            // 
            this._dblTempInj2.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblTempInj2.DisplayString = "Inj2 Temperature:";
            this._dblTempInj2.ID = null;
            this._dblTempInj2.LabelWidth = 150;
            resources.ApplyResources(this._dblTempInj2, "_dblTempInj2");
            this._dblTempInj2.Name = "_dblTempInj2";
            this._dblTempInj2.ReadOnly = false;
            this._dblTempInj2.TextBoxWidth = 80;
            // 
            // _pnlTempDet1.ClientArea
            // 
            this._pnlTempDet1.ClientArea.Controls.Add(this._dblTempDet1);
            // 
            // _pnlTempDet1
            // 
            resources.ApplyResources(this._pnlTempDet1, "_pnlTempDet1");
            this._pnlTempDet1.Name = "_pnlTempDet1";
            // 
            // _dblTempDet1
            // 
            this._dblTempDet1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblTempDet1.DisplayString = "Det1 Temperature:";
            this._dblTempDet1.ID = null;
            this._dblTempDet1.LabelWidth = 150;
            resources.ApplyResources(this._dblTempDet1, "_dblTempDet1");
            this._dblTempDet1.Name = "_dblTempDet1";
            this._dblTempDet1.ReadOnly = false;
            this._dblTempDet1.TextBoxWidth = 80;
            // 
            // _pnlTempInj1.ClientArea
            // 
            this._pnlTempInj1.ClientArea.Controls.Add(this._dblTempInj1);
            // 
            // _pnlTempInj1
            // 
            resources.ApplyResources(this._pnlTempInj1, "_pnlTempInj1");
            this._pnlTempInj1.Name = "_pnlTempInj1";
            // 
            // _dblTempInj1
            // 
            this._dblTempInj1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblTempInj1.DisplayString = "Inj1 Temperature:";
            this._dblTempInj1.ID = null;
            this._dblTempInj1.LabelWidth = 150;
            resources.ApplyResources(this._dblTempInj1, "_dblTempInj1");
            this._dblTempInj1.Name = "_dblTempInj1";
            this._dblTempInj1.ReadOnly = false;
            this._dblTempInj1.TextBoxWidth = 80;
            // 
            // _expandTempPrg
            // 
            this._expandTempPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this._expandTempPrg.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            resources.ApplyResources(this._expandTempPrg, "_expandTempPrg");
            this._expandTempPrg.Expanded = false;
            this._expandTempPrg.ExpandedSize = new System.Drawing.Size(440, 170);
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance1.BackColor2 = System.Drawing.Color.Silver;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandTempPrg.HeaderAppearance = appearance1;
            this._expandTempPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandTempPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandTempPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandTempPrg.Name = "_expandTempPrg";
            this._expandTempPrg.TabStop = false;
            this._expandTempPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._gridTempPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // _gridTempPrg
            // 
            this._gridTempPrg.DisplayRowNum = 8;
            this._gridTempPrg.ID = null;
            resources.ApplyResources(this._gridTempPrg, "_gridTempPrg");
            this._gridTempPrg.Name = "_gridTempPrg";
            this._gridTempPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridTempPrg.ReadOnly = false;
            this._gridTempPrg.ValueName = null;
            // 
            // AddHeaterUIContents
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DeviceIcon = ((System.Drawing.Image)(resources.GetObject("$this.DeviceIcon")));
            this.MethodUITitle = MethodUIResources.ECategory_Common;
            this.Name = "AddHeaterUIContents";
            this._pnlMain.ClientArea.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this._pnlAdvance.ClientArea.ResumeLayout(false);
            this._pnlAdvance.ResumeLayout(false);
            this._pnlNormal.ClientArea.ResumeLayout(false);
            this._pnlNormal.ResumeLayout(false);
            this._pnlTempArea.ClientArea.ResumeLayout(false);
            this._pnlTempArea.ResumeLayout(false);
            this._pnlTempSatellite.ClientArea.ResumeLayout(false);
            this._pnlTempSatellite.ResumeLayout(false);
            this._pnlTempAux5.ClientArea.ResumeLayout(false);
            this._pnlTempAux5.ResumeLayout(false);
            this._pnlTempAux4.ClientArea.ResumeLayout(false);
            this._pnlTempAux4.ResumeLayout(false);
            this._pnlTempAux3.ClientArea.ResumeLayout(false);
            this._pnlTempAux3.ResumeLayout(false);
            this._pnlTempDet2.ClientArea.ResumeLayout(false);
            this._pnlTempDet2.ResumeLayout(false);
            this._pnlTempInj2.ClientArea.ResumeLayout(false);
            this._pnlTempInj2.ResumeLayout(false);
            this._pnlTempDet1.ClientArea.ResumeLayout(false);
            this._pnlTempDet1.ResumeLayout(false);
            this._pnlTempInj1.ClientArea.ResumeLayout(false);
            this._pnlTempInj1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandTempPrg)).EndInit();
            this._expandTempPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 画面を構築します。
        /// </summary>
        public AddHeaterUIContents(GCZMethodData gczMethodData)
        {
            // InitializeComponent must run first, because the lines below set IDs on controls it
            // creates.
            InitializeComponent();
            //ControlID
            this.MethodDataIDList = new System.Collections.Generic.List<string>() 
            {
                gczMethodData.HeatersMethod.GetID()
            };

            // Each input's ID is set to the ID of its heater item in the method data, which links
            // the control to that value; the designer leaves every ID null.
            this._dblTempInj1.ID = gczMethodData.HeatersMethod.Inj1Temp.GetID();
            this._dblTempDet1.ID = gczMethodData.HeatersMethod.Det1Temp.GetID();
            this._dblTempInj2.ID = gczMethodData.HeatersMethod.Inj2Temp.GetID();
            this._dblTempDet2.ID = gczMethodData.HeatersMethod.Det2Temp.GetID();
            this._dblTempAux3.ID = gczMethodData.HeatersMethod.AUX3Temp.GetID();
            this._dblTempAux4.ID = gczMethodData.HeatersMethod.AUX4Temp.GetID();
            this._dblTempAux5.ID = gczMethodData.HeatersMethod.AUX5Temp.GetID();
            this._dblTempSatellite.ID = gczMethodData.HeatersMethod.SATTemp.GetID();

            // The grid receives the expandable group box together with the program it shows.
            this._gridTempPrg.SetProgramID(gczMethodData.HeatersMethod.HeaterTempProgram, this._expandTempPrg);
            // Replaces the designer's 8 displayed rows with the program's maximum row count from
            // GCHeatersMethod.
            this._gridTempPrg.DisplayRowNum = GCHeatersMethod.HEATERTEMP_PGM_MAXROW;

            this.MethodUITitle = MethodUIResources.Title_AddHeater;

            SetExpandImage(_expandTempPrg);

            //ヘルプID
            _helpID = GC2030HelpID.Method_AddHeater + (int)GC2030HelpID.None;
        }


        /// <summary>
        /// 初期化処理を実装します。
        /// 初期セットされるViewModelを変更します。
        /// </summary>
        /// <param name="viewModel">Viewモデル</param>
        /// <param name="configData">Config情報</param>
        /// <param name="uiTitle">ユーザコントロールのタイトル</param>
        public override void SetViewModel(Calvetix.GCGenericUI.IViewModelStruct viewModel, GCZConfigData configData, string uiTitle)
        {
            // The base call comes first; ConfigData is read only after it has run.
            base.SetViewModel(viewModel, configData, uiTitle);

            //動作に必要なConfig情報を取得
            if ((ConfigData.Modules.GCHeaters.HeaterINJ1.Use.GetBoolValue() == false) ||
                (ConfigData.Modules.GCHeaters.HeaterINJ1.Purpose.GetEnumValue() != HeaterUseType.AddHeater))
            {
                // A heater's input stays visible only when its Use flag is true and its Purpose is
                // AddHeater; failing either test hides the panel. This method only hides panels
                // and never makes one visible again.
                this._pnlTempInj1.Visible = false;
            }
            if ((ConfigData.Modules.GCHeaters.HeaterDet1.Use.GetBoolValue() == false) ||
                (ConfigData.Modules.GCHeaters.HeaterDet1.Purpose.GetEnumValue() != HeaterUseType.AddHeater))
            {
                this._pnlTempDet1.Visible = false;
            }
            if ((ConfigData.Modules.GCHeaters.HeaterINJ2.Use.GetBoolValue() == false) ||
                (ConfigData.Modules.GCHeaters.HeaterINJ2.Purpose.GetEnumValue() != HeaterUseType.AddHeater))
            {
                this._pnlTempInj2.Visible = false;
            }
            if ((ConfigData.Modules.GCHeaters.HeaterDet2.Use.GetBoolValue() == false) ||
                (ConfigData.Modules.GCHeaters.HeaterDet2.Purpose.GetEnumValue() != HeaterUseType.AddHeater))
            {
                this._pnlTempDet2.Visible = false;
            }
            if ((ConfigData.Modules.GCHeaters.HeaterAUX3.Use.GetBoolValue() == false) ||
                (ConfigData.Modules.GCHeaters.HeaterAUX3.Purpose.GetEnumValue() != HeaterUseType.AddHeater))
            {
                this._pnlTempAux3.Visible = false;
            }
            if ((ConfigData.Modules.GCHeaters.HeaterAUX4.Use.GetBoolValue() == false) ||
                (ConfigData.Modules.GCHeaters.HeaterAUX4.Purpose.GetEnumValue() != HeaterUseType.AddHeater))
            {
                this._pnlTempAux4.Visible = false;
            }
            if ((ConfigData.Modules.GCHeaters.HeaterAUX5.Use.GetBoolValue() == false) ||
                (ConfigData.Modules.GCHeaters.HeaterAUX5.Purpose.GetEnumValue() != HeaterUseType.AddHeater))
            {
                this._pnlTempAux5.Visible = false;
            }

            if ((ConfigData.Modules.GCHeaters.HeaterSAT.Use.GetBoolValue() == false) ||
                (ConfigData.Modules.GCHeaters.HeaterSAT.Purpose.GetEnumValue() != HeaterUseType.AddHeater))
            {
                this._pnlTempSatellite.Visible = false;
                // Only the Satellite heater's condition also hides the temperature program group.
                // So the program grid is hidden whenever the Satellite input is hidden.
                this._expandTempPrg.Visible = false;
            }
        }
        #endregion

        #region PanelEvents
        private void ExpandedStateChanging(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Hands the cancelable event to JudgeExpandedStateChangeable; its CancelEventArgs lets
            // the expand or collapse be cancelled.
            JudgeExpandedStateChangeable(sender, e);
        }
        #endregion

        #region Others
        /// <summary>
        /// 予想トレース送信機をセットする
        /// </summary>
        /// <param name="satSender"></param>
        internal void SetExpectedTraceSender(GCZExpectedTraceSender satSender)
        {
            // Forwards the sender to the program grid only; the temperature inputs are not given
            // it.
            this._gridTempPrg.SetSender(satSender);
        }
        #endregion
    }
}
