/*
 * Runs the offline auto-configuration page for the virtual mode. Initialize takes an
 * InitializeInformation and builds rows for the system controller, external modules, PDA detector,
 * analog inputs and internal port, along with up to six add buttons. Per-port use is counted in
 * _currentPortCount against the Limit of the current system controller type's port list, and add
 * buttons are disabled or re-enabled as rows are added or deleted. When the system controller type
 * changes, the add buttons are rebuilt, the internal port is reconfigured and the module list is
 * cleared. GetInformation validates both IP editors, then gathers every row into
 * VirtualAutoConfigurationData with port numbers assigned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.VirtualMode
{
    /// <summary>
    ///Ipアドレスは手動オンラインの物と動作が違うので注意
    /// </summary>
    public partial class AutoConfigurationUI : UserControl, IVirtualAutoConfigurationUI
    {
        /// <summary>
        /// PDAIpアドレスのID
        /// </summary>
        public static readonly string DetailID_PdaIpAddress = "PDA_Address";
        /// <summary>
        /// Set only by Initialize. SetModuleAddUI checks it for null, but most other methods,
        /// including GetSystemControllerType, dereference it directly, so Initialize must run
        /// before any handler that reaches them.
        /// </summary>
        private InitializeInformation _initializedInformation;

        /// <summary>
        /// The six designer add controls, in table row order. SetModuleAddUI fills them by index,
        /// so at most six module types can get an add button.
        /// </summary>
        private List<ModuleAddUI> _moduleAddUIList;

        /// <summary>
        /// 現在追加されているモジュール
        /// </summary>
        private List<int> _currentPortCount;

        /// <summary>
        /// 内蔵ポートのコントロール
        /// </summary>
        private InternalPortModuleAutoConfigurationUI _internalPort;

        /// <summary>
        /// システムコントローラのポートモジュールUI
        /// </summary>
        private ModuleAutoConfigurationUI _systemControllerPort;

        /// <summary>
        /// PDAのポートモジュールUI
        /// </summary>
        private ModuleAutoConfigurationUI _pdaDetectorPort;

        /// <summary>
        /// アナログ入力ポート
        /// </summary>
        private ModuleAutoConfigurationUI _analogInput1Port;

        /// <summary>
        /// アナログ入力ポート
        /// </summary>
        private ModuleAutoConfigurationUI _analogInput2Port;

        /// <summary>
        /// 
        /// </summary>
        public AutoConfigurationUI()
        {
            // Must come first, because every designer field used below is created inside
            // InitializeComponent.
            InitializeComponent();
            // These tables start hidden. _tableLayoutPanelModuleList_ControlAddedRemoved later
            // shows or hides each one from its RowCount.
            _tableLayoutPanelSystemControllerModule.Visible = false;
            _tableLayoutPanelInternalPort.Visible = false;
            _tableLayoutPanelModuleList.Visible = false;
            // The order of this list is the order in which SetModuleAddUI assigns modules to the
            // visible add buttons.
            _moduleAddUIList = new List<ModuleAddUI>()
                {_moduleAddUI1, _moduleAddUI2, _moduleAddUI3, _moduleAddUI4, _moduleAddUI5, _moduleAddUI6};

            // Every dynamic table starts with zero rows. InsertRow and RemoveRow then keep exactly
            // one row per module control, and GetModuleInformation reads only rows 0..RowCount-1.
            _tableLayoutPanelSystemControllerModule.RowCount = 0;
            _tableLayoutPanelPDAModule.RowCount = 0;
            _tableLayoutPanelInternalPort.RowCount = 0;
            _tableLayoutPanelModuleList.RowCount = 0;
            _tableLayoutPanelAnalogList.RowCount = 0;
            //内蔵ポートは非表示からスタート
            UseInternalPort(false);
        }

        /// <summary>
        /// 内蔵ポートを使用するか
        /// </summary>
        /// <param name="useInternalPort"></param>
        private void UseInternalPort(bool useInternalPort)
        {
            // Shows or hides the whole internal-port panel, including its label, not just the
            // table inside it.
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
        /// モジュールの追加用UIの設定
        /// </summary>
        private void SetModuleAddUI()
        {
            // Every button is hidden and unsubscribed first, so a rerun after a system controller
            // change starts clean and never attaches the handler twice. Removing a handler that
            // was never added is a no-op in C#.
            foreach (var modUI in _moduleAddUIList)
            {
                modUI.Visible = false;
                modUI.AddModuleEvent -= ModuleAddUI_AddModuleEvent;
            }
            // With no information there are no ports to count, so the counters are dropped and
            // every add button stays hidden.
            if (_initializedInformation == null)
            {
                _currentPortCount = null;
                return;
            }
            //ポートの残量数の計算
            if (_currentPortCount == null)
            {
                // The list object is reused. It is cleared and refilled with one zero per port of
                // the current system controller type, so its indexes line up with GetPortIndex.
                _currentPortCount = new List<int>();
            }
            _currentPortCount.Clear();
            foreach (var port in _initializedInformation.SystemConfiguration.PortList[GetSystemControllerType()])
            {
                _currentPortCount.Add(0);
            }
            // moduleIndex moves forward only when a button is actually filled, so skipped modules
            // leave no gaps in the visible buttons.
            int moduleIndex = 0;
            //外部モジュールの追加
            foreach (var module in _initializedInformation.ModuleList)
            {
                // Hidden modules, and modules that no port of the current controller type accepts,
                // get no add button.
                if (module.IsShow == false)
                {
                    continue;
                }
                if (CheckAvailableModule(module) == false)
                {
                    continue;
                }
                // A newly shown button starts with RemainingCount equal to MaxCount. Rows added
                // later through RemoveAvailableModuleCount lower that count.
                _moduleAddUIList[moduleIndex].Visible = true;
                _moduleAddUIList[moduleIndex].ModuleID = module.ModuleID;
                _moduleAddUIList[moduleIndex].ModuleName = module.ModuleName;
                _moduleAddUIList[moduleIndex].ModuleImage = module.ModuleImage;
                _moduleAddUIList[moduleIndex].MaxCount = module.MaxCount;
                _moduleAddUIList[moduleIndex].RemainingCount = module.MaxCount;
                _moduleAddUIList[moduleIndex].AddModuleEvent += ModuleAddUI_AddModuleEvent;

                // Stops once the last button is filled. With six buttons, reaching moduleIndex 5
                // breaks the loop, and any further modules are ignored.
                if (_moduleAddUIList.Count - 1 <= moduleIndex)
                {
                    break;
                }
                moduleIndex++;
            }
        }

        /// <summary>
        /// 他に追加できるモジュールがあるか
        /// </summary>
        /// <param name="moduleInfo"></param>
        /// <returns></returns>
        private bool CheckAvailableModule(AddedModuleInformation moduleInfo)
        {
            // Returns true as soon as any port of the current system controller type lists the
            // module ID among its connectable modules. A module that matches no port returns
            // false.
            int systemControllerType = GetSystemControllerType();
            foreach (var port in _initializedInformation.SystemConfiguration.PortList[systemControllerType])
            {
                foreach (var moduleId in port.ConnectableModuleID)
                {
                    if (moduleId == moduleInfo.ModuleID)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 初期モジュールリストの設定
        /// </summary>
        private void SetModuleList()
        {
            // Without an initial configuration or a module list there is nothing to restore, so
            // the method does nothing.
            if (_initializedInformation == null || _initializedInformation.InitialAutoConfiguration == null ||
                _initializedInformation.ModuleList == null)
            {
                return;
            }
            foreach (var module in _initializedInformation.InitialAutoConfiguration.ModuleList)
            {
                // An initial entry whose module ID is not in the offered module list is skipped.
                var input = _initializedInformation.ModuleList.Find(m => m.ModuleID == module.ModuleID);
                if (input == null)
                {
                    continue;
                }
                // Modules that belong to port index 1 are skipped here. SetPortNo also treats that
                // index as the internal port, and SetInternalPort restores it separately.
                if (GetPortIndex(module.ModuleID) == 1)
                {
                    continue;
                }
                // The add button's count is lowered only when a row was really created.
                // CheckPortLimit then disables every button on that port if the port is now full.
                if (AddModuleAutoConfigurationUI(input, module))
                {
                    var moduleAddUI = GetModuleAddUI(input.ModuleID);
                    if (moduleAddUI != null)
                    {
                        RemoveAvailableModuleCount(moduleAddUI, input.ModuleID);
                    }
                    CheckPortLimit(input.ModuleID);
                }
            }
        }

        /// <summary>
        /// モジュールIDから追加対象のUIを取得
        /// </summary>
        /// <param name="moduleID"></param>
        /// <returns>追加対象のUI</returns>
        private ModuleAddUI GetModuleAddUI(int moduleID)
        {
            // Returns the first add control with this module ID, or null when none has it.
            return _moduleAddUIList.Find(m => m.ModuleID == moduleID);
        }

        /// <summary>
        /// アナログの情報を設定する
        /// </summary>
        private void SetAnalogModuleList()
        {
            //アナログモジュールのモジュールID
            int module = 7;
            // If the analog module is not on offer, any existing analog rows are disposed, both
            // references are cleared and the analog panel is hidden.
            var analogInput = _initializedInformation.ModuleList.Find(m => m.ModuleID == module);
            if (analogInput == null)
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
            // Each analog row is created only once, even across repeated Initialize calls. The two
            // rows are told apart only by PortNo 0 and 1, which the initial entries below are
            // matched on.
            if (_analogInput1Port == null)
            {
                ModuleAutoConfigurationUI analog1 = null;
                AddModuleAutoConfigurationUI(analogInput, _tableLayoutPanelAnalogList, out analog1);
                _analogInput1Port = analog1;
                _analogInput1Port.PortNo = 0;
            }
            if (_analogInput2Port == null)
            {
                ModuleAutoConfigurationUI analog2 = null;
                AddModuleAutoConfigurationUI(analogInput, _tableLayoutPanelAnalogList, out analog2);
                _analogInput2Port = analog2;
                _analogInput2Port.PortNo = 1;
            }
            // The initial entry for each analog port is found by module ID and PortNo. Its detail
            // list is assigned whole before the stored type is applied.
            var initModuleInformation = _initializedInformation.InitialAutoConfiguration.ModuleList.Find(
                m => m.ModuleID == module && m.PortNo == 0);
            if (initModuleInformation != null)
            {
                _analogInput1Port.DetailDataList = initModuleInformation.DetailList;
                _analogInput1Port.InitializeModuleType(initModuleInformation.TypeID);
            }
            var initModuleInformation2 = _initializedInformation.InitialAutoConfiguration.ModuleList.Find(
               m => m.ModuleID == module && m.PortNo == 1);
            if (initModuleInformation2 != null)
            {
                _analogInput2Port.DetailDataList = initModuleInformation2.DetailList;
                _analogInput2Port.InitializeModuleType(initModuleInformation2.TypeID);
            }
        }

        /// <summary>
        /// PDAの情報を設定する
        /// </summary>
        private void SetPDAList()
        {
            //PDAモジュールのモジュールID
            int module = 8;
            // If the PDA module is not on offer, its row is disposed and the whole PDA panel,
            // checkbox and IP editor included, is hidden.
            var pdaModule = _initializedInformation.ModuleList.Find(m => m.ModuleID == module);
            if (pdaModule == null)
            {
                if (_pdaDetectorPort != null)
                {
                    _pdaDetectorPort.Dispose();
                }
                _pdaDetectorPort = null;
                _ultraPanelPDADetector.Visible = false;
                return;
            }
            // The PDA row is created once and reused on later Initialize calls.
            if (_pdaDetectorPort == null)
            {
                ModuleAutoConfigurationUI pda = null;
                AddModuleAutoConfigurationUI(pdaModule, _tableLayoutPanelPDAModule, out pda);
                _pdaDetectorPort = pda;
            }
            // The first initial entry with the PDA module ID sets the row's state. The type is
            // applied before details are copied, so DetailDataList holds that type's details.
            var initModuleInformation = _initializedInformation.InitialAutoConfiguration.ModuleList.Find(
                m => m.ModuleID == module);
            if (initModuleInformation != null)
            {
                _pdaDetectorPort.InitializeModuleType(initModuleInformation.TypeID);
                foreach (var detail in _pdaDetectorPort.DetailDataList)
                {
                    // A stored detail matches when its ID is the same and its PossibleModelIDs is
                    // null, empty or contains the stored type.
                    var initDetail =
                        initModuleInformation.DetailList.Find(
                            m => m.ID == detail.ID && (m.PossibleModelIDs == null 
                                || m.PossibleModelIDs.Count == 0 
                                || m.PossibleModelIDs.Contains(initModuleInformation.TypeID)));
                    if (initDetail == null)
                    {
                        continue;
                    }
                    //変更チェックの入ったIPアドレスは手動オンラインと処理が異なる
                    detail.SetValue(initDetail);
                }
                // An initial PDA entry means the detector is in use. The box is ticked and the IP
                // editor is filled from the stored PDA_Address detail, if there is one.
                _ultraCheckPDADetector.Checked = true;
                var ipAddressDetail = initModuleInformation.DetailList.Find(m => m.ID == DetailID_PdaIpAddress);
                if (ipAddressDetail != null)
                {
                    string info = ipAddressDetail.GetValueText();
                    _ultraMaskedEditIPAddressPDA.Text = info;
                }
            }
            else
            {
                // With no initial PDA entry the detector starts unticked and the IP editor is
                // cleared.
                _ultraCheckPDADetector.Checked = false;
                _ultraMaskedEditIPAddressPDA.Text = "";
            }
            // The row's enabled state is set here explicitly, because the CheckedChanged handler
            // runs only when the checkbox value actually changes.
            _pdaDetectorPort.Enabled = _ultraCheckPDADetector.Checked;
        }

        /// <summary>
        /// 内臓ポートの情報を設定する
        /// </summary>
        private void SetInternalPort()
        {
            // _internalPort is created only by the system controller change handler. Until that
            // has run, no internal-port settings can be restored.
            if (_internalPort == null)
            {
                return;
            }
            //内臓ポートのモジュール番号
            var internalPortModule = _initializedInformation.InitialAutoConfiguration.ModuleList.Find(m => m.PortNo == 5);
            // The internal-port module is looked up by PortNo 5 in the initial configuration. If
            // there is none, nothing is restored.
            if (internalPortModule == null)
            {
                return;
            }
            InternalPortInformation.InternalPortModuleInformationList internalPortList = null;
            // The internal-port choices depend on the current system controller type. If that type
            // has no entry, or its list is empty, the stored selection is not applied.
            _initializedInformation.InternalPortList.InternalPortList.TryGetValue(_systemControllerPort.CurrentModuleType(), out internalPortList);
            if (internalPortList == null ||
                internalPortList.InternalModuleList == null ||
                internalPortList.InternalModuleList.Count == 0)
            {
                return;
            }
            // Module and type are selected first, so the control's DetailDataList matches them.
            // Stored details are then copied using the same ID and model rule as the PDA.
            _internalPort.SetSelectedValue(_systemControllerPort.CurrentModuleType(),
                internalPortModule.ModuleID,
                internalPortModule.TypeID);
            if (internalPortModule.DetailList == null ||
                internalPortModule.DetailList.Count == 0)
            {
                return;
            }

            foreach (var detail in _internalPort.DetailDataList)
            {
                var initDetail = internalPortModule.DetailList.Find(m =>
                    m.ID == detail.ID &&
                        (m.PossibleModelIDs == null ||
                            m.PossibleModelIDs.Count == 0 ||
                            m.PossibleModelIDs.Contains(internalPortModule.TypeID)
                        )
                    );
                if (initDetail == null)
                {
                    continue;
                }
                detail.SetValue(initDetail);
            }
        }

        /// <summary>
        /// 構成情報を取得する
        /// </summary>
        /// <returns></returns>
        private VirtualAutoConfigurationData GetModuleInformation()
        {
            // Rows are gathered in a fixed order: system controller, module list, PDA (only when
            // ticked), then analog rows. Analog rows are included only when a system controller
            // with TypeID 0 is present.
            VirtualAutoConfigurationData autoConfigurationData = new VirtualAutoConfigurationData();
            List<ModuleInformation> moduleList = new List<ModuleInformation>();
            //登録されているモジュールを探して情報取得
            GetModuleInformation(_tableLayoutPanelSystemControllerModule, ref moduleList);
            GetModuleInformation(_tableLayoutPanelModuleList, ref moduleList);
            if (_ultraCheckPDADetector.Checked)
            {
                GetModuleInformation(_tableLayoutPanelPDAModule, ref moduleList);
            }
            //アナログポートを追加するか判断する
            if (moduleList.Exists(m => m.ModuleID == 1 && m.TypeID == 0))
            {
                GetModuleInformation(_tableLayoutPanelAnalogList, ref moduleList);
            }

            // Port numbers are assigned before the internal port is appended. As a result, the
            // internal port's PortNo is left as its control produced it.
            SetPortNo(moduleList);
            //もしヌルなら事前に追加しておく
            if (_initializedInformation.InternalPortList == null)
            {
                _initializedInformation.InternalPortList = new InternalPortInformation();
            }
            if (_initializedInformation.InternalPortList.InternalPortList == null)
            {
                _initializedInformation.InternalPortList.InternalPortList =
                    new Dictionary<int, InternalPortInformation.InternalPortModuleInformationList>();
            }
            //内蔵ポートの追加
            if (_initializedInformation.InternalPortList.InternalPortList.ContainsKey(GetSystemControllerType()))
            {
                // The internal-port row is included only when the current system controller type
                // has an internal-port entry.
                GetModuleInformation(_tableLayoutPanelInternalPort, ref moduleList);
            }
            autoConfigurationData.ModuleList = moduleList;
            return autoConfigurationData;
        }

        /// <summary>
        /// 構成情報を取得する
        /// </summary>
        /// <param name="tableLayoutPanel"></param>
        /// <param name="moduleInformationList"></param>
        private void GetModuleInformation(TableLayoutPanel tableLayoutPanel, ref List<ModuleInformation> moduleInformationList)
        {
            // Both IP editors are rechecked on every call, and an InvalidOperationException is
            // thrown if either is invalid. GetInformation therefore fails instead of returning
            // data. The PDA editor passes whenever its checkbox is unticked.
            if (!ValidateAutoConfigInfo(this._ultraMaskedEditIPAddressSyscon)
                || !ValidateAutoConfigInfo(this._ultraMaskedEditIPAddressPDA))
            {
                throw new InvalidOperationException();
            }
            // Each populated row holds one control in column 0. Empty cells and controls of other
            // types are skipped.
            for (int i = 0; i < tableLayoutPanel.RowCount; i++)
            {
                ModuleAutoConfigurationUI moduleVirtualConfigurationUI =
                    tableLayoutPanel.GetControlFromPosition(0, i) as ModuleAutoConfigurationUI;
                if (moduleVirtualConfigurationUI != null)
                {
                    ModuleInformation moduleInfo = moduleVirtualConfigurationUI.CreateModuleInformation();
                    //PDAの場合はサーバへの接続するIPアドレスを設定する
                    if (tableLayoutPanel == _tableLayoutPanelPDAModule)
                    {
                        var ipAddress = moduleInfo.DetailList.Find(m => m.ID == DetailID_PdaIpAddress);
                        if (ipAddress != null)
                        {
                            var val = ipAddress.Copy(ipAddress) as DetailDataType<string>;
                            val.Value = _ultraMaskedEditIPAddressPDA.Text;
                            ipAddress.SetValue(val);
                        }
                    }

                    if (moduleInfo != null)
                    {
                        moduleInformationList.Add(moduleInfo);
                    }
                }
            }
        }

        /// <summary>
        /// モジュールにポート番号をつける
        /// </summary>
        /// <param name="moduleList"></param>
        private void SetPortNo(List<ModuleInformation> moduleList)
        {
            // Keeps one running counter per port of the current system controller type, each
            // starting at zero.
            var portNoList = new List<int>();
            foreach (var port in _initializedInformation.SystemConfiguration.PortList[GetSystemControllerType()])
            {
                portNoList.Add(0);
            }
            // Example: two modules on port index 2 get PortNo 0 and 1 in list order. A module that
            // maps to no port gets 0, and port index 1 keeps whatever value it already had.
            foreach (var module in moduleList)
            {
                var portIndex = GetPortIndex(module.ModuleID);
                if (portIndex < 0)
                {
                    //ポートとモジュールの関連がないので、0(システムコントローラに接続)を指定しておく
                    module.PortNo = 0;
                    continue;
                }

                //内蔵ポートはポート番号を変更しない
                if (portIndex == 1)
                {
                    continue;
                }

                //1ポートに接続されている場合は0から続けて入れる
                module.PortNo = portNoList[portIndex];
                portNoList[portIndex]++;
            }
        }

        /// <summary>
        /// Runs when an add button raises its add event. The row is created without initial
        /// settings.
        /// </summary>
        private void ModuleAddUI_AddModuleEvent(object sender, ModuleAddUI.AddModuleEventArgs e)
        {
            ModuleAddUI addUI = sender as ModuleAddUI;
            if (addUI == null)
            {
                return;
            }
            // A button with nothing left adds nothing. A negative count is clamped to zero.
            if (addUI.RemainingCount < 1)
            {
                addUI.RemainingCount = 0;
                return;
            }
            // The module must still be offered and shown. An unknown or hidden ID is ignored.
            var addModule = _initializedInformation.ModuleList.Find(m => m.ModuleID == e.ModuleID);
            if (addModule == null || addModule.IsShow == false)
            {
                return;
            }
            // The button's count drops only if a row was created. CheckPortLimit runs either way,
            // so the buttons for a full port are disabled even when this add was refused.
            if (AddModuleAutoConfigurationUI(addModule))
            {
                RemoveAvailableModuleCount(addUI, e.ModuleID);
            }
            CheckPortLimit(addModule.ModuleID);
        }

        /// <summary>
        /// Called after a row is created. When the count reaches zero, the internal-port control is
        /// told the module is no longer available for the current controller type. The delete
        /// handler reverses this.
        /// </summary>
        private void RemoveAvailableModuleCount(ModuleAddUI moduleAddUI, int moduleID)
        {
            moduleAddUI.RemainingCount--;
            if (moduleAddUI.RemainingCount == 0 && _internalPort != null)
            {
                _internalPort.UpdateAvailableModule(GetSystemControllerType(),
                    moduleID,
                    false);
            }
        }

        /// <summary>
        /// ポート数の上限をチェック
        /// </summary>
        /// <param name="moduleID"></param>
        private void CheckPortLimit(int moduleID)
        {
            // Example: port Limit 2, with the count now 2. CheckAddModule fails, and every add
            // button whose module maps to the same port index is disabled. A module with no port
            // never disables anything.
            int portIndex = 0;
            if (!CheckAddModule(moduleID, out portIndex))
            {
                foreach (var module in _moduleAddUIList)
                {
                    if (GetPortIndex(module.ModuleID) == portIndex)
                    {
                        module.ShowEnabled(false);
                    }
                }
            }
        }

        /// <summary>
        /// モジュール編集用のUIを追加する
        /// </summary>
        /// <param name="moduleInformation">追加するモジュール情報</param>
        /// <param name="initialModuleInfo"></param>
        private bool AddModuleAutoConfigurationUI(AddedModuleInformation moduleInformation, ModuleInformation initialModuleInfo = null)
        {
            // Picks the target table by module ID: 1 goes to the system controller table, 7 to the
            // analog table, 8 to the PDA table, and anything else to the external module list.
            bool isAddModule = false;
            ModuleAutoConfigurationUI moduleAutoConfigurationUI = null;
            //システムコントローラ
            if (moduleInformation.ModuleID == 1)
            {
                // The new row becomes the current system controller, so later
                // GetSystemControllerType calls read its type.
                isAddModule = AddModuleAutoConfigurationUI(moduleInformation,
                    _tableLayoutPanelSystemControllerModule, out moduleAutoConfigurationUI);
                _systemControllerPort = moduleAutoConfigurationUI;
                _systemControllerPort.ShowChangedMessage = true;
            }
            else if(moduleInformation.ModuleID == 7)
            {
              //アナログモジュール
                isAddModule = AddModuleAutoConfigurationUI(moduleInformation, _tableLayoutPanelAnalogList, out moduleAutoConfigurationUI);
                // For the analog module two rows are added to the analog table. isAddModule
                // reflects only the second attempt.
                isAddModule = AddModuleAutoConfigurationUI(moduleInformation, _tableLayoutPanelAnalogList, out moduleAutoConfigurationUI);
            }
            //PDAモジュール
            else if (moduleInformation.ModuleID == 8)
            {
                isAddModule = AddModuleAutoConfigurationUI(moduleInformation,
                 _tableLayoutPanelPDAModule, out moduleAutoConfigurationUI);
                _pdaDetectorPort = moduleAutoConfigurationUI;
            }
            //上記以外のモジュール
            else
            {
                //内蔵ポート
                if (initialModuleInfo != null)
                {
                    // With controller type 1, an initial module on PortNo 5 is not placed in the
                    // external list. It is refused here and left for the internal port.
                    if (this.GetSystemControllerType() == 1 && initialModuleInfo.PortNo == 5)
                    {
                        return false;
                    }
                }
                isAddModule = AddModuleAutoConfigurationUI(moduleInformation,
                 _tableLayoutPanelModuleList, out moduleAutoConfigurationUI);
            }
            // A user add has no initial settings, and a refused add has no control. Either way
            // there is nothing more to apply.
            if (moduleAutoConfigurationUI == null || initialModuleInfo == null)
            {
                return isAddModule;
            }
            //systemcontroller
            if (moduleInformation.ModuleID == 1)
            {
                // Change messages from the system controller are turned off while the stored type
                // and details are applied, then turned back on. Loading saved settings therefore
                // does not raise them.
                _systemControllerPort.ShowChangedMessage = false;
            }
            moduleAutoConfigurationUI.InitializeModuleType(initialModuleInfo.TypeID);
            if (initialModuleInfo.DetailList == null ||
                initialModuleInfo.DetailList.Count == 0)
            {
                // With no stored details, ShowChangedMessage ends up true for the system
                // controller row and false for every other row.
                moduleAutoConfigurationUI.ShowChangedMessage = (moduleInformation.ModuleID == 1);
                return isAddModule;
            }
            foreach (var detail in moduleAutoConfigurationUI.DetailDataList)
            {
                // Copies each stored detail whose ID matches and whose PossibleModelIDs is null,
                // empty or contains the stored type. Unmatched details keep their defaults.
                var initDetail = initialModuleInfo.DetailList.Find(m =>
                    m.ID == detail.ID &&
                        (m.PossibleModelIDs == null ||
                            m.PossibleModelIDs.Count == 0 ||
                            m.PossibleModelIDs.Contains(initialModuleInfo.TypeID)
                        )
                    );
                if (initDetail == null)
                {
                    continue;
                }
                detail.SetValue(initDetail);
            }
            if (moduleInformation.ModuleID == 1)
            {
                _systemControllerPort.ShowChangedMessage = true;
            }
            return isAddModule;
        }

        /// <summary>
        /// Creates and places one row if the module's port has room. Returns false, with a null out
        /// value, when the port is full.
        /// </summary>
        private bool AddModuleAutoConfigurationUI(AddedModuleInformation moduleInformation, TableLayoutPanel moduleTable, out ModuleAutoConfigurationUI moduleAutoConfigUI)
        {
            //指定したモジュールの追加が可能かチェック
            int portIndex = 0;
            moduleAutoConfigUI = null;
            // A full port disables every add button mapped to that port index before the method
            // returns false.
            if (!CheckAddModule(moduleInformation.ModuleID, out portIndex))
            {
                //ポートの上限を超えたので、追加できない旨を表示する
                foreach (var module in _moduleAddUIList)
                {
                    if (GetPortIndex(module.ModuleID) == portIndex)
                    {
                        module.ShowEnabled(false);
                    }
                }
                return false;
            }

            var newModuleUI = ModuleAutoConfigurationUI.CreateModuleAutoConfigurationUI(moduleInformation);
            // Rows are kept sorted by module ID. The new row goes to the lowest row holding a
            // larger ID, or at the end if none does. Example: IDs 2, 5 and 9 in rows 0 to 2,
            // adding 4, gives row 1.
            var targetIndex = moduleTable.Controls.Count;
            foreach (var control in moduleTable.Controls)
            {
                var other = control as ModuleAutoConfigurationUI;
                if (control == null)
                {
                    continue;
                }
                if (moduleInformation.ModuleID < other.ModuleID == false)
                {
                    continue;
                }
                var position = moduleTable.GetPositionFromControl(other);
                if (position.Row < targetIndex)
                {
                    targetIndex = position.Row;
                }
            }
            // Every row reports deletes and type changes back to this control, which updates
            // counters and add buttons in response.
            newModuleUI.DeleteModuleEvent += moduleVirtualConfigurationUI_DeleteModuleEvent;
            newModuleUI.ModuleCahanged += moduleAutoConfigurationUI_ModuleCahanged;
            newModuleUI.Margin = new Padding(0);
            targetIndex = InsertRow(moduleTable, newModuleUI, targetIndex);
            // Only modules that map to a port are counted, and the label is refreshed after each
            // count change.
            if (0 <= portIndex)
            {
                _currentPortCount[portIndex]++;
            }
            UpdatePortLabel();

            moduleAutoConfigUI = newModuleUI;
            // The row gets the application's style after it is placed in the table.
            AppStyleProcedure.SetStyle(moduleAutoConfigUI);
            return true;
        }

        /// <summary>
        /// Handles deletes from any row, and is also called directly by InitializePort to clear the
        /// module list.
        /// </summary>
        private void moduleVirtualConfigurationUI_DeleteModuleEvent(object sender, ModuleAutoConfigurationUI.DeleteModuleEventArgs e)
        {
            ModuleAutoConfigurationUI moduleVirtualConfigurationUI = sender as ModuleAutoConfigurationUI;
            if (moduleVirtualConfigurationUI == null)
            {
                return;
            }

            // モジュール追加許可
            foreach (var module in _moduleAddUIList)
            {
                if (GetPortIndex(module.ModuleID) == GetPortIndex(e.ModuleID))
                {
                    module.ShowEnabled(true);
                }
            }
            // Rows are removed from the module list table only when the sender sits in it.
            if (moduleVirtualConfigurationUI.Parent == _tableLayoutPanelModuleList)
            {
                RemoveRow(_tableLayoutPanelModuleList, moduleVirtualConfigurationUI);
            }

            // Only the delete subscription is removed. Rows in other tables stay in place.
            moduleVirtualConfigurationUI.DeleteModuleEvent -= this.moduleVirtualConfigurationUI_DeleteModuleEvent;
            moduleVirtualConfigurationUI = null;

            // The button's count goes back up. If it was zero, the internal-port control is told
            // the module is available again before the increment.
            if (_moduleAddUIList.Exists(m => m.ModuleID == e.ModuleID))
            {
                var addUI = _moduleAddUIList.Find(m => m.ModuleID == e.ModuleID);
                if (addUI.RemainingCount == 0 && _internalPort != null)
                {
                    _internalPort.UpdateAvailableModule(GetSystemControllerType(), e.ModuleID, true);
                }
                addUI.RemainingCount++;
            }
            // The port counter is lowered by one but never below zero. A counter that was already
            // reset by SetModuleAddUI stays at zero.
            int portIndex = GetPortIndex(e.ModuleID);
            if (0 <= portIndex)
            {
                if (0 < _currentPortCount[portIndex])
                {
                    // モジュールを消したので、持っているポートを増やしておく
                    _currentPortCount[portIndex]--;
                }
                else
                {
                    _currentPortCount[portIndex] = 0;
                }
            }
            UpdatePortLabel();
        }

        /// <summary>
        /// モジュールの編集を反映する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void moduleAutoConfigurationUI_ModuleCahanged(object sender, ModuleAutoConfigurationUI.ChangedModuleEventArgs e)
        {
            //内部ポートの編集が変更の場合
            if (sender == _internalPort)
            {
                UpdateInternalPortModule(e);
            }
            else
            {
                if (e.ModuleID != 1)
                {
                    return;
                }
                if (_internalPort == null)
                {
                    // The internal-port control is created on the first system controller change.
                    // It is wired to the same handlers, loaded with the internal-port list and
                    // placed in row 0.
                    _internalPort = new InternalPortModuleAutoConfigurationUI();
                    _internalPort.DeleteModuleEvent += moduleVirtualConfigurationUI_DeleteModuleEvent;
                    _internalPort.ModuleCahanged += moduleAutoConfigurationUI_ModuleCahanged;
                    _internalPort.Margin = new Padding(0);
                    _internalPort.Initialize(_initializedInformation.InternalPortList);
                    InsertRow(_tableLayoutPanelInternalPort, _internalPort, 0);
                }
                // The new controller type decides whether the internal port is shown. The analog
                // panel takes the opposite visibility.
                bool useInternal = _internalPort.UpdateSystemControllerType(e.TypeID);
                UseInternalPort(useInternal);
                //アナログポートの実装はA5EOのみなので、内臓ポートが選択できる場合、アナログポートは無効にする
                _panelAnalogInputPort.Visible = !useInternal;
                // The add buttons and counters are rebuilt for the new type's ports first.
                // InitializePort then deletes every external module row.
                SetModuleAddUI();
                InitializePort();
            }
        }

        /// <summary>
        /// 内部ポートの編集を反映する
        /// </summary>
        /// <param name="virtualModuleInformationEventArgs"></param>
        private void UpdateInternalPortModule(ModuleAutoConfigurationUI.ChangedModuleEventArgs virtualModuleInformationEventArgs)
        {
            // Nothing changes when the internal port keeps the same module. A module ID of 0
            // stands for no module on either side of the change.
            var oldModuleID = virtualModuleInformationEventArgs.PreviousModuleID;
            var postModuleID = virtualModuleInformationEventArgs.ModuleID;
            if (oldModuleID == postModuleID)
            {
                return;
            }
            // The module that left the internal port gets one use back. Its button stays disabled
            // if its port is still at the limit.
            if (oldModuleID != 0 && _moduleAddUIList.Exists(m => m.ModuleID == oldModuleID))
            {
                var addUI = _moduleAddUIList.Find(m => m.ModuleID == oldModuleID);
                //内部ポートのモジュールが変更される場合、前回設定のモジュールを選択可能にする
                addUI.RemainingCount++;

                int portIndex = 0;
                if (!CheckAddModule(oldModuleID, out portIndex))
                {
                    addUI.ShowEnabled(false);
                }
            }
            // The module now on the internal port uses up one of its add button's count. The
            // button is disabled if its port is full.
            if (postModuleID != 0 && _moduleAddUIList.Exists(m => m.ModuleID == postModuleID))
            {
                var addUI = _moduleAddUIList.Find(m => m.ModuleID == postModuleID);
                addUI.RemainingCount--;
                //現在の状態が最大かを調べて選択不可にする
                int portIndex = 0;
                if (!CheckAddModule(postModuleID, out portIndex))
                {
                    addUI.ShowEnabled(false);
                }
            }
            UpdatePortLabel();
        }


        /// <summary>
        /// 各ポートの初期化処理を行う。
        /// </summary>
        /// <remarks>
        /// 各ポートで、一度、初期化処理を行ってポート内の配管表示を
        /// 未接続表示としている。
        /// この処理は、モジュールを抜き差しする場合にも行う為、
        /// 共通の処理とした。
        /// </remarks>
        private void InitializePort()
        {
            // Always deletes row 0 until the table is empty. Module rows go through the delete
            // handler, which moves rows and fixes counters, and any other control is removed
            // directly so the loop ends.
            while (_tableLayoutPanelModuleList.Controls.Count != 0)
            {
                var ui = _tableLayoutPanelModuleList.Controls[0] as ModuleAutoConfigurationUI;
                if (ui != null)
                {
                    moduleVirtualConfigurationUI_DeleteModuleEvent(ui,
                        new ModuleAutoConfigurationUI.DeleteModuleEventArgs(ui.ModuleID));
                }
                else
                {
                    this._tableLayoutPanelModuleList.Controls.Remove(_tableLayoutPanelModuleList.Controls[0]);
                }
            }
            UpdatePortLabel();
            // Analog rows are not removed. Their type is only reset.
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
        /// Builds the label only for port index 0, because count is never increased: port name,
        /// modules placed and limit, taken from the resource format.
        /// </summary>
        private void UpdatePortLabel()
        {
            string labelText = "";
            int systemControllerType = GetSystemControllerType();
            int count = 0;
            // Any exception, such as missing information, no ports or no counters, is swallowed
            // and leaves the label empty.
            try
            {
                labelText +=
                    String.
                        Format(Calvetix.LCDriver.VirtualMode.Properties.Resources.ModuleAddedUI_ModuleLabel,
                            _initializedInformation.SystemConfiguration.
                                PortList[systemControllerType][count].
                                Name,
                            _currentPortCount[count],
                            _initializedInformation.SystemConfiguration.
                                PortList[systemControllerType][count].
                                Limit);
            }
            catch
            {
            }
            labelText.Trim();
            _labelPort.Text = labelText;
        }

        /// <summary>
        /// Inserts one control at a row, moving lower rows down, and returns the row actually used.
        /// The table is assumed to have one control per row.
        /// </summary>
        private int InsertRow(TableLayoutPanel moduleTable, ModuleAutoConfigurationUI moduleAutoConfigurationUI, int insertIndex)
        {
            moduleTable.SuspendLayout();
            // An index below zero or past the end is appended. Example: 3 controls and index -1
            // gives row 3.
            if (insertIndex < 0 || moduleTable.Controls.Count <= insertIndex)
            {
                insertIndex = moduleTable.Controls.Count;
            }
            // 行を計算
            moduleTable.RowCount++;

            // 指定位置より後のコントロールを行下に移していく
            for (int i = moduleTable.RowCount - 2; insertIndex <= i; --i)
            {
                var control = moduleTable.GetControlFromPosition(0, i);
                if (control == null)
                {
                    continue;
                }
                moduleTable.SetCellPosition(control,
                    new TableLayoutPanelCellPosition(0, i + 1));
            }
            // 指定行に追加
            moduleTable.Controls.Add(moduleAutoConfigurationUI, 0, insertIndex);

            moduleAutoConfigurationUI.Left = 1;
            moduleAutoConfigurationUI.Top = 1;
            moduleTable.ResumeLayout();

            return insertIndex;
        }

        /// <summary>
        /// テーブルレイアウトの行の削除
        /// </summary>
        /// <param name="moduleTable"></param>
        /// <param name="moduleVirtualConfigurationUI"></param>
        private void RemoveRow(TableLayoutPanel moduleTable, ModuleAutoConfigurationUI moduleVirtualConfigurationUI)
        {
            // Removes one control and closes the gap. An empty table is left unchanged.
            if (moduleTable.RowCount == 0)
            {
                return;
            }
            moduleTable.SuspendLayout();

            // 指定行より後のコントロールは、上に移す
            var position = moduleTable.GetPositionFromControl(moduleVirtualConfigurationUI);
            int targetRow = position.Row;
            moduleTable.Controls.Remove(moduleVirtualConfigurationUI);
            // Works from the top down, moving each later control up one row into the cell freed
            // just above it.
            for (int i = targetRow + 1; i < moduleTable.RowCount; ++i)
            {
                var control = moduleTable.GetControlFromPosition(0, i);
                if (control == null)
                {
                    continue;
                }
                moduleTable.SetCellPosition(control, new TableLayoutPanelCellPosition(0, i - 1));
            }
            // The control was removed before RowCount drops, so the ControlRemoved handler sees
            // the count from before this removal.
            moduleTable.RowCount--;
            moduleTable.ResumeLayout();
        }

        /// <summary>
        /// Shared ControlAdded/ControlRemoved handler for the module-list, internal-port and system
        /// controller tables. A table is visible only while its RowCount is nonzero.
        /// </summary>
        private void _tableLayoutPanelModuleList_ControlAddedRemoved(object sender, ControlEventArgs e)
        {
            TableLayoutPanel table = sender as TableLayoutPanel;
            if (table == null)
            {
                return;
            }
            table.Visible = table.RowCount != 0;
        }

        /// <summary>
        /// モジュール追加が可能かチェックする
        /// </summary>
        /// <param name="moduleID"></param>
        /// <param name="portIndex"></param>
        /// <returns></returns>
        private bool CheckAddModule(int moduleID, out int portIndex)
        {
            // A module mapped to no port can always be added. Otherwise the port must be below its
            // Limit. Example: Limit 3 with a count of 3 returns false.
            bool isAdd = true;
            portIndex = GetPortIndex(moduleID);
            if (0 <= portIndex)
            {
                var portInformation =
                    _initializedInformation.SystemConfiguration.PortList[GetSystemControllerType()][portIndex];
                if (_currentPortCount[portIndex] < portInformation.Limit)
                {
                    isAdd = true;
                }
                else
                {
                    isAdd = false;
                }
            }
            return isAdd;
        }

        /// <summary>
        /// 使用ポートを調べる
        /// </summary>
        /// <param name="moduleID"></param>
        /// <returns></returns>
        internal int GetPortIndex(int moduleID)
        {
            // Returns the lowest index among the current controller type's ports that lists the
            // module, or -1 if none does.
            int index = -1;
            for (int i = 0; i < _initializedInformation.SystemConfiguration.PortList[GetSystemControllerType()].Count; i++)
            {
                if (
                    _initializedInformation.SystemConfiguration.PortList[GetSystemControllerType()][i].
                        ConnectableModuleID.Contains(moduleID))
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// システムコントローラの種類を返す
        /// </summary>
        /// <returns></returns>
        private int GetSystemControllerType()
        {
            // Before a system controller row exists, this uses the first key of the PortList
            // dictionary, or 0 when that dictionary is empty. Port lookups therefore have a type
            // even during Initialize.
            if (this._systemControllerPort == null)
            {
                if (0 < _initializedInformation.SystemConfiguration.PortList.Count)
                {
                    return new List<int>(_initializedInformation.SystemConfiguration.PortList.Keys)[0];
                }
                return 0;
            }
            return this._systemControllerPort.CurrentModuleType();
        }

        /// <summary>
        /// Checks the IP address when focus leaves either masked editor, so the error icon updates
        /// right away.
        /// </summary>
        private void _ultraMaskedEditIPAddress_Leave(object sender, EventArgs e)
        {
            var editor = sender as Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit;
            if (editor == null)
            {
                return;
            }
            ValidateAutoConfigInfo(editor);
        }

        /// <summary>
        /// PDAにチェックが入っているか
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraCheckPDADetector_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking or unticking enables or disables the PDA editor and row together.
            // Revalidating clears the PDA error as soon as the box is unticked.
            _ultraMaskedEditIPAddressPDA.Enabled = _ultraCheckPDADetector.Checked;
            if (this._pdaDetectorPort != null)
            {
                this._pdaDetectorPort.Enabled = _ultraCheckPDADetector.Checked;
            }
            ValidateAutoConfigInfo(_ultraMaskedEditIPAddressPDA);
        }

        /// <summary>
        /// F1 on the control opens the same help page as ShowHelp.
        /// </summary>
        private void AutoConfigurationUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            this.ShowHelp();
        }

        #region IVirtualAutoConfigurationUI メンバ

        /// <summary>
        /// Order matters here. SetModuleAddUI builds _currentPortCount, which the later adds
        /// increment, and SetInternalPort reads the system controller row that SetModuleList
        /// creates.
        /// </summary>
        public void Initialize(InitializeInformation initializedInformation)
        {
            _initializedInformation = initializedInformation;

            // Only the system controller address comes from the information. The PDA address is
            // restored from the PDA details in SetPDAList.
            _ultraMaskedEditIPAddressSyscon.Text = _initializedInformation.IPAddress;

            SetModuleAddUI();
            SetModuleList();
            SetAnalogModuleList();
            SetPDAList();
            SetInternalPort();
            // The result is ignored. The call is made so the error icons reflect the loaded
            // addresses.
            ValidateSettings();
        }

        public void GetInformation(out VirtualAutoConfigurationData virtualAutoConfigurationData)
        {
            // Throws InvalidOperationException when either enabled IP address is invalid. Callers
            // can check ValidateSettings first.
            virtualAutoConfigurationData = GetModuleInformation();
        }

        /// <summary>
        /// Both editors are always checked, without stopping at the first failure, so both error
        /// icons are updated.
        /// </summary>
        public bool ValidateSettings()
        {
            bool isOk = true;
            if (!ValidateAutoConfigInfo(_ultraMaskedEditIPAddressSyscon))
            {
                isOk = false;
            }
            if (!ValidateAutoConfigInfo(_ultraMaskedEditIPAddressPDA))
            {
                isOk = false;
            }
            return isOk;
        }


        public void GetConnectionInfo(out string ipAddressSyscon, out string ipAddressPDA)
        {
            ipAddressSyscon = _ultraMaskedEditIPAddressSyscon.Text;
            ipAddressPDA = "";
            // The PDA address is reported only when the detector is ticked. Otherwise it is an
            // empty string.
            if (_ultraCheckPDADetector.Checked)
            {
                ipAddressPDA = _ultraMaskedEditIPAddressPDA.Text;
            }
        }

        public void ShowHelp()
        {
            UIHelpProcedure.ShowHelp(this, UIHelpProcedure.EnumHelpID.UC_Config_General_AutoConfiguration_Offline);
        }


        /// <summary>
        /// An unticked PDA editor always passes and has its error cleared. Otherwise
        /// TCPIPConnectionData.CheckData decides, its message is shown on failure, and the error is
        /// cleared on success.
        /// </summary>
        public bool ValidateAutoConfigInfo(Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit edit)
        {
            string message = "";
            if (edit == _ultraMaskedEditIPAddressPDA && !_ultraCheckPDADetector.Checked)
            {
                this._errorProvider.SetError(edit, "");
                return true;
            }
            var ret = TCPIPConnectionData.CheckData(edit.Text, out message);
            if (!ret)
            {
                _errorProvider.SetError(edit, message);
                return ret;
            }
            _errorProvider.SetError(edit, "");
            return ret;
        }
        #endregion
    }
}
