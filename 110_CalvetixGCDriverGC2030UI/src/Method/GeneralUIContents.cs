/*
 * Builds the General method page for a GC2030 method editor: a ready-check group whose checkboxes
 * sit in six tiles, plus collapsible groups for a pre-run program grid, a time program grid,
 * detector flame switches, auto-zero after ready and a prep start choice. InitializeComponent
 * creates and arranges every control with a null ID. The constructor then gives each control the
 * ID of the matching item in the supplied method data, so it has to run after InitializeComponent.
 * SetViewModel later hides each tile that has no enabled item, using the ready-check structure
 * kept in _allIDs. All five collapsible groups send their expand and collapse requests to one
 * handler that defers to JudgeExpandedStateChangeable.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Calvetix.GCDriver.GCUIControl;
using Infragistics.Win.Misc;

using Calvetix.GCGenericUI;

using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030UI.Method.UIControl;
using Calvetix.GCDriver.GC2030GasFlowCalc;
using Calvetix.GCDriver.GC2030Definitions;


namespace Calvetix.GCDriver.GC2030UI.Method
{
    /// <summary>
    /// GeneralUIContents
    /// </summary>
    public partial class GeneralUIContents : DeviceMethodUIBase
    {
        /// <summary>
        /// Designer component container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Group box placed in _pnlNormal; it holds the external-wait checkbox and the tile panel
        /// with the per-unit ready-check checkboxes.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox _grpReadyCheck;
        /// <summary>
        /// Tile panel laid out as a 2-column by 3-row grid in normal mode; each tile has a fixed
        /// (column, row) cell set in InitializeComponent, e.g. heater unit at (0,0) and additional
        /// flow at (1,2).
        /// </summary>
        private Infragistics.Win.Misc.UltraTilePanel _tilePanelUnits;
        /// <summary>
        /// Each tile hosts one auto-scrolling panel of checkboxes; its Visible flag is recalculated
        /// in SetViewModel from the matching _allIDs group.
        /// </summary>
        private Infragistics.Win.Misc.UltraTile _tileHeaterUnit;
        private Infragistics.Win.Misc.UltraTile _tileInjFlow;
        private Infragistics.Win.Misc.UltraTile _tileDetFTDBID;
        private Infragistics.Win.Misc.UltraTile _tileDetApcFlow;
        private Infragistics.Win.Misc.UltraTile _tileBaselineDrift;
        private Infragistics.Win.Misc.UltraTile _tileAddFlow;
        private Infragistics.Win.Misc.UltraPanel _pnlHeaterUnit;
        /// <summary>
        /// Ready-check checkboxes: the constructor binds each one by ID to a single ready item of
        /// the method data, and DisplayString sets its label.
        /// </summary>
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkHeaterUnitInj1;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkHeaterUnitOven;
        private Infragistics.Win.Misc.UltraPanel _pnlInjFlow;
        private Infragistics.Win.Misc.UltraPanel _pnlDetFTDBID;
        private Infragistics.Win.Misc.UltraPanel _pnlDetApcFlow;
        private Infragistics.Win.Misc.UltraPanel _pnlBaselineDrift;
        private Infragistics.Win.Misc.UltraPanel _pnlAddFlow;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkHeaterUnitAux5;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkHeaterUnitAux4;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkHeaterUnitAux3;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkHeaterUnitDet2;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkHeaterUnitInj2;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkHeaterUnitDet1;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkHeaterUnitSAT;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkExtWait;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkInjFlowInj2Purge;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkInjFlowInj2Carrier;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkInjFlowInj1Purge;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkInjFlowInj1Carrier;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetFTDBIDDet4;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetFTDBIDDet3;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetFTDBIDDet2;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetFTDBIDDet1;
        /// <summary>
        /// Detector APC checkboxes follow two naming patterns (DetApcFlowDetN... and
        /// DetApcFlowN...), so a search for one detector's controls has to cover both.
        /// </summary>
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetApcFlowDet4Air;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetApcFlowDet4H2;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetApcFlowDet4Makeup;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetApcFlowDet3Air;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetApcFlowDet3H2;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetApcFlowDet3Makeup;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetApcFlowDet2Air;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetApcFlowDet2H2;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetApcFlowDet2Makeup;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetApcFlow1Air;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetApcFlow1H2;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetApcFlow1Makeup;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkBaselineDriftDet4;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkBaselineDriftDet3;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkBaselineDriftDet2;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkBaselineDriftDet1;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkAddFlowApc18;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkAddFlowApc17;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkAddFlowApc16;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkAddFlowApc15;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkAddFlowApc14;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkAddFlowApc13;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkAddFlowApc12;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkAddFlowApc11;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkAddFlowApc10;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkAddFlowApc9;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkAddFlowApc8;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkAddFlowApc7;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkAddFlowApc6;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkAddFlowApc5;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkAddFlowApc4;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkAddFlowApc3;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkAddFlowApc2;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkAddFlowApc1;
        /// <summary>
        /// Collapsible groups; only the pre-run and time program groups are set to start collapsed,
        /// and every group's ExpandedStateChanging event goes to the shared handler.
        /// </summary>
        private Infragistics.Win.Misc.UltraExpandableGroupBox _expandPrerunPrg;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _expandAutoZeroAfterReady;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _expandAuto;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _expandTimePrg;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkInjFlowInj4Purge;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkInjFlowInj4Carrier;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkInjFlowInj3Purge;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkInjFlowInj3Carrier;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkAddFlowAft4;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkAddFlowAft3;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkAddFlowAft2;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkAddFlowAft1;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkAutoZeroAfterReady;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkReignite;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkAutoFlameOff;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkAutoFlameOn;
        /// <summary>
        /// Program grids are bound with SetProgramID in the constructor, which also replaces the
        /// 100-row display count set here.
        /// </summary>
        private Calvetix.GCDriver.GC2030UI.Method.UIControl.TimeProgramGridUI _gridPrerunPrg;
        private Calvetix.GCDriver.GC2030UI.Method.UIControl.TimeProgramGridUI _gridTimePrg;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetApcFlow1ECDGas;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetApcFlow1DischargeGas;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetApcFlow1RefGas;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetApcFlow2RefGas;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetApcFlow2DischargeGas;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetApcFlow2ECDGas;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetApcFlow4RefGas;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetApcFlow3RefGas;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetApcFlow4DischargeGas;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetApcFlow4ECDGas;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetApcFlow3DischargeGas;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkDetApcFlow3ECDGas;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _expandPrep;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel5;
        /// <summary>
        /// Radio selector for the prep start item; the constructor takes its group caption from the
        /// prep item's display name.
        /// </summary>
        private Calvetix.GCDriver.GCUIControl.EnumRadioUI _ePrepStart;
        /// <summary>
        /// Ready-check structure of the general method, kept so SetViewModel can enumerate each
        /// tile's item IDs after construction.
        /// </summary>
        ReadyCheckModules _allIDs;

        /// <summary>
        /// 破棄
        /// </summary>
        /// <param name="disposing">リソースが破棄される場合は true、破棄されない場合は false
        /// </param>
        ///
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose; when called with false,
            // only the base cleanup runs.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Suspends layout on every container, creates all controls, adds the checkboxes to the six
        /// unit panels and tiles, places the collapsible groups in _pnlAdvance and the ready-check
        /// group in _pnlNormal, and applies localized resources. It then resumes layout on the same
        /// containers. ApplyResources looks up entries by the string prefix it is given, so those
        /// strings must match the resource file. Every bound control leaves here with ID null, and
        /// the constructor fills it in.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralUIContents));
            this._pnlHeaterUnit = new Infragistics.Win.Misc.UltraPanel();
            this._bchkHeaterUnitSAT = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkHeaterUnitAux5 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkHeaterUnitAux4 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkHeaterUnitAux3 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkHeaterUnitDet2 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkHeaterUnitInj2 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkHeaterUnitDet1 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkHeaterUnitInj1 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkHeaterUnitOven = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._pnlInjFlow = new Infragistics.Win.Misc.UltraPanel();
            this._bchkInjFlowInj4Purge = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkInjFlowInj4Carrier = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkInjFlowInj3Purge = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkInjFlowInj3Carrier = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkInjFlowInj2Purge = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkInjFlowInj2Carrier = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkInjFlowInj1Purge = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkInjFlowInj1Carrier = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._pnlDetFTDBID = new Infragistics.Win.Misc.UltraPanel();
            this._bchkDetFTDBIDDet4 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkDetFTDBIDDet3 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkDetFTDBIDDet2 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkDetFTDBIDDet1 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._pnlDetApcFlow = new Infragistics.Win.Misc.UltraPanel();
            this._bchkDetApcFlow4RefGas = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkDetApcFlow4DischargeGas = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkDetApcFlow4ECDGas = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkDetApcFlowDet4Air = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkDetApcFlowDet4H2 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkDetApcFlowDet4Makeup = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkDetApcFlow3RefGas = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkDetApcFlow3DischargeGas = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkDetApcFlow3ECDGas = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkDetApcFlowDet3Air = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkDetApcFlowDet3H2 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkDetApcFlowDet3Makeup = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkDetApcFlow2RefGas = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkDetApcFlow2DischargeGas = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkDetApcFlow2ECDGas = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkDetApcFlowDet2Air = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkDetApcFlowDet2H2 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkDetApcFlowDet2Makeup = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkDetApcFlow1RefGas = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkDetApcFlow1DischargeGas = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkDetApcFlow1ECDGas = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkDetApcFlow1Air = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkDetApcFlow1H2 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkDetApcFlow1Makeup = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._pnlBaselineDrift = new Infragistics.Win.Misc.UltraPanel();
            this._bchkBaselineDriftDet4 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkBaselineDriftDet3 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkBaselineDriftDet2 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkBaselineDriftDet1 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._pnlAddFlow = new Infragistics.Win.Misc.UltraPanel();
            this._bchkAddFlowAft4 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkAddFlowAft3 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkAddFlowAft2 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkAddFlowAft1 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkAddFlowApc18 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkAddFlowApc17 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkAddFlowApc16 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkAddFlowApc15 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkAddFlowApc14 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkAddFlowApc13 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkAddFlowApc12 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkAddFlowApc11 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkAddFlowApc10 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkAddFlowApc9 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkAddFlowApc8 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkAddFlowApc7 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkAddFlowApc6 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkAddFlowApc5 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkAddFlowApc4 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkAddFlowApc3 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkAddFlowApc2 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkAddFlowApc1 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._grpReadyCheck = new Infragistics.Win.Misc.UltraGroupBox();
            this._bchkExtWait = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._tilePanelUnits = new Infragistics.Win.Misc.UltraTilePanel();
            this._tileHeaterUnit = new Infragistics.Win.Misc.UltraTile();
            this._tileInjFlow = new Infragistics.Win.Misc.UltraTile();
            this._tileDetFTDBID = new Infragistics.Win.Misc.UltraTile();
            this._tileDetApcFlow = new Infragistics.Win.Misc.UltraTile();
            this._tileBaselineDrift = new Infragistics.Win.Misc.UltraTile();
            this._tileAddFlow = new Infragistics.Win.Misc.UltraTile();
            this._expandPrerunPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridPrerunPrg = new TimeProgramGridUI();
            this._expandTimePrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridTimePrg = new TimeProgramGridUI();
            this._expandAuto = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._bchkReignite = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkAutoFlameOff = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkAutoFlameOn = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._expandAutoZeroAfterReady = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._bchkAutoZeroAfterReady = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._expandPrep = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel5 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._ePrepStart = new Calvetix.GCDriver.GCUIControl.EnumRadioUI();
            this._pnlMain.ClientArea.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._pnlAdvance.ClientArea.SuspendLayout();
            this._pnlAdvance.SuspendLayout();
            this._pnlNormal.ClientArea.SuspendLayout();
            this._pnlNormal.SuspendLayout();
            this._pnlHeaterUnit.ClientArea.SuspendLayout();
            this._pnlHeaterUnit.SuspendLayout();
            this._pnlInjFlow.ClientArea.SuspendLayout();
            this._pnlInjFlow.SuspendLayout();
            this._pnlDetFTDBID.ClientArea.SuspendLayout();
            this._pnlDetFTDBID.SuspendLayout();
            this._pnlDetApcFlow.ClientArea.SuspendLayout();
            this._pnlDetApcFlow.SuspendLayout();
            this._pnlBaselineDrift.ClientArea.SuspendLayout();
            this._pnlBaselineDrift.SuspendLayout();
            this._pnlAddFlow.ClientArea.SuspendLayout();
            this._pnlAddFlow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grpReadyCheck)).BeginInit();
            this._grpReadyCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._tilePanelUnits)).BeginInit();
            this._tilePanelUnits.SuspendLayout();
            this._tileHeaterUnit.SuspendLayout();
            this._tileInjFlow.SuspendLayout();
            this._tileDetFTDBID.SuspendLayout();
            this._tileDetApcFlow.SuspendLayout();
            this._tileBaselineDrift.SuspendLayout();
            this._tileAddFlow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandPrerunPrg)).BeginInit();
            this._expandPrerunPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandTimePrg)).BeginInit();
            this._expandTimePrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAuto)).BeginInit();
            this._expandAuto.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAutoZeroAfterReady)).BeginInit();
            this._expandAutoZeroAfterReady.SuspendLayout();
            this.ultraExpandableGroupBoxPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandPrep)).BeginInit();
            this._expandPrep.SuspendLayout();
            this.ultraExpandableGroupBoxPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlAdvance.ClientArea
            // 
            this._pnlAdvance.ClientArea.Controls.Add(this._expandPrep);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAutoZeroAfterReady);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAuto);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandTimePrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandPrerunPrg);
            this._pnlAdvance.MinimumSize = new System.Drawing.Size(220, 456);
            // 
            // _pnlNormal.ClientArea
            // 
            this._pnlNormal.ClientArea.Controls.Add(this._grpReadyCheck);
            // 
            // _pnlHeaterUnit
            // 
            this._pnlHeaterUnit.AutoScroll = true;
            // 
            // _pnlHeaterUnit.ClientArea
            // 
            this._pnlHeaterUnit.ClientArea.Controls.Add(this._bchkHeaterUnitSAT);
            this._pnlHeaterUnit.ClientArea.Controls.Add(this._bchkHeaterUnitAux5);
            this._pnlHeaterUnit.ClientArea.Controls.Add(this._bchkHeaterUnitAux4);
            this._pnlHeaterUnit.ClientArea.Controls.Add(this._bchkHeaterUnitAux3);
            this._pnlHeaterUnit.ClientArea.Controls.Add(this._bchkHeaterUnitDet2);
            this._pnlHeaterUnit.ClientArea.Controls.Add(this._bchkHeaterUnitInj2);
            this._pnlHeaterUnit.ClientArea.Controls.Add(this._bchkHeaterUnitDet1);
            this._pnlHeaterUnit.ClientArea.Controls.Add(this._bchkHeaterUnitInj1);
            this._pnlHeaterUnit.ClientArea.Controls.Add(this._bchkHeaterUnitOven);
            resources.ApplyResources(this._pnlHeaterUnit, "_pnlHeaterUnit");
            this._pnlHeaterUnit.Name = "_pnlHeaterUnit";
            // 
            // _bchkHeaterUnitSAT
            // 
            this._bchkHeaterUnitSAT.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkHeaterUnitSAT.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkHeaterUnitSAT.DisplayString = "Satellite";
            resources.ApplyResources(this._bchkHeaterUnitSAT, "_bchkHeaterUnitSAT");
            this._bchkHeaterUnitSAT.ID = null;
            this._bchkHeaterUnitSAT.Name = "_bchkHeaterUnitSAT";
            this._bchkHeaterUnitSAT.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkHeaterUnitSAT.ReadOnly = false;
            this._bchkHeaterUnitSAT.UseOverrideDisplayString = false;
            // 
            // _bchkHeaterUnitAux5
            // 
            this._bchkHeaterUnitAux5.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkHeaterUnitAux5.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkHeaterUnitAux5.DisplayString = "AUX5";
            resources.ApplyResources(this._bchkHeaterUnitAux5, "_bchkHeaterUnitAux5");
            this._bchkHeaterUnitAux5.ID = null;
            this._bchkHeaterUnitAux5.Name = "_bchkHeaterUnitAux5";
            this._bchkHeaterUnitAux5.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkHeaterUnitAux5.ReadOnly = false;
            this._bchkHeaterUnitAux5.UseOverrideDisplayString = false;
            // 
            // _bchkHeaterUnitAux4
            // 
            this._bchkHeaterUnitAux4.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkHeaterUnitAux4.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkHeaterUnitAux4.DisplayString = "AUX4";
            resources.ApplyResources(this._bchkHeaterUnitAux4, "_bchkHeaterUnitAux4");
            this._bchkHeaterUnitAux4.ID = null;
            this._bchkHeaterUnitAux4.Name = "_bchkHeaterUnitAux4";
            this._bchkHeaterUnitAux4.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkHeaterUnitAux4.ReadOnly = false;
            this._bchkHeaterUnitAux4.UseOverrideDisplayString = false;
            // 
            // _bchkHeaterUnitAux3
            // 
            this._bchkHeaterUnitAux3.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkHeaterUnitAux3.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkHeaterUnitAux3.DisplayString = "AUX3";
            resources.ApplyResources(this._bchkHeaterUnitAux3, "_bchkHeaterUnitAux3");
            this._bchkHeaterUnitAux3.ID = null;
            this._bchkHeaterUnitAux3.Name = "_bchkHeaterUnitAux3";
            this._bchkHeaterUnitAux3.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkHeaterUnitAux3.ReadOnly = false;
            this._bchkHeaterUnitAux3.UseOverrideDisplayString = false;
            // 
            // _bchkHeaterUnitDet2
            // 
            this._bchkHeaterUnitDet2.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkHeaterUnitDet2.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkHeaterUnitDet2.DisplayString = "DET2";
            resources.ApplyResources(this._bchkHeaterUnitDet2, "_bchkHeaterUnitDet2");
            this._bchkHeaterUnitDet2.ID = null;
            this._bchkHeaterUnitDet2.Name = "_bchkHeaterUnitDet2";
            this._bchkHeaterUnitDet2.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkHeaterUnitDet2.ReadOnly = false;
            this._bchkHeaterUnitDet2.UseOverrideDisplayString = false;
            // 
            // _bchkHeaterUnitInj2
            // 
            this._bchkHeaterUnitInj2.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkHeaterUnitInj2.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkHeaterUnitInj2.DisplayString = "INJ2";
            resources.ApplyResources(this._bchkHeaterUnitInj2, "_bchkHeaterUnitInj2");
            this._bchkHeaterUnitInj2.ID = null;
            this._bchkHeaterUnitInj2.Name = "_bchkHeaterUnitInj2";
            this._bchkHeaterUnitInj2.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkHeaterUnitInj2.ReadOnly = false;
            this._bchkHeaterUnitInj2.UseOverrideDisplayString = false;
            // 
            // _bchkHeaterUnitDet1
            // 
            this._bchkHeaterUnitDet1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkHeaterUnitDet1.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkHeaterUnitDet1.DisplayString = "DET1";
            resources.ApplyResources(this._bchkHeaterUnitDet1, "_bchkHeaterUnitDet1");
            this._bchkHeaterUnitDet1.ID = null;
            this._bchkHeaterUnitDet1.Name = "_bchkHeaterUnitDet1";
            this._bchkHeaterUnitDet1.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkHeaterUnitDet1.ReadOnly = false;
            this._bchkHeaterUnitDet1.UseOverrideDisplayString = false;
            // 
            // _bchkHeaterUnitInj1
            // 
            this._bchkHeaterUnitInj1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkHeaterUnitInj1.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkHeaterUnitInj1.DisplayString = "INJ1";
            resources.ApplyResources(this._bchkHeaterUnitInj1, "_bchkHeaterUnitInj1");
            this._bchkHeaterUnitInj1.ID = null;
            this._bchkHeaterUnitInj1.Name = "_bchkHeaterUnitInj1";
            this._bchkHeaterUnitInj1.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkHeaterUnitInj1.ReadOnly = false;
            this._bchkHeaterUnitInj1.UseOverrideDisplayString = false;
            // 
            // _bchkHeaterUnitOven
            // 
            this._bchkHeaterUnitOven.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkHeaterUnitOven.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkHeaterUnitOven.DisplayString = "Column";
            resources.ApplyResources(this._bchkHeaterUnitOven, "_bchkHeaterUnitOven");
            this._bchkHeaterUnitOven.ID = null;
            this._bchkHeaterUnitOven.Name = "_bchkHeaterUnitOven";
            this._bchkHeaterUnitOven.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkHeaterUnitOven.ReadOnly = false;
            this._bchkHeaterUnitOven.UseOverrideDisplayString = false;
            // 
            // _pnlInjFlow
            // 
            this._pnlInjFlow.AutoScroll = true;
            // 
            // _pnlInjFlow.ClientArea
            // 
            this._pnlInjFlow.ClientArea.Controls.Add(this._bchkInjFlowInj4Purge);
            this._pnlInjFlow.ClientArea.Controls.Add(this._bchkInjFlowInj4Carrier);
            this._pnlInjFlow.ClientArea.Controls.Add(this._bchkInjFlowInj3Purge);
            this._pnlInjFlow.ClientArea.Controls.Add(this._bchkInjFlowInj3Carrier);
            this._pnlInjFlow.ClientArea.Controls.Add(this._bchkInjFlowInj2Purge);
            this._pnlInjFlow.ClientArea.Controls.Add(this._bchkInjFlowInj2Carrier);
            this._pnlInjFlow.ClientArea.Controls.Add(this._bchkInjFlowInj1Purge);
            this._pnlInjFlow.ClientArea.Controls.Add(this._bchkInjFlowInj1Carrier);
            resources.ApplyResources(this._pnlInjFlow, "_pnlInjFlow");
            this._pnlInjFlow.Name = "_pnlInjFlow";
            // 
            // _bchkInjFlowInj4Purge
            // 
            this._bchkInjFlowInj4Purge.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkInjFlowInj4Purge.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkInjFlowInj4Purge.DisplayString = "INJ4 purge";
            resources.ApplyResources(this._bchkInjFlowInj4Purge, "_bchkInjFlowInj4Purge");
            this._bchkInjFlowInj4Purge.ID = null;
            this._bchkInjFlowInj4Purge.Name = "_bchkInjFlowInj4Purge";
            this._bchkInjFlowInj4Purge.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkInjFlowInj4Purge.ReadOnly = false;
            this._bchkInjFlowInj4Purge.UseOverrideDisplayString = false;
            // 
            // _bchkInjFlowInj4Carrier
            // 
            this._bchkInjFlowInj4Carrier.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkInjFlowInj4Carrier.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkInjFlowInj4Carrier.DisplayString = "INJ4 carrier";
            resources.ApplyResources(this._bchkInjFlowInj4Carrier, "_bchkInjFlowInj4Carrier");
            this._bchkInjFlowInj4Carrier.ID = null;
            this._bchkInjFlowInj4Carrier.Name = "_bchkInjFlowInj4Carrier";
            this._bchkInjFlowInj4Carrier.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkInjFlowInj4Carrier.ReadOnly = false;
            this._bchkInjFlowInj4Carrier.UseOverrideDisplayString = false;
            // 
            // _bchkInjFlowInj3Purge
            // 
            this._bchkInjFlowInj3Purge.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkInjFlowInj3Purge.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkInjFlowInj3Purge.DisplayString = "INJ3 purge";
            resources.ApplyResources(this._bchkInjFlowInj3Purge, "_bchkInjFlowInj3Purge");
            this._bchkInjFlowInj3Purge.ID = null;
            this._bchkInjFlowInj3Purge.Name = "_bchkInjFlowInj3Purge";
            this._bchkInjFlowInj3Purge.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkInjFlowInj3Purge.ReadOnly = false;
            this._bchkInjFlowInj3Purge.UseOverrideDisplayString = false;
            // 
            // _bchkInjFlowInj3Carrier
            // 
            this._bchkInjFlowInj3Carrier.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkInjFlowInj3Carrier.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkInjFlowInj3Carrier.DisplayString = "INJ3 carrier";
            resources.ApplyResources(this._bchkInjFlowInj3Carrier, "_bchkInjFlowInj3Carrier");
            this._bchkInjFlowInj3Carrier.ID = null;
            this._bchkInjFlowInj3Carrier.Name = "_bchkInjFlowInj3Carrier";
            this._bchkInjFlowInj3Carrier.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkInjFlowInj3Carrier.ReadOnly = false;
            this._bchkInjFlowInj3Carrier.UseOverrideDisplayString = false;
            // 
            // _bchkInjFlowInj2Purge
            // 
            this._bchkInjFlowInj2Purge.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkInjFlowInj2Purge.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkInjFlowInj2Purge.DisplayString = "INJ2 purge";
            resources.ApplyResources(this._bchkInjFlowInj2Purge, "_bchkInjFlowInj2Purge");
            this._bchkInjFlowInj2Purge.ID = null;
            this._bchkInjFlowInj2Purge.Name = "_bchkInjFlowInj2Purge";
            this._bchkInjFlowInj2Purge.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkInjFlowInj2Purge.ReadOnly = false;
            this._bchkInjFlowInj2Purge.UseOverrideDisplayString = false;
            // 
            // _bchkInjFlowInj2Carrier
            // 
            this._bchkInjFlowInj2Carrier.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkInjFlowInj2Carrier.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkInjFlowInj2Carrier.DisplayString = "INJ2 carrier";
            resources.ApplyResources(this._bchkInjFlowInj2Carrier, "_bchkInjFlowInj2Carrier");
            this._bchkInjFlowInj2Carrier.ID = null;
            this._bchkInjFlowInj2Carrier.Name = "_bchkInjFlowInj2Carrier";
            this._bchkInjFlowInj2Carrier.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkInjFlowInj2Carrier.ReadOnly = false;
            this._bchkInjFlowInj2Carrier.UseOverrideDisplayString = false;
            // 
            // _bchkInjFlowInj1Purge
            // 
            this._bchkInjFlowInj1Purge.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkInjFlowInj1Purge.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkInjFlowInj1Purge.DisplayString = "INJ1 purge";
            resources.ApplyResources(this._bchkInjFlowInj1Purge, "_bchkInjFlowInj1Purge");
            this._bchkInjFlowInj1Purge.ID = null;
            this._bchkInjFlowInj1Purge.Name = "_bchkInjFlowInj1Purge";
            this._bchkInjFlowInj1Purge.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkInjFlowInj1Purge.ReadOnly = false;
            this._bchkInjFlowInj1Purge.UseOverrideDisplayString = false;
            // 
            // _bchkInjFlowInj1Carrier
            // 
            this._bchkInjFlowInj1Carrier.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkInjFlowInj1Carrier.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkInjFlowInj1Carrier.DisplayString = "INJ1 carrier";
            resources.ApplyResources(this._bchkInjFlowInj1Carrier, "_bchkInjFlowInj1Carrier");
            this._bchkInjFlowInj1Carrier.ID = null;
            this._bchkInjFlowInj1Carrier.Name = "_bchkInjFlowInj1Carrier";
            this._bchkInjFlowInj1Carrier.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkInjFlowInj1Carrier.ReadOnly = false;
            this._bchkInjFlowInj1Carrier.UseOverrideDisplayString = false;
            // 
            // _pnlDetFTDBID
            // 
            this._pnlDetFTDBID.AutoScroll = true;
            // 
            // _pnlDetFTDBID.ClientArea
            // 
            this._pnlDetFTDBID.ClientArea.Controls.Add(this._bchkDetFTDBIDDet4);
            this._pnlDetFTDBID.ClientArea.Controls.Add(this._bchkDetFTDBIDDet3);
            this._pnlDetFTDBID.ClientArea.Controls.Add(this._bchkDetFTDBIDDet2);
            this._pnlDetFTDBID.ClientArea.Controls.Add(this._bchkDetFTDBIDDet1);
            resources.ApplyResources(this._pnlDetFTDBID, "_pnlDetFTDBID");
            this._pnlDetFTDBID.Name = "_pnlDetFTDBID";
            // 
            // _bchkDetFTDBIDDet4
            // 
            this._bchkDetFTDBIDDet4.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetFTDBIDDet4.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetFTDBIDDet4.DisplayString = "DET4";
            resources.ApplyResources(this._bchkDetFTDBIDDet4, "_bchkDetFTDBIDDet4");
            this._bchkDetFTDBIDDet4.ID = null;
            this._bchkDetFTDBIDDet4.Name = "_bchkDetFTDBIDDet4";
            this._bchkDetFTDBIDDet4.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetFTDBIDDet4.ReadOnly = false;
            this._bchkDetFTDBIDDet4.UseOverrideDisplayString = false;
            // 
            // _bchkDetFTDBIDDet3
            // 
            this._bchkDetFTDBIDDet3.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetFTDBIDDet3.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetFTDBIDDet3.DisplayString = "DET3";
            resources.ApplyResources(this._bchkDetFTDBIDDet3, "_bchkDetFTDBIDDet3");
            this._bchkDetFTDBIDDet3.ID = null;
            this._bchkDetFTDBIDDet3.Name = "_bchkDetFTDBIDDet3";
            this._bchkDetFTDBIDDet3.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetFTDBIDDet3.ReadOnly = false;
            this._bchkDetFTDBIDDet3.UseOverrideDisplayString = false;
            // 
            // _bchkDetFTDBIDDet2
            // 
            this._bchkDetFTDBIDDet2.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetFTDBIDDet2.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetFTDBIDDet2.DisplayString = "DET2";
            resources.ApplyResources(this._bchkDetFTDBIDDet2, "_bchkDetFTDBIDDet2");
            this._bchkDetFTDBIDDet2.ID = null;
            this._bchkDetFTDBIDDet2.Name = "_bchkDetFTDBIDDet2";
            this._bchkDetFTDBIDDet2.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetFTDBIDDet2.ReadOnly = false;
            this._bchkDetFTDBIDDet2.UseOverrideDisplayString = false;
            // 
            // _bchkDetFTDBIDDet1
            // 
            this._bchkDetFTDBIDDet1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetFTDBIDDet1.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetFTDBIDDet1.DisplayString = "DET1";
            resources.ApplyResources(this._bchkDetFTDBIDDet1, "_bchkDetFTDBIDDet1");
            this._bchkDetFTDBIDDet1.ID = null;
            this._bchkDetFTDBIDDet1.Name = "_bchkDetFTDBIDDet1";
            this._bchkDetFTDBIDDet1.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetFTDBIDDet1.ReadOnly = false;
            this._bchkDetFTDBIDDet1.UseOverrideDisplayString = false;
            // 
            // _pnlDetApcFlow
            // 
            this._pnlDetApcFlow.AutoScroll = true;
            // 
            // _pnlDetApcFlow.ClientArea
            // 
            this._pnlDetApcFlow.ClientArea.Controls.Add(this._bchkDetApcFlow4RefGas);
            this._pnlDetApcFlow.ClientArea.Controls.Add(this._bchkDetApcFlow4DischargeGas);
            this._pnlDetApcFlow.ClientArea.Controls.Add(this._bchkDetApcFlow4ECDGas);
            this._pnlDetApcFlow.ClientArea.Controls.Add(this._bchkDetApcFlowDet4Air);
            this._pnlDetApcFlow.ClientArea.Controls.Add(this._bchkDetApcFlowDet4H2);
            this._pnlDetApcFlow.ClientArea.Controls.Add(this._bchkDetApcFlowDet4Makeup);
            this._pnlDetApcFlow.ClientArea.Controls.Add(this._bchkDetApcFlow3RefGas);
            this._pnlDetApcFlow.ClientArea.Controls.Add(this._bchkDetApcFlow3DischargeGas);
            this._pnlDetApcFlow.ClientArea.Controls.Add(this._bchkDetApcFlow3ECDGas);
            this._pnlDetApcFlow.ClientArea.Controls.Add(this._bchkDetApcFlowDet3Air);
            this._pnlDetApcFlow.ClientArea.Controls.Add(this._bchkDetApcFlowDet3H2);
            this._pnlDetApcFlow.ClientArea.Controls.Add(this._bchkDetApcFlowDet3Makeup);
            this._pnlDetApcFlow.ClientArea.Controls.Add(this._bchkDetApcFlow2RefGas);
            this._pnlDetApcFlow.ClientArea.Controls.Add(this._bchkDetApcFlow2DischargeGas);
            this._pnlDetApcFlow.ClientArea.Controls.Add(this._bchkDetApcFlow2ECDGas);
            this._pnlDetApcFlow.ClientArea.Controls.Add(this._bchkDetApcFlowDet2Air);
            this._pnlDetApcFlow.ClientArea.Controls.Add(this._bchkDetApcFlowDet2H2);
            this._pnlDetApcFlow.ClientArea.Controls.Add(this._bchkDetApcFlowDet2Makeup);
            this._pnlDetApcFlow.ClientArea.Controls.Add(this._bchkDetApcFlow1RefGas);
            this._pnlDetApcFlow.ClientArea.Controls.Add(this._bchkDetApcFlow1DischargeGas);
            this._pnlDetApcFlow.ClientArea.Controls.Add(this._bchkDetApcFlow1ECDGas);
            this._pnlDetApcFlow.ClientArea.Controls.Add(this._bchkDetApcFlow1Air);
            this._pnlDetApcFlow.ClientArea.Controls.Add(this._bchkDetApcFlow1H2);
            this._pnlDetApcFlow.ClientArea.Controls.Add(this._bchkDetApcFlow1Makeup);
            resources.ApplyResources(this._pnlDetApcFlow, "_pnlDetApcFlow");
            this._pnlDetApcFlow.Name = "_pnlDetApcFlow";
            // 
            // _bchkDetApcFlow4RefGas
            // 
            this._bchkDetApcFlow4RefGas.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetApcFlow4RefGas.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow4RefGas.DisplayString = "DetAPC4 Ref gas";
            resources.ApplyResources(this._bchkDetApcFlow4RefGas, "_bchkDetApcFlow4RefGas");
            this._bchkDetApcFlow4RefGas.ID = null;
            this._bchkDetApcFlow4RefGas.Name = "_bchkDetApcFlow4RefGas";
            this._bchkDetApcFlow4RefGas.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow4RefGas.ReadOnly = false;
            this._bchkDetApcFlow4RefGas.UseOverrideDisplayString = false;
            // 
            // _bchkDetApcFlow4DischargeGas
            // 
            this._bchkDetApcFlow4DischargeGas.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetApcFlow4DischargeGas.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow4DischargeGas.DisplayString = "DetAPC4 Discharge gas";
            resources.ApplyResources(this._bchkDetApcFlow4DischargeGas, "_bchkDetApcFlow4DischargeGas");
            this._bchkDetApcFlow4DischargeGas.ID = null;
            this._bchkDetApcFlow4DischargeGas.Name = "_bchkDetApcFlow4DischargeGas";
            this._bchkDetApcFlow4DischargeGas.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow4DischargeGas.ReadOnly = false;
            this._bchkDetApcFlow4DischargeGas.UseOverrideDisplayString = false;
            // 
            // _bchkDetApcFlow4ECDGas
            // 
            this._bchkDetApcFlow4ECDGas.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetApcFlow4ECDGas.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow4ECDGas.DisplayString = "DetAPC4 ECD gas";
            resources.ApplyResources(this._bchkDetApcFlow4ECDGas, "_bchkDetApcFlow4ECDGas");
            this._bchkDetApcFlow4ECDGas.ID = null;
            this._bchkDetApcFlow4ECDGas.Name = "_bchkDetApcFlow4ECDGas";
            this._bchkDetApcFlow4ECDGas.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow4ECDGas.ReadOnly = false;
            this._bchkDetApcFlow4ECDGas.UseOverrideDisplayString = false;
            // 
            // _bchkDetApcFlowDet4Air
            // 
            this._bchkDetApcFlowDet4Air.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetApcFlowDet4Air.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlowDet4Air.DisplayString = "DET4 Air";
            resources.ApplyResources(this._bchkDetApcFlowDet4Air, "_bchkDetApcFlowDet4Air");
            this._bchkDetApcFlowDet4Air.ID = null;
            this._bchkDetApcFlowDet4Air.Name = "_bchkDetApcFlowDet4Air";
            this._bchkDetApcFlowDet4Air.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlowDet4Air.ReadOnly = false;
            this._bchkDetApcFlowDet4Air.UseOverrideDisplayString = false;
            // 
            // _bchkDetApcFlowDet4H2
            // 
            this._bchkDetApcFlowDet4H2.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetApcFlowDet4H2.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlowDet4H2.DisplayString = "DET4 H2";
            resources.ApplyResources(this._bchkDetApcFlowDet4H2, "_bchkDetApcFlowDet4H2");
            this._bchkDetApcFlowDet4H2.ID = null;
            this._bchkDetApcFlowDet4H2.Name = "_bchkDetApcFlowDet4H2";
            this._bchkDetApcFlowDet4H2.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlowDet4H2.ReadOnly = false;
            this._bchkDetApcFlowDet4H2.UseOverrideDisplayString = false;
            // 
            // _bchkDetApcFlowDet4Makeup
            // 
            this._bchkDetApcFlowDet4Makeup.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetApcFlowDet4Makeup.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlowDet4Makeup.DisplayString = "DET4 Makeup";
            resources.ApplyResources(this._bchkDetApcFlowDet4Makeup, "_bchkDetApcFlowDet4Makeup");
            this._bchkDetApcFlowDet4Makeup.ID = null;
            this._bchkDetApcFlowDet4Makeup.Name = "_bchkDetApcFlowDet4Makeup";
            this._bchkDetApcFlowDet4Makeup.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlowDet4Makeup.ReadOnly = false;
            this._bchkDetApcFlowDet4Makeup.UseOverrideDisplayString = false;
            // 
            // _bchkDetApcFlow3RefGas
            // 
            this._bchkDetApcFlow3RefGas.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetApcFlow3RefGas.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow3RefGas.DisplayString = "DetAPC3 Ref gas";
            resources.ApplyResources(this._bchkDetApcFlow3RefGas, "_bchkDetApcFlow3RefGas");
            this._bchkDetApcFlow3RefGas.ID = null;
            this._bchkDetApcFlow3RefGas.Name = "_bchkDetApcFlow3RefGas";
            this._bchkDetApcFlow3RefGas.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow3RefGas.ReadOnly = false;
            this._bchkDetApcFlow3RefGas.UseOverrideDisplayString = false;
            // 
            // _bchkDetApcFlow3DischargeGas
            // 
            this._bchkDetApcFlow3DischargeGas.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetApcFlow3DischargeGas.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow3DischargeGas.DisplayString = "DetAPC3 Discharge gas";
            resources.ApplyResources(this._bchkDetApcFlow3DischargeGas, "_bchkDetApcFlow3DischargeGas");
            this._bchkDetApcFlow3DischargeGas.ID = null;
            this._bchkDetApcFlow3DischargeGas.Name = "_bchkDetApcFlow3DischargeGas";
            this._bchkDetApcFlow3DischargeGas.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow3DischargeGas.ReadOnly = false;
            this._bchkDetApcFlow3DischargeGas.UseOverrideDisplayString = false;
            // 
            // _bchkDetApcFlow3ECDGas
            // 
            this._bchkDetApcFlow3ECDGas.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetApcFlow3ECDGas.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow3ECDGas.DisplayString = "DetAPC3 ECD gas";
            resources.ApplyResources(this._bchkDetApcFlow3ECDGas, "_bchkDetApcFlow3ECDGas");
            this._bchkDetApcFlow3ECDGas.ID = null;
            this._bchkDetApcFlow3ECDGas.Name = "_bchkDetApcFlow3ECDGas";
            this._bchkDetApcFlow3ECDGas.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow3ECDGas.ReadOnly = false;
            this._bchkDetApcFlow3ECDGas.UseOverrideDisplayString = false;
            // 
            // _bchkDetApcFlowDet3Air
            // 
            this._bchkDetApcFlowDet3Air.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetApcFlowDet3Air.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlowDet3Air.DisplayString = "DET3 Air";
            resources.ApplyResources(this._bchkDetApcFlowDet3Air, "_bchkDetApcFlowDet3Air");
            this._bchkDetApcFlowDet3Air.ID = null;
            this._bchkDetApcFlowDet3Air.Name = "_bchkDetApcFlowDet3Air";
            this._bchkDetApcFlowDet3Air.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlowDet3Air.ReadOnly = false;
            this._bchkDetApcFlowDet3Air.UseOverrideDisplayString = false;
            // 
            // _bchkDetApcFlowDet3H2
            // 
            this._bchkDetApcFlowDet3H2.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetApcFlowDet3H2.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlowDet3H2.DisplayString = "DET3 H2";
            resources.ApplyResources(this._bchkDetApcFlowDet3H2, "_bchkDetApcFlowDet3H2");
            this._bchkDetApcFlowDet3H2.ID = null;
            this._bchkDetApcFlowDet3H2.Name = "_bchkDetApcFlowDet3H2";
            this._bchkDetApcFlowDet3H2.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlowDet3H2.ReadOnly = false;
            this._bchkDetApcFlowDet3H2.UseOverrideDisplayString = false;
            // 
            // _bchkDetApcFlowDet3Makeup
            // 
            this._bchkDetApcFlowDet3Makeup.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetApcFlowDet3Makeup.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlowDet3Makeup.DisplayString = "DET3 Makeup";
            resources.ApplyResources(this._bchkDetApcFlowDet3Makeup, "_bchkDetApcFlowDet3Makeup");
            this._bchkDetApcFlowDet3Makeup.ID = null;
            this._bchkDetApcFlowDet3Makeup.Name = "_bchkDetApcFlowDet3Makeup";
            this._bchkDetApcFlowDet3Makeup.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlowDet3Makeup.ReadOnly = false;
            this._bchkDetApcFlowDet3Makeup.UseOverrideDisplayString = false;
            // 
            // _bchkDetApcFlow2RefGas
            // 
            this._bchkDetApcFlow2RefGas.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetApcFlow2RefGas.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow2RefGas.DisplayString = "DetAPC2 Ref gas";
            resources.ApplyResources(this._bchkDetApcFlow2RefGas, "_bchkDetApcFlow2RefGas");
            this._bchkDetApcFlow2RefGas.ID = null;
            this._bchkDetApcFlow2RefGas.Name = "_bchkDetApcFlow2RefGas";
            this._bchkDetApcFlow2RefGas.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow2RefGas.ReadOnly = false;
            this._bchkDetApcFlow2RefGas.UseOverrideDisplayString = false;
            // 
            // _bchkDetApcFlow2DischargeGas
            // 
            this._bchkDetApcFlow2DischargeGas.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetApcFlow2DischargeGas.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow2DischargeGas.DisplayString = "DetAPC2 Discharge gas";
            resources.ApplyResources(this._bchkDetApcFlow2DischargeGas, "_bchkDetApcFlow2DischargeGas");
            this._bchkDetApcFlow2DischargeGas.ID = null;
            this._bchkDetApcFlow2DischargeGas.Name = "_bchkDetApcFlow2DischargeGas";
            this._bchkDetApcFlow2DischargeGas.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow2DischargeGas.ReadOnly = false;
            this._bchkDetApcFlow2DischargeGas.UseOverrideDisplayString = false;
            // 
            // _bchkDetApcFlow2ECDGas
            // 
            this._bchkDetApcFlow2ECDGas.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetApcFlow2ECDGas.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow2ECDGas.DisplayString = "DetAPC2 ECD gas";
            resources.ApplyResources(this._bchkDetApcFlow2ECDGas, "_bchkDetApcFlow2ECDGas");
            this._bchkDetApcFlow2ECDGas.ID = null;
            this._bchkDetApcFlow2ECDGas.Name = "_bchkDetApcFlow2ECDGas";
            this._bchkDetApcFlow2ECDGas.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow2ECDGas.ReadOnly = false;
            this._bchkDetApcFlow2ECDGas.UseOverrideDisplayString = false;
            // 
            // _bchkDetApcFlowDet2Air
            // 
            this._bchkDetApcFlowDet2Air.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetApcFlowDet2Air.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlowDet2Air.DisplayString = "DET2 Air";
            resources.ApplyResources(this._bchkDetApcFlowDet2Air, "_bchkDetApcFlowDet2Air");
            this._bchkDetApcFlowDet2Air.ID = null;
            this._bchkDetApcFlowDet2Air.Name = "_bchkDetApcFlowDet2Air";
            this._bchkDetApcFlowDet2Air.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlowDet2Air.ReadOnly = false;
            this._bchkDetApcFlowDet2Air.UseOverrideDisplayString = false;
            // 
            // _bchkDetApcFlowDet2H2
            // 
            this._bchkDetApcFlowDet2H2.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetApcFlowDet2H2.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlowDet2H2.DisplayString = "DET2 H2";
            resources.ApplyResources(this._bchkDetApcFlowDet2H2, "_bchkDetApcFlowDet2H2");
            this._bchkDetApcFlowDet2H2.ID = null;
            this._bchkDetApcFlowDet2H2.Name = "_bchkDetApcFlowDet2H2";
            this._bchkDetApcFlowDet2H2.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlowDet2H2.ReadOnly = false;
            this._bchkDetApcFlowDet2H2.UseOverrideDisplayString = false;
            // 
            // _bchkDetApcFlowDet2Makeup
            // 
            this._bchkDetApcFlowDet2Makeup.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetApcFlowDet2Makeup.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlowDet2Makeup.DisplayString = "DET2 Makeup";
            resources.ApplyResources(this._bchkDetApcFlowDet2Makeup, "_bchkDetApcFlowDet2Makeup");
            this._bchkDetApcFlowDet2Makeup.ID = null;
            this._bchkDetApcFlowDet2Makeup.Name = "_bchkDetApcFlowDet2Makeup";
            this._bchkDetApcFlowDet2Makeup.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlowDet2Makeup.ReadOnly = false;
            this._bchkDetApcFlowDet2Makeup.UseOverrideDisplayString = false;
            // 
            // _bchkDetApcFlow1RefGas
            // 
            this._bchkDetApcFlow1RefGas.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetApcFlow1RefGas.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow1RefGas.DisplayString = "DetAPC1 Ref gas";
            resources.ApplyResources(this._bchkDetApcFlow1RefGas, "_bchkDetApcFlow1RefGas");
            this._bchkDetApcFlow1RefGas.ID = null;
            this._bchkDetApcFlow1RefGas.Name = "_bchkDetApcFlow1RefGas";
            this._bchkDetApcFlow1RefGas.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow1RefGas.ReadOnly = false;
            this._bchkDetApcFlow1RefGas.UseOverrideDisplayString = false;
            // 
            // _bchkDetApcFlow1DischargeGas
            // 
            this._bchkDetApcFlow1DischargeGas.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetApcFlow1DischargeGas.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow1DischargeGas.DisplayString = "DetAPC1 Discharge gas";
            resources.ApplyResources(this._bchkDetApcFlow1DischargeGas, "_bchkDetApcFlow1DischargeGas");
            this._bchkDetApcFlow1DischargeGas.ID = null;
            this._bchkDetApcFlow1DischargeGas.Name = "_bchkDetApcFlow1DischargeGas";
            this._bchkDetApcFlow1DischargeGas.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow1DischargeGas.ReadOnly = false;
            this._bchkDetApcFlow1DischargeGas.UseOverrideDisplayString = false;
            // 
            // _bchkDetApcFlow1ECDGas
            // 
            this._bchkDetApcFlow1ECDGas.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetApcFlow1ECDGas.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow1ECDGas.DisplayString = "DetAPC1 ECD gas";
            resources.ApplyResources(this._bchkDetApcFlow1ECDGas, "_bchkDetApcFlow1ECDGas");
            this._bchkDetApcFlow1ECDGas.ID = null;
            this._bchkDetApcFlow1ECDGas.Name = "_bchkDetApcFlow1ECDGas";
            this._bchkDetApcFlow1ECDGas.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow1ECDGas.ReadOnly = false;
            this._bchkDetApcFlow1ECDGas.UseOverrideDisplayString = false;
            // 
            // _bchkDetApcFlow1Air
            // 
            this._bchkDetApcFlow1Air.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetApcFlow1Air.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow1Air.DisplayString = "DetAPC1 Air";
            resources.ApplyResources(this._bchkDetApcFlow1Air, "_bchkDetApcFlow1Air");
            this._bchkDetApcFlow1Air.ID = null;
            this._bchkDetApcFlow1Air.Name = "_bchkDetApcFlow1Air";
            this._bchkDetApcFlow1Air.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow1Air.ReadOnly = false;
            this._bchkDetApcFlow1Air.UseOverrideDisplayString = false;
            // 
            // _bchkDetApcFlow1H2
            // 
            this._bchkDetApcFlow1H2.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetApcFlow1H2.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow1H2.DisplayString = "DetAPC1 H2";
            resources.ApplyResources(this._bchkDetApcFlow1H2, "_bchkDetApcFlow1H2");
            this._bchkDetApcFlow1H2.ID = null;
            this._bchkDetApcFlow1H2.Name = "_bchkDetApcFlow1H2";
            this._bchkDetApcFlow1H2.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow1H2.ReadOnly = false;
            this._bchkDetApcFlow1H2.UseOverrideDisplayString = false;
            // 
            // _bchkDetApcFlow1Makeup
            // 
            this._bchkDetApcFlow1Makeup.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkDetApcFlow1Makeup.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow1Makeup.DisplayString = "DetAPC1 Makeup";
            resources.ApplyResources(this._bchkDetApcFlow1Makeup, "_bchkDetApcFlow1Makeup");
            this._bchkDetApcFlow1Makeup.ID = null;
            this._bchkDetApcFlow1Makeup.Name = "_bchkDetApcFlow1Makeup";
            this._bchkDetApcFlow1Makeup.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkDetApcFlow1Makeup.ReadOnly = false;
            this._bchkDetApcFlow1Makeup.UseOverrideDisplayString = false;
            // 
            // _pnlBaselineDrift
            // 
            this._pnlBaselineDrift.AutoScroll = true;
            // 
            // _pnlBaselineDrift.ClientArea
            // 
            this._pnlBaselineDrift.ClientArea.Controls.Add(this._bchkBaselineDriftDet4);
            this._pnlBaselineDrift.ClientArea.Controls.Add(this._bchkBaselineDriftDet3);
            this._pnlBaselineDrift.ClientArea.Controls.Add(this._bchkBaselineDriftDet2);
            this._pnlBaselineDrift.ClientArea.Controls.Add(this._bchkBaselineDriftDet1);
            resources.ApplyResources(this._pnlBaselineDrift, "_pnlBaselineDrift");
            this._pnlBaselineDrift.Name = "_pnlBaselineDrift";
            // 
            // _bchkBaselineDriftDet4
            // 
            this._bchkBaselineDriftDet4.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkBaselineDriftDet4.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkBaselineDriftDet4.DisplayString = "DET4";
            resources.ApplyResources(this._bchkBaselineDriftDet4, "_bchkBaselineDriftDet4");
            this._bchkBaselineDriftDet4.ID = null;
            this._bchkBaselineDriftDet4.Name = "_bchkBaselineDriftDet4";
            this._bchkBaselineDriftDet4.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkBaselineDriftDet4.ReadOnly = false;
            this._bchkBaselineDriftDet4.UseOverrideDisplayString = false;
            // 
            // _bchkBaselineDriftDet3
            // 
            this._bchkBaselineDriftDet3.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkBaselineDriftDet3.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkBaselineDriftDet3.DisplayString = "DET3";
            resources.ApplyResources(this._bchkBaselineDriftDet3, "_bchkBaselineDriftDet3");
            this._bchkBaselineDriftDet3.ID = null;
            this._bchkBaselineDriftDet3.Name = "_bchkBaselineDriftDet3";
            this._bchkBaselineDriftDet3.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkBaselineDriftDet3.ReadOnly = false;
            this._bchkBaselineDriftDet3.UseOverrideDisplayString = false;
            // 
            // _bchkBaselineDriftDet2
            // 
            this._bchkBaselineDriftDet2.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkBaselineDriftDet2.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkBaselineDriftDet2.DisplayString = "DET2";
            resources.ApplyResources(this._bchkBaselineDriftDet2, "_bchkBaselineDriftDet2");
            this._bchkBaselineDriftDet2.ID = null;
            this._bchkBaselineDriftDet2.Name = "_bchkBaselineDriftDet2";
            this._bchkBaselineDriftDet2.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkBaselineDriftDet2.ReadOnly = false;
            this._bchkBaselineDriftDet2.UseOverrideDisplayString = false;
            // 
            // _bchkBaselineDriftDet1
            // 
            this._bchkBaselineDriftDet1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkBaselineDriftDet1.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkBaselineDriftDet1.DisplayString = "DET1";
            resources.ApplyResources(this._bchkBaselineDriftDet1, "_bchkBaselineDriftDet1");
            this._bchkBaselineDriftDet1.ID = null;
            this._bchkBaselineDriftDet1.Name = "_bchkBaselineDriftDet1";
            this._bchkBaselineDriftDet1.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkBaselineDriftDet1.ReadOnly = false;
            this._bchkBaselineDriftDet1.UseOverrideDisplayString = false;
            // 
            // _pnlAddFlow
            // 
            this._pnlAddFlow.AutoScroll = true;
            // 
            // _pnlAddFlow.ClientArea
            // 
            this._pnlAddFlow.ClientArea.Controls.Add(this._bchkAddFlowAft4);
            this._pnlAddFlow.ClientArea.Controls.Add(this._bchkAddFlowAft3);
            this._pnlAddFlow.ClientArea.Controls.Add(this._bchkAddFlowAft2);
            this._pnlAddFlow.ClientArea.Controls.Add(this._bchkAddFlowAft1);
            this._pnlAddFlow.ClientArea.Controls.Add(this._bchkAddFlowApc18);
            this._pnlAddFlow.ClientArea.Controls.Add(this._bchkAddFlowApc17);
            this._pnlAddFlow.ClientArea.Controls.Add(this._bchkAddFlowApc16);
            this._pnlAddFlow.ClientArea.Controls.Add(this._bchkAddFlowApc15);
            this._pnlAddFlow.ClientArea.Controls.Add(this._bchkAddFlowApc14);
            this._pnlAddFlow.ClientArea.Controls.Add(this._bchkAddFlowApc13);
            this._pnlAddFlow.ClientArea.Controls.Add(this._bchkAddFlowApc12);
            this._pnlAddFlow.ClientArea.Controls.Add(this._bchkAddFlowApc11);
            this._pnlAddFlow.ClientArea.Controls.Add(this._bchkAddFlowApc10);
            this._pnlAddFlow.ClientArea.Controls.Add(this._bchkAddFlowApc9);
            this._pnlAddFlow.ClientArea.Controls.Add(this._bchkAddFlowApc8);
            this._pnlAddFlow.ClientArea.Controls.Add(this._bchkAddFlowApc7);
            this._pnlAddFlow.ClientArea.Controls.Add(this._bchkAddFlowApc6);
            this._pnlAddFlow.ClientArea.Controls.Add(this._bchkAddFlowApc5);
            this._pnlAddFlow.ClientArea.Controls.Add(this._bchkAddFlowApc4);
            this._pnlAddFlow.ClientArea.Controls.Add(this._bchkAddFlowApc3);
            this._pnlAddFlow.ClientArea.Controls.Add(this._bchkAddFlowApc2);
            this._pnlAddFlow.ClientArea.Controls.Add(this._bchkAddFlowApc1);
            resources.ApplyResources(this._pnlAddFlow, "_pnlAddFlow");
            this._pnlAddFlow.Name = "_pnlAddFlow";
            // 
            // _bchkAddFlowAft4
            // 
            this._bchkAddFlowAft4.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkAddFlowAft4.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowAft4.DisplayString = "AFT4";
            resources.ApplyResources(this._bchkAddFlowAft4, "_bchkAddFlowAft4");
            this._bchkAddFlowAft4.ID = null;
            this._bchkAddFlowAft4.Name = "_bchkAddFlowAft4";
            this._bchkAddFlowAft4.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowAft4.ReadOnly = false;
            this._bchkAddFlowAft4.UseOverrideDisplayString = false;
            // 
            // _bchkAddFlowAft3
            // 
            this._bchkAddFlowAft3.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkAddFlowAft3.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowAft3.DisplayString = "AFT3";
            resources.ApplyResources(this._bchkAddFlowAft3, "_bchkAddFlowAft3");
            this._bchkAddFlowAft3.ID = null;
            this._bchkAddFlowAft3.Name = "_bchkAddFlowAft3";
            this._bchkAddFlowAft3.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowAft3.ReadOnly = false;
            this._bchkAddFlowAft3.UseOverrideDisplayString = false;
            // 
            // _bchkAddFlowAft2
            // 
            this._bchkAddFlowAft2.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkAddFlowAft2.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowAft2.DisplayString = "AFT2";
            resources.ApplyResources(this._bchkAddFlowAft2, "_bchkAddFlowAft2");
            this._bchkAddFlowAft2.ID = null;
            this._bchkAddFlowAft2.Name = "_bchkAddFlowAft2";
            this._bchkAddFlowAft2.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowAft2.ReadOnly = false;
            this._bchkAddFlowAft2.UseOverrideDisplayString = false;
            // 
            // _bchkAddFlowAft1
            // 
            this._bchkAddFlowAft1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkAddFlowAft1.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowAft1.DisplayString = "AFT1";
            resources.ApplyResources(this._bchkAddFlowAft1, "_bchkAddFlowAft1");
            this._bchkAddFlowAft1.ID = null;
            this._bchkAddFlowAft1.Name = "_bchkAddFlowAft1";
            this._bchkAddFlowAft1.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowAft1.ReadOnly = false;
            this._bchkAddFlowAft1.UseOverrideDisplayString = false;
            // 
            // _bchkAddFlowApc18
            // 
            this._bchkAddFlowApc18.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkAddFlowApc18.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc18.DisplayString = "APC18";
            resources.ApplyResources(this._bchkAddFlowApc18, "_bchkAddFlowApc18");
            this._bchkAddFlowApc18.ID = null;
            this._bchkAddFlowApc18.Name = "_bchkAddFlowApc18";
            this._bchkAddFlowApc18.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc18.ReadOnly = false;
            this._bchkAddFlowApc18.UseOverrideDisplayString = false;
            // 
            // _bchkAddFlowApc17
            // 
            this._bchkAddFlowApc17.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkAddFlowApc17.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc17.DisplayString = "APC17";
            resources.ApplyResources(this._bchkAddFlowApc17, "_bchkAddFlowApc17");
            this._bchkAddFlowApc17.ID = null;
            this._bchkAddFlowApc17.Name = "_bchkAddFlowApc17";
            this._bchkAddFlowApc17.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc17.ReadOnly = false;
            this._bchkAddFlowApc17.UseOverrideDisplayString = false;
            // 
            // _bchkAddFlowApc16
            // 
            this._bchkAddFlowApc16.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkAddFlowApc16.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc16.DisplayString = "APC16";
            resources.ApplyResources(this._bchkAddFlowApc16, "_bchkAddFlowApc16");
            this._bchkAddFlowApc16.ID = null;
            this._bchkAddFlowApc16.Name = "_bchkAddFlowApc16";
            this._bchkAddFlowApc16.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc16.ReadOnly = false;
            this._bchkAddFlowApc16.UseOverrideDisplayString = false;
            // 
            // _bchkAddFlowApc15
            // 
            this._bchkAddFlowApc15.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkAddFlowApc15.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc15.DisplayString = "APC15";
            resources.ApplyResources(this._bchkAddFlowApc15, "_bchkAddFlowApc15");
            this._bchkAddFlowApc15.ID = null;
            this._bchkAddFlowApc15.Name = "_bchkAddFlowApc15";
            this._bchkAddFlowApc15.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc15.ReadOnly = false;
            this._bchkAddFlowApc15.UseOverrideDisplayString = false;
            // 
            // _bchkAddFlowApc14
            // 
            this._bchkAddFlowApc14.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkAddFlowApc14.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc14.DisplayString = "APC14";
            resources.ApplyResources(this._bchkAddFlowApc14, "_bchkAddFlowApc14");
            this._bchkAddFlowApc14.ID = null;
            this._bchkAddFlowApc14.Name = "_bchkAddFlowApc14";
            this._bchkAddFlowApc14.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc14.ReadOnly = false;
            this._bchkAddFlowApc14.UseOverrideDisplayString = false;
            // 
            // _bchkAddFlowApc13
            // 
            this._bchkAddFlowApc13.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkAddFlowApc13.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc13.DisplayString = "APC13";
            resources.ApplyResources(this._bchkAddFlowApc13, "_bchkAddFlowApc13");
            this._bchkAddFlowApc13.ID = null;
            this._bchkAddFlowApc13.Name = "_bchkAddFlowApc13";
            this._bchkAddFlowApc13.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc13.ReadOnly = false;
            this._bchkAddFlowApc13.UseOverrideDisplayString = false;
            // 
            // _bchkAddFlowApc12
            // 
            this._bchkAddFlowApc12.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkAddFlowApc12.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc12.DisplayString = "APC12";
            resources.ApplyResources(this._bchkAddFlowApc12, "_bchkAddFlowApc12");
            this._bchkAddFlowApc12.ID = null;
            this._bchkAddFlowApc12.Name = "_bchkAddFlowApc12";
            this._bchkAddFlowApc12.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc12.ReadOnly = false;
            this._bchkAddFlowApc12.UseOverrideDisplayString = false;
            // 
            // _bchkAddFlowApc11
            // 
            this._bchkAddFlowApc11.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkAddFlowApc11.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc11.DisplayString = "APC11";
            resources.ApplyResources(this._bchkAddFlowApc11, "_bchkAddFlowApc11");
            this._bchkAddFlowApc11.ID = null;
            this._bchkAddFlowApc11.Name = "_bchkAddFlowApc11";
            this._bchkAddFlowApc11.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc11.ReadOnly = false;
            this._bchkAddFlowApc11.UseOverrideDisplayString = false;
            // 
            // _bchkAddFlowApc10
            // 
            this._bchkAddFlowApc10.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkAddFlowApc10.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc10.DisplayString = "APC10";
            resources.ApplyResources(this._bchkAddFlowApc10, "_bchkAddFlowApc10");
            this._bchkAddFlowApc10.ID = null;
            this._bchkAddFlowApc10.Name = "_bchkAddFlowApc10";
            this._bchkAddFlowApc10.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc10.ReadOnly = false;
            this._bchkAddFlowApc10.UseOverrideDisplayString = false;
            // 
            // _bchkAddFlowApc9
            // 
            this._bchkAddFlowApc9.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkAddFlowApc9.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc9.DisplayString = "APC9";
            resources.ApplyResources(this._bchkAddFlowApc9, "_bchkAddFlowApc9");
            this._bchkAddFlowApc9.ID = null;
            this._bchkAddFlowApc9.Name = "_bchkAddFlowApc9";
            this._bchkAddFlowApc9.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc9.ReadOnly = false;
            this._bchkAddFlowApc9.UseOverrideDisplayString = false;
            // 
            // _bchkAddFlowApc8
            // 
            this._bchkAddFlowApc8.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkAddFlowApc8.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc8.DisplayString = "APC8";
            resources.ApplyResources(this._bchkAddFlowApc8, "_bchkAddFlowApc8");
            this._bchkAddFlowApc8.ID = null;
            this._bchkAddFlowApc8.Name = "_bchkAddFlowApc8";
            this._bchkAddFlowApc8.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc8.ReadOnly = false;
            this._bchkAddFlowApc8.UseOverrideDisplayString = false;
            // 
            // _bchkAddFlowApc7
            // 
            this._bchkAddFlowApc7.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkAddFlowApc7.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc7.DisplayString = "APC7";
            resources.ApplyResources(this._bchkAddFlowApc7, "_bchkAddFlowApc7");
            this._bchkAddFlowApc7.ID = null;
            this._bchkAddFlowApc7.Name = "_bchkAddFlowApc7";
            this._bchkAddFlowApc7.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc7.ReadOnly = false;
            this._bchkAddFlowApc7.UseOverrideDisplayString = false;
            // 
            // _bchkAddFlowApc6
            // 
            this._bchkAddFlowApc6.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkAddFlowApc6.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc6.DisplayString = "APC6";
            resources.ApplyResources(this._bchkAddFlowApc6, "_bchkAddFlowApc6");
            this._bchkAddFlowApc6.ID = null;
            this._bchkAddFlowApc6.Name = "_bchkAddFlowApc6";
            this._bchkAddFlowApc6.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc6.ReadOnly = false;
            this._bchkAddFlowApc6.UseOverrideDisplayString = false;
            // 
            // _bchkAddFlowApc5
            // 
            this._bchkAddFlowApc5.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkAddFlowApc5.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc5.DisplayString = "APC5";
            resources.ApplyResources(this._bchkAddFlowApc5, "_bchkAddFlowApc5");
            this._bchkAddFlowApc5.ID = null;
            this._bchkAddFlowApc5.Name = "_bchkAddFlowApc5";
            this._bchkAddFlowApc5.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc5.ReadOnly = false;
            this._bchkAddFlowApc5.UseOverrideDisplayString = false;
            // 
            // _bchkAddFlowApc4
            // 
            this._bchkAddFlowApc4.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkAddFlowApc4.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc4.DisplayString = "APC4";
            resources.ApplyResources(this._bchkAddFlowApc4, "_bchkAddFlowApc4");
            this._bchkAddFlowApc4.ID = null;
            this._bchkAddFlowApc4.Name = "_bchkAddFlowApc4";
            this._bchkAddFlowApc4.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc4.ReadOnly = false;
            this._bchkAddFlowApc4.UseOverrideDisplayString = false;
            // 
            // _bchkAddFlowApc3
            // 
            this._bchkAddFlowApc3.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkAddFlowApc3.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc3.DisplayString = "APC3";
            resources.ApplyResources(this._bchkAddFlowApc3, "_bchkAddFlowApc3");
            this._bchkAddFlowApc3.ID = null;
            this._bchkAddFlowApc3.Name = "_bchkAddFlowApc3";
            this._bchkAddFlowApc3.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc3.ReadOnly = false;
            this._bchkAddFlowApc3.UseOverrideDisplayString = false;
            // 
            // _bchkAddFlowApc2
            // 
            this._bchkAddFlowApc2.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkAddFlowApc2.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc2.DisplayString = "APC2";
            resources.ApplyResources(this._bchkAddFlowApc2, "_bchkAddFlowApc2");
            this._bchkAddFlowApc2.ID = null;
            this._bchkAddFlowApc2.Name = "_bchkAddFlowApc2";
            this._bchkAddFlowApc2.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc2.ReadOnly = false;
            this._bchkAddFlowApc2.UseOverrideDisplayString = false;
            // 
            // _bchkAddFlowApc1
            // 
            this._bchkAddFlowApc1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkAddFlowApc1.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc1.DisplayString = "APC1";
            resources.ApplyResources(this._bchkAddFlowApc1, "_bchkAddFlowApc1");
            this._bchkAddFlowApc1.ID = null;
            this._bchkAddFlowApc1.Name = "_bchkAddFlowApc1";
            this._bchkAddFlowApc1.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAddFlowApc1.ReadOnly = false;
            this._bchkAddFlowApc1.UseOverrideDisplayString = false;
            // 
            // _grpReadyCheck
            // 
            this._grpReadyCheck.Controls.Add(this._bchkExtWait);
            this._grpReadyCheck.Controls.Add(this._tilePanelUnits);
            resources.ApplyResources(this._grpReadyCheck, "_grpReadyCheck");
            this._grpReadyCheck.Name = "_grpReadyCheck";
            // 
            // _bchkExtWait
            // 
            this._bchkExtWait.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkExtWait.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkExtWait.DisplayString = "External wait";
            this._bchkExtWait.ID = null;
            resources.ApplyResources(this._bchkExtWait, "_bchkExtWait");
            this._bchkExtWait.Name = "_bchkExtWait";
            this._bchkExtWait.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkExtWait.ReadOnly = false;
            this._bchkExtWait.UseOverrideDisplayString = false;
            // 
            // _tilePanelUnits
            // 
            this._tilePanelUnits.AnimationsEnabled = false;
            resources.ApplyResources(this._tilePanelUnits, "_tilePanelUnits");
            this._tilePanelUnits.MaximumColumns = 2;
            this._tilePanelUnits.Name = "_tilePanelUnits";
            this._tilePanelUnits.NormalModeDimensions = new System.Drawing.Size(2, 3);
            this._tilePanelUnits.Tiles.Add(this._tileHeaterUnit);
            this._tilePanelUnits.Tiles.Add(this._tileInjFlow);
            this._tilePanelUnits.Tiles.Add(this._tileDetFTDBID);
            this._tilePanelUnits.Tiles.Add(this._tileDetApcFlow);
            this._tilePanelUnits.Tiles.Add(this._tileBaselineDrift);
            this._tilePanelUnits.Tiles.Add(this._tileAddFlow);
            appearance15.BorderColor = System.Drawing.Color.Silver;
            this._tilePanelUnits.TileSettings.Appearance = appearance15;
            this._tilePanelUnits.TileSettings.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            resources.ApplyResources(appearance16, "appearance13");
            this._tilePanelUnits.TileSettings.HeaderAppearance = appearance16;
            this._tilePanelUnits.TileSettings.ShowCloseButton = Infragistics.Win.DefaultableBoolean.False;
            this._tilePanelUnits.TileSettings.ShowTileShadow = Infragistics.Win.DefaultableBoolean.False;
            // 
            // _tileHeaterUnit
            // 
            resources.ApplyResources(this._tileHeaterUnit, "_tileHeaterUnit");
            this._tileHeaterUnit.Control = this._pnlHeaterUnit;
            this._tileHeaterUnit.Controls.Add(this._pnlHeaterUnit);
            this._tileHeaterUnit.Name = "_tileHeaterUnit";
            this._tileHeaterUnit.PositionInNormalMode = new System.Drawing.Point(0, 0);
            appearance53.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            appearance53.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(168)))), ((int)(((byte)(168)))));
            appearance53.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._tileHeaterUnit.Settings.HeaderAppearance = appearance53;
            // 
            // _tileInjFlow
            // 
            resources.ApplyResources(this._tileInjFlow, "_tileInjFlow");
            this._tileInjFlow.Control = this._pnlInjFlow;
            this._tileInjFlow.Controls.Add(this._pnlInjFlow);
            this._tileInjFlow.Name = "_tileInjFlow";
            this._tileInjFlow.PositionInNormalMode = new System.Drawing.Point(1, 0);
            appearance54.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            appearance54.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(168)))), ((int)(((byte)(168)))));
            appearance54.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._tileInjFlow.Settings.HeaderAppearance = appearance54;
            // 
            // _tileDetFTDBID
            // 
            resources.ApplyResources(this._tileDetFTDBID, "_tileDetFTDBID");
            this._tileDetFTDBID.Control = this._pnlDetFTDBID;
            this._tileDetFTDBID.Controls.Add(this._pnlDetFTDBID);
            this._tileDetFTDBID.Name = "_tileDetFTDBID";
            this._tileDetFTDBID.PositionInNormalMode = new System.Drawing.Point(0, 1);
            appearance55.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            appearance55.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(168)))), ((int)(((byte)(168)))));
            appearance55.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._tileDetFTDBID.Settings.HeaderAppearance = appearance55;
            // 
            // _tileDetApcFlow
            // 
            resources.ApplyResources(this._tileDetApcFlow, "_tileDetApcFlow");
            this._tileDetApcFlow.Control = this._pnlDetApcFlow;
            this._tileDetApcFlow.Controls.Add(this._pnlDetApcFlow);
            this._tileDetApcFlow.Name = "_tileDetApcFlow";
            this._tileDetApcFlow.PositionInNormalMode = new System.Drawing.Point(1, 1);
            appearance56.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            appearance56.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(168)))), ((int)(((byte)(168)))));
            appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._tileDetApcFlow.Settings.HeaderAppearance = appearance56;
            // 
            // _tileBaselineDrift
            // 
            resources.ApplyResources(this._tileBaselineDrift, "_tileBaselineDrift");
            this._tileBaselineDrift.Control = this._pnlBaselineDrift;
            this._tileBaselineDrift.Controls.Add(this._pnlBaselineDrift);
            this._tileBaselineDrift.Name = "_tileBaselineDrift";
            this._tileBaselineDrift.PositionInNormalMode = new System.Drawing.Point(0, 2);
            appearance51.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            appearance51.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(168)))), ((int)(((byte)(168)))));
            appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._tileBaselineDrift.Settings.HeaderAppearance = appearance51;
            // 
            // _tileAddFlow
            // 
            resources.ApplyResources(this._tileAddFlow, "_tileAddFlow");
            this._tileAddFlow.Control = this._pnlAddFlow;
            this._tileAddFlow.Controls.Add(this._pnlAddFlow);
            this._tileAddFlow.Name = "_tileAddFlow";
            this._tileAddFlow.PositionInNormalMode = new System.Drawing.Point(1, 2);
            appearance59.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            appearance59.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(168)))), ((int)(((byte)(168)))));
            appearance59.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._tileAddFlow.Settings.HeaderAppearance = appearance59;
            // 
            // _expandPrerunPrg
            // 
            this._expandPrerunPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandPrerunPrg.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            resources.ApplyResources(this._expandPrerunPrg, "_expandPrerunPrg");
            this._expandPrerunPrg.Expanded = false;
            this._expandPrerunPrg.ExpandedSize = new System.Drawing.Size(440, 170);
            appearance52.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance52.BackColor2 = System.Drawing.Color.Silver;
            appearance52.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandPrerunPrg.HeaderAppearance = appearance52;
            this._expandPrerunPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandPrerunPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandPrerunPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._expandPrerunPrg.Name = "_expandPrerunPrg";
            this._expandPrerunPrg.TabStop = false;
            this._expandPrerunPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._gridPrerunPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // _gridPrerunPrg
            // 
            this._gridPrerunPrg.DisplayRowNum = 100;
            this._gridPrerunPrg.ID = null;
            resources.ApplyResources(this._gridPrerunPrg, "_gridPrerunPrg");
            this._gridPrerunPrg.Name = "_gridPrerunPrg";
            this._gridPrerunPrg.OverallErrorMessage = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._gridPrerunPrg.ReadOnly = false;
            // 
            // _expandTimePrg
            // 
            this._expandTimePrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandTimePrg.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            resources.ApplyResources(this._expandTimePrg, "_expandTimePrg");
            this._expandTimePrg.Expanded = false;
            this._expandTimePrg.ExpandedSize = new System.Drawing.Size(440, 170);
            appearance57.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance57.BackColor2 = System.Drawing.Color.Silver;
            appearance57.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandTimePrg.HeaderAppearance = appearance57;
            this._expandTimePrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandTimePrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandTimePrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._expandTimePrg.Name = "_expandTimePrg";
            this._expandTimePrg.TabStop = false;
            this._expandTimePrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this._gridTimePrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            // 
            // _gridTimePrg
            // 
            this._gridTimePrg.DisplayRowNum = 100;
            this._gridTimePrg.ID = null;
            resources.ApplyResources(this._gridTimePrg, "_gridTimePrg");
            this._gridTimePrg.Name = "_gridTimePrg";
            this._gridTimePrg.OverallErrorMessage = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._gridTimePrg.ReadOnly = false;
            // 
            // _expandAuto
            // 
            this._expandAuto.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAuto.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            resources.ApplyResources(this._expandAuto, "_expandAuto");
            this._expandAuto.ExpandedSize = new System.Drawing.Size(440, 116);
            appearance63.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance63.BackColor2 = System.Drawing.Color.Silver;
            appearance63.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAuto.HeaderAppearance = appearance63;
            this._expandAuto.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAuto.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAuto.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._expandAuto.Name = "_expandAuto";
            this._expandAuto.TabStop = false;
            this._expandAuto.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this._bchkReignite);
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this._bchkAutoFlameOff);
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this._bchkAutoFlameOn);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            // 
            // _bchkReignite
            // 
            this._bchkReignite.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkReignite.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkReignite.DisplayString = "Reignite";
            this._bchkReignite.ID = null;
            resources.ApplyResources(this._bchkReignite, "_bchkReignite");
            this._bchkReignite.Name = "_bchkReignite";
            this._bchkReignite.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkReignite.ReadOnly = false;
            this._bchkReignite.UseOverrideDisplayString = false;
            // 
            // _bchkAutoFlameOff
            // 
            this._bchkAutoFlameOff.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkAutoFlameOff.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAutoFlameOff.DisplayString = "Auto-flame Off";
            this._bchkAutoFlameOff.ID = null;
            resources.ApplyResources(this._bchkAutoFlameOff, "_bchkAutoFlameOff");
            this._bchkAutoFlameOff.Name = "_bchkAutoFlameOff";
            this._bchkAutoFlameOff.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAutoFlameOff.ReadOnly = false;
            this._bchkAutoFlameOff.UseOverrideDisplayString = false;
            // 
            // _bchkAutoFlameOn
            // 
            this._bchkAutoFlameOn.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkAutoFlameOn.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAutoFlameOn.DisplayString = "Auto-flame On";
            this._bchkAutoFlameOn.ID = null;
            resources.ApplyResources(this._bchkAutoFlameOn, "_bchkAutoFlameOn");
            this._bchkAutoFlameOn.Name = "_bchkAutoFlameOn";
            this._bchkAutoFlameOn.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAutoFlameOn.ReadOnly = false;
            this._bchkAutoFlameOn.UseOverrideDisplayString = false;
            // 
            // _expandAutoZeroAfterReady
            // 
            this._expandAutoZeroAfterReady.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAutoZeroAfterReady.Controls.Add(this.ultraExpandableGroupBoxPanel4);
            resources.ApplyResources(this._expandAutoZeroAfterReady, "_expandAutoZeroAfterReady");
            this._expandAutoZeroAfterReady.ExpandedSize = new System.Drawing.Size(440, 49);
            appearance58.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance58.BackColor2 = System.Drawing.Color.Silver;
            appearance58.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAutoZeroAfterReady.HeaderAppearance = appearance58;
            this._expandAutoZeroAfterReady.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAutoZeroAfterReady.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAutoZeroAfterReady.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._expandAutoZeroAfterReady.Name = "_expandAutoZeroAfterReady";
            this._expandAutoZeroAfterReady.TabStop = false;
            this._expandAutoZeroAfterReady.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel4
            // 
            this.ultraExpandableGroupBoxPanel4.Controls.Add(this._bchkAutoZeroAfterReady);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
            this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
            // 
            // _bchkAutoZeroAfterReady
            // 
            this._bchkAutoZeroAfterReady.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkAutoZeroAfterReady.DisplayNameFormat = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAutoZeroAfterReady.DisplayString = "Auto-zero after ready";
            this._bchkAutoZeroAfterReady.ID = null;
            resources.ApplyResources(this._bchkAutoZeroAfterReady, "_bchkAutoZeroAfterReady");
            this._bchkAutoZeroAfterReady.Name = "_bchkAutoZeroAfterReady";
            this._bchkAutoZeroAfterReady.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._bchkAutoZeroAfterReady.ReadOnly = false;
            this._bchkAutoZeroAfterReady.UseOverrideDisplayString = false;
            // 
            // _expandPrep
            // 
            this._expandPrep.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandPrep.Controls.Add(this.ultraExpandableGroupBoxPanel5);
            resources.ApplyResources(this._expandPrep, "_expandPrep");
            this._expandPrep.ExpandedSize = new System.Drawing.Size(440, 49);
            appearance69.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance69.BackColor2 = System.Drawing.Color.Silver;
            appearance69.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandPrep.HeaderAppearance = appearance69;
            this._expandPrep.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandPrep.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandPrep.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._expandPrep.Name = "_expandPrep";
            this._expandPrep.TabStop = false;
            this._expandPrep.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel5
            // 
            this.ultraExpandableGroupBoxPanel5.Controls.Add(this._ePrepStart);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel5, "ultraExpandableGroupBoxPanel5");
            this.ultraExpandableGroupBoxPanel5.Name = "ultraExpandableGroupBoxPanel5";
            // 
            // _ePrepStart
            // 
            this._ePrepStart.DisplayString = "lbKey";
            this._ePrepStart.ID = null;
            this._ePrepStart.LabelWidth = 140;
            resources.ApplyResources(this._ePrepStart, "_ePrepStart");
            this._ePrepStart.Name = "_ePrepStart";
            this._ePrepStart.ReadOnly = false;
            // 
            // GeneralUIContents
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DeviceIcon = ((System.Drawing.Image)(resources.GetObject("$this.DeviceIcon")));
            this.MethodUITitle = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this.Name = "GeneralUIContents";
            this._pnlMain.ClientArea.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this._pnlAdvance.ClientArea.ResumeLayout(false);
            this._pnlAdvance.ResumeLayout(false);
            this._pnlNormal.ClientArea.ResumeLayout(false);
            this._pnlNormal.ResumeLayout(false);
            this._pnlHeaterUnit.ClientArea.ResumeLayout(false);
            this._pnlHeaterUnit.ResumeLayout(false);
            this._pnlInjFlow.ClientArea.ResumeLayout(false);
            this._pnlInjFlow.ResumeLayout(false);
            this._pnlDetFTDBID.ClientArea.ResumeLayout(false);
            this._pnlDetFTDBID.ResumeLayout(false);
            this._pnlDetApcFlow.ClientArea.ResumeLayout(false);
            this._pnlDetApcFlow.ResumeLayout(false);
            this._pnlBaselineDrift.ClientArea.ResumeLayout(false);
            this._pnlBaselineDrift.ResumeLayout(false);
            this._pnlAddFlow.ClientArea.ResumeLayout(false);
            this._pnlAddFlow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grpReadyCheck)).EndInit();
            this._grpReadyCheck.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._tilePanelUnits)).EndInit();
            this._tilePanelUnits.ResumeLayout(false);
            this._tileHeaterUnit.ResumeLayout(false);
            this._tileInjFlow.ResumeLayout(false);
            this._tileDetFTDBID.ResumeLayout(false);
            this._tileDetApcFlow.ResumeLayout(false);
            this._tileBaselineDrift.ResumeLayout(false);
            this._tileAddFlow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandPrerunPrg)).EndInit();
            this._expandPrerunPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandTimePrg)).EndInit();
            this._expandTimePrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAuto)).EndInit();
            this._expandAuto.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAutoZeroAfterReady)).EndInit();
            this._expandAutoZeroAfterReady.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandPrep)).EndInit();
            this._expandPrep.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="gczMethodData">ZシリーズMethod</param>
        public GeneralUIContents(GCZMethodData gczMethodData) {
            // Must come first: it creates the controls and sets their IDs to null, so an ID
            // assigned before this call would hit a null field or be overwritten.
            this.InitializeComponent();

            // The page registers a single method-data ID, the general method's own.
            this.MethodDataIDList = new List<string>() { { gczMethodData.GeneralMethod.GetID() } };
            // This is the same ReadyCheck object whose item IDs are read below, so the checkbox
            // bindings and the tile visibility come from one source.
            this._allIDs = gczMethodData.GeneralMethod.ReadyCheck;

            // Heater unit tile: each checkbox takes the ID of its heater-ready item; the oven
            // checkbox is labelled Column.
            this._bchkHeaterUnitOven.ID = gczMethodData.GeneralMethod.ReadyCheck.HeaterUnit.OvenHTReady.GetID();
            this._bchkHeaterUnitInj1.ID = gczMethodData.GeneralMethod.ReadyCheck.HeaterUnit.INJ1HTReady.GetID();
            this._bchkHeaterUnitDet1.ID = gczMethodData.GeneralMethod.ReadyCheck.HeaterUnit.Det1HTReady.GetID();
            this._bchkHeaterUnitInj2.ID = gczMethodData.GeneralMethod.ReadyCheck.HeaterUnit.INJ2HTReady.GetID();
            this._bchkHeaterUnitDet2.ID = gczMethodData.GeneralMethod.ReadyCheck.HeaterUnit.Det2HTReady.GetID();
            this._bchkHeaterUnitAux3.ID = gczMethodData.GeneralMethod.ReadyCheck.HeaterUnit.AUX3HTReady.GetID();
            this._bchkHeaterUnitAux4.ID = gczMethodData.GeneralMethod.ReadyCheck.HeaterUnit.AUX4HTReady.GetID();
            this._bchkHeaterUnitAux5.ID = gczMethodData.GeneralMethod.ReadyCheck.HeaterUnit.AUX5HTReady.GetID();
            this._bchkHeaterUnitSAT.ID = gczMethodData.GeneralMethod.ReadyCheck.HeaterUnit.SatHTReady.GetID();

            // Injection flow tile: carrier and purge ready items for injectors 1 to 4, eight
            // bindings.
            this._bchkInjFlowInj1Carrier.ID = gczMethodData.GeneralMethod.ReadyCheck.InjFlows.Car1Ready.GetID();
            this._bchkInjFlowInj1Purge.ID = gczMethodData.GeneralMethod.ReadyCheck.InjFlows.Purge1Ready.GetID();
            this._bchkInjFlowInj2Carrier.ID = gczMethodData.GeneralMethod.ReadyCheck.InjFlows.Car2Ready.GetID();
            this._bchkInjFlowInj2Purge.ID = gczMethodData.GeneralMethod.ReadyCheck.InjFlows.Purge2Ready.GetID();
            this._bchkInjFlowInj3Carrier.ID = gczMethodData.GeneralMethod.ReadyCheck.InjFlows.Car3Ready.GetID();
            this._bchkInjFlowInj3Purge.ID = gczMethodData.GeneralMethod.ReadyCheck.InjFlows.Purge3Ready.GetID();
            this._bchkInjFlowInj4Carrier.ID = gczMethodData.GeneralMethod.ReadyCheck.InjFlows.Car4Ready.GetID();
            this._bchkInjFlowInj4Purge.ID = gczMethodData.GeneralMethod.ReadyCheck.InjFlows.Purge4Ready.GetID();

            // Detector unit tile: one ready item for each of detectors 1 to 4.
            this._bchkDetFTDBIDDet1.ID = gczMethodData.GeneralMethod.ReadyCheck.DetUnit.Det1Ready.GetID();
            this._bchkDetFTDBIDDet2.ID = gczMethodData.GeneralMethod.ReadyCheck.DetUnit.Det2Ready.GetID();
            this._bchkDetFTDBIDDet3.ID = gczMethodData.GeneralMethod.ReadyCheck.DetUnit.Det3Ready.GetID();
            this._bchkDetFTDBIDDet4.ID = gczMethodData.GeneralMethod.ReadyCheck.DetUnit.Det4Ready.GetID();

            // Detector APC tile: six gas items per detector APC (makeup, H2, air, ECD, discharge,
            // reference), 24 bindings in all.
            this._bchkDetApcFlow1Makeup.ID = gczMethodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC1.Makeup.GetID();
            this._bchkDetApcFlow1H2.ID = gczMethodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC1.H2.GetID();
            this._bchkDetApcFlow1Air.ID = gczMethodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC1.Air.GetID();
            this._bchkDetApcFlow1ECDGas.ID = gczMethodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC1.ECD.GetID();
            this._bchkDetApcFlow1DischargeGas.ID = gczMethodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC1.Discharge.GetID();
            this._bchkDetApcFlow1RefGas.ID = gczMethodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC1.Ref.GetID();
            this._bchkDetApcFlowDet2Makeup.ID = gczMethodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC2.Makeup.GetID();
            this._bchkDetApcFlowDet2H2.ID = gczMethodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC2.H2.GetID();
            this._bchkDetApcFlowDet2Air.ID = gczMethodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC2.Air.GetID();
            this._bchkDetApcFlow2ECDGas.ID = gczMethodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC2.ECD.GetID();
            this._bchkDetApcFlow2DischargeGas.ID = gczMethodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC2.Discharge.GetID();
            this._bchkDetApcFlow2RefGas.ID = gczMethodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC2.Ref.GetID();
            this._bchkDetApcFlowDet3Makeup.ID = gczMethodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC3.Makeup.GetID();
            this._bchkDetApcFlowDet3H2.ID = gczMethodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC3.H2.GetID();
            this._bchkDetApcFlowDet3Air.ID = gczMethodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC3.Air.GetID();
            this._bchkDetApcFlow3ECDGas.ID = gczMethodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC3.ECD.GetID();
            this._bchkDetApcFlow3DischargeGas.ID = gczMethodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC3.Discharge.GetID();
            this._bchkDetApcFlow3RefGas.ID = gczMethodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC3.Ref.GetID();
            this._bchkDetApcFlowDet4Makeup.ID = gczMethodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC4.Makeup.GetID();
            this._bchkDetApcFlowDet4H2.ID = gczMethodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC4.H2.GetID();
            this._bchkDetApcFlowDet4Air.ID = gczMethodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC4.Air.GetID();
            this._bchkDetApcFlow4ECDGas.ID = gczMethodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC4.ECD.GetID();
            this._bchkDetApcFlow4DischargeGas.ID = gczMethodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC4.Discharge.GetID();
            this._bchkDetApcFlow4RefGas.ID = gczMethodData.GeneralMethod.ReadyCheck.DetApcs.DetAPC4.Ref.GetID();
            
            // Baseline drift tile: one drift-ready item for each of detectors 1 to 4.
            this._bchkBaselineDriftDet1.ID = gczMethodData.GeneralMethod.ReadyCheck.DetBaseline.Drift1Ready.GetID();
            this._bchkBaselineDriftDet2.ID = gczMethodData.GeneralMethod.ReadyCheck.DetBaseline.Drift2Ready.GetID();
            this._bchkBaselineDriftDet3.ID = gczMethodData.GeneralMethod.ReadyCheck.DetBaseline.Drift3Ready.GetID();
            this._bchkBaselineDriftDet4.ID = gczMethodData.GeneralMethod.ReadyCheck.DetBaseline.Drift4Ready.GetID();

            // Additional flow tile: APC1 to APC18 and AFT1 to AFT4, 22 bindings.
            this._bchkAddFlowApc1.ID = gczMethodData.GeneralMethod.ReadyCheck.APCAFTs.APC1Ready.GetID();
            this._bchkAddFlowApc2.ID = gczMethodData.GeneralMethod.ReadyCheck.APCAFTs.APC2Ready.GetID();
            this._bchkAddFlowApc3.ID = gczMethodData.GeneralMethod.ReadyCheck.APCAFTs.APC3Ready.GetID();
            this._bchkAddFlowApc4.ID = gczMethodData.GeneralMethod.ReadyCheck.APCAFTs.APC4Ready.GetID();
            this._bchkAddFlowApc5.ID = gczMethodData.GeneralMethod.ReadyCheck.APCAFTs.APC5Ready.GetID();
            this._bchkAddFlowApc6.ID = gczMethodData.GeneralMethod.ReadyCheck.APCAFTs.APC6Ready.GetID();
            this._bchkAddFlowApc7.ID = gczMethodData.GeneralMethod.ReadyCheck.APCAFTs.APC7Ready.GetID();
            this._bchkAddFlowApc8.ID = gczMethodData.GeneralMethod.ReadyCheck.APCAFTs.APC8Ready.GetID();
            this._bchkAddFlowApc9.ID = gczMethodData.GeneralMethod.ReadyCheck.APCAFTs.APC9Ready.GetID();
            this._bchkAddFlowApc10.ID = gczMethodData.GeneralMethod.ReadyCheck.APCAFTs.APC10Ready.GetID();
            this._bchkAddFlowApc11.ID = gczMethodData.GeneralMethod.ReadyCheck.APCAFTs.APC11Ready.GetID();
            this._bchkAddFlowApc12.ID = gczMethodData.GeneralMethod.ReadyCheck.APCAFTs.APC12Ready.GetID();
            this._bchkAddFlowApc13.ID = gczMethodData.GeneralMethod.ReadyCheck.APCAFTs.APC13Ready.GetID();
            this._bchkAddFlowApc14.ID = gczMethodData.GeneralMethod.ReadyCheck.APCAFTs.APC14Ready.GetID();
            this._bchkAddFlowApc15.ID = gczMethodData.GeneralMethod.ReadyCheck.APCAFTs.APC15Ready.GetID();
            this._bchkAddFlowApc16.ID = gczMethodData.GeneralMethod.ReadyCheck.APCAFTs.APC16Ready.GetID();
            this._bchkAddFlowApc17.ID = gczMethodData.GeneralMethod.ReadyCheck.APCAFTs.APC17Ready.GetID();
            this._bchkAddFlowApc18.ID = gczMethodData.GeneralMethod.ReadyCheck.APCAFTs.APC18Ready.GetID();
            this._bchkAddFlowAft1.ID = gczMethodData.GeneralMethod.ReadyCheck.APCAFTs.AFT1Ready.GetID();
            this._bchkAddFlowAft2.ID = gczMethodData.GeneralMethod.ReadyCheck.APCAFTs.AFT2Ready.GetID();
            this._bchkAddFlowAft3.ID = gczMethodData.GeneralMethod.ReadyCheck.APCAFTs.AFT3Ready.GetID();
            this._bchkAddFlowAft4.ID = gczMethodData.GeneralMethod.ReadyCheck.APCAFTs.AFT4Ready.GetID();

            // External wait sits outside the tiles, so no tile visibility check covers it; the
            // flame and auto-zero items come from DetFlame and AutoZero rather than ReadyCheck.
            this._bchkExtWait.ID = gczMethodData.GeneralMethod.ReadyCheck.ExternalWait.GetID();
            this._bchkAutoFlameOn.ID = gczMethodData.GeneralMethod.DetFlame.AutoFlameOn.GetID();
            this._bchkAutoFlameOff.ID = gczMethodData.GeneralMethod.DetFlame.AutoFlameOff.GetID();
            this._bchkReignite.ID = gczMethodData.GeneralMethod.DetFlame.Reignite.GetID();
            this._bchkAutoZeroAfterReady.ID = gczMethodData.GeneralMethod.AutoZero.ZeroAfterReady.GetID();

            // The prep group's caption is read from the method data, not from resources.
            this._expandPrep.Text = gczMethodData.GeneralMethod.Prep.GetDisplayName();
            this._ePrepStart.ID = gczMethodData.GeneralMethod.Prep.PrepStart.GetID();

            //TPG
            this._gridPrerunPrg.SetProgramID(gczMethodData.GeneralMethod.PrerunProgram);
            // Replaces the 100-row display set in InitializeComponent with the method's pre-run
            // program row limit.
            this._gridPrerunPrg.DisplayRowNum = GC2030Method.GCGeneralMethod.PRERUN_PGM_MAXROW;

            this._gridTimePrg.SetProgramID(gczMethodData.GeneralMethod.TimeProgram);
            // Same for the time program grid, using its own row limit.
            this._gridTimePrg.DisplayRowNum = GC2030Method.GCGeneralMethod.TIME_PGM_MAXROW;
           
            // Overrides the title assigned in InitializeComponent.
            this.MethodUITitle = MethodUIResources.Title_General;

            // The same five groups wired to ExpandedStateChanging get the expand image; a new
            // collapsible group needs both steps.
            this.SetExpandImage(this._expandPrerunPrg);
            this.SetExpandImage(this._expandTimePrg);
            this.SetExpandImage(this._expandAuto);
            this.SetExpandImage(this._expandAutoZeroAfterReady);
            this.SetExpandImage(this._expandPrep);

            //検出器フレーム設定が有効な場合のみ表示を行う
            this._expandAuto.Visible = gczMethodData.GeneralMethod.DetFlame.IsAvailable();

            this._helpID = GC2030HelpID.Method_General;
        }

        /// <summary>タイルの表示可否</summary>
        /// <param name="viewModel">ViewModel</param>
        /// <param name="dataForIDs">IDリスト</param>
        /// <returns>判定結果</returns>
        private bool GetTileVisible(IViewModelStruct viewModel, Calvetix.GCKeyValueMetaData.IIDDataStruct dataForIDs) {
            // A new finder is created on each call; each lookup searches the given view model tree
            // by item ID.
            ViewModelFindService findSvc = new ViewModelFindService();
            // Returns true at the first item whose view model exists and is enabled. An item with
            // no view model counts as unavailable, and a group with no items gives false. Example:
            // in the heater unit group, if only the oven item has an enabled view model, the tile
            // is shown; if every lookup returns null, it is hidden.
            foreach(Calvetix.GCKeyValueMetaData.IIDData id in dataForIDs) {
                Calvetix.GCGenericUI.IViewModel subVM = findSvc.Find(id.GetID(), viewModel);
                if(subVM != null && subVM.Enabled) return true;
            }
            return false;
        }
        
        /// <summary>
        /// ViewModelを設定し、各タイルの表示可否を更新する
        /// </summary>
        /// <param name="viewModel">ViewModel</param>
        /// <param name="configData">Config</param>
        /// <param name="uiTitle">titile</param>
        public override void SetViewModel(IViewModelStruct viewModel, GCZConfigData configData, string uiTitle) {
            // Base setup runs first; the tile checks below use the viewModel argument directly,
            // not anything stored by the base.
            base.SetViewModel(viewModel, configData, uiTitle);

            // Each tile's visibility depends only on its own _allIDs group, checked through
            // GetTileVisible.
            this._tileHeaterUnit.Visible = this.GetTileVisible(viewModel, this._allIDs.HeaterUnit);
            this._tileInjFlow.Visible = this.GetTileVisible(viewModel, this._allIDs.InjFlows);
            this._tileDetFTDBID.Visible = this.GetTileVisible(viewModel, this._allIDs.DetUnit);
            this._tileDetApcFlow.Visible = this.GetTileVisible(viewModel, this._allIDs.DetApcs);
            this._tileBaselineDrift.Visible = this.GetTileVisible(viewModel, this._allIDs.DetBaseline);
            this._tileAddFlow.Visible = this.GetTileVisible(viewModel, this._allIDs.APCAFTs);
        }
        /// <summary>
        /// Shared handler for all five collapsible groups; JudgeExpandedStateChangeable receives
        /// the cancel arguments and decides whether the expand or collapse goes ahead.
        /// </summary>
        private void ExpandedStateChanging(object sender, System.ComponentModel.CancelEventArgs e) {
            this.JudgeExpandedStateChangeable(sender, e);
        }        
    }
}
