using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
    partial class ConfigUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextUnitID;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextRomVersion;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextSerialNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextModel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextDegassingUnitID;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextDegassingSerialNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextSolenoidUnitID;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextSolenoidSerialNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveAUnitID;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveASerialNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveDUnitID;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveDSerialNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveCUnitID;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveCSerialNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveBUnitID;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveBSerialNumber;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelDegassingUnit;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelSolenoidValveUnit;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelValve;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboDegassingUnit;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSolenoidValve;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboValveD;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboValveC;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboValveB;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboValveA;
        private ErrorProvider _errorProvider;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelUnitID;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelRomVersion;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSerialNumber;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelModel;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelSolenoidValve;
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelDegassingUnitID;
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelDegassingSerialNumber;
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSolenoidValveUnit;
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSolenoidUnitID;
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSolenoidSerialNumber;
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValveType;
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValveUnitID;
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValveSerialNumber;
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValveA;
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValveB;
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValveC;
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValveD;
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            this._ultraTextUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextRomVersion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextModel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraPanelDegassingUnit = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboDegassingUnit = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraTextDegassingUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextDegassingSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraPanelSolenoidValveUnit = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboSolenoidValve = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraTextSolenoidUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextSolenoidSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraPanelValve = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboValveD = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboValveC = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboValveB = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboValveA = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraTextValveDUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveDSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveCUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveCSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveBUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveBSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveAUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveASerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._errorProvider = new ErrorProvider(this.components);
            _ultraLabelUnitID = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelRomVersion = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSerialNumber = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelModel = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSolenoidValve = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelDegassingUnitID = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelDegassingSerialNumber = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSolenoidValveUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSolenoidUnitID = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSolenoidSerialNumber = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValveType = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValveUnitID = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValveSerialNumber = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValveA = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValveB = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValveC = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValveD = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelCommon.ClientArea.SuspendLayout();
            this._ultraPanelCommon.SuspendLayout();
            this._ultraPanelGeneral.ClientArea.SuspendLayout();
            this._ultraPanelGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextUnitID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRomVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextModel)).BeginInit();
            this._ultraPanelDegassingUnit.ClientArea.SuspendLayout();
            this._ultraPanelDegassingUnit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboDegassingUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextDegassingUnitID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextDegassingSerialNumber)).BeginInit();
            this._ultraPanelSolenoidValveUnit.ClientArea.SuspendLayout();
            this._ultraPanelSolenoidValveUnit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSolenoidValve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSolenoidUnitID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSolenoidSerialNumber)).BeginInit();
            this._ultraPanelValve.ClientArea.SuspendLayout();
            this._ultraPanelValve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboValveD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboValveC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboValveB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboValveA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveDUnitID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveDSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveCUnitID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveCSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveBUnitID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveBSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveAUnitID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveASerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPanelCommon
            // 
            // 
            // _ultraPanelCommon.ClientArea
            // 
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelModel);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextModel);
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelSerialNumber);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextUnitID);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextSerialNumber);
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelUnitID);
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelRomVersion);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextRomVersion);
            resources.ApplyResources(this._ultraPanelCommon, "_ultraPanelCommon");
            // 
            // _ultraPanelGeneral
            // 
            // 
            // _ultraPanelGeneral.ClientArea
            // 
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraPanelValve);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraPanelSolenoidValveUnit);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraPanelDegassingUnit);
            resources.ApplyResources(this._ultraPanelGeneral, "_ultraPanelGeneral");
            // 
            // _ultraLabelUnitID
            // 
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelUnitID.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelUnitID, "_ultraLabelUnitID");
            _ultraLabelUnitID.Name = "_ultraLabelUnitID";
            // 
            // _ultraLabelRomVersion
            // 
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelRomVersion.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelRomVersion, "_ultraLabelRomVersion");
            _ultraLabelRomVersion.Name = "_ultraLabelRomVersion";
            // 
            // _ultraLabelSerialNumber
            // 
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelSerialNumber.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelSerialNumber, "_ultraLabelSerialNumber");
            _ultraLabelSerialNumber.Name = "_ultraLabelSerialNumber";
            // 
            // _ultraLabelModel
            // 
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelModel.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelModel, "_ultraLabelModel");
            _ultraLabelModel.Name = "_ultraLabelModel";
            // 
            // _ultraLabelSolenoidValve
            // 
            appearance28.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance28, "appearance28");
            _ultraLabelSolenoidValve.Appearance = appearance28;
            resources.ApplyResources(_ultraLabelSolenoidValve, "_ultraLabelSolenoidValve");
            _ultraLabelSolenoidValve.Name = "_ultraLabelSolenoidValve";
            // 
            // _ultraLabelDegassingUnitID
            // 
            appearance30.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance30, "appearance30");
            _ultraLabelDegassingUnitID.Appearance = appearance30;
            resources.ApplyResources(_ultraLabelDegassingUnitID, "_ultraLabelDegassingUnitID");
            _ultraLabelDegassingUnitID.Name = "_ultraLabelDegassingUnitID";
            // 
            // _ultraLabelDegassingSerialNumber
            // 
            appearance32.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance32, "appearance32");
            _ultraLabelDegassingSerialNumber.Appearance = appearance32;
            resources.ApplyResources(_ultraLabelDegassingSerialNumber, "_ultraLabelDegassingSerialNumber");
            _ultraLabelDegassingSerialNumber.Name = "_ultraLabelDegassingSerialNumber";
            // 
            // _ultraLabelSolenoidValveUnit
            // 
            appearance22.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance22, "appearance22");
            _ultraLabelSolenoidValveUnit.Appearance = appearance22;
            resources.ApplyResources(_ultraLabelSolenoidValveUnit, "_ultraLabelSolenoidValveUnit");
            _ultraLabelSolenoidValveUnit.Name = "_ultraLabelSolenoidValveUnit";
            // 
            // _ultraLabelSolenoidUnitID
            // 
            appearance24.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance24, "appearance24");
            _ultraLabelSolenoidUnitID.Appearance = appearance24;
            resources.ApplyResources(_ultraLabelSolenoidUnitID, "_ultraLabelSolenoidUnitID");
            _ultraLabelSolenoidUnitID.Name = "_ultraLabelSolenoidUnitID";
            // 
            // _ultraLabelSolenoidSerialNumber
            // 
            appearance26.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance26, "appearance26");
            _ultraLabelSolenoidSerialNumber.Appearance = appearance26;
            resources.ApplyResources(_ultraLabelSolenoidSerialNumber, "_ultraLabelSolenoidSerialNumber");
            _ultraLabelSolenoidSerialNumber.Name = "_ultraLabelSolenoidSerialNumber";
            // 
            // _ultraLabelValveType
            // 
            appearance16.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance16, "appearance16");
            _ultraLabelValveType.Appearance = appearance16;
            resources.ApplyResources(_ultraLabelValveType, "_ultraLabelValveType");
            _ultraLabelValveType.Name = "_ultraLabelValveType";
            // 
            // _ultraLabelValveUnitID
            // 
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance18, "appearance18");
            _ultraLabelValveUnitID.Appearance = appearance18;
            resources.ApplyResources(_ultraLabelValveUnitID, "_ultraLabelValveUnitID");
            _ultraLabelValveUnitID.Name = "_ultraLabelValveUnitID";
            // 
            // _ultraLabelValveSerialNumber
            // 
            appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance20, "appearance20");
            _ultraLabelValveSerialNumber.Appearance = appearance20;
            resources.ApplyResources(_ultraLabelValveSerialNumber, "_ultraLabelValveSerialNumber");
            _ultraLabelValveSerialNumber.Name = "_ultraLabelValveSerialNumber";
            // 
            // _ultraLabelValveA
            // 
            appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance15, "appearance15");
            _ultraLabelValveA.Appearance = appearance15;
            resources.ApplyResources(_ultraLabelValveA, "_ultraLabelValveA");
            _ultraLabelValveA.Name = "_ultraLabelValveA";
            // 
            // _ultraLabelValveB
            // 
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance12, "appearance12");
            _ultraLabelValveB.Appearance = appearance12;
            resources.ApplyResources(_ultraLabelValveB, "_ultraLabelValveB");
            _ultraLabelValveB.Name = "_ultraLabelValveB";
            // 
            // _ultraLabelValveC
            // 
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance9, "appearance9");
            _ultraLabelValveC.Appearance = appearance9;
            resources.ApplyResources(_ultraLabelValveC, "_ultraLabelValveC");
            _ultraLabelValveC.Name = "_ultraLabelValveC";
            // 
            // _ultraLabelValveD
            // 
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance6, "appearance6");
            _ultraLabelValveD.Appearance = appearance6;
            resources.ApplyResources(_ultraLabelValveD, "_ultraLabelValveD");
            _ultraLabelValveD.Name = "_ultraLabelValveD";
            // 
            // _ultraTextUnitID
            // 
            resources.ApplyResources(this._ultraTextUnitID, "_ultraTextUnitID");
            this._ultraTextUnitID.MaxLength = 15;
            this._ultraTextUnitID.Name = "_ultraTextUnitID";
            this._ultraTextUnitID.ValueChanged += new System.EventHandler(this.Text_ValueChanged);
            // 
            // _ultraTextRomVersion
            // 
            resources.ApplyResources(this._ultraTextRomVersion, "_ultraTextRomVersion");
            this._ultraTextRomVersion.Name = "_ultraTextRomVersion";
            this._ultraTextRomVersion.ReadOnly = true;
            // 
            // _ultraTextSerialNumber
            // 
            resources.ApplyResources(this._ultraTextSerialNumber, "_ultraTextSerialNumber");
            this._ultraTextSerialNumber.MaxLength = 15;
            this._ultraTextSerialNumber.Name = "_ultraTextSerialNumber";
            this._ultraTextSerialNumber.ValueChanged += new System.EventHandler(this.Text_ValueChanged);
            // 
            // _ultraTextModel
            // 
            resources.ApplyResources(this._ultraTextModel, "_ultraTextModel");
            this._ultraTextModel.Name = "_ultraTextModel";
            this._ultraTextModel.ReadOnly = true;
            // 
            // _ultraPanelDegassingUnit
            // 
            appearance31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelDegassingUnit.Appearance = appearance31;
            this._ultraPanelDegassingUnit.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded3;
            // 
            // _ultraPanelDegassingUnit.ClientArea
            // 
            this._ultraPanelDegassingUnit.ClientArea.Controls.Add(this._ultraComboDegassingUnit);
            this._ultraPanelDegassingUnit.ClientArea.Controls.Add(_ultraLabelSolenoidValve);
            this._ultraPanelDegassingUnit.ClientArea.Controls.Add(this._ultraTextDegassingUnitID);
            this._ultraPanelDegassingUnit.ClientArea.Controls.Add(_ultraLabelDegassingUnitID);
            this._ultraPanelDegassingUnit.ClientArea.Controls.Add(this._ultraTextDegassingSerialNumber);
            this._ultraPanelDegassingUnit.ClientArea.Controls.Add(_ultraLabelDegassingSerialNumber);
            this._ultraPanelDegassingUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelDegassingUnit, "_ultraPanelDegassingUnit");
            this._ultraPanelDegassingUnit.Name = "_ultraPanelDegassingUnit";
            // 
            // _ultraComboDegassingUnit
            // 
            this._ultraComboDegassingUnit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboDegassingUnit, "_ultraComboDegassingUnit");
            this._ultraComboDegassingUnit.Name = "_ultraComboDegassingUnit";
            this._ultraComboDegassingUnit.SelectionChanged += new System.EventHandler(this._ultraComboDegassingUnit_ValueChanged);
            // 
            // _ultraTextDegassingUnitID
            // 
            appearance29.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTextDegassingUnitID.Appearance = appearance29;
            resources.ApplyResources(this._ultraTextDegassingUnitID, "_ultraTextDegassingUnitID");
            this._ultraTextDegassingUnitID.MaxLength = 15;
            this._ultraTextDegassingUnitID.Name = "_ultraTextDegassingUnitID";
            this._ultraTextDegassingUnitID.ValueChanged += new System.EventHandler(this.Text_ValueChanged);
            // 
            // _ultraTextDegassingSerialNumber
            // 
            appearance23.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTextDegassingSerialNumber.Appearance = appearance23;
            resources.ApplyResources(this._ultraTextDegassingSerialNumber, "_ultraTextDegassingSerialNumber");
            this._ultraTextDegassingSerialNumber.MaxLength = 15;
            this._ultraTextDegassingSerialNumber.Name = "_ultraTextDegassingSerialNumber";
            this._ultraTextDegassingSerialNumber.ValueChanged += new System.EventHandler(this.Text_ValueChanged);
            // 
            // _ultraPanelSolenoidValveUnit
            // 
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelSolenoidValveUnit.Appearance = appearance11;
            this._ultraPanelSolenoidValveUnit.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded3;
            // 
            // _ultraPanelSolenoidValveUnit.ClientArea
            // 
            this._ultraPanelSolenoidValveUnit.ClientArea.Controls.Add(this._ultraComboSolenoidValve);
            this._ultraPanelSolenoidValveUnit.ClientArea.Controls.Add(_ultraLabelSolenoidValveUnit);
            this._ultraPanelSolenoidValveUnit.ClientArea.Controls.Add(this._ultraTextSolenoidUnitID);
            this._ultraPanelSolenoidValveUnit.ClientArea.Controls.Add(_ultraLabelSolenoidUnitID);
            this._ultraPanelSolenoidValveUnit.ClientArea.Controls.Add(this._ultraTextSolenoidSerialNumber);
            this._ultraPanelSolenoidValveUnit.ClientArea.Controls.Add(_ultraLabelSolenoidSerialNumber);
            this._ultraPanelSolenoidValveUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelSolenoidValveUnit, "_ultraPanelSolenoidValveUnit");
            this._ultraPanelSolenoidValveUnit.Name = "_ultraPanelSolenoidValveUnit";
            // 
            // _ultraComboSolenoidValve
            // 
            this._ultraComboSolenoidValve.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboSolenoidValve, "_ultraComboSolenoidValve");
            this._ultraComboSolenoidValve.Name = "_ultraComboSolenoidValve";
            this._ultraComboSolenoidValve.ValueChanged += new System.EventHandler(this._ultraComboSolenoidValve_ValueChanged);
            // 
            // _ultraTextSolenoidUnitID
            // 
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTextSolenoidUnitID.Appearance = appearance13;
            resources.ApplyResources(this._ultraTextSolenoidUnitID, "_ultraTextSolenoidUnitID");
            this._ultraTextSolenoidUnitID.MaxLength = 15;
            this._ultraTextSolenoidUnitID.Name = "_ultraTextSolenoidUnitID";
            this._ultraTextSolenoidUnitID.ValueChanged += new System.EventHandler(this.Text_ValueChanged);
            // 
            // _ultraTextSolenoidSerialNumber
            // 
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTextSolenoidSerialNumber.Appearance = appearance10;
            resources.ApplyResources(this._ultraTextSolenoidSerialNumber, "_ultraTextSolenoidSerialNumber");
            this._ultraTextSolenoidSerialNumber.MaxLength = 15;
            this._ultraTextSolenoidSerialNumber.Name = "_ultraTextSolenoidSerialNumber";
            this._ultraTextSolenoidSerialNumber.ValueChanged += new System.EventHandler(this.Text_ValueChanged);
            // 
            // _ultraPanelValve
            // 
            appearance27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelValve.Appearance = appearance27;
            this._ultraPanelValve.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded3;
            // 
            // _ultraPanelValve.ClientArea
            // 
            this._ultraPanelValve.ClientArea.Controls.Add(this._ultraComboValveD);
            this._ultraPanelValve.ClientArea.Controls.Add(this._ultraComboValveC);
            this._ultraPanelValve.ClientArea.Controls.Add(this._ultraComboValveB);
            this._ultraPanelValve.ClientArea.Controls.Add(this._ultraComboValveA);
            this._ultraPanelValve.ClientArea.Controls.Add(_ultraLabelValveD);
            this._ultraPanelValve.ClientArea.Controls.Add(this._ultraTextValveDUnitID);
            this._ultraPanelValve.ClientArea.Controls.Add(this._ultraTextValveDSerialNumber);
            this._ultraPanelValve.ClientArea.Controls.Add(_ultraLabelValveC);
            this._ultraPanelValve.ClientArea.Controls.Add(this._ultraTextValveCUnitID);
            this._ultraPanelValve.ClientArea.Controls.Add(this._ultraTextValveCSerialNumber);
            this._ultraPanelValve.ClientArea.Controls.Add(_ultraLabelValveB);
            this._ultraPanelValve.ClientArea.Controls.Add(this._ultraTextValveBUnitID);
            this._ultraPanelValve.ClientArea.Controls.Add(this._ultraTextValveBSerialNumber);
            this._ultraPanelValve.ClientArea.Controls.Add(_ultraLabelValveA);
            this._ultraPanelValve.ClientArea.Controls.Add(_ultraLabelValveType);
            this._ultraPanelValve.ClientArea.Controls.Add(this._ultraTextValveAUnitID);
            this._ultraPanelValve.ClientArea.Controls.Add(_ultraLabelValveUnitID);
            this._ultraPanelValve.ClientArea.Controls.Add(this._ultraTextValveASerialNumber);
            this._ultraPanelValve.ClientArea.Controls.Add(_ultraLabelValveSerialNumber);
            this._ultraPanelValve.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelValve, "_ultraPanelValve");
            this._ultraPanelValve.Name = "_ultraPanelValve";
            // 
            // _ultraComboValveD
            // 
            this._ultraComboValveD.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboValveD, "_ultraComboValveD");
            this._ultraComboValveD.Name = "_ultraComboValveD";
            this._ultraComboValveD.ValueChanged += new System.EventHandler(this._ultraComboValveD_ValueChanged);
            // 
            // _ultraComboValveC
            // 
            this._ultraComboValveC.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboValveC, "_ultraComboValveC");
            this._ultraComboValveC.Name = "_ultraComboValveC";
            this._ultraComboValveC.ValueChanged += new System.EventHandler(this._ultraComboValveC_ValueChanged);
            // 
            // _ultraComboValveB
            // 
            this._ultraComboValveB.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboValveB, "_ultraComboValveB");
            this._ultraComboValveB.Name = "_ultraComboValveB";
            this._ultraComboValveB.ValueChanged += new System.EventHandler(this._ultraComboValveB_ValueChanged);
            // 
            // _ultraComboValveA
            // 
            this._ultraComboValveA.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboValveA, "_ultraComboValveA");
            this._ultraComboValveA.Name = "_ultraComboValveA";
            this._ultraComboValveA.ValueChanged += new System.EventHandler(this._ultraComboValveA_ValueChanged);
            // 
            // _ultraTextValveDUnitID
            // 
            appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTextValveDUnitID.Appearance = appearance19;
            resources.ApplyResources(this._ultraTextValveDUnitID, "_ultraTextValveDUnitID");
            this._ultraTextValveDUnitID.MaxLength = 15;
            this._ultraTextValveDUnitID.Name = "_ultraTextValveDUnitID";
            this._ultraTextValveDUnitID.ValueChanged += new System.EventHandler(this.Text_ValueChanged);
            // 
            // _ultraTextValveDSerialNumber
            // 
            appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTextValveDSerialNumber.Appearance = appearance14;
            resources.ApplyResources(this._ultraTextValveDSerialNumber, "_ultraTextValveDSerialNumber");
            this._ultraTextValveDSerialNumber.MaxLength = 15;
            this._ultraTextValveDSerialNumber.Name = "_ultraTextValveDSerialNumber";
            this._ultraTextValveDSerialNumber.ValueChanged += new System.EventHandler(this.Text_ValueChanged);
            // 
            // _ultraTextValveCUnitID
            // 
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTextValveCUnitID.Appearance = appearance17;
            resources.ApplyResources(this._ultraTextValveCUnitID, "_ultraTextValveCUnitID");
            this._ultraTextValveCUnitID.MaxLength = 15;
            this._ultraTextValveCUnitID.Name = "_ultraTextValveCUnitID";
            this._ultraTextValveCUnitID.ValueChanged += new System.EventHandler(this.Text_ValueChanged);
            // 
            // _ultraTextValveCSerialNumber
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTextValveCSerialNumber.Appearance = appearance8;
            resources.ApplyResources(this._ultraTextValveCSerialNumber, "_ultraTextValveCSerialNumber");
            this._ultraTextValveCSerialNumber.MaxLength = 15;
            this._ultraTextValveCSerialNumber.Name = "_ultraTextValveCSerialNumber";
            this._ultraTextValveCSerialNumber.ValueChanged += new System.EventHandler(this.Text_ValueChanged);
            // 
            // _ultraTextValveBUnitID
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTextValveBUnitID.Appearance = appearance5;
            resources.ApplyResources(this._ultraTextValveBUnitID, "_ultraTextValveBUnitID");
            this._ultraTextValveBUnitID.MaxLength = 15;
            this._ultraTextValveBUnitID.Name = "_ultraTextValveBUnitID";
            this._ultraTextValveBUnitID.ValueChanged += new System.EventHandler(this.Text_ValueChanged);
            // 
            // _ultraTextValveBSerialNumber
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTextValveBSerialNumber.Appearance = appearance7;
            resources.ApplyResources(this._ultraTextValveBSerialNumber, "_ultraTextValveBSerialNumber");
            this._ultraTextValveBSerialNumber.MaxLength = 15;
            this._ultraTextValveBSerialNumber.Name = "_ultraTextValveBSerialNumber";
            this._ultraTextValveBSerialNumber.ValueChanged += new System.EventHandler(this.Text_ValueChanged);
            // 
            // _ultraTextValveAUnitID
            // 
            appearance21.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTextValveAUnitID.Appearance = appearance21;
            resources.ApplyResources(this._ultraTextValveAUnitID, "_ultraTextValveAUnitID");
            this._ultraTextValveAUnitID.MaxLength = 15;
            this._ultraTextValveAUnitID.Name = "_ultraTextValveAUnitID";
            this._ultraTextValveAUnitID.ValueChanged += new System.EventHandler(this.Text_ValueChanged);
            // 
            // _ultraTextValveASerialNumber
            // 
            appearance25.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTextValveASerialNumber.Appearance = appearance25;
            resources.ApplyResources(this._ultraTextValveASerialNumber, "_ultraTextValveASerialNumber");
            this._ultraTextValveASerialNumber.MaxLength = 15;
            this._ultraTextValveASerialNumber.Name = "_ultraTextValveASerialNumber";
            this._ultraTextValveASerialNumber.ValueChanged += new System.EventHandler(this.Text_ValueChanged);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // ConfigUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MinimumSize = new System.Drawing.Size(598, 352);
            this.Name = "ConfigUI";
            this.HelpRequested += new HelpEventHandler(ConfigUI_HelpRequested);
            this._ultraPanelCommon.ClientArea.ResumeLayout(false);
            this._ultraPanelCommon.ClientArea.PerformLayout();
            this._ultraPanelCommon.ResumeLayout(false);
            this._ultraPanelGeneral.ClientArea.ResumeLayout(false);
            this._ultraPanelGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextUnitID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRomVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextModel)).EndInit();
            this._ultraPanelDegassingUnit.ClientArea.ResumeLayout(false);
            this._ultraPanelDegassingUnit.ClientArea.PerformLayout();
            this._ultraPanelDegassingUnit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboDegassingUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextDegassingUnitID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextDegassingSerialNumber)).EndInit();
            this._ultraPanelSolenoidValveUnit.ClientArea.ResumeLayout(false);
            this._ultraPanelSolenoidValveUnit.ClientArea.PerformLayout();
            this._ultraPanelSolenoidValveUnit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSolenoidValve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSolenoidUnitID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSolenoidSerialNumber)).EndInit();
            this._ultraPanelValve.ClientArea.ResumeLayout(false);
            this._ultraPanelValve.ClientArea.PerformLayout();
            this._ultraPanelValve.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboValveD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboValveC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboValveB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboValveA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveDUnitID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveDSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveCUnitID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveCSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveBUnitID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveBSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveAUnitID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveASerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion
    }
}
