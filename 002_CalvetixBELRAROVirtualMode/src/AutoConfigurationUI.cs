/*
 * A WinForms user control for building a virtual system configuration from a system controller
 * row, rows of port-attached modules, an optional PDA detector, two analog input rows and an
 * internal-port row. Initialize stores the InitializeInformation that almost every other method
 * reads. It then fills the six add buttons with modules that can connect to the current controller
 * type, and rebuilds rows from the saved configuration. Adding through a button, deleting a row
 * and changing the internal-port module all update two shared tallies: _currentPortCount per port
 * and RemainingCount per button. CheckAddModule compares these against port limits to enable or
 * disable buttons. GetInformation collects the rows back into a VirtualAutoConfigurationData and
 * numbers them per port, after validating both IP address fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Calvetix.BELRARO.CBM20A.CommonUI;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Calvetix.BELRARO.VirtualMode
{
    /// <summary>
    /// Virtual modeの自動構成ユーザコントロール
    /// </summary>
    public class AutoConfigurationUI : UserControl, IVirtualAutoConfigurationUI
    {
        /// <summary>PDA検出機のIPアドレスのDetailID</summary>
        public static readonly string DetailID_PdaIpAddress = "PDA_Address";

        /// <summary>初期化時に渡される情報</summary>
        private InitializeInformation _initializedInformation = null;

        /// <summary>装置追加用UIのリスト</summary>
        private List<ModuleAddUI> _moduleAddUIList = null;

        /// <summary>ポートごとのUI個数</summary>
        private List<int> _currentPortCount = null;

        /// <summary>内部ポート接続UI</summary>
        private InternalPortModuleAutoConfigurationUI _internalPort = null;

        /// <summary>システムコントローラUI</summary>
        private ModuleAutoConfigurationUI _systemControllerPort = null;

        /// <summary>PDA検出機UI</summary>
        private ModuleAutoConfigurationUI _pdaDetectorPort = null;

        /// <summary>アナログポート・入力 1UI</summary>
        private ModuleAutoConfigurationUI _analogInput1Port = null;

        /// <summary>アナログポート・入力 2UI</summary>
        private ModuleAutoConfigurationUI _analogInput2Port = null;

        /// <summary>
        /// Designer container; Dispose releases it, and with it the error provider created on it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the six add buttons in rows 0 to 5.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanelAddModule;
        /// <summary>
        /// The six add buttons are collected in _moduleAddUIList in this order, which is the order
        /// SetModuleAddUI fills them.
        /// </summary>
        private ModuleAddUI _moduleAddUI1;
        private ModuleAddUI _moduleAddUI2;
        private ModuleAddUI _moduleAddUI3;
        private ModuleAddUI _moduleAddUI4;
        private ModuleAddUI _moduleAddUI5;
        private ModuleAddUI _moduleAddUI6;
        private System.Windows.Forms.Panel _panelModuleList;
        /// <summary>
        /// Table of rows for modules added to the port list. Its rows are kept sorted by module ID
        /// and are counted against the port limits.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanelModuleList;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanelAllModulePortList;
        private System.Windows.Forms.Panel _panelInternalPort;
        private System.Windows.Forms.Panel _panelInternalPortModule;
        /// <summary>
        /// Holds the single internal-port row, which is created on the first system controller
        /// change.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanelInternalPort;
        private System.Windows.Forms.Label _labelInternalPort;
        private System.Windows.Forms.Panel _panelSystemControllerModule;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanelSystemControllerModule;
        private System.Windows.Forms.Label _labelSystemController;
        private System.Windows.Forms.Panel _panelModulePort;
        /// <summary>
        /// Text is rebuilt by UpdatePortLabel from the first port's name, current count and limit.
        /// </summary>
        private System.Windows.Forms.Label _labelPort;
        private System.Windows.Forms.Panel _panelPDAModule;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanelPDAModule;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutOffline;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelSystemController;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelPDADetector;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelPortModules;
        /// <summary>
        /// Its state controls several things: whether the PDA IP field is validated, whether PDA
        /// rows are collected, whether the PDA row is enabled and whether GetConnectionInfo reports
        /// a PDA address.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckPDADetector;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPDAIPAddress;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit _ultraMaskedEditIPAddressPDA;
        /// <summary>
        /// The system controller IP. It is filled from InitializeInformation.IPAddress and is
        /// always validated.
        /// </summary>
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit _ultraMaskedEditIPAddressSyscon;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSystemControllerIPAddress;
        private System.Windows.Forms.Panel _panelAnalogInputPort;
        private System.Windows.Forms.Panel _panelAnalogList;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanelAnalogList;
        private System.Windows.Forms.Label _labelAnalogPort;
        /// <summary>
        /// Shows the message text from TCPIPConnectionData.CheckData beside an IP field that is
        /// invalid. Setting an empty string clears the mark.
        /// </summary>
        private System.Windows.Forms.ErrorProvider _errorProvider;



        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public AutoConfigurationUI()
        {
            // Must run first, because every following line touches controls that it creates.
            InitializeComponent();

            // These tables stay hidden until a row is added. The shared
            // ControlAdded/ControlRemoved handler then sets their visibility from RowCount.
            _tableLayoutPanelSystemControllerModule.Visible = false;
            _tableLayoutPanelInternalPort.Visible = false;
            _tableLayoutPanelModuleList.Visible = false;

            // Wraps the designer buttons in a list so they can be searched by ModuleID and filled
            // in order.
            _moduleAddUIList = new List<ModuleAddUI>(new ModuleAddUI[] {
                _moduleAddUI1, _moduleAddUI2, _moduleAddUI3, _moduleAddUI4, _moduleAddUI5, _moduleAddUI6});

            //エラープロパイド表示位置調整のために一時的にRowを追加した
            _tableLayoutPanelSystemControllerModule.RowCount = 0;
            // Starting from zero rows keeps RowCount equal to the number of module rows. InsertRow
            // and RemoveRow grow and shrink it one row at a time, and GetModuleInformation scans
            // exactly RowCount rows.
            _tableLayoutPanelPDAModule.RowCount = 0;
            _tableLayoutPanelInternalPort.RowCount = 0;
            _tableLayoutPanelModuleList.RowCount = 0;
            _tableLayoutPanelAnalogList.RowCount = 0;
            // The internal-port section starts hidden. It is shown only when
            // UpdateSystemControllerType reports that the chosen controller type uses it.
            this.UseInternalPort(false);
        }



        /// <summary>
        /// 内部ポート接続の表示を切り替える
        /// </summary>
        /// <param name="useInternalPort">内部ポート接続を使用して表示するときtrue</param>
        private void UseInternalPort(bool useInternalPort)
        {
            // The flag comes from InternalPortModuleAutoConfigurationUI.UpdateSystemControllerType
            // after a system controller change.
            if (useInternalPort)
            {
                _panelInternalPort.Visible = true;
            }
            else
            {
                _panelInternalPort.Visible = false;
            }
        }

        /// <summary>
        /// 装置追加部分の設定を行います
        /// </summary>
        private void SetModuleAddUI()
        {
            // Every button is hidden and its handler detached first. Repeated calls after a
            // controller type change therefore never attach the handler twice, and removing a
            // handler that is not attached does nothing.
            foreach (ModuleAddUI w_ModuleAddUI in _moduleAddUIList)
            {
                w_ModuleAddUI.Visible = false;

                w_ModuleAddUI.AddModuleEvent -= new ModuleAddUI.AddModuleEventHandler(ModuleAddUI_AddModuleEvent);
            }

            // Without InitializeInformation the port counters are dropped. CheckAddModule and the
            // delete handler index this list, so they need Initialize to have run.
            if (_initializedInformation == null)
            {
                this._currentPortCount = null;
                return;
            }

            if (this._currentPortCount == null)
            {
                this._currentPortCount = new List<int>();
            }


            // Creates one zero counter per port of the current controller type, in PortList order,
            // so counter indexes match the indexes GetPortIndex returns.
            this._currentPortCount.Clear();

            foreach (VirtualSystemConfiguration.PortInformation w_portInformation in this._initializedInformation.SystemConfiguration.PortList[this.GetSystemControllerType()])
            {
                this._currentPortCount.Add(0);
            }

            int w_moduleAddUIIndex = 0;

            // A module gets a button only if IsShow is set and CheckAvailableModule finds a port
            // that accepts it. The button index advances only for such modules.
            foreach (AddedModuleInformation w_moduleInformation in this._initializedInformation.ModuleList)
            {
                if (w_moduleInformation.IsShow && this.CheckAvailableModule(w_moduleInformation))
                {
                    _moduleAddUIList[w_moduleAddUIIndex].Visible = true;
                    _moduleAddUIList[w_moduleAddUIIndex].ModuleID = w_moduleInformation.ModuleID;
                    _moduleAddUIList[w_moduleAddUIIndex].ModuleName = w_moduleInformation.ModuleName;
                    _moduleAddUIList[w_moduleAddUIIndex].ModuleImage = w_moduleInformation.ModuleImage;

                    _moduleAddUIList[w_moduleAddUIIndex].MaxCount = w_moduleInformation.MaxCount;
                    // A freshly shown button starts with its full allowance. Rows added afterwards
                    // take from it through RemoveAvailableModuleCount.
                    _moduleAddUIList[w_moduleAddUIIndex].RemainingCount = w_moduleInformation.MaxCount;

                    _moduleAddUIList[w_moduleAddUIIndex].AddModuleEvent += new ModuleAddUI.AddModuleEventHandler(ModuleAddUI_AddModuleEvent);

                    // Stops after the last of the six buttons is filled. With eight eligible
                    // modules, indexes 0 to 5 are filled and the remaining two get no button.
                    if (_moduleAddUIList.Count - 1 <= w_moduleAddUIIndex)
                    {
                        break;
                    }

                    w_moduleAddUIIndex++;
                }
            }
        }

        /// <summary>
        /// 装置追加欄に表示する装置かどうかチェック
        /// </summary>
        /// <remarks>
        /// <list type="bullet">
        /// <item>
        /// <description>装置のモジュールIDが接続可能になっているものだけtrueになる</description>
        /// </item>
        /// </list>
        /// </remarks>
        /// <param name="moduleInfo"></param>
        /// <returns></returns>
        private bool CheckAvailableModule(AddedModuleInformation moduleInfo)
        {
            // Scans every port of the current controller type and returns true on the first port
            // whose ConnectableModuleID contains the module. It returns false if no port lists it.
            int w_type = this.GetSystemControllerType();
            List<VirtualSystemConfiguration.PortInformation> w_portInfo = this._initializedInformation.SystemConfiguration.PortList[w_type];

            foreach (VirtualSystemConfiguration.PortInformation w_port in w_portInfo)
            {
                foreach (int w_connectableModuleID in w_port.ConnectableModuleID)
                {
                    if (w_connectableModuleID == moduleInfo.ModuleID)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 初期化情報から装置の情報を表示する
        /// </summary>
        private void SetModuleList()
        {
            // Nothing is restored unless the initial configuration and the module definitions are
            // both present.
            if (this._initializedInformation == null || this._initializedInformation.InitialAutoConfiguration == null || this._initializedInformation.ModuleList == null)
            {
                return;
            }
            // Walks the saved modules in order. Each needs a matching AddedModuleInformation by
            // ModuleID; saved modules without one are skipped.
            foreach (ModuleInformation w_moduleInfo in this._initializedInformation.InitialAutoConfiguration.ModuleList)
            {
                AddedModuleInformation w_addedModuleInfo = this._initializedInformation.ModuleList.Find(delegate(AddedModuleInformation m) { return m.ModuleID == w_moduleInfo.ModuleID; });
                if (w_addedModuleInfo == null)
                {
                    continue;
                }

                // Modules whose port index is 1 are not placed in the module rows here. SetPortNo
                // likewise leaves their PortNo as it is.
                if (GetPortIndex(w_moduleInfo.ModuleID) == 1) { continue; }

                // Passing the saved ModuleInformation lets the new row take its saved type and
                // detail values.
                bool w_result = this.AddModuleAutoConfigurationUI(w_addedModuleInfo, w_moduleInfo);

                if (w_result)
                {
                    // A row created from the saved configuration uses up one count on its button,
                    // just as a button click does. If its port is now full, every button of that
                    // port is disabled.
                    ModuleAddUI w_moduleAddUI = this.GetModuleAddUI(w_addedModuleInfo.ModuleID);
                    if (w_moduleAddUI != null)
                    {
                        this.RemoveAvailableModuleCount(w_moduleAddUI, w_addedModuleInfo.ModuleID);
                    }

                    this.CheckPortLimit(w_addedModuleInfo.ModuleID);
                }
            }
        }

        /// <summary>
        /// ModuleAddUIを検索する
        /// </summary>
        /// <param name="moduleID">検索するモジュールID</param>
        /// <returns>intが指定したModuleIDと一致してたらtrue</returns>
        private ModuleAddUI GetModuleAddUI(int moduleID)
        {
            // Returns the first button whose ModuleID matches, or null. Hidden buttons keep the
            // ModuleID they were last given.
            ModuleAddUI w_moduleAddUI = this._moduleAddUIList.Find(delegate(ModuleAddUI m) { return m.ModuleID == moduleID; });

            return w_moduleAddUI;
        }

        /// <summary>
        /// アナログポートの情報から装置の情報を表示する
        /// </summary>
        private void SetAnalogModuleList()
        {
            // With no analog module definition, both analog rows are disposed, the fields are
            // cleared and the analog section is hidden.
            int analogID = (int)EnumModuleID.Analog;
            AddedModuleInformation w_addedModuleInfo
                = this._initializedInformation.ModuleList.Find(delegate(AddedModuleInformation m) { return m.ModuleID == analogID; });

            if (w_addedModuleInfo == null)
            {
                if (_analogInput1Port != null)
                {
                    _analogInput1Port.Dispose();
                }
                if (_analogInput2Port != null)
                {
                    _analogInput2Port.Dispose();
                }
                _analogInput1Port = null;
                _analogInput2Port = null;
                _panelAnalogInputPort.Visible = false;
                return;
            }

            // Each analog row is created only once and reused on later calls. The first is tagged
            // PortNo 0 and the second PortNo 1.
            if (_analogInput1Port == null)
            {
                ModuleAutoConfigurationUI w_portConfigUI = null;
                // The out parameter receives the created row; it is null when CheckAddModule
                // refuses the row because its port is full.
                this.AddModuleAutoConfigurationUI(w_addedModuleInfo, this._tableLayoutPanelAnalogList, out w_portConfigUI);
                _analogInput1Port = w_portConfigUI;

                _analogInput1Port.PortNo = 0;   //Port:0
            }

            if (_analogInput2Port == null)
            {
                ModuleAutoConfigurationUI w_portConfigUI = null;
                this.AddModuleAutoConfigurationUI(w_addedModuleInfo, this._tableLayoutPanelAnalogList, out w_portConfigUI);
                _analogInput2Port = w_portConfigUI;

                _analogInput2Port.PortNo = 1;   //Port:1
            }

            // Saved analog settings are matched by both module ID and PortNo. The detail list is
            // assigned before the module type is initialized.
            ModuleInformation w_mouduleInformation = this._initializedInformation.InitialAutoConfiguration.ModuleList.Find(delegate(ModuleInformation m) { return m.ModuleID == analogID && m.PortNo == 0; });
            if (w_mouduleInformation != null)
            {
                _analogInput1Port.DetailDataList = w_mouduleInformation.DetailList;
                _analogInput1Port.InitializeModuleType(w_mouduleInformation.TypeID);
            }

            w_mouduleInformation = this._initializedInformation.InitialAutoConfiguration.ModuleList.Find(delegate(ModuleInformation m) { return m.ModuleID == analogID && m.PortNo == 1; });
            if (w_mouduleInformation != null)
            {
                _analogInput2Port.DetailDataList = w_mouduleInformation.DetailList;
                _analogInput2Port.InitializeModuleType(w_mouduleInformation.TypeID);
            }
        }

        /// <summary>
        /// PDAポートの情報から装置の情報を表示する
        /// </summary>
        private void SetPDAList()
        {
            // With no PDA module definition, the PDA row is disposed and the whole PDA panel is
            // hidden.
            int pdaID = (int)EnumModuleID.PDA;
            AddedModuleInformation w_addedModuleInfo
                = this._initializedInformation.ModuleList.Find(delegate(AddedModuleInformation m) { return m.ModuleID == pdaID; });
            if (w_addedModuleInfo == null)
            {
                if (_pdaDetectorPort != null)
                {
                    _pdaDetectorPort.Dispose();
                }
                _pdaDetectorPort = null;
                _ultraPanelPDADetector.Visible = false;
                return;
            }

            // The PDA row is created only once and reused on later calls.
            if (this._pdaDetectorPort == null)
            {
                ModuleAutoConfigurationUI w_portConfigUI = null;
                this.AddModuleAutoConfigurationUI(w_addedModuleInfo, this._tableLayoutPanelPDAModule, out w_portConfigUI);
                this._pdaDetectorPort = w_portConfigUI;
            }
            // Only the first saved entry with the PDA module ID is used.
            ModuleInformation pda = this._initializedInformation.InitialAutoConfiguration.ModuleList.Find(
                                                                        delegate(ModuleInformation m) { return m.ModuleID == pdaID; });
            if (pda != null)
            {
                // The type is set first. Each detail in the row then takes the value of the saved
                // detail with the same ID, provided that saved detail has no type restriction (a
                // null or empty PossibleModuleTypes) or lists this TypeID.
                _pdaDetectorPort.InitializeModuleType(pda.TypeID);

                foreach (DetailDataBase data in _pdaDetectorPort.DetailDataList)
                {
                    DetailDataBase w_detailInformation = pda.DetailList.Find(
                                                                            delegate(DetailDataBase m)
                                                                            {
                                                                                return m.ID == data.ID
                                                                                    && (m.PossibleModuleTypes == null ||
                                                                                    m.PossibleModuleTypes.Count == 0 ||
                                                                                    m.PossibleModuleTypes.Contains(pda.TypeID));
                                                                            }
                                                                   );
                    if (w_detailInformation != null)
                    {
                        data.SetValue(w_detailInformation);
                    }
                }

                // When the value actually changes, this raises CheckedChanged, which enables the
                // IP field and the row and revalidates the PDA address.
                this._ultraCheckPDADetector.Checked = true;

                // The PDA address is kept as the detail with ID DetailID_PdaIpAddress, and its
                // text goes into the masked edit.
                DetailDataBase detail = pda.DetailList.Find(
                                                    delegate(DetailDataBase m)
                                                    {
                                                        return m.ID == DetailID_PdaIpAddress;
                                                    }
                                            );
                if (detail != null)
                {
                    string text = detail.GetValueText();
                    this._ultraMaskedEditIPAddressPDA.Text = text;
                }

            }
            else
            {//PDAの指定がない場合

                // With no PDA in the saved configuration, the detector stays unticked and its IP
                // field is emptied.
                this._ultraCheckPDADetector.Checked = false;

                this._ultraMaskedEditIPAddressPDA.Text = "";

            }
            // The row is editable only while the checkbox is ticked. This is repeated here because
            // setting Checked raises no event when the value does not change.
            _pdaDetectorPort.Enabled = _ultraCheckPDADetector.Checked;
        }

        /// <summary>
        /// 初期化情報から内部ポート接続の接続STの情報を表示する
        /// </summary>
        private void SetInternalPort()
        {
            // Nothing can be restored until a system controller change has created the
            // internal-port row.
            if (this._internalPort == null) { return; }

            // The saved internal-port entry is the first module with PortNo 5; without one nothing
            // is restored.
            ModuleInformation internalPortModule = this._initializedInformation.InitialAutoConfiguration.ModuleList.Find(
                                                                                            delegate(ModuleInformation m) { return m.PortNo == 5; });
            if (internalPortModule == null) { return; }

            InternalPortInformation.InternalPortModuleInformationList w_internalModuleInfo = null;
            // TryGetValue leaves the list null when the current controller type has no
            // internal-port entry, and the method then stops.
            this._initializedInformation.InternalPortList.InternalPortList.TryGetValue(this._systemControllerPort.CurrentModuleType(), out w_internalModuleInfo);
            if (w_internalModuleInfo == null || w_internalModuleInfo.InternalModuleList == null || w_internalModuleInfo.InternalModuleList.Count == 0)
            {
                return;
            }

            // Selects the saved module and type in the internal-port row for the current
            // controller type.
            this._internalPort.SetSelectedValue(this._systemControllerPort.CurrentModuleType(), internalPortModule.ModuleID, internalPortModule.TypeID);

            //内部ポートの詳細設定
            if (internalPortModule.DetailList != null && internalPortModule.DetailList.Count != 0)
            {
                // Details are copied with the same rule as for other rows: same ID, and the saved
                // detail is either unrestricted by type or allows this TypeID.
                foreach (DetailDataBase data in this._internalPort.DetailDataList)
                {
                    DetailDataBase w_detailInformation = internalPortModule.DetailList.Find(
                                                                            delegate(DetailDataBase m)
                                                                            {
                                                                                return m.ID == data.ID
                                                                                    && (m.PossibleModuleTypes == null ||
                                                                                    m.PossibleModuleTypes.Count == 0 ||
                                                                                    m.PossibleModuleTypes.Contains(internalPortModule.TypeID));
                                                                            }
                                                                   );
                    if (w_detailInformation != null)
                    {
                        data.SetValue(w_detailInformation);
                    }
                }
            }
        }

        /// <summary>
        /// 現在表示しているシステム情報を取得する
        /// </summary>
        /// <returns>現在表示しているシステム情報</returns>
        private VirtualAutoConfigurationData GetModuleInformation()
        {
            // Collection order matters. It runs controller, module list, PDA (if ticked), analog
            // (conditionally), then SetPortNo, then internal port. Internal-port rows are added
            // after numbering, so they keep the PortNo that CreateModuleInformation gave them.
            VirtualAutoConfigurationData virtualAutoConfigurationData = new VirtualAutoConfigurationData();

            List<ModuleInformation> moduleInformationList = new List<ModuleInformation>();

            //op
            this.GetModuleInformation(this._tableLayoutPanelSystemControllerModule, ref moduleInformationList);

            //入力ユニット
            this.GetModuleInformation(this._tableLayoutPanelModuleList, ref moduleInformationList);

            //PDA
            if (this._ultraCheckPDADetector.Checked)
            {
                // An unticked PDA detector contributes no module.
                this.GetModuleInformation(this._tableLayoutPanelPDAModule, ref moduleInformationList);
            }

            //カレントセンサ
            if (moduleInformationList.Exists(delegate(ModuleInformation m) { return m.ModuleID == (int)EnumModuleID.SystemController && m.TypeID == 0; }))
            {
                this.GetModuleInformation(this._tableLayoutPanelAnalogList, ref moduleInformationList);
            }
            //ポート番号設定（内部以外は別途セット）
            this.SetPortNo(moduleInformationList);

            // Empty containers are created so the ContainsKey check below can run. They are
            // written into the shared InitializeInformation and persist.
            if (this._initializedInformation.InternalPortList == null)
            {
                this._initializedInformation.InternalPortList = new InternalPortInformation();
            }
            if (this._initializedInformation.InternalPortList.InternalPortList == null)
            {
                this._initializedInformation.InternalPortList.InternalPortList = new Dictionary<int, InternalPortInformation.InternalPortModuleInformationList>();
            }
            // Internal-port rows are collected only when the current controller type has an
            // internal-port entry.
            if (this._initializedInformation.InternalPortList.InternalPortList.ContainsKey(this.GetSystemControllerType()))
            {
                //内部ポート
                this.GetModuleInformation(this._tableLayoutPanelInternalPort, ref moduleInformationList);
            }

            virtualAutoConfigurationData.ModuleList = moduleInformationList;

            return virtualAutoConfigurationData;
        }

        /// <summary>
        /// 現在のテーブルレイアウトから装置情報を取得して、リストに追加する
        /// </summary>
        /// <param name="tableLayoutPanel">装置情報の取得対象</param>
        /// <param name="moduleInformationList">装置情報を追加するリスト</param>
        private void GetModuleInformation(TableLayoutPanel tableLayoutPanel, ref List<ModuleInformation> moduleInformationList)
        {
            // Both IP fields are revalidated on every call, which also refreshes their error
            // marks. An invalid address throws InvalidOperationException, which aborts the whole
            // collection. The PDA field passes while the detector is unticked.
            if (!this.ValidateAutoConfigInfo(this._ultraMaskedEditIPAddressSyscon)
                || !this.ValidateAutoConfigInfo(this._ultraMaskedEditIPAddressPDA))
            {
                throw new InvalidOperationException();
            }

            // Reads column 0 of rows 0 to RowCount-1 in row order. For the module list this is
            // ascending module ID, because of how rows are inserted.
            for (int i = 0; i < tableLayoutPanel.RowCount; i++)
            {
                ModuleAutoConfigurationUI w_portUI = tableLayoutPanel.GetControlFromPosition(0, i) as ModuleAutoConfigurationUI;
                if (w_portUI != null)
                {
                    ModuleInformation w_moduleInformation = w_portUI.CreateModuleInformation();

                    // For the PDA row, the address detail is overwritten with the current
                    // masked-edit text, so the typed address is what gets returned.
                    if (tableLayoutPanel == _tableLayoutPanelPDAModule)
                    {
                        DetailDataBase detail = w_moduleInformation.DetailList.Find(delegate(DetailDataBase m) { return m.ID == DetailID_PdaIpAddress; });
                        if (detail != null)
                        {
                            // The detail is copied, the copy's string Value is replaced, and
                            // SetValue applies it back onto the detail held in the list.
                            DetailDataType<string> detailStr = detail.Copy(detail) as DetailDataType<string>;
                            detailStr.Value = this._ultraMaskedEditIPAddressPDA.Text;
                            detail.SetValue(detailStr);
                        }
                    }

                    if (w_moduleInformation != null)
                    {
                        moduleInformationList.Add(w_moduleInformation);
                    }
                }
            }
        }

        /// <summary>
        /// 装置情報にポート番号（、ポート内番号）をセットする
        /// </summary>
        /// <param name="moduleList">装置情報</param>
        private void SetPortNo(List<ModuleInformation> moduleList)
        {
            // One counter per port of the current controller type, starting at 0.
            List<int> portCountList = new List<int>();//【ポート番号】のポートごとのカウントに使う

            foreach (VirtualSystemConfiguration.PortInformation w_portInfo in this._initializedInformation.SystemConfiguration.PortList[this.GetSystemControllerType()])
            {
                portCountList.Add(0);
            }

            foreach (ModuleInformation moduleInformation in moduleList)
            {
                // Modules with no port get PortNo 0. Port index 1 is left untouched. Every other
                // module gets the next number on its port: for A and B on port 0 and C on port 2,
                // A gets 0, B gets 1 and C gets 0.
                int w_portIndex = GetPortIndex(moduleInformation.ModuleID);
                if (w_portIndex < 0)
                {
                    moduleInformation.PortNo = 0;
                }
                else if (w_portIndex == 1)
                {
                    //無視
                }
                else
                {
                    //ポートにつなげていく
                    moduleInformation.PortNo = portCountList[w_portIndex];
                    portCountList[w_portIndex]++;
                }
            }
        }

        /// <summary>
        /// 装置追加部のボタンが押された際
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModuleAddUI_AddModuleEvent(object sender, ModuleAddUI.AddModuleEventArgs e)
        {
            // Only ModuleAddUI senders are handled, since the button's counts are read and
            // changed.
            ModuleAddUI m_ModuleAddUI = sender as ModuleAddUI;
            if (m_ModuleAddUI == null) { return; }

            //追加可能数超えられてないかチェック
            if (m_ModuleAddUI.RemainingCount < 1)
            {
                m_ModuleAddUI.RemainingCount = 0;
                return;
            }

            // The module must still be defined and shown. Otherwise the click is ignored.
            AddedModuleInformation w_moduleInformation = this._initializedInformation.ModuleList.Find(delegate(AddedModuleInformation m) { return m.ModuleID == e.ModuleID; });
            if (w_moduleInformation == null || w_moduleInformation.IsShow == false) { return; }


            // No saved ModuleInformation is passed, so the new row starts with its default type
            // and details.
            bool w_result = this.AddModuleAutoConfigurationUI(w_moduleInformation);
            if (w_result)
            {
                // A count is used up only when the row was actually added.
                this.RemoveAvailableModuleCount(m_ModuleAddUI, e.ModuleID);
            }

            // If the new row filled its port, every button for that port is disabled.
            this.CheckPortLimit(w_moduleInformation.ModuleID);
        }

        /// <summary>
        /// 装置追加可能数を減らす（内部ポートも一緒に）
        /// </summary>
        /// <param name="moduleAddUI">モジュール追加ボタン</param>
        /// <param name="moduleID">変更するモジュールID</param>
        private void RemoveAvailableModuleCount(ModuleAddUI moduleAddUI, int moduleID)
        {//ここで内部ポートはこのモジュールを取り除く
            // Decrements the button's remaining count. When it reaches exactly 0, the module is
            // withdrawn from the internal-port selection. The delete handler offers it again when
            // the count goes from 0 back up.
            moduleAddUI.RemainingCount--;

            if (moduleAddUI.RemainingCount == 0 && this._internalPort != null)
            {
                this._internalPort.UpdateAvailableModule(this.GetSystemControllerType(), moduleID, false);
            }
        }

        /// <summary>
        /// 追加装置モジュールが接続可能数かチェックして、
        /// もし接続可能数を超えている場合は追加ボタンを有効にする
        /// </summary>
        /// <remarks>
        /// ポートに追加しますかしないかのみでreturnは返さない
        /// </remarks>
        /// <param name="moduleID">追加したモジュールID</param>
        private void CheckPortLimit(int moduleID)
        {
            // CheckAddModule is false when the port's counter has reached its limit. For example,
            // with limit 4 and count 4 the check 4 < 4 fails, and every button whose module maps
            // to that port index is disabled, including hidden ones.
            int w_portIndex = 0;
            if (!this.CheckAddModule(moduleID, out w_portIndex))
            {
                foreach (ModuleAddUI m in this._moduleAddUIList)
                {
                    if (GetPortIndex(m.ModuleID) != w_portIndex)
                    {
                        continue;
                    }
                    m.ShowEnabled(false);
                }
            }
        }

        /// <summary>
        /// 装置情報から自動構成ユーザコントロールを追加する
        /// </summary>
        /// <param name="moduleInformation">追加する装置情報</param>
        /// <param name="initialModuleInfo">追加するモジュールの詳細情報</param>
        /// <returns>追加できた場合はtrue</returns>
        private bool AddModuleAutoConfigurationUI(AddedModuleInformation moduleInformation, ModuleInformation initialModuleInfo = null)
        {
            // Routes the new row to a table by module ID. Controller, analog and PDA rows get
            // their own tables; everything else goes to the module list.
            bool w_ret = false;

            ModuleAutoConfigurationUI w_moduleAutoConfigurationUI = null;
            if (moduleInformation.ModuleID == (int)EnumModuleID.SystemController)
            {
                w_ret = this.AddModuleAutoConfigurationUI(moduleInformation, this._tableLayoutPanelSystemControllerModule, out w_moduleAutoConfigurationUI);
                // The controller row becomes the source of GetSystemControllerType from now on.
                this._systemControllerPort = w_moduleAutoConfigurationUI;
                this._systemControllerPort.ShowChangedMessage = true;
            }
            else if (moduleInformation.ModuleID == (int)EnumModuleID.Analog)
            {
                // The analog branch creates rows in the analog table. The out variable ends up
                // holding the last row created.
                w_ret = this.AddModuleAutoConfigurationUI(moduleInformation, this._tableLayoutPanelAnalogList, out w_moduleAutoConfigurationUI);
                w_ret = this.AddModuleAutoConfigurationUI(moduleInformation, this._tableLayoutPanelAnalogList, out w_moduleAutoConfigurationUI);
            }
            else if (moduleInformation.ModuleID == (int)EnumModuleID.PDA)
            {
                w_ret = this.AddModuleAutoConfigurationUI(moduleInformation, this._tableLayoutPanelPDAModule, out w_moduleAutoConfigurationUI);
                this._pdaDetectorPort = w_moduleAutoConfigurationUI;
            }
            else
            {
                // A saved module with PortNo 5 is not placed in the module list while the
                // controller type is 1. Returning false here means no button count is used up.
                if (initialModuleInfo != null && this.GetSystemControllerType() == 1 && initialModuleInfo.PortNo == 5)
                {
                    return false;
                }
                w_ret = this.AddModuleAutoConfigurationUI(moduleInformation, this._tableLayoutPanelModuleList, out w_moduleAutoConfigurationUI);
            }

            // When no row was created or there are no saved settings, the row keeps its defaults.
            if (w_moduleAutoConfigurationUI == null || initialModuleInfo == null)
            {
                return w_ret;
            }

            // ShowChangedMessage is turned off on the controller row while the saved type and
            // details are applied, and turned back on at the end of either return path.
            if (moduleInformation.ModuleID == (int)EnumModuleID.SystemController)
            {
                this._systemControllerPort.ShowChangedMessage = false;
            }

            // The saved type is applied before details, so details are matched against the row's
            // list for that type.
            w_moduleAutoConfigurationUI.InitializeModuleType(initialModuleInfo.TypeID);

            if (initialModuleInfo.DetailList == null || initialModuleInfo.DetailList.Count == 0)
            {
                // With no saved details, the flag ends up true only for the controller row.
                w_moduleAutoConfigurationUI.ShowChangedMessage = (moduleInformation.ModuleID == (int)EnumModuleID.SystemController);
                return w_ret;
            }

            foreach (DetailDataBase data in w_moduleAutoConfigurationUI.DetailDataList)
            {
                // Same matching rule as elsewhere: equal ID, and the saved detail is either
                // unrestricted by type or allows the saved TypeID.
                DetailDataBase w_detailInformation = initialModuleInfo.DetailList.Find(delegate(DetailDataBase m)
                                                                                    {
                                                                                        return m.ID == data.ID
                                                                                            && (m.PossibleModuleTypes == null ||
                                                                                            m.PossibleModuleTypes.Count == 0 ||
                                                                                            m.PossibleModuleTypes.Contains(initialModuleInfo.TypeID));
                                                                                    }
                                                                );
                if (w_detailInformation != null)
                {
                    data.SetValue(w_detailInformation);
                }
            }

            if (moduleInformation.ModuleID == (int)EnumModuleID.SystemController)
            {
                this._systemControllerPort.ShowChangedMessage = true;
            }

            return w_ret;
        }

        /// <summary>
        /// 装置情報から自動構成ユーザコントロールを追加する
        /// </summary>
        /// <param name="moduleInformation">追加する装置情報</param>
        /// <param name="moduleTable">追加するテーブルレイアウト</param>
        /// <param name="moduleAutoConfigUI">追加した自動構成ユーザコントロール</param>
        /// <returns></returns>
        private bool AddModuleAutoConfigurationUI(AddedModuleInformation moduleInformation, TableLayoutPanel moduleTable,
                                                    out ModuleAutoConfigurationUI moduleAutoConfigUI)
        {
            // Stays null whenever the row is refused.
            moduleAutoConfigUI = null;

            //接続可能数超えているかチェック
            int w_portIndex = 0;
            // A full port disables all buttons for that port and refuses the row without changing
            // any counter.
            if (!this.CheckAddModule(moduleInformation.ModuleID, out w_portIndex))
            {
                foreach (ModuleAddUI m in this._moduleAddUIList)
                {
                    if (GetPortIndex(m.ModuleID) != w_portIndex)
                    {
                        continue;
                    }
                    m.ShowEnabled(false);
                }
                return false;
            }

            // Rows are kept sorted by module ID. The row goes at the lowest row holding a strictly
            // larger ID, or at the end. For IDs 3, 5, 7 in rows 0 to 2, adding 5 finds 7 at row 2,
            // giving 3, 5, 5, 7. Equal IDs go after existing ones.
            ModuleAutoConfigurationUI w_moduleAutoConfigurationUI = ModuleAutoConfigurationUI.CreateModuleAutoConfigurationUI(moduleInformation);
            // The default insertion point is the end of the table.
            int w_minimumInsertIndex = moduleTable.Controls.Count;
            foreach (object control in moduleTable.Controls)
            {
                ModuleAutoConfigurationUI w_tmpModuleAutoConfigurationUI = control as ModuleAutoConfigurationUI;
                if (control == null || moduleInformation.ModuleID >= w_tmpModuleAutoConfigurationUI.ModuleID) { continue; }
                TableLayoutPanelCellPosition position = moduleTable.GetPositionFromControl(w_tmpModuleAutoConfigurationUI);

                if (position.Row < w_minimumInsertIndex)
                {
                    w_minimumInsertIndex = position.Row;
                }
            }

            // Each row reports deletion and module changes to this control. The delete
            // subscription is removed again in the delete handler.
            w_moduleAutoConfigurationUI.DeleteModuleEvent +=
                new ModuleAutoConfigurationUI.DeleteModuleEventHandler(moduleVirtualConfigurationUI_DeleteModuleEvent);

            w_moduleAutoConfigurationUI.ModuleCahanged += new EventHandler<ModuleAutoConfigurationUI.ChangedModuleEventArgs>(this.moduleAutoConfigurationUI_ModuleCahanged);
            // Zero margin keeps the row flush with its table cell.
            w_moduleAutoConfigurationUI.Margin = new Padding(0);

            w_minimumInsertIndex = this.InsertRow(moduleTable, w_moduleAutoConfigurationUI, w_minimumInsertIndex);

            // Only rows that map to a port count toward that port's limit; modules with index -1
            // are never counted.
            if (0 <= w_portIndex)
            {
                this._currentPortCount[w_portIndex]++;
            }

            // The port label shows the first port's count, so it is refreshed after every add.
            this.UpdatePortLabel();

            moduleAutoConfigUI = w_moduleAutoConfigurationUI;

            return true;
        }

        /// <summary>
        /// 装置内のイベントを諸々
        /// </summary>
        /// <remarks>
        //対応したModuleAddUIを取り出して、接続可能数表示をプラスする
        //登録しているポートIDなら、アイテムを追加する
        //追加可能数見て、さらに追加できるなら有効にする
        //そうじゃないなら追加できなくする
        //_currentPortCountを1つ減らす
        // </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void moduleVirtualConfigurationUI_DeleteModuleEvent(object sender, ModuleAutoConfigurationUI.DeleteModuleEventArgs e)
        {
            // Deletion is handled only for ModuleAutoConfigurationUI senders. InitializePort also
            // calls this handler directly for each module row.
            ModuleAutoConfigurationUI w_moduleAutoConfigUI = sender as ModuleAutoConfigurationUI;
            if (w_moduleAutoConfigUI == null) { return; }

            // A slot has freed up, so every button whose module maps to the same port index as the
            // deleted one is re-enabled. Modules with no port (index -1) also match each other.
            foreach (ModuleAddUI m in this._moduleAddUIList)
            {
                if (this.GetPortIndex(m.ModuleID) != this.GetPortIndex(e.ModuleID))
                {
                    continue;
                }
                m.ShowEnabled(true);
            }

            // Rows are removed from the module list table only when the sender sits in it.
            if (w_moduleAutoConfigUI.Parent == this._tableLayoutPanelModuleList)
            {
                // RemoveRow shifts the rows below up by one and reduces RowCount, keeping the
                // table's rows contiguous. Rows in other tables stay where they are; only the
                // counters below change.
                this.RemoveRow(this._tableLayoutPanelModuleList, w_moduleAutoConfigUI);
            }

            // Only the delete subscription is detached. The local variable is cleared, but the row
            // object itself is not disposed here.
            w_moduleAutoConfigUI.DeleteModuleEvent -= new ModuleAutoConfigurationUI.DeleteModuleEventHandler(moduleVirtualConfigurationUI_DeleteModuleEvent);
            w_moduleAutoConfigUI = null;

            // One count goes back to the matching button. If it was 0, the module is first offered
            // again to the internal-port selection, mirroring RemoveAvailableModuleCount.
            if (this._moduleAddUIList.Exists(delegate(ModuleAddUI m) { return m.ModuleID == e.ModuleID; }))
            {
                ModuleAddUI m_ModuleAddUI = this._moduleAddUIList.Find(delegate(ModuleAddUI m) { return m.ModuleID == e.ModuleID; });

                if (m_ModuleAddUI.RemainingCount == 0 && this._internalPort != null)
                {
                    this._internalPort.UpdateAvailableModule(this.GetSystemControllerType(), e.ModuleID, true);
                }

                m_ModuleAddUI.RemainingCount++;
            }

            // The port counter drops by one but never below 0, so extra deletions leave it at 0.
            int w_portIndex = this.GetPortIndex(e.ModuleID);
            if (0 <= w_portIndex)
            {
                if (0 < this._currentPortCount[w_portIndex])
                {
                    this._currentPortCount[w_portIndex]--;
                }
                else
                {
                    this._currentPortCount[w_portIndex] = 0;
                }
            }

            // Refreshes the first port's count in the label.
            this.UpdatePortLabel();
        }

        /// <summary>
        /// モジュールが変更したときに呼び出される
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void moduleAutoConfigurationUI_ModuleCahanged(object sender, ModuleAutoConfigurationUI.ChangedModuleEventArgs e)
        {
            // Changes from the internal-port row are handled separately. Of the other rows, only a
            // system controller change goes on.
            if (sender == this._internalPort)
            {
                UpdateInternalPortModule(e);
                return;
            }
            else if (e.ModuleID != (int)EnumModuleID.SystemController)
            {
                return;
            }

            // The internal-port row is created on the first controller change. It is wired to the
            // same handlers, loaded with the internal-port list and placed in row 0 of its table.
            if (this._internalPort == null)
            {
                this._internalPort = new InternalPortModuleAutoConfigurationUI();
                this._internalPort.DeleteModuleEvent +=
                                new ModuleAutoConfigurationUI.DeleteModuleEventHandler(moduleVirtualConfigurationUI_DeleteModuleEvent);
                this._internalPort.ModuleCahanged += new EventHandler<ModuleAutoConfigurationUI.ChangedModuleEventArgs>(this.moduleAutoConfigurationUI_ModuleCahanged);
                this._internalPort.Margin = new Padding(0);
                this._internalPort.Initialize(this._initializedInformation.InternalPortList);
                this.InsertRow(_tableLayoutPanelInternalPort, this._internalPort, 0);
            }

            // UpdateSystemControllerType reports whether the new type uses the internal port. The
            // analog section is shown exactly when it does not.
            bool use = this._internalPort.UpdateSystemControllerType(e.TypeID);
            this.UseInternalPort(use);

            this._panelAnalogInputPort.Visible = use == false;

            // The buttons and counters are rebuilt for the new type first. InitializePort then
            // deletes every module row through the delete handler, so those rows are checked
            // against the new type's ports.
            this.SetModuleAddUI();
            this.InitializePort();
        }

        /// <summary>
        /// 内部ポート接続UIのモジュールの変更時
        /// </summary>
        /// <param name="e">変更イベントのイベント引数</param>
        private void UpdateInternalPortModule(ModuleAutoConfigurationUI.ChangedModuleEventArgs e)
        {
            // Reselecting the same module changes no counts.
            if (e.ModuleID == e.PreviousModuleID)
            {
                return;
            }

            // A previously selected module (ID other than 0) gets one count back on its button. If
            // its port is still full, that button is disabled.
            if (e.PreviousModuleID != 0)
            {
                if (this._moduleAddUIList.Exists(delegate(ModuleAddUI m) { return m.ModuleID == e.PreviousModuleID; }))
                {
                    ModuleAddUI w_moduleAddUI = this._moduleAddUIList.Find(delegate(ModuleAddUI m1) { return m1.ModuleID == e.PreviousModuleID; });
                    w_moduleAddUI.RemainingCount++;

                    int w_portIndex = 0;
                    if (!this.CheckAddModule(e.PreviousModuleID, out w_portIndex))
                    {
                        w_moduleAddUI.ShowEnabled(false);
                    }
                }
            }

            // A newly selected module (ID other than 0) uses up one count on its button, and the
            // button is disabled if its port is full. The port counters themselves are not changed
            // here.
            if (e.ModuleID != 0)
            {
                if (this._moduleAddUIList.Exists(delegate(ModuleAddUI m) { return m.ModuleID == e.ModuleID; }))
                {
                    ModuleAddUI w_moduleAddUI = this._moduleAddUIList.Find(delegate(ModuleAddUI m1) { return m1.ModuleID == e.ModuleID; });
                    w_moduleAddUI.RemainingCount--;

                    int w_portIndex = 0;
                    if (!this.CheckAddModule(e.ModuleID, out w_portIndex))
                    {
                        w_moduleAddUI.ShowEnabled(false);
                    }
                }
            }

            // Refreshes the port label.
            UpdatePortLabel();
        }


        /// <summary>
        /// ポートの状態を最初の状態に戻す。
        /// </summary>
        private void InitializePort()
        {
            // Repeatedly removes whatever sits at Controls[0] until the table is empty. Module
            // rows go through the delete handler, which restores their counts and removes them via
            // RemoveRow because their parent is this table. Anything else is removed directly.
            while (this._tableLayoutPanelModuleList.Controls.Count != 0)
            {
                ModuleAutoConfigurationUI w_moduleAutoConfigUI = this._tableLayoutPanelModuleList.Controls[0] as ModuleAutoConfigurationUI;
                if (w_moduleAutoConfigUI != null)
                {
                    this.moduleVirtualConfigurationUI_DeleteModuleEvent(w_moduleAutoConfigUI, new ModuleAutoConfigurationUI.DeleteModuleEventArgs(w_moduleAutoConfigUI.ModuleID));
                }
                else
                {
                    this._tableLayoutPanelModuleList.Controls.Remove(this._tableLayoutPanelModuleList.Controls[0]);
                }
            }

            // Refreshes the port label now that the list is empty.
            this.UpdatePortLabel();

            // The analog rows are not removed, only reset to their default type.
            if (_analogInput1Port != null)
            {
                _analogInput1Port.InitializeModuleType();
            }

            if (_analogInput2Port != null)
            {
                _analogInput2Port.InitializeModuleType();
            }
        }

        /// <summary>
        /// ポート欄ラベルの更新処理
        /// </summary>
        private void UpdatePortLabel()
        {
            // Only the first port (index 0) is described: its name, current count and limit are
            // formatted into the resource string.
            string w_portString = "";

            int w_type = this.GetSystemControllerType();
            // Any exception leaves the label empty, for example before Initialize when there is no
            // port information or counter list.
            try
            {
                w_portString = string.Format(Calvetix.BELRARO.VirtualMode.Properties.Resources.ModuleAddedUI_ModuleLabel,
                                                   this._initializedInformation.SystemConfiguration.PortList[w_type][0].Name,
                                                   this._currentPortCount[0],
                                                   this._initializedInformation.SystemConfiguration.PortList[w_type][0].Limit );
            }
            catch (Exception) { };

            w_portString.Trim();

            this._labelPort.Text = w_portString;
        }

        /// <summary>
        /// 指定した行にモジュールコントロールを挿入する
        /// </summary>
        /// <remarks>
        /// 行数が足りない場合は、行を追加してモジュールコントロールを挿入する
        /// 
        /// 戻り値は挿入した行のインデックス
        /// </remarks>
        /// <param name="moduleTable">モジュールを挿入するTableLayoutPanel</param>
        /// <param name="moduleAutoConfigurationUI">挿入するモジュールコントロール</param>
        /// <param name="insertIndex">挿入する行インデックス</param>
        /// <returns>挿入した行インデックス</returns>
        private int InsertRow(TableLayoutPanel moduleTable, ModuleAutoConfigurationUI moduleAutoConfigurationUI, int insertIndex)
        {
            // Layout is suspended while cells are moved, so the table lays out once at
            // ResumeLayout.
            moduleTable.SuspendLayout();

            //行インデックスが0未満か、配置位置を超える場合、最下の位置に挿入する
            if (insertIndex < 0 || moduleTable.Controls.Count < insertIndex)
            {
                insertIndex = moduleTable.Controls.Count;
            }

            // Adds one row, then moves each control at or below the insertion point down one row.
            // The loop walks bottom-up so a moved control never lands on one not yet moved. With 3
            // rows and index 1: row 2 goes to 3, row 1 goes to 2, and the new row takes row 1.
            moduleTable.RowCount = moduleTable.RowCount + 1;

            for (int i = moduleTable.RowCount - 2; insertIndex <= i; i--)
            {
                Control rowControl = moduleTable.GetControlFromPosition(0, i);
                if (rowControl != null)
                {
                    moduleTable.SetCellPosition(rowControl, new TableLayoutPanelCellPosition(0, i + 1));
                }
            }

            // Adding into the now-free cell raises ControlAdded after RowCount has already grown.
            moduleTable.Controls.Add(moduleAutoConfigurationUI, 0, insertIndex);
            moduleAutoConfigurationUI.Left = 1;
            moduleAutoConfigurationUI.Top = 1;
            moduleTable.ResumeLayout();

            // Returns the index actually used, which may differ from the requested one after
            // clamping.
            return insertIndex;
        }

        /// <summary>
        /// 行数を減らして、モジュールコントロールを削除する
        /// </summary>
        /// <remarks>
        /// 削除した行より下にあるモジュールの行数をひとつ上にする
        /// 
        /// [行を削除する流れ]
        /// ① 削除するControlのある行場所　を取得する
        /// ② Remove メソッドでモジュールコントロールを外す
        /// ・　上記①で取得した行場所＋１の行場所にあるものから
        /// 　　カウントして、1行上に移動させる
        /// ・　ループの終わり（RowCount以上）まで同じことやる
        /// ・　RowCountを1減らす
        /// </remarks>
        /// <param name="moduleTable">モジュールを削除するTableLayoutPanel</param>
        /// <param name="moduleVirtualConfigurationUI">削除するモジュールコントロール</param>
        private void RemoveRow(TableLayoutPanel moduleTable, ModuleAutoConfigurationUI moduleVirtualConfigurationUI)
        {
            // An empty table has nothing to remove.
            if (moduleTable.RowCount == 0)
            {
                return;
            }

            moduleTable.SuspendLayout();

            // The row is read before Remove, because the control no longer has a cell position
            // once it is removed.
            int selectRow = moduleTable.GetPositionFromControl(moduleVirtualConfigurationUI).Row;

            // This raises ControlRemoved while RowCount still includes the row being removed.
            moduleTable.Controls.Remove(moduleVirtualConfigurationUI);

            //削除した次の行から１行分ずらしていく
            for (int i = selectRow + 1; i < moduleTable.RowCount; i++)
            {
                // Each control below the removed row moves up one row, filling the gap; empty
                // cells are skipped.
                Control rowControl = moduleTable.GetControlFromPosition(0, i);
                if (rowControl != null)
                {
                    moduleTable.SetCellPosition(rowControl, new TableLayoutPanelCellPosition(0, i - 1));
                }
            }

            // Shrinking RowCount keeps it equal to the number of rows in use.
            moduleTable.RowCount--;
            moduleTable.ResumeLayout();
        }

        /// <summary>
        /// 装置リストが空の時は枠消す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _tableLayoutPanelModuleList_ControlAddedRemoved(object sender, ControlEventArgs e)
        {
            // Shared by the module list, internal-port and system controller tables; other senders
            // are ignored.
            TableLayoutPanel tlp = sender as TableLayoutPanel;
            if (tlp == null)
            {
                return;
            }


            // The table is shown only while it has rows. RowCount is read when the event fires: in
            // InsertRow that is after the count grew, and in RemoveRow it is before the count is
            // reduced.
            tlp.Visible = !(tlp.RowCount == 0);
        }

        /// <summary>
        /// 追加するモジュールが接続可能数より多くないかどうかチェックする
        /// </summary>
        /// <param name="moduleID">追加予定のモジュールID</param>
        /// <param name="portIndex">つなげるポートのインデックス</param>
        /// <returns></returns>
        private bool CheckAddModule(int moduleID, out int portIndex)
        {
            // A module with no port (index -1) is always allowed; portIndex then reports -1.
            bool w_ret = true;

            portIndex = this.GetPortIndex(moduleID);
            if (0 <= portIndex)
            {
                VirtualSystemConfiguration.PortInformation w_port = this._initializedInformation.SystemConfiguration.PortList[this.GetSystemControllerType()][portIndex];
                // The module is allowed while the port's current count is below its limit. With
                // limit 2, a count of 1 passes and a count of 2 does not.
                if (this._currentPortCount[portIndex] < w_port.Limit)
                {
                    w_ret = true;
                }
                else
                {
                    w_ret = false;
                }
            }
            return w_ret;
        }

        /// <summary>
        /// ポートのインデックスを取得する
        /// </summary>
        /// <remarks>
        /// Controller部のポート情報から、指定したモジュールがどのポートに接続できるか調べてインデックスで返す
        /// </remarks>
        /// <param name="moduleID">モジュールID</param>
        /// <returns>ポートのインデックス(-1:なにも接続できるポートがないことを表す)</returns>
        internal int GetPortIndex(int moduleID)
        {
            // Returns the first port, in PortList order, whose connectable IDs include the module,
            // or -1 when none does. A module that several ports accept is always counted against
            // the first of them.
            int portIndex = -1;
            for (int i = 0; i < this._initializedInformation.SystemConfiguration.PortList[this.GetSystemControllerType()].Count; i++)
            {
                VirtualSystemConfiguration.PortInformation w_port = this._initializedInformation.SystemConfiguration.PortList[this.GetSystemControllerType()][i];
                if (w_port.ConnectableModuleID.Contains(moduleID))
                {
                    portIndex = i;
                    break;
                }
            }
            return portIndex;
        }

        /// <summary>
        /// 今選ばれているSystemControllerのタイプを取得する
        /// </summary>
        /// <returns>今選ばれているSystemControllerのタイプ</returns>
        private int GetSystemControllerType()
        {
            // Before a controller row exists, the first key of PortList is used, or 0 when
            // PortList is empty. This path needs _initializedInformation to be set.
            if (this._systemControllerPort == null)
            {
                if (0 < this._initializedInformation.SystemConfiguration.PortList.Count)
                {
                    return this._initializedInformation.SystemConfiguration.PortList.Keys.ElementAt(0);
                }
                return 0;
            }

            return this._systemControllerPort.CurrentModuleType();
        }

        /// <summary>
        /// Leaveの時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraMaskedEditIPAddress_Leave(object sender, EventArgs e)
        {
            // Validates whichever IP field lost focus. The result is only shown through the error
            // provider.
            UltraMaskedEdit ultraMaskedEditIPAddress = sender as UltraMaskedEdit;

            if (ultraMaskedEditIPAddress == null)
            {
                return;
            }

            this.ValidateAutoConfigInfo(ultraMaskedEditIPAddress);
        }

        /// <summary>
        /// PDA Detector 検出チェック状態が変わったとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraCheckPDADetector_CheckedChanged(object sender, EventArgs e)
        {
            // The PDA IP field and the PDA row are enabled only while the detector is ticked.
            // Revalidating clears the PDA error mark when it is unticked.
            this._ultraMaskedEditIPAddressPDA.Enabled = this._ultraCheckPDADetector.Checked;

            if (this._pdaDetectorPort != null)
            {
                this._pdaDetectorPort.Enabled = this._ultraCheckPDADetector.Checked;
            }

            this.ValidateAutoConfigInfo(this._ultraMaskedEditIPAddressPDA);
        }

        /// <summary>
        /// ヘルプ要求があった場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void AutoConfigurationUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 help goes to the same topic as ShowHelp.
            this.ShowHelp();
        }


        //--------インターフェイスメソッド--------

        /// <summary>
        /// virtual modeの基本情報で各装置情報を初期化する
        /// </summary>
        /// <param name="initializedInformation">初期化情報</param>
        public void Initialize(InitializeInformation initializedInformation)
        {
            // Must be stored first, because each step below reads it.
            this._initializedInformation = initializedInformation;

            // The controller address is shown before validation runs at the end.
            this._ultraMaskedEditIPAddressSyscon.Text = this._initializedInformation.IPAddress;

            // Counters and buttons are reset before SetModuleList adds rows, since those rows
            // increment the counters and use up button counts.
            this.SetModuleAddUI();

            this.SetModuleList();

            this.SetAnalogModuleList();

            // Analog and PDA rows are restored after the module list, in their own tables.
            this.SetPDAList();

            // Needs the internal-port row, which exists only if restoring the controller row
            // raised a controller change.
            this.SetInternalPort();

            // Runs so errors are marked as soon as the data is loaded; the result is not used
            // here.
            this.ValidateSettings();
        }

        /// <summary>
        /// 現在表示しているシステム情報を返す
        /// </summary>
        /// <param name="virtualAutoConfigurationData"></param>
        public void GetInformation(out VirtualAutoConfigurationData virtualAutoConfigurationData)
        {
            // Can throw InvalidOperationException when either IP field is invalid.
            virtualAutoConfigurationData = this.GetModuleInformation();
        }

        /// <summary>
        /// 入力された設定内容が正しい値かどうかを検証する
        /// </summary>
        /// <returns>エラーが無かったらtrue</returns>
        public bool ValidateSettings()
        {
            // Both fields are always checked, even after the first fails, so both error marks are
            // kept current.
            bool isSuccess = true;
            if (!this.ValidateAutoConfigInfo(this._ultraMaskedEditIPAddressSyscon))
            {
                isSuccess = false;
            }

            if (!this.ValidateAutoConfigInfo(this._ultraMaskedEditIPAddressPDA))
            {
                isSuccess = false;
            }

            return isSuccess;
        }

        /// <summary>
        /// 現在表示しているシステムのIPアドレスを返す
        /// </summary>
        /// <param name="ipAddressSyscon">システムコントローラのIPアドレス</param>
        /// <param name="ipAddressPDA">PDA検出機のIPアドレス</param>
        public void GetConnectionInfo(out string ipAddressSyscon, out string ipAddressPDA)
        {
            ipAddressSyscon = this._ultraMaskedEditIPAddressSyscon.Text;

            // The PDA address is reported only while the detector is ticked; otherwise it is an
            // empty string.
            ipAddressPDA = "";
            if (this._ultraCheckPDADetector.Checked)
            {
                ipAddressPDA = this._ultraMaskedEditIPAddressPDA.Text;
            }
        }

        /// <summary>
        /// ヘルプを表示する処理を記述する
        /// </summary>
        public void ShowHelp()
        {
            // Opens the help topic for the offline automatic configuration page.
            Calvetix.BELRARO.CBM20A.CommonUI.UIHelpProcedure.ShowHelp(this, UIHelpProcedure.EnumHelpID.RC_Config_General_AutoConfiguration_Offline);
        }

        /// <summary>
        /// IPアドレスの値かどうかチェックして、間違った値場合、エラー表示をする
        /// </summary>
        /// <param name="edit">チェックする編集</param>
        /// <returns>エラーが無ければtrue、エラーがあればfalse</returns>
        public bool ValidateAutoConfigInfo(UltraMaskedEdit edit)
        {
            // An unticked PDA detector always passes and has its error mark cleared.
            if (edit == _ultraMaskedEditIPAddressPDA && !this._ultraCheckPDADetector.Checked)
            {
                this._errorProvider.SetError(edit, "");
                return true;
            }

            string errorResId = "";
            string ipAddress = edit.Text;

            bool ret = true;

            // On failure, the errorResId output of CheckData is passed straight to SetError as the
            // message text.
            if (!TCPIPConnectionData.CheckData(ipAddress, out errorResId))
            {
                _errorProvider.SetError(edit, errorResId);
                ret = false;
            }
            else
            {
                // An empty message clears any earlier error mark on this field.
                this._errorProvider.SetError(edit, "");
            }

            return ret;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the designer container also disposes the error provider created on it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label _labelAvailableModule;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoConfigurationUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this._tableLayoutPanelAddModule = new System.Windows.Forms.TableLayoutPanel();
            this._moduleAddUI1 = new ModuleAddUI();
            this._moduleAddUI2 = new ModuleAddUI();
            this._moduleAddUI3 = new ModuleAddUI();
            this._moduleAddUI4 = new ModuleAddUI();
            this._moduleAddUI5 = new ModuleAddUI();
            this._moduleAddUI6 = new ModuleAddUI();
            this._panelModuleList = new System.Windows.Forms.Panel();
            this._tableLayoutPanelModuleList = new System.Windows.Forms.TableLayoutPanel();
            this._tableLayoutPanelAllModulePortList = new System.Windows.Forms.TableLayoutPanel();
            this._panelAnalogInputPort = new System.Windows.Forms.Panel();
            this._panelAnalogList = new System.Windows.Forms.Panel();
            this._tableLayoutPanelAnalogList = new System.Windows.Forms.TableLayoutPanel();
            this._labelAnalogPort = new System.Windows.Forms.Label();
            this._panelModulePort = new System.Windows.Forms.Panel();
            this._labelPort = new System.Windows.Forms.Label();
            this._panelInternalPort = new System.Windows.Forms.Panel();
            this._panelInternalPortModule = new System.Windows.Forms.Panel();
            this._tableLayoutPanelInternalPort = new System.Windows.Forms.TableLayoutPanel();
            this._labelInternalPort = new System.Windows.Forms.Label();
            this._panelSystemControllerModule = new System.Windows.Forms.Panel();
            this._tableLayoutPanelSystemControllerModule = new System.Windows.Forms.TableLayoutPanel();
            this._labelSystemController = new System.Windows.Forms.Label();
            this._panelPDAModule = new System.Windows.Forms.Panel();
            this._tableLayoutPanelPDAModule = new System.Windows.Forms.TableLayoutPanel();
            this._tableLayoutOffline = new System.Windows.Forms.TableLayoutPanel();
            this._ultraPanelSystemController = new Infragistics.Win.Misc.UltraPanel();
            this._ultraMaskedEditIPAddressSyscon = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this._ultraLabelSystemControllerIPAddress = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelPDADetector = new Infragistics.Win.Misc.UltraPanel();
            this._ultraMaskedEditIPAddressPDA = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this._ultraLabelPDAIPAddress = new Infragistics.Win.Misc.UltraLabel();
            this._ultraCheckPDADetector = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraPanelPortModules = new Infragistics.Win.Misc.UltraPanel();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            _labelAvailableModule = new System.Windows.Forms.Label();
            this._tableLayoutPanelAddModule.SuspendLayout();
            this._panelModuleList.SuspendLayout();
            this._tableLayoutPanelAllModulePortList.SuspendLayout();
            this._panelAnalogInputPort.SuspendLayout();
            this._panelAnalogList.SuspendLayout();
            this._panelModulePort.SuspendLayout();
            this._panelInternalPort.SuspendLayout();
            this._panelInternalPortModule.SuspendLayout();
            this._panelSystemControllerModule.SuspendLayout();
            this._panelPDAModule.SuspendLayout();
            this._tableLayoutOffline.SuspendLayout();
            this._ultraPanelSystemController.ClientArea.SuspendLayout();
            this._ultraPanelSystemController.SuspendLayout();
            this._ultraPanelPDADetector.ClientArea.SuspendLayout();
            this._ultraPanelPDADetector.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckPDADetector)).BeginInit();
            this._ultraPanelPortModules.ClientArea.SuspendLayout();
            this._ultraPanelPortModules.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _labelAvailableModule
            // 
            resources.ApplyResources(_labelAvailableModule, "_labelAvailableModule");
            _labelAvailableModule.Name = "_labelAvailableModule";
            // 
            // _tableLayoutPanelAddModule
            // 
            resources.ApplyResources(this._tableLayoutPanelAddModule, "_tableLayoutPanelAddModule");
            this._tableLayoutPanelAddModule.Controls.Add(this._moduleAddUI1, 0, 0);
            this._tableLayoutPanelAddModule.Controls.Add(this._moduleAddUI2, 0, 1);
            this._tableLayoutPanelAddModule.Controls.Add(this._moduleAddUI3, 0, 2);
            this._tableLayoutPanelAddModule.Controls.Add(this._moduleAddUI4, 0, 3);
            this._tableLayoutPanelAddModule.Controls.Add(this._moduleAddUI5, 0, 4);
            this._tableLayoutPanelAddModule.Controls.Add(this._moduleAddUI6, 0, 5);
            this._tableLayoutPanelAddModule.Name = "_tableLayoutPanelAddModule";
            // 
            // _moduleAddUI1
            // 
            resources.ApplyResources(this._moduleAddUI1, "_moduleAddUI1");
            this._moduleAddUI1.MaxCount = 0;
            this._moduleAddUI1.ModuleID = 0;
            this._moduleAddUI1.ModuleImage = null;
            this._moduleAddUI1.ModuleName = "";
            this._moduleAddUI1.Name = "_moduleAddUI1";
            this._moduleAddUI1.RemainingCount = 0;
            // 
            // _moduleAddUI2
            // 
            resources.ApplyResources(this._moduleAddUI2, "_moduleAddUI2");
            this._moduleAddUI2.MaxCount = 0;
            this._moduleAddUI2.ModuleID = 0;
            this._moduleAddUI2.ModuleImage = null;
            this._moduleAddUI2.ModuleName = "";
            this._moduleAddUI2.Name = "_moduleAddUI2";
            this._moduleAddUI2.RemainingCount = 0;
            // 
            // _moduleAddUI3
            // 
            resources.ApplyResources(this._moduleAddUI3, "_moduleAddUI3");
            this._moduleAddUI3.MaxCount = 0;
            this._moduleAddUI3.ModuleID = 0;
            this._moduleAddUI3.ModuleImage = null;
            this._moduleAddUI3.ModuleName = "";
            this._moduleAddUI3.Name = "_moduleAddUI3";
            this._moduleAddUI3.RemainingCount = 0;
            // 
            // _moduleAddUI4
            // 
            resources.ApplyResources(this._moduleAddUI4, "_moduleAddUI4");
            this._moduleAddUI4.MaxCount = 0;
            this._moduleAddUI4.ModuleID = 0;
            this._moduleAddUI4.ModuleImage = null;
            this._moduleAddUI4.ModuleName = "";
            this._moduleAddUI4.Name = "_moduleAddUI4";
            this._moduleAddUI4.RemainingCount = 0;
            // 
            // _moduleAddUI5
            // 
            resources.ApplyResources(this._moduleAddUI5, "_moduleAddUI5");
            this._moduleAddUI5.MaxCount = 0;
            this._moduleAddUI5.ModuleID = 0;
            this._moduleAddUI5.ModuleImage = null;
            this._moduleAddUI5.ModuleName = "";
            this._moduleAddUI5.Name = "_moduleAddUI5";
            this._moduleAddUI5.RemainingCount = 0;
            // 
            // _moduleAddUI6
            // 
            resources.ApplyResources(this._moduleAddUI6, "_moduleAddUI6");
            this._moduleAddUI6.MaxCount = 0;
            this._moduleAddUI6.ModuleID = 0;
            this._moduleAddUI6.ModuleImage = null;
            this._moduleAddUI6.ModuleName = "";
            this._moduleAddUI6.Name = "_moduleAddUI6";
            this._moduleAddUI6.RemainingCount = 0;
            // 
            // _panelModuleList
            // 
            resources.ApplyResources(this._panelModuleList, "_panelModuleList");
            this._panelModuleList.Controls.Add(this._tableLayoutPanelModuleList);
            this._panelModuleList.Name = "_panelModuleList";
            // 
            // _tableLayoutPanelModuleList
            // 
            resources.ApplyResources(this._tableLayoutPanelModuleList, "_tableLayoutPanelModuleList");
            this._tableLayoutPanelModuleList.Name = "_tableLayoutPanelModuleList";
            this._tableLayoutPanelModuleList.ControlAdded += new System.Windows.Forms.ControlEventHandler(this._tableLayoutPanelModuleList_ControlAddedRemoved);
            this._tableLayoutPanelModuleList.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this._tableLayoutPanelModuleList_ControlAddedRemoved);
            // 
            // _tableLayoutPanelAllModulePortList
            // 
            resources.ApplyResources(this._tableLayoutPanelAllModulePortList, "_tableLayoutPanelAllModulePortList");
            this._tableLayoutPanelAllModulePortList.Controls.Add(this._panelAnalogInputPort, 0, 3);
            this._tableLayoutPanelAllModulePortList.Controls.Add(this._panelModulePort, 0, 2);
            this._tableLayoutPanelAllModulePortList.Controls.Add(this._panelInternalPort, 0, 1);
            this._tableLayoutPanelAllModulePortList.Name = "_tableLayoutPanelAllModulePortList";
            // 
            // _panelAnalogInputPort
            // 
            this._panelAnalogInputPort.Controls.Add(this._panelAnalogList);
            this._panelAnalogInputPort.Controls.Add(this._labelAnalogPort);
            resources.ApplyResources(this._panelAnalogInputPort, "_panelAnalogInputPort");
            this._panelAnalogInputPort.Name = "_panelAnalogInputPort";
            // 
            // _panelAnalogList
            // 
            resources.ApplyResources(this._panelAnalogList, "_panelAnalogList");
            this._panelAnalogList.Controls.Add(this._tableLayoutPanelAnalogList);
            this._panelAnalogList.Name = "_panelAnalogList";
            // 
            // _tableLayoutPanelAnalogList
            // 
            resources.ApplyResources(this._tableLayoutPanelAnalogList, "_tableLayoutPanelAnalogList");
            this._tableLayoutPanelAnalogList.Name = "_tableLayoutPanelAnalogList";
            // 
            // _labelAnalogPort
            // 
            resources.ApplyResources(this._labelAnalogPort, "_labelAnalogPort");
            this._labelAnalogPort.Name = "_labelAnalogPort";
            // 
            // _panelModulePort
            // 
            resources.ApplyResources(this._panelModulePort, "_panelModulePort");
            this._panelModulePort.Controls.Add(this._panelModuleList);
            this._panelModulePort.Controls.Add(this._labelPort);
            this._panelModulePort.Name = "_panelModulePort";
            // 
            // _labelPort
            // 
            resources.ApplyResources(this._labelPort, "_labelPort");
            this._labelPort.Name = "_labelPort";
            // 
            // _panelInternalPort
            // 
            this._panelInternalPort.Controls.Add(this._panelInternalPortModule);
            this._panelInternalPort.Controls.Add(this._labelInternalPort);
            resources.ApplyResources(this._panelInternalPort, "_panelInternalPort");
            this._panelInternalPort.Name = "_panelInternalPort";
            // 
            // _panelInternalPortModule
            // 
            resources.ApplyResources(this._panelInternalPortModule, "_panelInternalPortModule");
            this._panelInternalPortModule.Controls.Add(this._tableLayoutPanelInternalPort);
            this._panelInternalPortModule.Name = "_panelInternalPortModule";
            // 
            // _tableLayoutPanelInternalPort
            // 
            resources.ApplyResources(this._tableLayoutPanelInternalPort, "_tableLayoutPanelInternalPort");
            this._tableLayoutPanelInternalPort.Name = "_tableLayoutPanelInternalPort";
            this._tableLayoutPanelInternalPort.ControlAdded += new System.Windows.Forms.ControlEventHandler(this._tableLayoutPanelModuleList_ControlAddedRemoved);
            this._tableLayoutPanelInternalPort.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this._tableLayoutPanelModuleList_ControlAddedRemoved);
            // 
            // _labelInternalPort
            // 
            resources.ApplyResources(this._labelInternalPort, "_labelInternalPort");
            this._labelInternalPort.Name = "_labelInternalPort";
            // 
            // _panelSystemControllerModule
            // 
            this._panelSystemControllerModule.Controls.Add(this._tableLayoutPanelSystemControllerModule);
            resources.ApplyResources(this._panelSystemControllerModule, "_panelSystemControllerModule");
            this._panelSystemControllerModule.Name = "_panelSystemControllerModule";
            // 
            // _tableLayoutPanelSystemControllerModule
            // 
            resources.ApplyResources(this._tableLayoutPanelSystemControllerModule, "_tableLayoutPanelSystemControllerModule");
            this._tableLayoutPanelSystemControllerModule.Name = "_tableLayoutPanelSystemControllerModule";
            this._tableLayoutPanelSystemControllerModule.ControlAdded += new System.Windows.Forms.ControlEventHandler(this._tableLayoutPanelModuleList_ControlAddedRemoved);
            this._tableLayoutPanelSystemControllerModule.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this._tableLayoutPanelModuleList_ControlAddedRemoved);
            // 
            // _labelSystemController
            // 
            resources.ApplyResources(this._labelSystemController, "_labelSystemController");
            this._labelSystemController.Name = "_labelSystemController";
            // 
            // _panelPDAModule
            // 
            resources.ApplyResources(this._panelPDAModule, "_panelPDAModule");
            this._panelPDAModule.Controls.Add(this._tableLayoutPanelPDAModule);
            this._panelPDAModule.Name = "_panelPDAModule";
            // 
            // _tableLayoutPanelPDAModule
            // 
            resources.ApplyResources(this._tableLayoutPanelPDAModule, "_tableLayoutPanelPDAModule");
            this._tableLayoutPanelPDAModule.Name = "_tableLayoutPanelPDAModule";
            // 
            // _tableLayoutOffline
            // 
            resources.ApplyResources(this._tableLayoutOffline, "_tableLayoutOffline");
            this._tableLayoutOffline.Controls.Add(this._ultraPanelSystemController, 0, 0);
            this._tableLayoutOffline.Controls.Add(this._ultraPanelPDADetector, 0, 1);
            this._tableLayoutOffline.Controls.Add(this._ultraPanelPortModules, 0, 2);
            this._tableLayoutOffline.Name = "_tableLayoutOffline";
            // 
            // _ultraPanelSystemController.ClientArea
            // 
            this._ultraPanelSystemController.ClientArea.Controls.Add(this._ultraMaskedEditIPAddressSyscon);
            this._ultraPanelSystemController.ClientArea.Controls.Add(this._ultraLabelSystemControllerIPAddress);
            this._ultraPanelSystemController.ClientArea.Controls.Add(this._panelSystemControllerModule);
            this._ultraPanelSystemController.ClientArea.Controls.Add(this._labelSystemController);
            // 
            // _ultraPanelSystemController
            // 
            resources.ApplyResources(this._ultraPanelSystemController, "_ultraPanelSystemController");
            this._ultraPanelSystemController.Name = "_ultraPanelSystemController";
            // 
            // _ultraMaskedEditIPAddressSyscon
            // 
            appearance1.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            this._ultraMaskedEditIPAddressSyscon.Appearance = appearance1;
            this._ultraMaskedEditIPAddressSyscon.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiteralsWithPadding;
            this._ultraMaskedEditIPAddressSyscon.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this._ultraMaskedEditIPAddressSyscon.InputMask = "nnn\\.nnn\\.nnn\\.nnn";
            resources.ApplyResources(this._ultraMaskedEditIPAddressSyscon, "_ultraMaskedEditIPAddressSyscon");
            this._ultraMaskedEditIPAddressSyscon.Name = "_ultraMaskedEditIPAddressSyscon";
            this._ultraMaskedEditIPAddressSyscon.PromptChar = ' ';
            this._ultraMaskedEditIPAddressSyscon.Leave += new System.EventHandler(this._ultraMaskedEditIPAddress_Leave);
            // 
            // _ultraLabelSystemControllerIPAddress
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelSystemControllerIPAddress.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelSystemControllerIPAddress, "_ultraLabelSystemControllerIPAddress");
            this._ultraLabelSystemControllerIPAddress.Name = "_ultraLabelSystemControllerIPAddress";
            // 
            // _ultraPanelPDADetector.ClientArea
            // 
            this._ultraPanelPDADetector.ClientArea.Controls.Add(this._ultraMaskedEditIPAddressPDA);
            this._ultraPanelPDADetector.ClientArea.Controls.Add(this._ultraLabelPDAIPAddress);
            this._ultraPanelPDADetector.ClientArea.Controls.Add(this._ultraCheckPDADetector);
            this._ultraPanelPDADetector.ClientArea.Controls.Add(this._panelPDAModule);
            // 
            // _ultraPanelPDADetector
            // 
            resources.ApplyResources(this._ultraPanelPDADetector, "_ultraPanelPDADetector");
            this._ultraPanelPDADetector.Name = "_ultraPanelPDADetector";
            // 
            // _ultraMaskedEditIPAddressPDA
            // 
            appearance3.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints1")));
            this._ultraMaskedEditIPAddressPDA.Appearance = appearance3;
            this._ultraMaskedEditIPAddressPDA.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiteralsWithPadding;
            this._ultraMaskedEditIPAddressPDA.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            resources.ApplyResources(this._ultraMaskedEditIPAddressPDA, "_ultraMaskedEditIPAddressPDA");
            this._ultraMaskedEditIPAddressPDA.InputMask = "nnn\\.nnn\\.nnn\\.nnn";
            this._ultraMaskedEditIPAddressPDA.Name = "_ultraMaskedEditIPAddressPDA";
            this._ultraMaskedEditIPAddressPDA.PromptChar = ' ';
            this._ultraMaskedEditIPAddressPDA.Leave += new System.EventHandler(this._ultraMaskedEditIPAddress_Leave);
            // 
            // _ultraLabelPDAIPAddress
            // 
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraLabelPDAIPAddress.Appearance = appearance4;
            resources.ApplyResources(this._ultraLabelPDAIPAddress, "_ultraLabelPDAIPAddress");
            this._ultraLabelPDAIPAddress.Name = "_ultraLabelPDAIPAddress";
            // 
            // _ultraCheckPDADetector
            // 
            resources.ApplyResources(this._ultraCheckPDADetector, "_ultraCheckPDADetector");
            this._ultraCheckPDADetector.Name = "_ultraCheckPDADetector";
            this._ultraCheckPDADetector.CheckedChanged += new System.EventHandler(this._ultraCheckPDADetector_CheckedChanged);
            // 
            // _ultraPanelPortModules.ClientArea
            // 
            this._ultraPanelPortModules.ClientArea.Controls.Add(_labelAvailableModule);
            this._ultraPanelPortModules.ClientArea.Controls.Add(this._tableLayoutPanelAllModulePortList);
            this._ultraPanelPortModules.ClientArea.Controls.Add(this._tableLayoutPanelAddModule);
            // 
            // _ultraPanelPortModules
            // 
            resources.ApplyResources(this._ultraPanelPortModules, "_ultraPanelPortModules");
            this._ultraPanelPortModules.Name = "_ultraPanelPortModules";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // AutoConfigurationUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tableLayoutOffline);
            this.Name = "AutoConfigurationUI";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AutoConfigurationUI_HelpRequested);
            this._tableLayoutPanelAddModule.ResumeLayout(false);
            this._panelModuleList.ResumeLayout(false);
            this._panelModuleList.PerformLayout();
            this._tableLayoutPanelAllModulePortList.ResumeLayout(false);
            this._tableLayoutPanelAllModulePortList.PerformLayout();
            this._panelAnalogInputPort.ResumeLayout(false);
            this._panelAnalogInputPort.PerformLayout();
            this._panelAnalogList.ResumeLayout(false);
            this._panelAnalogList.PerformLayout();
            this._panelModulePort.ResumeLayout(false);
            this._panelModulePort.PerformLayout();
            this._panelInternalPort.ResumeLayout(false);
            this._panelInternalPort.PerformLayout();
            this._panelInternalPortModule.ResumeLayout(false);
            this._panelInternalPortModule.PerformLayout();
            this._panelSystemControllerModule.ResumeLayout(false);
            this._panelSystemControllerModule.PerformLayout();
            this._panelPDAModule.ResumeLayout(false);
            this._panelPDAModule.PerformLayout();
            this._tableLayoutOffline.ResumeLayout(false);
            this._ultraPanelSystemController.ClientArea.ResumeLayout(false);
            this._ultraPanelSystemController.ClientArea.PerformLayout();
            this._ultraPanelSystemController.ResumeLayout(false);
            this._ultraPanelPDADetector.ClientArea.ResumeLayout(false);
            this._ultraPanelPDADetector.ClientArea.PerformLayout();
            this._ultraPanelPDADetector.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckPDADetector)).EndInit();
            this._ultraPanelPortModules.ClientArea.ResumeLayout(false);
            this._ultraPanelPortModules.ClientArea.PerformLayout();
            this._ultraPanelPortModules.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
