/*
 * The class binds a six-tab configuration screen to a view-model tree. The constructors build the
 * layout, then Initialize gives each data control the ID of the parameter it edits and records
 * each tab's panel and help topic. UpdateUI looks up every control's ID in the supplied view
 * model: it pushes each node it finds into its control and hides the controls whose node is
 * missing. It also retitles the System On and System Off groups and applies the option flag to the
 * serial and ROM fields. On its first call only, it adjusts the CRG layout and fills the
 * unit-position labels. Leaving a tab is cancelled while a control on it holds an error, and the
 * system-check dialog works on a snapshot that Cancel restores.
 */
namespace Calvetix.GCDriver.GC2030UI.Config
{
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinMaskedEdit;
    using Infragistics.Win.UltraWinSchedule;
    using Infragistics.Win.UltraWinTree;
    using Infragistics.Win.UltraWinChart;
    using Infragistics.Win.UltraWinExplorerBar;
    using Calvetix.GCDriver.GC2030Config;
    using Calvetix.GCDriver.GC2030Definitions;
    using Calvetix.GCDriver.GC2030Status;
    using Calvetix.GCDriver.GCDriverExtension;
    using Calvetix.GCDriver.GCUIControl;
    using Calvetix.GCGenericData;
    using Calvetix.GCGenericUI;
    using Calvetix.GCKeyValueMetaData;
    using Calvetix.GCUCDriver;
    using Calvetix.GCUCKeyValue;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// General画面のUIコンテンツ部品。
    /// 
    /// ※注意 InitializeComponent()をデザイナで開いたとき、以下のユーザコントロールのToolboxカテゴリが"IDデータUI"の場合は
    /// 利用者からのオーバーライドが存在します。
    /// 
    /// GCUIControl.DoubleUI
    /// GCUIControl.BoolCheckBoxUI
    /// GCUIControl.EnumDropDownUI
    /// GCUIControl.StringUI
    /// GCUIControl.IntDropDownUI
    /// GCUIControl.IntUI
    /// GC2030UI.Config.UIControl.ConnectionUI
    /// GC2030UI.Config.UIControl.StringLabelUI
    /// 
    /// </summary>
    public partial class GeneralUIContents : ConfigUIBase, IRootDataUI
    {

        #region フィールド

        /// <summary>
        /// 取り外しオプション付きコントローラのインジェクタ2の名称ID
        /// インジェクタ2の名称は「XXXXXXX (INJ2)」で表示する仕様だが、
        /// その中の「XXXXXXX」をPR-2000の状態で変更する
        /// </summary>
        private string _inj2NameID;

        /// <summary>
        /// 構成設定の画面のオプションクラス
        /// </summary>
        private GCConfigUIOption _option;

        /// <summary>
        /// Set at the end of the first UpdateUI call's one-time block. It keeps the CRG layout
        /// shift from running twice, because each run subtracts the checkbox height again and would
        /// keep moving the controls up. If that block throws before the end, the flag stays false
        /// and the block runs again on the next call.
        /// </summary>
        private bool _initialized;

        #endregion

        #region 定数

        /// <summary>
        /// コンポーネントTabページ毎のパネルリスト
        /// </summary>
        private List<UltraPanel> _tabPanelList = new List<UltraPanel>();

        /// <summary>コンポーネントTabページ名 とヘルプIDの対応付け情報</summary>
        private Dictionary<string, GC2030HelpID> _dictTabPageNameToHelpID =
            new Dictionary<string, GC2030HelpID>();

        /// <summary>システムオンUIコンポーネント(IIDDataUIDesigner)内にあるGroupBoxのタイトル表示名を変更するための ViewModelにあるパラメータID</summary>
        private string _systemOnParamID = string.Empty;

        /// <summary>システムオフUIコンポーネント(IIDDataUIDesigner)内にあるGroupBoxのタイトル表示名を変更するための ViewModelにあるパラメータID</summary>
        private string _systemOffParamID = string.Empty;
        #endregion

        #region コンポーネント機能

        /// <summary>
        /// Chains to the parameterless constructor, so the layout and IDs already exist when the
        /// option is stored. The option is read only in UpdateUI. When the parameterless
        /// constructor is used, _option stays null and the serial and ROM visibility step is
        /// skipped, leaving the designer's visibility.
        /// </summary>
        public GeneralUIContents(GCConfigUIOption option)
            : this()
        {
            this._option = option;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GeneralUIContents()
        {
            // Must run first, because Initialize writes IDs onto the controls this call creates;
            // before it, those fields are null.
            this.InitializeComponent();

            this.DlgTitle = ConfigUIResources.DlgTitle_General;
            // Only IDs and lookup tables are set up here. Nothing shows values until UpdateUI
            // supplies a view model.
            this.Initialize();
        }

        /// <summary>
        /// UI操作可能な状態にする前のUIコンポーネントを初期化する。
        /// </summary>
        private void Initialize()
        {
            // This instance serves only as a source of parameter IDs through GetID. None of its
            // values are read here.
            GCZConfigData config = new GCZConfigData();

            // No control is bound to this name. UpdateUI reads it from the view model and formats
            // it into the Inj2 checkbox label.
            this._inj2NameID = config.Modules.GCInjs.Inj2.Name.GetID();
            // These IDs name the parent nodes whose DisplayName UpdateUI copies into the System On
            // and System Off group box titles.
            this._systemOnParamID = config.GCGeneral.SystemOn.GetID();
            this._systemOffParamID = config.GCGeneral.SystemOff.GetID();

            // > 構成情報・構成設定
            this._idropLineNum.ID = config.Modules.NumberOfLines.GetID();
            this._edropGasPressUnit.ID = config.GCGeneral.PressUnitMax.PressUnit.GetID();
            this._edropPressDigits.ID = config.GCGeneral.PressUnitMax.PressDigits.GetID();


            // >  ステータスモニタの保存
            this._bchkSaveStatusMonitor.ID = config.GCGeneral.AUXTrace.EnableAUXTraces.GetID();
            this._idropSamplingPeriod.ID = config.GCGeneral.AUXTrace.AUXSamplingPeriod.GetID();

            // >  気圧補正の有効化
            this._bchkAtmCompensation.ID = config.GCGeneral.EnableAtmComp.GetID();

            // >  自動消灯の設定
            this._bchkLCDBackLightAutoOff.ID = config.GCGeneral.LCDBackLight.EnableAutoBacklightOff.GetID();
            this._intLCDBackLightAutoOffTime.ID = config.GCGeneral.LCDBackLight.TimeToBackLightOff.GetID();

            // > システムオン設定
            this._dblPrepRunWaitTime.ID = config.GCGeneral.SystemOn.PrepRunWaitTime.GetID();

            this._dlGCStart.ID = config.GCGeneral.SystemOn.SystemStartMode.GetID();

            this._chkStartTime.ID = config.GCGeneral.SystemOn.EnableStartTime.GetID();

            this._chkDetOnAtStart.ID = config.GCGeneral.SystemOn.DetOnAtStart.GetID();
            this._chkCleanupAtStart.ID = config.GCGeneral.SystemOn.CleanUpAtStart.GetID();
            this._dblStartTime.ID = config.GCGeneral.SystemOn.StartTime.GetID();

            // > システムオフ設定
            this._dblStopTime.ID = config.GCGeneral.SystemOff.StopTime.GetID();
            this._bchkSleepTime.ID = config.GCGeneral.SystemOff.EnableSleepTime.GetID();
            this._dblSleepTime.ID = config.GCGeneral.SystemOff.SleepTime.GetID();
            this._bchkFlowOffTime.ID = config.GCGeneral.SystemOff.EnableFlowOffTime.GetID();
            this._dblFlowOffTime.ID = config.GCGeneral.SystemOff.FlowOffTime.GetID();
            this._bchkAutoSystemOff.ID = config.GCGeneral.SystemOff.EnableAutoPowerOff.GetID();

            // > CRG Relays
            this._bchkColumnOven.ID = config.GCConfig.GCCRG.EnableOvenCRG.GetID();
            // UpdateUI also looks up this ID to decide whether the Inj2 row exists. When the ID is
            // not found, the checkbox is hidden and the CRG group is shrunk to close the gap.
            this._bchkInj2.ID = config.GCConfig.GCCRG.EnableInj2CRG.GetID();
            this._bchkOCIPTVFan.ID = config.GCConfig.EnableOCIPTVFan.GetID();

            // Each output relay and input pairs a Trigger parameter with an Event dropdown and a
            // Polarity parameter with a Polarity dropdown: four outputs and two inputs.
            this._edropOutput1Event.ID = config.GCConfig.Relays.Relay1.Trigger.GetID();
            this._edropOutput1Polarity.ID = config.GCConfig.Relays.Relay1.Polarity.GetID();

            this._edropOutput2Event.ID = config.GCConfig.Relays.Relay2.Trigger.GetID();
            this._edropOutput2Polarity.ID = config.GCConfig.Relays.Relay2.Polarity.GetID();

            this._edropOutput3Event.ID = config.GCConfig.Relays.Relay3.Trigger.GetID();
            this._edropOutput3Polarity.ID = config.GCConfig.Relays.Relay3.Polarity.GetID();

            this._edropOutput4Event.ID = config.GCConfig.Relays.Relay4.Trigger.GetID();
            this._edropOutput4Polarity.ID = config.GCConfig.Relays.Relay4.Polarity.GetID();

            this._edropInput1Event.ID = config.GCConfig.Relays.Input1.Trigger.GetID();
            this._edropInput1Polarity.ID = config.GCConfig.Relays.Input1.Polarity.GetID();

            this._edropInput2Event.ID = config.GCConfig.Relays.Input2.Trigger.GetID();
            this._edropInput2Polarity.ID = config.GCConfig.Relays.Input2.Polarity.GetID();

            this._bchkPRGAB.ID = config.GCConfig.Relays.EnablePRGAB.GetID();
            this._bchkPRGAC.ID = config.GCConfig.Relays.EnablePRGAC.GetID();

            // > Device Information
            this._strSerialNumber.ID = config.GCInfo.SerialNumber.GetID();
            this._strRomVersion.ID = config.GCInfo.RomVersion.GetID();
            // The unit ID is bound to the editable name through a StringUI whose ReadOnly is
            // false. The serial number and ROM version use read-only StringLabelUI controls.
            this._strUnitID.ID = config.GCInfo.EditableName.GetID();

            // Six flow controllers each supply a type and a ROM version. The ROM version fields
            // are hidden along with the serial number when the option flag is false.
            this._strFlowCon1Type.ID = config.GCConfig.FlowControllers.FlowController1.UnitType.GetID();
            this._strFlowCon1RomVersion.ID = config.GCConfig.FlowControllers.FlowController1.ROMVersion.GetID();

            this._strFlowCon2Type.ID = config.GCConfig.FlowControllers.FlowController2.UnitType.GetID();
            this._strFlowCon2RomVersion.ID = config.GCConfig.FlowControllers.FlowController2.ROMVersion.GetID();

            this._strFlowCon3Type.ID = config.GCConfig.FlowControllers.FlowController3.UnitType.GetID();
            this._strFlowCon3RomVersion.ID = config.GCConfig.FlowControllers.FlowController3.ROMVersion.GetID();

            this._strFlowCon4Type.ID = config.GCConfig.FlowControllers.FlowController4.UnitType.GetID();
            this._strFlowCon4RomVersion.ID = config.GCConfig.FlowControllers.FlowController4.ROMVersion.GetID();

            this._strFlowCon5Type.ID = config.GCConfig.FlowControllers.FlowController5.UnitType.GetID();
            this._strFlowCon5RomVersion.ID = config.GCConfig.FlowControllers.FlowController5.ROMVersion.GetID();

            this._strFlowCon6Type.ID = config.GCConfig.FlowControllers.FlowController6.UnitType.GetID();
            this._strFlowCon6RomVersion.ID = config.GCConfig.FlowControllers.FlowController6.ROMVersion.GetID();

            // > Helium Purifier
            this._edropHeliumPurifier1.ID = config.GCConfig.HePurifiers.He1FlowControl.GetID();
            this._edropHeliumPurifier2.ID = config.GCConfig.HePurifiers.He2FlowControl.GetID();

            // > Connection Information
            this._connectionUI.ID = config.CommunicationSettings.GetID();

            #region 各TabPageの情報セットレスポンス対応
            // The order must match the tab order in _tabControlGeneral.Tabs (General, CRGRelays,
            // DeviceInformation, UnitPosition, HeliumPurifiers, ConnectionInformation).
            // SelectedTabChanging indexes this list by the selected tab's Index, so a tab added
            // without its panel at the same position would validate the wrong panel.
            this._tabPanelList.Add(this._panelGeneral);
            this._tabPanelList.Add(this._panelCRGRelay);
            this._tabPanelList.Add(this._panelDeviceInfo);
            this._tabPanelList.Add(this._panelUnitPosition);
            this._tabPanelList.Add(this._panelHeliumPurifiers);
            this._tabPanelList.Add(this._panelConnectionInfo);
            #endregion

            //TabPage毎のヘルプID対応付け
            #region　TabPage名 とヘルプIDの対応付け
            this._dictTabPageNameToHelpID.Add(this._tabPageGeneral.Name, (GC2030HelpID)GC2030HelpID.Config_GCGeneral_General);
            // The keys are the page control Names assigned in InitializeComponent, such as
            // "_tabPageCRGRelay". Dictionary.Add throws if two pages share a name.
            this._dictTabPageNameToHelpID.Add(this._tabPageCRGRelay.Name, (GC2030HelpID)GC2030HelpID.Config_GCGeneral_CRGRelays);
            this._dictTabPageNameToHelpID.Add(this._tabPageDeviceInfo.Name, (GC2030HelpID)GC2030HelpID.Config_GCGeneral_DeviceInfo);
            this._dictTabPageNameToHelpID.Add(this._tabPageUnitPosition.Name, (GC2030HelpID)GC2030HelpID.Config_GCGeneral_UnitPosition);
            this._dictTabPageNameToHelpID.Add(this._tabPageHeliumPurifiers.Name, (GC2030HelpID)GC2030HelpID.Config_GCGeneral_HePurifier);
            this._dictTabPageNameToHelpID.Add(this._tabPageConnectionInfo.Name, (GC2030HelpID)GC2030HelpID.Config_GCGeneral_Communication);
            #endregion

            //チェックボックスのラベルをResourceファイルから取得するように変更
            this._bchkColumnOven.OverrideDisplayString = ConfigUIResources.OvenCRG;
            // The column oven label is replaced with a fixed resource string here. The Inj2 label
            // is overridden later in UpdateUI because it needs a name from the view model.
            this._bchkColumnOven.UseOverrideDisplayString = true;
        }

        #endregion

        #region テスト仕様書・ヘルプ

        /// <summary>
        /// アクティブなタブページに対応するヘルプを表示する。
        /// </summary>
        /// <returns></returns>
        public override bool ShowHelp()
        {
            // This topic is the fallback when no tab is active, the active tab has no page, or the
            // page name is not in the map.
            GC2030HelpID helpID = GC2030HelpID.Config_GCGeneral_General;

            string activeTabPageControlName = string.Empty;

            // Both ActiveTab and its TabPage are checked for null before the page Name is read.
            if (_tabControlGeneral.ActiveTab != null)
            {
                UltraTabPageControl activeTabControlPage = _tabControlGeneral.ActiveTab.TabPage;

                if (activeTabControlPage != null)
                {
                    activeTabPageControlName = activeTabControlPage.Name;
                }
            }

            if (!string.IsNullOrEmpty(activeTabPageControlName) && this._dictTabPageNameToHelpID.ContainsKey(activeTabPageControlName))
            {
                helpID = this._dictTabPageNameToHelpID[activeTabPageControlName];
            }

            // The launcher's result is returned unchanged as this method's result.
            return GC2030HelpLauncher.ShowHelp(this, helpID);
        }

        #endregion

        #region 機能説明

        /// <summary>
        /// ServicePackから供給される仮想構造体ビューモデルと
        /// コンポーネントを関連付け、
        /// 初期表示値を設定する。
        /// 
        /// [テスト仕様書](SCG-UT-UIC23-005_docx) - (2) 【UIセブン基本設計改版:#55587:4_1_2_モジュール構成設定画面情報（認証情報）】仮想構造体への情報セットレスポンス対応
        /// </summary>
        /// <param name="viewModel"></param>
        public void UpdateUI(IViewModelStruct viewModel)
        {
            // The stored view model is read later by the tab-change validation and by the
            // system-check handler, which searches it and casts it to IViewModelWritable.
            this._viewModel = viewModel;

            // Every IIDDataUIDesigner control reachable from this control is collected, so a
            // single pass binds the controls of all tabs.
            List<IIDDataUIDesigner> controlList = (new UIControlGetter()).GetAllIIDDataUIControls(this);
            ViewModelFindService finder = new ViewModelFindService();

            IViewModelString inj2Name = finder.Find(this._inj2NameID, viewModel) as IViewModelString;
            // If the name is missing or is not a string node, an empty string is put into the
            // resource format. Either way, the checkbox always shows the formatted label instead
            // of its designer text.
            string controllerName = (null != inj2Name) ? inj2Name.Value : string.Empty;
            this._bchkInj2.OverrideDisplayString = string.Format(ConfigUIResources.Inj2CRG, controllerName);
            this._bchkInj2.UseOverrideDisplayString = true;

            IViewModel finded = null;
            foreach (IIDDataUIDesigner uiControl in controlList)
            {
                // Controls are matched to nodes by ID. A control whose ID is absent from this view
                // model is hidden instead of left blank. Nothing in this loop sets Visible back to
                // true, so a control hidden on one call stays hidden unless a later step shows it.
                finded = finder.Find(uiControl.ID, viewModel);

                if (null != finded)
                {
                    uiControl.UpdateViewModel(finded);
                }
                else
                {

                    // Only controls derived from UserControl can be hidden here; any other
                    // implementer stays visible.
                    UserControl userControl = uiControl as UserControl;
                    if (null != userControl)
                    {
                        userControl.Visible = false;
                    }
                }
            }

            // When the node is not found, the group keeps its designer title.
            IViewModel finded2 = finder.Find(this._systemOnParamID, viewModel);

            if (null != finded2)
            {
                this._grpSystemOn.Text = finded2.DisplayName;
            }

            IViewModel finded3 = finder.Find(this._systemOffParamID, viewModel);

            if (null != finded3)
            {
                this._grpSystemOff.Text = finded3.DisplayName;
            }

            // Runs on every call, not only the first, so a changed option value is applied each
            // time UpdateUI runs.
            if (null != this._option)
            {
                bool val = this._option.EnableSNROM.GetBoolValue();

                // The tab is found by the Key "ConnectionInformation" set in InitializeComponent.
                // The Exists check means that renaming the key silently skips this step.
                if (this._tabControlGeneral.Tabs.Exists("ConnectionInformation"))
                {
                    this._tabControlGeneral.Tabs["ConnectionInformation"].Visible = val;
                }

                // These assignments come after the binding loop and override it. With val true,
                // they show these fields even if the loop hid one because its ID was not found.
                this._strSerialNumber.Visible = val;
                this._strRomVersion.Visible = val;
                this._lblRomVersion.Visible = val;
                this._strFlowCon1RomVersion.Visible = val;
                this._strFlowCon2RomVersion.Visible = val;
                this._strFlowCon3RomVersion.Visible = val;
                this._strFlowCon4RomVersion.Visible = val;
                this._strFlowCon5RomVersion.Visible = val;
                this._strFlowCon6RomVersion.Visible = val;
            }

            // Layout changes and unit-position labels are computed once, from the first view model
            // passed in.
            if (!this._initialized)
            {

                IViewModel finded4 = null;

                bool enableHeaterPanel = false;

                // CRG/Relays (Column Oven)
                finded4 = finder.Find(this._bchkColumnOven.ID, viewModel);
                // The system-check button is enabled if either CRG flag is found and true. For
                // example, oven false and Inj2 true enables it, and both false disables it.
                if (null != finded4)
                {
                    IViewModelBool boolBasePanel1 = finded4 as IViewModelBool;
                    if (boolBasePanel1.Value)
                    {
                        enableHeaterPanel = true;
                    }
                }

                // CRG/Relays (Injector2)
                finded4 = finder.Find(this._bchkInj2.ID, viewModel);
                // A missing Inj2 parameter counts as false for enabling the button and also
                // triggers the layout shift in the else branch.
                if (null != finded4)
                {
                    IViewModelBool boolBasePanel2 = finded4 as IViewModelBool;
                    if (boolBasePanel2.Value)
                    {
                        enableHeaterPanel = true;
                    }
                }
                else
                {
                    // The Inj2 checkbox was hidden by the binding loop, so the CRG group loses
                    // that height, and the button and fan group move up by the same amount. For
                    // example, with a height of 20, the group gets 20 shorter and both Y positions
                    // drop by 20. Size and Point are structs, so the copies are changed and then
                    // assigned back.
                    int height = this._bchkInj2.Size.Height;

                    Size size = this._grpCRG.Size;
                    size.Height = size.Height - height;
                    this._grpCRG.Size = size;

                    Point point = this._btnSystemCheck.Location;
                    point.Y = point.Y - height;
                    this._btnSystemCheck.Location = point;

                    point = this._grpFan.Location;
                    point.Y = point.Y - height;
                    this._grpFan.Location = point;
                }

                // The button state is decided here only on the first call. Later UpdateUI calls
                // and checkbox toggles do not change it in this class.
                this._btnSystemCheck.Enabled = enableHeaterPanel;

                // Unit Position
                GCZConfigData config = new GCZConfigData();

                List<HeaterModuleConfig> heaterModuleConfigs = new List<HeaterModuleConfig>();
                heaterModuleConfigs.Add(config.Modules.GCHeaters.HeaterINJ1);
                heaterModuleConfigs.Add(config.Modules.GCHeaters.HeaterDet1);
                heaterModuleConfigs.Add(config.Modules.GCHeaters.HeaterINJ2);
                heaterModuleConfigs.Add(config.Modules.GCHeaters.HeaterDet2);
                heaterModuleConfigs.Add(config.Modules.GCHeaters.HeaterAUX3);
                heaterModuleConfigs.Add(config.Modules.GCHeaters.HeaterAUX4);
                heaterModuleConfigs.Add(config.Modules.GCHeaters.HeaterAUX5);
                heaterModuleConfigs.Add(config.Modules.GCHeaters.HeaterSAT);

                Dictionary<int, string> positionList = new Dictionary<int, string>();

                // A heater with position 0 or below is treated as not placed and skipped. A placed
                // heater adds its name under its position, so two heaters reporting the same
                // position make Dictionary.Add throw. For example, INJ1 at 2 and DET1 at 3 fill
                // labels 2 and 3 and leave the others empty.
                foreach (HeaterModuleConfig heater in heaterModuleConfigs)
                {
                    finded4 = finder.Find(heater.Position.GetID(), viewModel);

                    if (null != finded4)
                    {
                        IViewModelInt heaterPosition = finded4 as IViewModelInt;

                        if (heaterPosition.Value > 0)
                        {
                            finded4 = finder.Find(heater.Name.GetID(), viewModel);
                            IViewModelString heaterName = finded4 as IViewModelString;

                            positionList.Add(heaterPosition.Value, heaterName.Value);
                        }
                    }
                }

                // Only positions 1 to 8 have labels. A position above 8 is stored in the
                // dictionary but never displayed.
                this._lblUnitName1.Text = positionList.ContainsKey(1) ? positionList[1] : string.Empty;
                this._lblUnitName2.Text = positionList.ContainsKey(2) ? positionList[2] : string.Empty;
                this._lblUnitName3.Text = positionList.ContainsKey(3) ? positionList[3] : string.Empty;
                this._lblUnitName4.Text = positionList.ContainsKey(4) ? positionList[4] : string.Empty;
                this._lblUnitName5.Text = positionList.ContainsKey(5) ? positionList[5] : string.Empty;
                this._lblUnitName6.Text = positionList.ContainsKey(6) ? positionList[6] : string.Empty;
                this._lblUnitName7.Text = positionList.ContainsKey(7) ? positionList[7] : string.Empty;
                this._lblUnitName8.Text = positionList.ContainsKey(8) ? positionList[8] : string.Empty;

                // Set only after every one-time step has finished.
                this._initialized = true;
            }

            return;
        }
        #endregion

        #region スナップショットを利用した値の復帰機能

        /// <summary>
        /// システムチェックボタンが押下された場合に呼ばれます。
        ///
        /// [テスト仕様書](SCG-UT-UIC14-001_docx) - (4-1-4) 【Spec:6.9.4】システムチェックによるガスフロー設定情報のセットレスポンス対応
        /// [テスト仕様書](SCG-UT-UIC23-001_docx) - (1-4) 【UIセブン基本設計改版:#55587】
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btnSystemCheck_Click(object sender, EventArgs e)
        {

            ((IViewModelWritable)this._viewModel).TakeSnapShot();

            // The snapshot is taken before the dialog opens, and the dialog content edits the same
            // view model. Cancel rolls back to the snapshot, while any other result keeps the
            // edits. The using block disposes the dialog after it closes.
            using (GC2030DlgUI dlg = new GC2030DlgUI(new GeneralUISystemCheckContents(this._viewModel)))
            {
                DialogResult ret = dlg.ShowDialog();

                if (ret == DialogResult.Cancel)
                {
                    ((IViewModelWritable)this._viewModel).ResetToSnapShot();
                }
            }
        }

        #endregion

        #region 入力チェック

        /// <summary>
        /// タブが変更される直前に呼ばれます。
        /// 
        /// [テスト仕様書](SCG-UT-UIC23-005_docx) - 【UIセブン基本設計改版:#55587】4_1_2_モジュール構成設定画面情報（認証情報）仮想構造体への情報セットレスポンス対応 TC_013 ～ TC_016
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _tabControlGeneral_SelectedTabChanging(object sender, SelectedTabChangingEventArgs e)
        {
            // The list is filled in Initialize, so an empty list means setup has not happened and
            // no validation is done.
            if (this._tabPanelList.Count == 0)
            {
                return;
            }

            // The index must fall inside the panel list. A tab with no matching panel, or no
            // selected tab, is let through without validation.
            if (   (null == this._tabControlGeneral.SelectedTab)
                || (0 > this._tabControlGeneral.SelectedTab.Index)
                || (this._tabControlGeneral.SelectedTab.Index >= this._tabPanelList.Count))
            {
                return;
            }

            UIControlGetter controlGetter = new UIControlGetter();
            // During the Changing event, SelectedTab is still the tab being left. Only the
            // controls on that tab's panel are checked.
            List<IIDDataUIDesigner> controlList = controlGetter.GetAllIIDDataUIControls(this._tabPanelList[this._tabControlGeneral.SelectedTab.Index]);
            ViewModelFindService finder = new ViewModelFindService();

            IViewModel finded;
            IViewModelWritable viewModelWritable;

            foreach (IIDDataUIDesigner uiControl in controlList)
            {
                finded = finder.Find(uiControl.ID, this._viewModel);

                if (null != finded)
                {
                    viewModelWritable = finded as IViewModelWritable;

                    // Nodes that are not writable are ignored. The first control whose node is in
                    // an error state takes focus and blocks the tab change; the break stops at
                    // that control.
                    if ((null != viewModelWritable) && viewModelWritable.InErrorState)
                    {
                        ((Control)uiControl).Focus();

                        e.Cancel = true;

                        break;

                    }
                }
            }
        }
        #endregion

        #region ソースコードジェネレータ生成部

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose. The base class then
            // disposes the child controls.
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
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "InitializeComponent()のため"),
        SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "InitializeComponent()のため")]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralUIContents));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this._tabPageGeneral = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._panelGeneral = new Infragistics.Win.Misc.UltraPanel();
            this._grpSystemOff = new Infragistics.Win.Misc.UltraGroupBox();
            this._dblSleepTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._bchkSleepTime = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkAutoSystemOff = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._dblFlowOffTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._bchkFlowOffTime = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._dblStopTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._intLCDBackLightAutoOffTime = new Calvetix.GCDriver.GCUIControl.IntUI();
            this._bchkLCDBackLightAutoOff = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._grpSystemOn = new Infragistics.Win.Misc.UltraGroupBox();
            this._chkCleanupAtStart = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._chkStartTime = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._dlGCStart = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._chkDetOnAtStart = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._dblStartTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._dblPrepRunWaitTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._bchkAtmCompensation = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._idropSamplingPeriod = new Calvetix.GCDriver.GCUIControl.IntDropDownUI();
            this._bchkSaveStatusMonitor = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._edropPressDigits = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._edropGasPressUnit = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._idropLineNum = new Calvetix.GCDriver.GCUIControl.IntDropDownUI();
            this._tabPageCRGRelay = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._panelCRGRelay = new Infragistics.Win.Misc.UltraPanel();
            this._grpRelays = new Infragistics.Win.Misc.UltraGroupBox();
            this._lblInput2 = new Infragistics.Win.Misc.UltraLabel();
            this._lblInput1 = new Infragistics.Win.Misc.UltraLabel();
            this._lblOutput4 = new Infragistics.Win.Misc.UltraLabel();
            this._lblOutput3 = new Infragistics.Win.Misc.UltraLabel();
            this._lblOutput2 = new Infragistics.Win.Misc.UltraLabel();
            this._lblOutput1 = new Infragistics.Win.Misc.UltraLabel();
            this._bchkPRGAC = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._edropInput2Polarity = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._edropInput2Event = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._edropInput1Polarity = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._edropInput1Event = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._edropOutput4Polarity = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._edropOutput4Event = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._edropOutput3Polarity = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._edropOutput3Event = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._edropOutput2Polarity = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._edropOutput2Event = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._lblPolarity = new Infragistics.Win.Misc.UltraLabel();
            this._lblEvent = new Infragistics.Win.Misc.UltraLabel();
            this._edropOutput1Polarity = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._edropOutput1Event = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._bchkPRGAB = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._grpFan = new Infragistics.Win.Misc.UltraGroupBox();
            this._bchkOCIPTVFan = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._grpCRG = new Infragistics.Win.Misc.UltraGroupBox();
            this._btnSystemCheck = new Infragistics.Win.Misc.UltraButton();
            this._bchkInj2 = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._bchkColumnOven = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._tabPageDeviceInfo = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._panelDeviceInfo = new Infragistics.Win.Misc.UltraPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._strSerialNumber = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._grpFlowController = new Infragistics.Win.Misc.UltraGroupBox();
            this._lblFlowCon6 = new Infragistics.Win.Misc.UltraLabel();
            this._lblFlowCon5 = new Infragistics.Win.Misc.UltraLabel();
            this._lblFlowCon4 = new Infragistics.Win.Misc.UltraLabel();
            this._lblFlowCon3 = new Infragistics.Win.Misc.UltraLabel();
            this._lblFlowCon2 = new Infragistics.Win.Misc.UltraLabel();
            this._lblFlowCon1 = new Infragistics.Win.Misc.UltraLabel();
            this._strFlowCon6RomVersion = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._strFlowCon5RomVersion = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._strFlowCon6Type = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._strFlowCon5Type = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._strFlowCon4RomVersion = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._strFlowCon4Type = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._strFlowCon3RomVersion = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._strFlowCon3Type = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._strFlowCon2RomVersion = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._strFlowCon2Type = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._strFlowCon1RomVersion = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._strFlowCon1Type = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._lblRomVersion = new Infragistics.Win.Misc.UltraLabel();
            this._lblType = new Infragistics.Win.Misc.UltraLabel();
            this._strRomVersion = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._strUnitID = new Calvetix.GCDriver.GCUIControl.StringUI();
            this._tabPageUnitPosition = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._panelUnitPosition = new Infragistics.Win.Misc.UltraPanel();
            this._grpGCTopView = new Infragistics.Win.Misc.UltraGroupBox();
            this._lblFront = new Infragistics.Win.Misc.UltraLabel();
            this._lblRear = new Infragistics.Win.Misc.UltraLabel();
            this._grpPosition = new Infragistics.Win.Misc.UltraGroupBox();
            this._lblUnitName1 = new Infragistics.Win.Misc.UltraLabel();
            this._lblUnitName2 = new Infragistics.Win.Misc.UltraLabel();
            this._lblUnitName3 = new Infragistics.Win.Misc.UltraLabel();
            this._lblUnitName4 = new Infragistics.Win.Misc.UltraLabel();
            this._lblIndex1 = new Infragistics.Win.Misc.UltraLabel();
            this._lblIndex2 = new Infragistics.Win.Misc.UltraLabel();
            this._lblIndex3 = new Infragistics.Win.Misc.UltraLabel();
            this._lblIndex4 = new Infragistics.Win.Misc.UltraLabel();
            this._lblUnitName5 = new Infragistics.Win.Misc.UltraLabel();
            this._lblUnitName6 = new Infragistics.Win.Misc.UltraLabel();
            this._lblUnitName7 = new Infragistics.Win.Misc.UltraLabel();
            this._lblUnitName8 = new Infragistics.Win.Misc.UltraLabel();
            this._lblIndex5 = new Infragistics.Win.Misc.UltraLabel();
            this._lblIndex6 = new Infragistics.Win.Misc.UltraLabel();
            this._lblIndex7 = new Infragistics.Win.Misc.UltraLabel();
            this._lblIndex8 = new Infragistics.Win.Misc.UltraLabel();
            this._tabPageHeliumPurifiers = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._panelHeliumPurifiers = new Infragistics.Win.Misc.UltraPanel();
            this._edropHeliumPurifier2 = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._edropHeliumPurifier1 = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._tabPageConnectionInfo = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._panelConnectionInfo = new Infragistics.Win.Misc.UltraPanel();
            this._connectionUI = new Calvetix.GCDriver.GC2030UI.Config.UIControl.ConnectionUI();
            this._tabControlGeneral = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._tabPageGeneral.SuspendLayout();
            this._panelGeneral.ClientArea.SuspendLayout();
            this._panelGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grpSystemOff)).BeginInit();
            this._grpSystemOff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grpSystemOn)).BeginInit();
            this._grpSystemOn.SuspendLayout();
            this._tabPageCRGRelay.SuspendLayout();
            this._panelCRGRelay.ClientArea.SuspendLayout();
            this._panelCRGRelay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grpRelays)).BeginInit();
            this._grpRelays.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grpFan)).BeginInit();
            this._grpFan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grpCRG)).BeginInit();
            this._grpCRG.SuspendLayout();
            this._tabPageDeviceInfo.SuspendLayout();
            this._panelDeviceInfo.ClientArea.SuspendLayout();
            this._panelDeviceInfo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grpFlowController)).BeginInit();
            this._grpFlowController.SuspendLayout();
            this._tabPageUnitPosition.SuspendLayout();
            this._panelUnitPosition.ClientArea.SuspendLayout();
            this._panelUnitPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grpGCTopView)).BeginInit();
            this._grpGCTopView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grpPosition)).BeginInit();
            this._grpPosition.SuspendLayout();
            this._tabPageHeliumPurifiers.SuspendLayout();
            this._panelHeliumPurifiers.ClientArea.SuspendLayout();
            this._panelHeliumPurifiers.SuspendLayout();
            this._tabPageConnectionInfo.SuspendLayout();
            this._panelConnectionInfo.ClientArea.SuspendLayout();
            this._panelConnectionInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._tabControlGeneral)).BeginInit();
            this._tabControlGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tabPageGeneral
            // 
            this._tabPageGeneral.Controls.Add(this._panelGeneral);
            resources.ApplyResources(this._tabPageGeneral, "_tabPageGeneral");
            this._tabPageGeneral.Name = "_tabPageGeneral";
            // 
            // _panelGeneral
            // 
            // 
            // _panelGeneral.ClientArea
            // 
            this._panelGeneral.ClientArea.Controls.Add(this._grpSystemOff);
            this._panelGeneral.ClientArea.Controls.Add(this._intLCDBackLightAutoOffTime);
            this._panelGeneral.ClientArea.Controls.Add(this._bchkLCDBackLightAutoOff);
            this._panelGeneral.ClientArea.Controls.Add(this._grpSystemOn);
            this._panelGeneral.ClientArea.Controls.Add(this._dblPrepRunWaitTime);
            this._panelGeneral.ClientArea.Controls.Add(this._bchkAtmCompensation);
            this._panelGeneral.ClientArea.Controls.Add(this._idropSamplingPeriod);
            this._panelGeneral.ClientArea.Controls.Add(this._bchkSaveStatusMonitor);
            this._panelGeneral.ClientArea.Controls.Add(this._edropPressDigits);
            this._panelGeneral.ClientArea.Controls.Add(this._edropGasPressUnit);
            this._panelGeneral.ClientArea.Controls.Add(this._idropLineNum);
            resources.ApplyResources(this._panelGeneral, "_panelGeneral");
            this._panelGeneral.Name = "_panelGeneral";
            // 
            // _grpSystemOff
            // 
            this._grpSystemOff.Controls.Add(this._dblSleepTime);
            this._grpSystemOff.Controls.Add(this._bchkSleepTime);
            this._grpSystemOff.Controls.Add(this._bchkAutoSystemOff);
            this._grpSystemOff.Controls.Add(this._dblFlowOffTime);
            this._grpSystemOff.Controls.Add(this._bchkFlowOffTime);
            this._grpSystemOff.Controls.Add(this._dblStopTime);
            resources.ApplyResources(this._grpSystemOff, "_grpSystemOff");
            this._grpSystemOff.Name = "_grpSystemOff";
            // 
            // _dblSleepTime
            // 
            this._dblSleepTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblSleepTime.DisplayString = "lbKey";
            this._dblSleepTime.ID = null;
            this._dblSleepTime.LabelWidth = 0;
            resources.ApplyResources(this._dblSleepTime, "_dblSleepTime");
            this._dblSleepTime.Name = "_dblSleepTime";
            this._dblSleepTime.ReadOnly = false;
            this._dblSleepTime.TextBoxWidth = 60;
            // 
            // _bchkSleepTime
            // 
            this._bchkSleepTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkSleepTime.DisplayNameFormat = "{0}:";
            this._bchkSleepTime.DisplayString = "SLEEP TIME:";
            this._bchkSleepTime.ID = null;
            resources.ApplyResources(this._bchkSleepTime, "_bchkSleepTime");
            this._bchkSleepTime.Name = "_bchkSleepTime";
            this._bchkSleepTime.OverrideDisplayString = "";
            this._bchkSleepTime.ReadOnly = false;
            this._bchkSleepTime.UseOverrideDisplayString = false;
            // 
            // _bchkAutoSystemOff
            // 
            this._bchkAutoSystemOff.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkAutoSystemOff.DisplayNameFormat = "";
            this._bchkAutoSystemOff.DisplayString = "Auto System Off";
            this._bchkAutoSystemOff.ID = null;
            resources.ApplyResources(this._bchkAutoSystemOff, "_bchkAutoSystemOff");
            this._bchkAutoSystemOff.Name = "_bchkAutoSystemOff";
            this._bchkAutoSystemOff.OverrideDisplayString = "";
            this._bchkAutoSystemOff.ReadOnly = false;
            this._bchkAutoSystemOff.UseOverrideDisplayString = false;
            // 
            // _dblFlowOffTime
            // 
            this._dblFlowOffTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblFlowOffTime.DisplayString = "lbKey";
            this._dblFlowOffTime.ID = null;
            this._dblFlowOffTime.LabelWidth = 0;
            resources.ApplyResources(this._dblFlowOffTime, "_dblFlowOffTime");
            this._dblFlowOffTime.Name = "_dblFlowOffTime";
            this._dblFlowOffTime.ReadOnly = false;
            this._dblFlowOffTime.TextBoxWidth = 60;
            // 
            // _bchkFlowOffTime
            // 
            this._bchkFlowOffTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkFlowOffTime.DisplayNameFormat = "{0}:";
            this._bchkFlowOffTime.DisplayString = "FLOW OFF TIME:";
            this._bchkFlowOffTime.ID = null;
            resources.ApplyResources(this._bchkFlowOffTime, "_bchkFlowOffTime");
            this._bchkFlowOffTime.Name = "_bchkFlowOffTime";
            this._bchkFlowOffTime.OverrideDisplayString = "";
            this._bchkFlowOffTime.ReadOnly = false;
            this._bchkFlowOffTime.UseOverrideDisplayString = false;
            // 
            // _dblStopTime
            // 
            this._dblStopTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblStopTime.DisplayString = "STOP TIME:";
            this._dblStopTime.ID = null;
            this._dblStopTime.LabelWidth = 120;
            resources.ApplyResources(this._dblStopTime, "_dblStopTime");
            this._dblStopTime.Name = "_dblStopTime";
            this._dblStopTime.ReadOnly = false;
            this._dblStopTime.TextBoxWidth = 60;
            // 
            // _intLCDBackLightAutoOffTime
            // 
            this._intLCDBackLightAutoOffTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._intLCDBackLightAutoOffTime.DisplayString = "lbKey";
            this._intLCDBackLightAutoOffTime.ID = null;
            this._intLCDBackLightAutoOffTime.LabelVisible = true;
            this._intLCDBackLightAutoOffTime.LabelWidth = 0;
            resources.ApplyResources(this._intLCDBackLightAutoOffTime, "_intLCDBackLightAutoOffTime");
            this._intLCDBackLightAutoOffTime.Name = "_intLCDBackLightAutoOffTime";
            this._intLCDBackLightAutoOffTime.OverrideDisplayString = "";
            this._intLCDBackLightAutoOffTime.ReadOnly = false;
            this._intLCDBackLightAutoOffTime.TextBoxWidth = 60;
            this._intLCDBackLightAutoOffTime.UseOverrideDisplayString = false;
            // 
            // _bchkLCDBackLightAutoOff
            // 
            this._bchkLCDBackLightAutoOff.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkLCDBackLightAutoOff.DisplayNameFormat = "{0}:";
            this._bchkLCDBackLightAutoOff.DisplayString = "LCD BackLight auto off:";
            this._bchkLCDBackLightAutoOff.ID = null;
            resources.ApplyResources(this._bchkLCDBackLightAutoOff, "_bchkLCDBackLightAutoOff");
            this._bchkLCDBackLightAutoOff.Name = "_bchkLCDBackLightAutoOff";
            this._bchkLCDBackLightAutoOff.OverrideDisplayString = "";
            this._bchkLCDBackLightAutoOff.ReadOnly = false;
            this._bchkLCDBackLightAutoOff.UseOverrideDisplayString = false;
            // 
            // _grpSystemOn
            // 
            this._grpSystemOn.Controls.Add(this._chkCleanupAtStart);
            this._grpSystemOn.Controls.Add(this._chkStartTime);
            this._grpSystemOn.Controls.Add(this._dlGCStart);
            this._grpSystemOn.Controls.Add(this._chkDetOnAtStart);
            this._grpSystemOn.Controls.Add(this._dblStartTime);
            resources.ApplyResources(this._grpSystemOn, "_grpSystemOn");
            this._grpSystemOn.Name = "_grpSystemOn";
            // 
            // _chkCleanupAtStart
            // 
            this._chkCleanupAtStart.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._chkCleanupAtStart.DisplayNameFormat = "";
            this._chkCleanupAtStart.DisplayString = "Cleanup";
            this._chkCleanupAtStart.ID = null;
            resources.ApplyResources(this._chkCleanupAtStart, "_chkCleanupAtStart");
            this._chkCleanupAtStart.Name = "_chkCleanupAtStart";
            this._chkCleanupAtStart.OverrideDisplayString = "";
            this._chkCleanupAtStart.ReadOnly = false;
            this._chkCleanupAtStart.UseOverrideDisplayString = false;
            // 
            // _chkStartTime
            // 
            this._chkStartTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._chkStartTime.DisplayNameFormat = "{0}:";
            this._chkStartTime.DisplayString = "START TIME:";
            this._chkStartTime.ID = null;
            resources.ApplyResources(this._chkStartTime, "_chkStartTime");
            this._chkStartTime.Name = "_chkStartTime";
            this._chkStartTime.OverrideDisplayString = "";
            this._chkStartTime.ReadOnly = false;
            this._chkStartTime.UseOverrideDisplayString = false;
            // 
            // _dlGCStart
            // 
            this._dlGCStart.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dlGCStart.ComboBoxWidth = 100;
            this._dlGCStart.DisplayString = "GC Start:";
            this._dlGCStart.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._dlGCStart.ID = null;
            this._dlGCStart.LabelWidth = 120;
            resources.ApplyResources(this._dlGCStart, "_dlGCStart");
            this._dlGCStart.Name = "_dlGCStart";
            this._dlGCStart.ReadOnly = false;
            // 
            // _chkDetOnAtStart
            // 
            this._chkDetOnAtStart.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._chkDetOnAtStart.DisplayNameFormat = "";
            this._chkDetOnAtStart.DisplayString = "Detector";
            this._chkDetOnAtStart.ID = null;
            resources.ApplyResources(this._chkDetOnAtStart, "_chkDetOnAtStart");
            this._chkDetOnAtStart.Name = "_chkDetOnAtStart";
            this._chkDetOnAtStart.OverrideDisplayString = "";
            this._chkDetOnAtStart.ReadOnly = false;
            this._chkDetOnAtStart.UseOverrideDisplayString = false;
            // 
            // _dblStartTime
            // 
            this._dblStartTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblStartTime.DisplayString = "START TIME:";
            this._dblStartTime.ID = null;
            this._dblStartTime.LabelWidth = 0;
            resources.ApplyResources(this._dblStartTime, "_dblStartTime");
            this._dblStartTime.Name = "_dblStartTime";
            this._dblStartTime.ReadOnly = false;
            this._dblStartTime.TextBoxWidth = 60;
            // 
            // _dblPrepRunWaitTime
            // 
            this._dblPrepRunWaitTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblPrepRunWaitTime.DisplayString = "PrepRun waiting time:";
            this._dblPrepRunWaitTime.ID = null;
            this._dblPrepRunWaitTime.LabelWidth = 180;
            resources.ApplyResources(this._dblPrepRunWaitTime, "_dblPrepRunWaitTime");
            this._dblPrepRunWaitTime.Name = "_dblPrepRunWaitTime";
            this._dblPrepRunWaitTime.ReadOnly = false;
            this._dblPrepRunWaitTime.TextBoxWidth = 60;
            // 
            // _bchkAtmCompensation
            // 
            this._bchkAtmCompensation.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkAtmCompensation.DisplayNameFormat = "";
            this._bchkAtmCompensation.DisplayString = "Atmosphere compensation";
            this._bchkAtmCompensation.ID = null;
            resources.ApplyResources(this._bchkAtmCompensation, "_bchkAtmCompensation");
            this._bchkAtmCompensation.Name = "_bchkAtmCompensation";
            this._bchkAtmCompensation.OverrideDisplayString = "";
            this._bchkAtmCompensation.ReadOnly = false;
            this._bchkAtmCompensation.UseOverrideDisplayString = false;
            // 
            // _idropSamplingPeriod
            // 
            this._idropSamplingPeriod.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._idropSamplingPeriod.ComboBoxWidth = 60;
            this._idropSamplingPeriod.DisplayString = "Sampling period:";
            this._idropSamplingPeriod.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._idropSamplingPeriod.ID = null;
            this._idropSamplingPeriod.LabelWidth = 120;
            resources.ApplyResources(this._idropSamplingPeriod, "_idropSamplingPeriod");
            this._idropSamplingPeriod.Name = "_idropSamplingPeriod";
            this._idropSamplingPeriod.ReadOnly = false;
            // 
            // _bchkSaveStatusMonitor
            // 
            this._bchkSaveStatusMonitor.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkSaveStatusMonitor.DisplayNameFormat = "";
            this._bchkSaveStatusMonitor.DisplayString = "Save the status monitor";
            this._bchkSaveStatusMonitor.ID = null;
            resources.ApplyResources(this._bchkSaveStatusMonitor, "_bchkSaveStatusMonitor");
            this._bchkSaveStatusMonitor.Name = "_bchkSaveStatusMonitor";
            this._bchkSaveStatusMonitor.OverrideDisplayString = "";
            this._bchkSaveStatusMonitor.ReadOnly = false;
            this._bchkSaveStatusMonitor.UseOverrideDisplayString = false;
            // 
            // _edropPressDigits
            // 
            this._edropPressDigits.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropPressDigits.ComboBoxWidth = 80;
            this._edropPressDigits.DisplayString = "Pressure digits:";
            this._edropPressDigits.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropPressDigits.ID = null;
            this._edropPressDigits.LabelWidth = 140;
            resources.ApplyResources(this._edropPressDigits, "_edropPressDigits");
            this._edropPressDigits.Name = "_edropPressDigits";
            this._edropPressDigits.ReadOnly = false;
            // 
            // _edropGasPressUnit
            // 
            this._edropGasPressUnit.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropGasPressUnit.ComboBoxWidth = 80;
            this._edropGasPressUnit.DisplayString = "Gas pressure unit:";
            this._edropGasPressUnit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropGasPressUnit.ID = null;
            this._edropGasPressUnit.LabelWidth = 140;
            resources.ApplyResources(this._edropGasPressUnit, "_edropGasPressUnit");
            this._edropGasPressUnit.Name = "_edropGasPressUnit";
            this._edropGasPressUnit.ReadOnly = false;
            // 
            // _idropLineNum
            // 
            this._idropLineNum.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._idropLineNum.ComboBoxWidth = 80;
            this._idropLineNum.DisplayString = "# of analytical lines:";
            this._idropLineNum.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._idropLineNum.ID = null;
            this._idropLineNum.LabelWidth = 140;
            resources.ApplyResources(this._idropLineNum, "_idropLineNum");
            this._idropLineNum.Name = "_idropLineNum";
            this._idropLineNum.ReadOnly = false;
            // 
            // _tabPageCRGRelay
            // 
            this._tabPageCRGRelay.Controls.Add(this._panelCRGRelay);
            resources.ApplyResources(this._tabPageCRGRelay, "_tabPageCRGRelay");
            this._tabPageCRGRelay.Name = "_tabPageCRGRelay";
            // 
            // _panelCRGRelay
            // 
            // 
            // _panelCRGRelay.ClientArea
            // 
            this._panelCRGRelay.ClientArea.Controls.Add(this._grpRelays);
            this._panelCRGRelay.ClientArea.Controls.Add(this._grpFan);
            this._panelCRGRelay.ClientArea.Controls.Add(this._grpCRG);
            resources.ApplyResources(this._panelCRGRelay, "_panelCRGRelay");
            this._panelCRGRelay.Name = "_panelCRGRelay";
            // 
            // _grpRelays
            // 
            this._grpRelays.Controls.Add(this._lblInput2);
            this._grpRelays.Controls.Add(this._lblInput1);
            this._grpRelays.Controls.Add(this._lblOutput4);
            this._grpRelays.Controls.Add(this._lblOutput3);
            this._grpRelays.Controls.Add(this._lblOutput2);
            this._grpRelays.Controls.Add(this._lblOutput1);
            this._grpRelays.Controls.Add(this._bchkPRGAC);
            this._grpRelays.Controls.Add(this._edropInput2Polarity);
            this._grpRelays.Controls.Add(this._edropInput2Event);
            this._grpRelays.Controls.Add(this._edropInput1Polarity);
            this._grpRelays.Controls.Add(this._edropInput1Event);
            this._grpRelays.Controls.Add(this._edropOutput4Polarity);
            this._grpRelays.Controls.Add(this._edropOutput4Event);
            this._grpRelays.Controls.Add(this._edropOutput3Polarity);
            this._grpRelays.Controls.Add(this._edropOutput3Event);
            this._grpRelays.Controls.Add(this._edropOutput2Polarity);
            this._grpRelays.Controls.Add(this._edropOutput2Event);
            this._grpRelays.Controls.Add(this._lblPolarity);
            this._grpRelays.Controls.Add(this._lblEvent);
            this._grpRelays.Controls.Add(this._edropOutput1Polarity);
            this._grpRelays.Controls.Add(this._edropOutput1Event);
            this._grpRelays.Controls.Add(this._bchkPRGAB);
            resources.ApplyResources(this._grpRelays, "_grpRelays");
            this._grpRelays.Name = "_grpRelays";
            // 
            // _lblInput2
            // 
            resources.ApplyResources(this._lblInput2, "_lblInput2");
            this._lblInput2.Name = "_lblInput2";
            // 
            // _lblInput1
            // 
            resources.ApplyResources(this._lblInput1, "_lblInput1");
            this._lblInput1.Name = "_lblInput1";
            // 
            // _lblOutput4
            // 
            resources.ApplyResources(this._lblOutput4, "_lblOutput4");
            this._lblOutput4.Name = "_lblOutput4";
            // 
            // _lblOutput3
            // 
            resources.ApplyResources(this._lblOutput3, "_lblOutput3");
            this._lblOutput3.Name = "_lblOutput3";
            // 
            // _lblOutput2
            // 
            resources.ApplyResources(this._lblOutput2, "_lblOutput2");
            this._lblOutput2.Name = "_lblOutput2";
            // 
            // _lblOutput1
            // 
            resources.ApplyResources(this._lblOutput1, "_lblOutput1");
            this._lblOutput1.Name = "_lblOutput1";
            // 
            // _bchkPRGAC
            // 
            this._bchkPRGAC.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkPRGAC.DisplayNameFormat = "";
            this._bchkPRGAC.DisplayString = "PRG A+C (Relay 1-10, 93, 94)";
            this._bchkPRGAC.ID = null;
            resources.ApplyResources(this._bchkPRGAC, "_bchkPRGAC");
            this._bchkPRGAC.Name = "_bchkPRGAC";
            this._bchkPRGAC.OverrideDisplayString = "";
            this._bchkPRGAC.ReadOnly = false;
            this._bchkPRGAC.UseOverrideDisplayString = false;
            // 
            // _edropInput2Polarity
            // 
            this._edropInput2Polarity.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropInput2Polarity.ComboBoxWidth = 80;
            this._edropInput2Polarity.DisplayString = "";
            this._edropInput2Polarity.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropInput2Polarity.ID = null;
            this._edropInput2Polarity.LabelWidth = 0;
            resources.ApplyResources(this._edropInput2Polarity, "_edropInput2Polarity");
            this._edropInput2Polarity.Name = "_edropInput2Polarity";
            this._edropInput2Polarity.ReadOnly = false;
            // 
            // _edropInput2Event
            // 
            this._edropInput2Event.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropInput2Event.ComboBoxWidth = 100;
            this._edropInput2Event.DisplayString = "Input 2:";
            this._edropInput2Event.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropInput2Event.ID = null;
            this._edropInput2Event.LabelWidth = 0;
            resources.ApplyResources(this._edropInput2Event, "_edropInput2Event");
            this._edropInput2Event.Name = "_edropInput2Event";
            this._edropInput2Event.ReadOnly = false;
            // 
            // _edropInput1Polarity
            // 
            this._edropInput1Polarity.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropInput1Polarity.ComboBoxWidth = 80;
            this._edropInput1Polarity.DisplayString = "";
            this._edropInput1Polarity.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropInput1Polarity.ID = null;
            this._edropInput1Polarity.LabelWidth = 0;
            resources.ApplyResources(this._edropInput1Polarity, "_edropInput1Polarity");
            this._edropInput1Polarity.Name = "_edropInput1Polarity";
            this._edropInput1Polarity.ReadOnly = false;
            // 
            // _edropInput1Event
            // 
            this._edropInput1Event.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropInput1Event.ComboBoxWidth = 100;
            this._edropInput1Event.DisplayString = "Input 1:";
            this._edropInput1Event.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropInput1Event.ID = null;
            this._edropInput1Event.LabelWidth = 0;
            resources.ApplyResources(this._edropInput1Event, "_edropInput1Event");
            this._edropInput1Event.Name = "_edropInput1Event";
            this._edropInput1Event.ReadOnly = false;
            // 
            // _edropOutput4Polarity
            // 
            this._edropOutput4Polarity.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropOutput4Polarity.ComboBoxWidth = 80;
            this._edropOutput4Polarity.DisplayString = "";
            this._edropOutput4Polarity.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropOutput4Polarity.ID = null;
            this._edropOutput4Polarity.LabelWidth = 0;
            resources.ApplyResources(this._edropOutput4Polarity, "_edropOutput4Polarity");
            this._edropOutput4Polarity.Name = "_edropOutput4Polarity";
            this._edropOutput4Polarity.ReadOnly = false;
            // 
            // _edropOutput4Event
            // 
            this._edropOutput4Event.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropOutput4Event.ComboBoxWidth = 100;
            this._edropOutput4Event.DisplayString = "Output 4:";
            this._edropOutput4Event.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropOutput4Event.ID = null;
            this._edropOutput4Event.LabelWidth = 0;
            resources.ApplyResources(this._edropOutput4Event, "_edropOutput4Event");
            this._edropOutput4Event.Name = "_edropOutput4Event";
            this._edropOutput4Event.ReadOnly = false;
            // 
            // _edropOutput3Polarity
            // 
            this._edropOutput3Polarity.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropOutput3Polarity.ComboBoxWidth = 80;
            this._edropOutput3Polarity.DisplayString = "";
            this._edropOutput3Polarity.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropOutput3Polarity.ID = null;
            this._edropOutput3Polarity.LabelWidth = 0;
            resources.ApplyResources(this._edropOutput3Polarity, "_edropOutput3Polarity");
            this._edropOutput3Polarity.Name = "_edropOutput3Polarity";
            this._edropOutput3Polarity.ReadOnly = false;
            // 
            // _edropOutput3Event
            // 
            this._edropOutput3Event.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropOutput3Event.ComboBoxWidth = 100;
            this._edropOutput3Event.DisplayString = "Output 3:";
            this._edropOutput3Event.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropOutput3Event.ID = null;
            this._edropOutput3Event.LabelWidth = 0;
            resources.ApplyResources(this._edropOutput3Event, "_edropOutput3Event");
            this._edropOutput3Event.Name = "_edropOutput3Event";
            this._edropOutput3Event.ReadOnly = false;
            // 
            // _edropOutput2Polarity
            // 
            this._edropOutput2Polarity.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropOutput2Polarity.ComboBoxWidth = 80;
            this._edropOutput2Polarity.DisplayString = "";
            this._edropOutput2Polarity.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropOutput2Polarity.ID = null;
            this._edropOutput2Polarity.LabelWidth = 0;
            resources.ApplyResources(this._edropOutput2Polarity, "_edropOutput2Polarity");
            this._edropOutput2Polarity.Name = "_edropOutput2Polarity";
            this._edropOutput2Polarity.ReadOnly = false;
            // 
            // _edropOutput2Event
            // 
            this._edropOutput2Event.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropOutput2Event.ComboBoxWidth = 100;
            this._edropOutput2Event.DisplayString = "Output 2:";
            this._edropOutput2Event.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropOutput2Event.ID = null;
            this._edropOutput2Event.LabelWidth = 0;
            resources.ApplyResources(this._edropOutput2Event, "_edropOutput2Event");
            this._edropOutput2Event.Name = "_edropOutput2Event";
            this._edropOutput2Event.ReadOnly = false;
            // 
            // _lblPolarity
            // 
            resources.ApplyResources(this._lblPolarity, "_lblPolarity");
            this._lblPolarity.Name = "_lblPolarity";
            // 
            // _lblEvent
            // 
            resources.ApplyResources(this._lblEvent, "_lblEvent");
            this._lblEvent.Name = "_lblEvent";
            // 
            // _edropOutput1Polarity
            // 
            this._edropOutput1Polarity.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropOutput1Polarity.ComboBoxWidth = 80;
            this._edropOutput1Polarity.DisplayString = "";
            this._edropOutput1Polarity.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropOutput1Polarity.ID = null;
            this._edropOutput1Polarity.LabelWidth = 0;
            resources.ApplyResources(this._edropOutput1Polarity, "_edropOutput1Polarity");
            this._edropOutput1Polarity.Name = "_edropOutput1Polarity";
            this._edropOutput1Polarity.ReadOnly = false;
            // 
            // _edropOutput1Event
            // 
            this._edropOutput1Event.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropOutput1Event.ComboBoxWidth = 100;
            this._edropOutput1Event.DisplayString = "Output 1:";
            this._edropOutput1Event.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropOutput1Event.ID = null;
            this._edropOutput1Event.LabelWidth = 0;
            resources.ApplyResources(this._edropOutput1Event, "_edropOutput1Event");
            this._edropOutput1Event.Name = "_edropOutput1Event";
            this._edropOutput1Event.ReadOnly = false;
            // 
            // _bchkPRGAB
            // 
            this._bchkPRGAB.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkPRGAB.DisplayNameFormat = "";
            this._bchkPRGAB.DisplayString = "PRG A+B (Relay 1-16)";
            this._bchkPRGAB.ID = null;
            resources.ApplyResources(this._bchkPRGAB, "_bchkPRGAB");
            this._bchkPRGAB.Name = "_bchkPRGAB";
            this._bchkPRGAB.OverrideDisplayString = "";
            this._bchkPRGAB.ReadOnly = false;
            this._bchkPRGAB.UseOverrideDisplayString = false;
            // 
            // _grpFan
            // 
            this._grpFan.Controls.Add(this._bchkOCIPTVFan);
            resources.ApplyResources(this._grpFan, "_grpFan");
            this._grpFan.Name = "_grpFan";
            // 
            // _bchkOCIPTVFan
            // 
            this._bchkOCIPTVFan.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkOCIPTVFan.DisplayNameFormat = "";
            this._bchkOCIPTVFan.DisplayString = "OCI / PTV fan";
            this._bchkOCIPTVFan.ID = null;
            resources.ApplyResources(this._bchkOCIPTVFan, "_bchkOCIPTVFan");
            this._bchkOCIPTVFan.Name = "_bchkOCIPTVFan";
            this._bchkOCIPTVFan.OverrideDisplayString = "";
            this._bchkOCIPTVFan.ReadOnly = false;
            this._bchkOCIPTVFan.UseOverrideDisplayString = false;
            // 
            // _grpCRG
            // 
            this._grpCRG.Controls.Add(this._btnSystemCheck);
            this._grpCRG.Controls.Add(this._bchkInj2);
            this._grpCRG.Controls.Add(this._bchkColumnOven);
            resources.ApplyResources(this._grpCRG, "_grpCRG");
            this._grpCRG.Name = "_grpCRG";
            // 
            // _btnSystemCheck
            // 
            resources.ApplyResources(this._btnSystemCheck, "_btnSystemCheck");
            this._btnSystemCheck.Name = "_btnSystemCheck";
            this._btnSystemCheck.Click += new System.EventHandler(this._btnSystemCheck_Click);
            // 
            // _bchkInj2
            // 
            this._bchkInj2.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkInj2.DisplayNameFormat = "";
            this._bchkInj2.DisplayString = "XXXXXXX (INJ2)";
            this._bchkInj2.ID = null;
            resources.ApplyResources(this._bchkInj2, "_bchkInj2");
            this._bchkInj2.Name = "_bchkInj2";
            this._bchkInj2.OverrideDisplayString = "";
            this._bchkInj2.ReadOnly = false;
            this._bchkInj2.UseOverrideDisplayString = false;
            // 
            // _bchkColumnOven
            // 
            this._bchkColumnOven.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkColumnOven.DisplayNameFormat = "";
            this._bchkColumnOven.DisplayString = "Column oven";
            this._bchkColumnOven.ID = null;
            resources.ApplyResources(this._bchkColumnOven, "_bchkColumnOven");
            this._bchkColumnOven.Name = "_bchkColumnOven";
            this._bchkColumnOven.OverrideDisplayString = "";
            this._bchkColumnOven.ReadOnly = false;
            this._bchkColumnOven.UseOverrideDisplayString = false;
            // 
            // _tabPageDeviceInfo
            // 
            this._tabPageDeviceInfo.Controls.Add(this._panelDeviceInfo);
            resources.ApplyResources(this._tabPageDeviceInfo, "_tabPageDeviceInfo");
            this._tabPageDeviceInfo.Name = "_tabPageDeviceInfo";
            // 
            // _panelDeviceInfo
            // 
            // 
            // _panelDeviceInfo.ClientArea
            // 
            this._panelDeviceInfo.ClientArea.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this._panelDeviceInfo, "_panelDeviceInfo");
            this._panelDeviceInfo.Name = "_panelDeviceInfo";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this._strSerialNumber, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._grpFlowController, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this._strRomVersion, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this._strUnitID, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // _strSerialNumber
            // 
            this._strSerialNumber.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strSerialNumber.DisplayString = "Serial number:";
            this._strSerialNumber.ID = null;
            this._strSerialNumber.LabelWidth = 100;
            resources.ApplyResources(this._strSerialNumber, "_strSerialNumber");
            this._strSerialNumber.Name = "_strSerialNumber";
            this._strSerialNumber.ReadOnly = true;
            this._strSerialNumber.TextBoxWidth = 165;
            // 
            // _grpFlowController
            // 
            this._grpFlowController.Controls.Add(this._lblFlowCon6);
            this._grpFlowController.Controls.Add(this._lblFlowCon5);
            this._grpFlowController.Controls.Add(this._lblFlowCon4);
            this._grpFlowController.Controls.Add(this._lblFlowCon3);
            this._grpFlowController.Controls.Add(this._lblFlowCon2);
            this._grpFlowController.Controls.Add(this._lblFlowCon1);
            this._grpFlowController.Controls.Add(this._strFlowCon6RomVersion);
            this._grpFlowController.Controls.Add(this._strFlowCon5RomVersion);
            this._grpFlowController.Controls.Add(this._strFlowCon6Type);
            this._grpFlowController.Controls.Add(this._strFlowCon5Type);
            this._grpFlowController.Controls.Add(this._strFlowCon4RomVersion);
            this._grpFlowController.Controls.Add(this._strFlowCon4Type);
            this._grpFlowController.Controls.Add(this._strFlowCon3RomVersion);
            this._grpFlowController.Controls.Add(this._strFlowCon3Type);
            this._grpFlowController.Controls.Add(this._strFlowCon2RomVersion);
            this._grpFlowController.Controls.Add(this._strFlowCon2Type);
            this._grpFlowController.Controls.Add(this._strFlowCon1RomVersion);
            this._grpFlowController.Controls.Add(this._strFlowCon1Type);
            this._grpFlowController.Controls.Add(this._lblRomVersion);
            this._grpFlowController.Controls.Add(this._lblType);
            resources.ApplyResources(this._grpFlowController, "_grpFlowController");
            this._grpFlowController.Name = "_grpFlowController";
            // 
            // _lblFlowCon6
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this._lblFlowCon6.Appearance = appearance1;
            resources.ApplyResources(this._lblFlowCon6, "_lblFlowCon6");
            this._lblFlowCon6.Name = "_lblFlowCon6";
            // 
            // _lblFlowCon5
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this._lblFlowCon5.Appearance = appearance2;
            resources.ApplyResources(this._lblFlowCon5, "_lblFlowCon5");
            this._lblFlowCon5.Name = "_lblFlowCon5";
            // 
            // _lblFlowCon4
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this._lblFlowCon4.Appearance = appearance3;
            resources.ApplyResources(this._lblFlowCon4, "_lblFlowCon4");
            this._lblFlowCon4.Name = "_lblFlowCon4";
            // 
            // _lblFlowCon3
            // 
            resources.ApplyResources(appearance4, "appearance4");
            this._lblFlowCon3.Appearance = appearance4;
            resources.ApplyResources(this._lblFlowCon3, "_lblFlowCon3");
            this._lblFlowCon3.Name = "_lblFlowCon3";
            // 
            // _lblFlowCon2
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this._lblFlowCon2.Appearance = appearance5;
            resources.ApplyResources(this._lblFlowCon2, "_lblFlowCon2");
            this._lblFlowCon2.Name = "_lblFlowCon2";
            // 
            // _lblFlowCon1
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this._lblFlowCon1.Appearance = appearance6;
            resources.ApplyResources(this._lblFlowCon1, "_lblFlowCon1");
            this._lblFlowCon1.Name = "_lblFlowCon1";
            // 
            // _strFlowCon6RomVersion
            // 
            this._strFlowCon6RomVersion.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strFlowCon6RomVersion.DisplayString = "";
            this._strFlowCon6RomVersion.ID = null;
            this._strFlowCon6RomVersion.LabelWidth = 0;
            resources.ApplyResources(this._strFlowCon6RomVersion, "_strFlowCon6RomVersion");
            this._strFlowCon6RomVersion.Name = "_strFlowCon6RomVersion";
            this._strFlowCon6RomVersion.ReadOnly = true;
            this._strFlowCon6RomVersion.TextBoxWidth = 100;
            // 
            // _strFlowCon5RomVersion
            // 
            this._strFlowCon5RomVersion.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strFlowCon5RomVersion.DisplayString = "";
            this._strFlowCon5RomVersion.ID = null;
            this._strFlowCon5RomVersion.LabelWidth = 0;
            resources.ApplyResources(this._strFlowCon5RomVersion, "_strFlowCon5RomVersion");
            this._strFlowCon5RomVersion.Name = "_strFlowCon5RomVersion";
            this._strFlowCon5RomVersion.ReadOnly = true;
            this._strFlowCon5RomVersion.TextBoxWidth = 100;
            // 
            // _strFlowCon6Type
            // 
            this._strFlowCon6Type.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strFlowCon6Type.DisplayString = "";
            this._strFlowCon6Type.ID = null;
            this._strFlowCon6Type.LabelWidth = 0;
            resources.ApplyResources(this._strFlowCon6Type, "_strFlowCon6Type");
            this._strFlowCon6Type.Name = "_strFlowCon6Type";
            this._strFlowCon6Type.ReadOnly = true;
            this._strFlowCon6Type.TextBoxWidth = 100;
            // 
            // _strFlowCon5Type
            // 
            this._strFlowCon5Type.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strFlowCon5Type.DisplayString = "";
            this._strFlowCon5Type.ID = null;
            this._strFlowCon5Type.LabelWidth = 0;
            resources.ApplyResources(this._strFlowCon5Type, "_strFlowCon5Type");
            this._strFlowCon5Type.Name = "_strFlowCon5Type";
            this._strFlowCon5Type.ReadOnly = true;
            this._strFlowCon5Type.TextBoxWidth = 100;
            // 
            // _strFlowCon4RomVersion
            // 
            this._strFlowCon4RomVersion.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strFlowCon4RomVersion.DisplayString = "";
            this._strFlowCon4RomVersion.ID = null;
            this._strFlowCon4RomVersion.LabelWidth = 0;
            resources.ApplyResources(this._strFlowCon4RomVersion, "_strFlowCon4RomVersion");
            this._strFlowCon4RomVersion.Name = "_strFlowCon4RomVersion";
            this._strFlowCon4RomVersion.ReadOnly = true;
            this._strFlowCon4RomVersion.TextBoxWidth = 100;
            // 
            // _strFlowCon4Type
            // 
            this._strFlowCon4Type.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strFlowCon4Type.DisplayString = "";
            this._strFlowCon4Type.ID = null;
            this._strFlowCon4Type.LabelWidth = 0;
            resources.ApplyResources(this._strFlowCon4Type, "_strFlowCon4Type");
            this._strFlowCon4Type.Name = "_strFlowCon4Type";
            this._strFlowCon4Type.ReadOnly = true;
            this._strFlowCon4Type.TextBoxWidth = 100;
            // 
            // _strFlowCon3RomVersion
            // 
            this._strFlowCon3RomVersion.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strFlowCon3RomVersion.DisplayString = "";
            this._strFlowCon3RomVersion.ID = null;
            this._strFlowCon3RomVersion.LabelWidth = 0;
            resources.ApplyResources(this._strFlowCon3RomVersion, "_strFlowCon3RomVersion");
            this._strFlowCon3RomVersion.Name = "_strFlowCon3RomVersion";
            this._strFlowCon3RomVersion.ReadOnly = true;
            this._strFlowCon3RomVersion.TextBoxWidth = 100;
            // 
            // _strFlowCon3Type
            // 
            this._strFlowCon3Type.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strFlowCon3Type.DisplayString = "";
            this._strFlowCon3Type.ID = null;
            this._strFlowCon3Type.LabelWidth = 0;
            resources.ApplyResources(this._strFlowCon3Type, "_strFlowCon3Type");
            this._strFlowCon3Type.Name = "_strFlowCon3Type";
            this._strFlowCon3Type.ReadOnly = true;
            this._strFlowCon3Type.TextBoxWidth = 100;
            // 
            // _strFlowCon2RomVersion
            // 
            this._strFlowCon2RomVersion.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strFlowCon2RomVersion.DisplayString = "";
            this._strFlowCon2RomVersion.ID = null;
            this._strFlowCon2RomVersion.LabelWidth = 0;
            resources.ApplyResources(this._strFlowCon2RomVersion, "_strFlowCon2RomVersion");
            this._strFlowCon2RomVersion.Name = "_strFlowCon2RomVersion";
            this._strFlowCon2RomVersion.ReadOnly = true;
            this._strFlowCon2RomVersion.TextBoxWidth = 100;
            // 
            // _strFlowCon2Type
            // 
            this._strFlowCon2Type.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strFlowCon2Type.DisplayString = "";
            this._strFlowCon2Type.ID = null;
            this._strFlowCon2Type.LabelWidth = 0;
            resources.ApplyResources(this._strFlowCon2Type, "_strFlowCon2Type");
            this._strFlowCon2Type.Name = "_strFlowCon2Type";
            this._strFlowCon2Type.ReadOnly = true;
            this._strFlowCon2Type.TextBoxWidth = 100;
            // 
            // _strFlowCon1RomVersion
            // 
            this._strFlowCon1RomVersion.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strFlowCon1RomVersion.DisplayString = "";
            this._strFlowCon1RomVersion.ID = null;
            this._strFlowCon1RomVersion.LabelWidth = 0;
            resources.ApplyResources(this._strFlowCon1RomVersion, "_strFlowCon1RomVersion");
            this._strFlowCon1RomVersion.Name = "_strFlowCon1RomVersion";
            this._strFlowCon1RomVersion.ReadOnly = true;
            this._strFlowCon1RomVersion.TextBoxWidth = 100;
            // 
            // _strFlowCon1Type
            // 
            this._strFlowCon1Type.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strFlowCon1Type.DisplayString = "";
            this._strFlowCon1Type.ID = null;
            this._strFlowCon1Type.LabelWidth = 0;
            resources.ApplyResources(this._strFlowCon1Type, "_strFlowCon1Type");
            this._strFlowCon1Type.Name = "_strFlowCon1Type";
            this._strFlowCon1Type.ReadOnly = true;
            this._strFlowCon1Type.TextBoxWidth = 100;
            // 
            // _lblRomVersion
            // 
            resources.ApplyResources(this._lblRomVersion, "_lblRomVersion");
            this._lblRomVersion.Name = "_lblRomVersion";
            // 
            // _lblType
            // 
            resources.ApplyResources(this._lblType, "_lblType");
            this._lblType.Name = "_lblType";
            // 
            // _strRomVersion
            // 
            this._strRomVersion.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strRomVersion.DisplayString = "ROM version:";
            this._strRomVersion.ID = null;
            this._strRomVersion.LabelWidth = 100;
            resources.ApplyResources(this._strRomVersion, "_strRomVersion");
            this._strRomVersion.Name = "_strRomVersion";
            this._strRomVersion.ReadOnly = true;
            this._strRomVersion.TextBoxWidth = 165;
            // 
            // _strUnitID
            // 
            this._strUnitID.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strUnitID.DisplayString = "Unit ID:";
            this._strUnitID.ID = null;
            this._strUnitID.LabelWidth = 100;
            resources.ApplyResources(this._strUnitID, "_strUnitID");
            this._strUnitID.Name = "_strUnitID";
            this._strUnitID.ReadOnly = false;
            this._strUnitID.TextBoxWidth = 165;
            // 
            // _tabPageUnitPosition
            // 
            this._tabPageUnitPosition.Controls.Add(this._panelUnitPosition);
            resources.ApplyResources(this._tabPageUnitPosition, "_tabPageUnitPosition");
            this._tabPageUnitPosition.Name = "_tabPageUnitPosition";
            // 
            // _panelUnitPosition
            // 
            // 
            // _panelUnitPosition.ClientArea
            // 
            this._panelUnitPosition.ClientArea.Controls.Add(this._grpGCTopView);
            resources.ApplyResources(this._panelUnitPosition, "_panelUnitPosition");
            this._panelUnitPosition.Name = "_panelUnitPosition";
            // 
            // _grpGCTopView
            // 
            this._grpGCTopView.Controls.Add(this._lblFront);
            this._grpGCTopView.Controls.Add(this._lblRear);
            this._grpGCTopView.Controls.Add(this._grpPosition);
            resources.ApplyResources(this._grpGCTopView, "_grpGCTopView");
            this._grpGCTopView.Name = "_grpGCTopView";
            // 
            // _lblFront
            // 
            resources.ApplyResources(this._lblFront, "_lblFront");
            this._lblFront.Name = "_lblFront";
            // 
            // _lblRear
            // 
            resources.ApplyResources(this._lblRear, "_lblRear");
            this._lblRear.Name = "_lblRear";
            // 
            // _grpPosition
            // 
            this._grpPosition.Controls.Add(this._lblUnitName1);
            this._grpPosition.Controls.Add(this._lblUnitName2);
            this._grpPosition.Controls.Add(this._lblUnitName3);
            this._grpPosition.Controls.Add(this._lblUnitName4);
            this._grpPosition.Controls.Add(this._lblIndex1);
            this._grpPosition.Controls.Add(this._lblIndex2);
            this._grpPosition.Controls.Add(this._lblIndex3);
            this._grpPosition.Controls.Add(this._lblIndex4);
            this._grpPosition.Controls.Add(this._lblUnitName5);
            this._grpPosition.Controls.Add(this._lblUnitName6);
            this._grpPosition.Controls.Add(this._lblUnitName7);
            this._grpPosition.Controls.Add(this._lblUnitName8);
            this._grpPosition.Controls.Add(this._lblIndex5);
            this._grpPosition.Controls.Add(this._lblIndex6);
            this._grpPosition.Controls.Add(this._lblIndex7);
            this._grpPosition.Controls.Add(this._lblIndex8);
            resources.ApplyResources(this._grpPosition, "_grpPosition");
            this._grpPosition.Name = "_grpPosition";
            // 
            // _lblUnitName1
            // 
            resources.ApplyResources(this._lblUnitName1, "_lblUnitName1");
            this._lblUnitName1.Name = "_lblUnitName1";
            // 
            // _lblUnitName2
            // 
            resources.ApplyResources(this._lblUnitName2, "_lblUnitName2");
            this._lblUnitName2.Name = "_lblUnitName2";
            // 
            // _lblUnitName3
            // 
            resources.ApplyResources(this._lblUnitName3, "_lblUnitName3");
            this._lblUnitName3.Name = "_lblUnitName3";
            // 
            // _lblUnitName4
            // 
            resources.ApplyResources(this._lblUnitName4, "_lblUnitName4");
            this._lblUnitName4.Name = "_lblUnitName4";
            // 
            // _lblIndex1
            // 
            resources.ApplyResources(this._lblIndex1, "_lblIndex1");
            this._lblIndex1.Name = "_lblIndex1";
            // 
            // _lblIndex2
            // 
            resources.ApplyResources(this._lblIndex2, "_lblIndex2");
            this._lblIndex2.Name = "_lblIndex2";
            // 
            // _lblIndex3
            // 
            resources.ApplyResources(this._lblIndex3, "_lblIndex3");
            this._lblIndex3.Name = "_lblIndex3";
            // 
            // _lblIndex4
            // 
            resources.ApplyResources(this._lblIndex4, "_lblIndex4");
            this._lblIndex4.Name = "_lblIndex4";
            // 
            // _lblUnitName5
            // 
            resources.ApplyResources(this._lblUnitName5, "_lblUnitName5");
            this._lblUnitName5.Name = "_lblUnitName5";
            // 
            // _lblUnitName6
            // 
            resources.ApplyResources(this._lblUnitName6, "_lblUnitName6");
            this._lblUnitName6.Name = "_lblUnitName6";
            // 
            // _lblUnitName7
            // 
            resources.ApplyResources(this._lblUnitName7, "_lblUnitName7");
            this._lblUnitName7.Name = "_lblUnitName7";
            // 
            // _lblUnitName8
            // 
            resources.ApplyResources(this._lblUnitName8, "_lblUnitName8");
            this._lblUnitName8.Name = "_lblUnitName8";
            // 
            // _lblIndex5
            // 
            resources.ApplyResources(this._lblIndex5, "_lblIndex5");
            this._lblIndex5.Name = "_lblIndex5";
            // 
            // _lblIndex6
            // 
            resources.ApplyResources(this._lblIndex6, "_lblIndex6");
            this._lblIndex6.Name = "_lblIndex6";
            // 
            // _lblIndex7
            // 
            resources.ApplyResources(this._lblIndex7, "_lblIndex7");
            this._lblIndex7.Name = "_lblIndex7";
            // 
            // _lblIndex8
            // 
            resources.ApplyResources(this._lblIndex8, "_lblIndex8");
            this._lblIndex8.Name = "_lblIndex8";
            // 
            // _tabPageHeliumPurifiers
            // 
            this._tabPageHeliumPurifiers.Controls.Add(this._panelHeliumPurifiers);
            resources.ApplyResources(this._tabPageHeliumPurifiers, "_tabPageHeliumPurifiers");
            this._tabPageHeliumPurifiers.Name = "_tabPageHeliumPurifiers";
            // 
            // _panelHeliumPurifiers
            // 
            // 
            // _panelHeliumPurifiers.ClientArea
            // 
            this._panelHeliumPurifiers.ClientArea.Controls.Add(this._edropHeliumPurifier2);
            this._panelHeliumPurifiers.ClientArea.Controls.Add(this._edropHeliumPurifier1);
            resources.ApplyResources(this._panelHeliumPurifiers, "_panelHeliumPurifiers");
            this._panelHeliumPurifiers.Name = "_panelHeliumPurifiers";
            // 
            // _edropHeliumPurifier2
            // 
            this._edropHeliumPurifier2.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropHeliumPurifier2.ComboBoxWidth = 160;
            this._edropHeliumPurifier2.DisplayString = "Helium purifier 2:";
            this._edropHeliumPurifier2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropHeliumPurifier2.ID = null;
            this._edropHeliumPurifier2.LabelWidth = 120;
            resources.ApplyResources(this._edropHeliumPurifier2, "_edropHeliumPurifier2");
            this._edropHeliumPurifier2.Name = "_edropHeliumPurifier2";
            this._edropHeliumPurifier2.ReadOnly = false;
            // 
            // _edropHeliumPurifier1
            // 
            this._edropHeliumPurifier1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropHeliumPurifier1.ComboBoxWidth = 160;
            this._edropHeliumPurifier1.DisplayString = "Helium purifier 1:";
            this._edropHeliumPurifier1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropHeliumPurifier1.ID = null;
            this._edropHeliumPurifier1.LabelWidth = 120;
            resources.ApplyResources(this._edropHeliumPurifier1, "_edropHeliumPurifier1");
            this._edropHeliumPurifier1.Name = "_edropHeliumPurifier1";
            this._edropHeliumPurifier1.ReadOnly = false;
            // 
            // _tabPageConnectionInfo
            // 
            this._tabPageConnectionInfo.Controls.Add(this._panelConnectionInfo);
            resources.ApplyResources(this._tabPageConnectionInfo, "_tabPageConnectionInfo");
            this._tabPageConnectionInfo.Name = "_tabPageConnectionInfo";
            // 
            // _panelConnectionInfo
            // 
            // 
            // _panelConnectionInfo.ClientArea
            // 
            this._panelConnectionInfo.ClientArea.Controls.Add(this._connectionUI);
            resources.ApplyResources(this._panelConnectionInfo, "_panelConnectionInfo");
            this._panelConnectionInfo.Name = "_panelConnectionInfo";
            // 
            // _connectionUI
            // 
            this._connectionUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._connectionUI.CommTypeReadOnly = false;
            resources.ApplyResources(this._connectionUI, "_connectionUI");
            this._connectionUI.ID = null;
            this._connectionUI.Name = "_connectionUI";
            this._connectionUI.ReadOnly = false;
            // 
            // _tabControlGeneral
            // 
            this._tabControlGeneral.Controls.Add(this.ultraTabSharedControlsPage1);
            this._tabControlGeneral.Controls.Add(this._tabPageGeneral);
            this._tabControlGeneral.Controls.Add(this._tabPageCRGRelay);
            this._tabControlGeneral.Controls.Add(this._tabPageDeviceInfo);
            this._tabControlGeneral.Controls.Add(this._tabPageUnitPosition);
            this._tabControlGeneral.Controls.Add(this._tabPageHeliumPurifiers);
            this._tabControlGeneral.Controls.Add(this._tabPageConnectionInfo);
            resources.ApplyResources(this._tabControlGeneral, "_tabControlGeneral");
            this._tabControlGeneral.Name = "_tabControlGeneral";
            this._tabControlGeneral.SharedControlsPage = this.ultraTabSharedControlsPage1;
            ultraTab1.Key = "General";
            ultraTab1.TabPage = this._tabPageGeneral;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            ultraTab2.Key = "CRGRelays";
            ultraTab2.TabPage = this._tabPageCRGRelay;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            ultraTab3.Key = "DeviceInformation";
            ultraTab3.TabPage = this._tabPageDeviceInfo;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.ForceApplyResources = "";
            ultraTab4.Key = "UnitPosition";
            ultraTab4.TabPage = this._tabPageUnitPosition;
            resources.ApplyResources(ultraTab4, "ultraTab4");
            ultraTab4.ForceApplyResources = "";
            ultraTab5.Key = "HeliumPurifiers";
            ultraTab5.TabPage = this._tabPageHeliumPurifiers;
            resources.ApplyResources(ultraTab5, "ultraTab5");
            ultraTab5.ForceApplyResources = "";
            ultraTab6.Key = "ConnectionInformation";
            ultraTab6.TabPage = this._tabPageConnectionInfo;
            resources.ApplyResources(ultraTab6, "ultraTab6");
            ultraTab6.ForceApplyResources = "";
            this._tabControlGeneral.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6});
            this._tabControlGeneral.SelectedTabChanging += new Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventHandler(this._tabControlGeneral_SelectedTabChanging);
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // GeneralUIContents
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._tabControlGeneral);
            this.Name = "GeneralUIContents";
            resources.ApplyResources(this, "$this");
            this._tabPageGeneral.ResumeLayout(false);
            this._panelGeneral.ClientArea.ResumeLayout(false);
            this._panelGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grpSystemOff)).EndInit();
            this._grpSystemOff.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grpSystemOn)).EndInit();
            this._grpSystemOn.ResumeLayout(false);
            this._tabPageCRGRelay.ResumeLayout(false);
            this._panelCRGRelay.ClientArea.ResumeLayout(false);
            this._panelCRGRelay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grpRelays)).EndInit();
            this._grpRelays.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grpFan)).EndInit();
            this._grpFan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grpCRG)).EndInit();
            this._grpCRG.ResumeLayout(false);
            this._tabPageDeviceInfo.ResumeLayout(false);
            this._panelDeviceInfo.ClientArea.ResumeLayout(false);
            this._panelDeviceInfo.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grpFlowController)).EndInit();
            this._grpFlowController.ResumeLayout(false);
            this._tabPageUnitPosition.ResumeLayout(false);
            this._panelUnitPosition.ClientArea.ResumeLayout(false);
            this._panelUnitPosition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grpGCTopView)).EndInit();
            this._grpGCTopView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grpPosition)).EndInit();
            this._grpPosition.ResumeLayout(false);
            this._tabPageHeliumPurifiers.ResumeLayout(false);
            this._panelHeliumPurifiers.ClientArea.ResumeLayout(false);
            this._panelHeliumPurifiers.ResumeLayout(false);
            this._tabPageConnectionInfo.ResumeLayout(false);
            this._panelConnectionInfo.ClientArea.ResumeLayout(false);
            this._panelConnectionInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._tabControlGeneral)).EndInit();
            this._tabControlGeneral.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The tab Keys set on this control are used by UpdateUI to toggle the connection tab. Its
        /// SelectedTabChanging event feeds the per-tab validation.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl _tabControlGeneral;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl _tabPageCRGRelay;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl _tabPageDeviceInfo;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl _tabPageUnitPosition;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl _tabPageHeliumPurifiers;
        private Calvetix.GCDriver.GCUIControl.IntDropDownUI _idropLineNum;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl _tabPageConnectionInfo;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl _tabPageGeneral;
        private Infragistics.Win.Misc.UltraPanel _panelGeneral;
        private Infragistics.Win.Misc.UltraGroupBox _grpSystemOn;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _dblStartTime;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _dblPrepRunWaitTime;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _chkDetOnAtStart;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkAtmCompensation;
        private Calvetix.GCDriver.GCUIControl.IntDropDownUI _idropSamplingPeriod;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropPressDigits;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropGasPressUnit;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _dlGCStart;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkSaveStatusMonitor;
        private Infragistics.Win.Misc.UltraPanel _panelCRGRelay;
        private Infragistics.Win.Misc.UltraGroupBox _grpCRG;
        /// <summary>
        /// Its Enabled state is fixed on the first UpdateUI from the two CRG flags, and its Y
        /// position moves up when the Inj2 row is removed.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton _btnSystemCheck;
        /// <summary>
        /// The label is rebuilt from the Inj2 name in UpdateUI, and its height sets how far the CRG
        /// layout shifts when Inj2 is absent.
        /// </summary>
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkInj2;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkColumnOven;
        private Infragistics.Win.Misc.UltraPanel _panelDeviceInfo;
        private Infragistics.Win.Misc.UltraPanel _panelUnitPosition;
        private Infragistics.Win.Misc.UltraPanel _panelHeliumPurifiers;
        private Infragistics.Win.Misc.UltraPanel _panelConnectionInfo;
        private Infragistics.Win.Misc.UltraGroupBox _grpRelays;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkPRGAC;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropInput2Polarity;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropInput2Event;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropInput1Polarity;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropInput1Event;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropOutput4Polarity;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropOutput4Event;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropOutput3Polarity;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropOutput3Event;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropOutput2Polarity;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropOutput2Event;
        private Infragistics.Win.Misc.UltraLabel _lblPolarity;
        private Infragistics.Win.Misc.UltraLabel _lblEvent;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropOutput1Polarity;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropOutput1Event;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkPRGAB;
        private Infragistics.Win.Misc.UltraGroupBox _grpFan;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkOCIPTVFan;
        /// <summary>
        /// Its visibility, like the ROM version fields, follows the option flag whenever an option
        /// was given to the constructor.
        /// </summary>
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strSerialNumber;
        private Infragistics.Win.Misc.UltraGroupBox _grpFlowController;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strFlowCon6RomVersion;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strFlowCon5RomVersion;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strFlowCon6Type;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strFlowCon5Type;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strFlowCon4RomVersion;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strFlowCon4Type;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strFlowCon3RomVersion;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strFlowCon3Type;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strFlowCon2RomVersion;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strFlowCon2Type;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strFlowCon1RomVersion;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strFlowCon1Type;
        private Infragistics.Win.Misc.UltraLabel _lblRomVersion;
        private Infragistics.Win.Misc.UltraLabel _lblType;
        private Calvetix.GCDriver.GCUIControl.StringUI _strUnitID;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strRomVersion;
        private Infragistics.Win.Misc.UltraGroupBox _grpGCTopView;
        private Infragistics.Win.Misc.UltraLabel _lblFront;
        private Infragistics.Win.Misc.UltraLabel _lblRear;
        private Infragistics.Win.Misc.UltraGroupBox _grpPosition;
        /// <summary>
        /// The unit-name labels receive the heater names for positions 1 to 8 on the first
        /// UpdateUI. The index labels keep their resource text.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _lblUnitName1;
        private Infragistics.Win.Misc.UltraLabel _lblUnitName2;
        private Infragistics.Win.Misc.UltraLabel _lblUnitName3;
        private Infragistics.Win.Misc.UltraLabel _lblUnitName4;
        private Infragistics.Win.Misc.UltraLabel _lblIndex1;
        private Infragistics.Win.Misc.UltraLabel _lblIndex2;
        private Infragistics.Win.Misc.UltraLabel _lblIndex3;
        private Infragistics.Win.Misc.UltraLabel _lblIndex4;
        private Infragistics.Win.Misc.UltraLabel _lblUnitName5;
        private Infragistics.Win.Misc.UltraLabel _lblUnitName6;
        private Infragistics.Win.Misc.UltraLabel _lblUnitName7;
        private Infragistics.Win.Misc.UltraLabel _lblUnitName8;
        private Infragistics.Win.Misc.UltraLabel _lblIndex5;
        private Infragistics.Win.Misc.UltraLabel _lblIndex6;
        private Infragistics.Win.Misc.UltraLabel _lblIndex7;
        private Infragistics.Win.Misc.UltraLabel _lblIndex8;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropHeliumPurifier2;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropHeliumPurifier1;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.ConnectionUI _connectionUI;
        private Infragistics.Win.Misc.UltraLabel _lblFlowCon6;
        private Infragistics.Win.Misc.UltraLabel _lblFlowCon5;
        private Infragistics.Win.Misc.UltraLabel _lblFlowCon4;
        private Infragistics.Win.Misc.UltraLabel _lblFlowCon3;
        private Infragistics.Win.Misc.UltraLabel _lblFlowCon2;
        private Infragistics.Win.Misc.UltraLabel _lblFlowCon1;
        private Infragistics.Win.Misc.UltraLabel _lblInput2;
        private Infragistics.Win.Misc.UltraLabel _lblInput1;
        private Infragistics.Win.Misc.UltraLabel _lblOutput4;
        private Infragistics.Win.Misc.UltraLabel _lblOutput3;
        private Infragistics.Win.Misc.UltraLabel _lblOutput2;
        private Infragistics.Win.Misc.UltraLabel _lblOutput1;
        private Calvetix.GCDriver.GCUIControl.IntUI _intLCDBackLightAutoOffTime;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkLCDBackLightAutoOff;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _chkStartTime;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _chkCleanupAtStart;
        private Infragistics.Win.Misc.UltraGroupBox _grpSystemOff;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _dblSleepTime;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkSleepTime;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkAutoSystemOff;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _dblFlowOffTime;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkFlowOffTime;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _dblStopTime;
        /// <summary>
        /// The rows hold the serial number (0), ROM version (1), unit ID (2) and flow controller
        /// group (3).
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        #endregion
    }
}
