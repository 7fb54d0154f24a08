/*
 * Builds the data behind a GC configuration tree from a configuration view model: one set of
 * modules that could be added and one set already in use. A fresh GCZConfigData supplies the
 * module lists and setting IDs. Current values are read or written through the view model by those
 * IDs, mostly through invisible views that fall back to a default when a value is missing. The
 * constructor fills the available collections first, then one in-use collection per analytical
 * line, then the heater and flow collections. Extension configs held in a list feed the HSS nodes,
 * and the Notify methods write settings from an extension HSS back into the view model, locking
 * APC control modes for the ports it claims.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030GasFlowCalc;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericUI;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030UI.Config.MainTree
{
    /// <summary>
    /// Holds both the available and in-use collections, and acts as the parent that HSS extension
    /// nodes receive.
    /// </summary>
    public class ConfigTreeData : IParentConfigHSS, IParentConfigAPC, IParentConfig
    {
        /// <summary>
        /// Source of every current setting value; when it is null, no collections are built and the
        /// getters return null.
        /// </summary>
        private IViewModelStruct _configViewModel;

        /// <summary>
        /// Shared by every node and collection created here, so they all see the same reference
        /// config, view model, resources and UI option.
        /// </summary>
        private ConfigTreeArgument _configTreeArgInfo;
        private IConfigTreeNodeDataCollection _availableAutosamplerCollection;
        private IConfigTreeNodeDataCollection _availableInjectionPortCollection;
        private IConfigTreeNodeDataCollection _availableDetectorCollection;
        private IConfigTreeNodeDataCollection _availableAddHeaterCollection;
        private IConfigTreeNodeDataCollection _availableAddFlowCollection;
        private IConfigTreeNodeDataCollection _availableAftCollection;

        /// <summary>
        /// In-use tree: the GC node, one collection per analytical line in line order, plus the
        /// heater and flow collections.
        /// </summary>
        private IConfigTreeNodeData _useGC;
        /// <summary>
        /// Position i holds line i+1; GetUseAnalyticalLineCollection and the AnalyticalLineNumber
        /// setter both rely on this order.
        /// </summary>
        private List<IConfigTreeNodeDataCollection> _useAnalyticalLineCollectionList;
        private IConfigTreeNodeDataCollection _useAddHeaterCollection;
        private IConfigTreeNodeDataCollection _useAddFlowCollection;

        /// <summary>
        /// Used only to enumerate module configs and to obtain setting IDs and port values; the
        /// values themselves are read and written through the view model.
        /// </summary>
        private GCZConfigData _idReferenceConfig = new GCZConfigData();
        private ViewModelFindService _service = new ViewModelFindService();

        /// <summary>
        /// Extension configs keyed by their DLL ID; AddExtension keeps at most one entry per ID.
        /// </summary>
        private List<IExtensionConfig> _extensionCollection = new List<IExtensionConfig>();

		/// <summary>
		/// Remembers which APC port the extension HSS currently uses for vial pressure, so
		/// NotifyAPCPurpose can unlock it when the port changes.
		/// </summary>
		private InvisibleEnumView<FlowPort_General> _extVialAPCInvisibleView;
		private InvisibleEnumView<FlowPort_General> _extDryPurgeAPCInvisibleView;
		/// <summary>
		/// Maps each APC port to the view of that APC's control-mode setting, so a port number from
		/// an extension can be turned into the control-mode setting to lock.
		/// </summary>
		private Dictionary<FlowPort_General, InvisibleEnumView<AuxAPCControlMode>> _apcCtrlModeTable = new Dictionary<FlowPort_General, InvisibleEnumView<AuxAPCControlMode>>();

        public ConfigTreeData(IViewModelStruct configViewModel, GCConfigUIOption option)
        {
            _configViewModel = configViewModel;

            // The ID reference config and the view model are passed together so that nodes can
            // look up their own settings by ID.
            _configTreeArgInfo = new ConfigTreeArgument(_idReferenceConfig, configViewModel,
                                                        ConfigUIResources.ResourceManager,
                                                        option);
            if (null != _configViewModel)
            {
                // The available collections are built before the in-use ones. At this point the
                // extension list is still empty, so no HSS node appears until these Create methods
                // run again after extensions are added.
                CreateAvailableModuleData();
                CreateUseModuleData();
            }
			// These views are created whether or not the view model is present.
			_extVialAPCInvisibleView = new InvisibleEnumView<FlowPort_General>(configViewModel, _idReferenceConfig.Modules.GCAutoSamplers.ExtHSS.VialAPC.GetID());
			_extDryPurgeAPCInvisibleView = new InvisibleEnumView<FlowPort_General>(configViewModel, _idReferenceConfig.Modules.GCAutoSamplers.ExtHSS.DryPurgeAPC.GetID());
			foreach(var apcCfg in _idReferenceConfig.Modules.GCAPCs.GetAPCConfigList())
			{
				var apcCtrlModeView = new InvisibleEnumView<AuxAPCControlMode>(configViewModel, apcCfg.ControlMode.GetID());
				// Dictionary.Add throws ArgumentException if two APC configs report the same port,
				// so each port must appear only once in the reference config.
				_apcCtrlModeTable.Add(apcCfg.Port.GetEnumValue(), apcCtrlModeView);
			} 
        }

        //　利用可能な機能を取得
        private void CreateAvailableModuleData()
        {
            // オートインジェクター
            CreateAvailableAutoInjectorModuleData();

            // インジェクションポート
            _availableInjectionPortCollection = new InjectionPortNodeDataCollection(_configTreeArgInfo);
            // Every injection port in the enum except None is offered, in enum declaration order;
            // the same pattern is used below for AFTs, detectors and flows.
            foreach (InjNo id in Enum.GetValues(typeof(InjNo)))
            {
                if (InjNo.None == id)
                    continue;

                _availableInjectionPortCollection.AddChild(InjectionPortNodeData.Create(_configTreeArgInfo, id), false);
            }

            // AFT
            _availableAftCollection = new AftNodeDataCollection(_configTreeArgInfo);
            foreach (AFTNo id in Enum.GetValues(typeof(AFTNo)))
            {
                if (AFTNo.None == id)
                    continue;

                _availableAftCollection.AddChild(AftNodeData.Create(_configTreeArgInfo, id), false);
            }

            // 検出器
            _availableDetectorCollection = new DetectorNodeDataCollection(_configTreeArgInfo);
            foreach (DetNo id in Enum.GetValues(typeof(DetNo)))
            {
                if (DetNo.None == id)
                    continue;

                _availableDetectorCollection.AddChild(DetectorNodeData.Create(_configTreeArgInfo, id), false);
            }

            // 追加ヒーター
            _availableAddHeaterCollection = new AdditionalHeaterNodeDataCollection(_configTreeArgInfo);
            // HeaterPort has no None entry skipped here, so every value of the enum becomes an
            // available heater.
            foreach (HeaterPort id in Enum.GetValues(typeof(HeaterPort)))
            {
                _availableAddHeaterCollection.AddChild(AdditionalHeaterNodeData.Create(_configTreeArgInfo, id), false);
            }

            // 追加流路
            _availableAddFlowCollection = new AdditionalFlowNodeDataCollection(_configTreeArgInfo);
            foreach (FlowPort_General id in Enum.GetValues(typeof(FlowPort_General)))
            {
                if (FlowPort_General.None == id)
                    continue;

                _availableAddFlowCollection.AddChild(AdditionalFlowNodeData.Create(_configTreeArgInfo, id), false);
            }
        }

        /// <summary>
        /// Returns the configured extension HSS ID only when the HSS is connected to the given
        /// line; otherwise, or when no ID is set, it returns EDllID.Other, which callers read as
        /// "no HSS".
        /// </summary>
        private EDllID GetUsedExtensionHSS(ELineNo lineNo)
        {
            ExtHSSModuleConfig hssCfg = _idReferenceConfig.Modules.GCAutoSamplers.ExtHSS;
            InvisibleEnumView<ELineNo> hssConnectLineView = 
                new InvisibleEnumView<ELineNo>(_configViewModel, hssCfg.LineNo.GetID(), ELineNo.NotInLine);
            InvisibleEnumView<EDllID> hssIDView = 
                new InvisibleEnumView<EDllID>(_configViewModel, hssCfg.ExtensionID.GetID(), EDllID.Other);

            if(hssConnectLineView.Value != lineNo)
            {
                return EDllID.Other;
            }
            else
            {
                return hssIDView.Value;
            }
        }

        /// <summary>
        /// Collects the port of each APC whose Use flag is set, in config-list order; a missing Use
        /// value counts as unused.
        /// </summary>
        private List<FlowPort_General> GetUsedAddFlow()
        {
            List<FlowPort_General> list = new List<FlowPort_General>();
            foreach (APCModuleConfig one in _idReferenceConfig.Modules.GCAPCs.GetAPCConfigList())
            {
                InvisibleBoolView use = new InvisibleBoolView(_configViewModel, one.Use.GetID(), false);
                if (!use.Value)
                {
                    continue;
                }
                InvisibleEnumView<FlowPort_General> port =
                    new InvisibleEnumView<FlowPort_General>(_configViewModel,
                                                            one.Port.GetID(),
                                                            FlowPort_General.None);
                list.Add(port.Value);
            }
            return list;
        }

        /// <summary>
        /// Same as GetUsedAddFlow for heaters; a missing port value falls back to HeaterPort 0.
        /// </summary>
        private List<HeaterPort> GetUsedAddHeater()
        {
            List<HeaterPort> list = new List<HeaterPort>();
            foreach (HeaterModuleConfig one in _idReferenceConfig.Modules.GCHeaters.GetHeaters())
            {
                InvisibleBoolView use = new InvisibleBoolView(_configViewModel, one.Use.GetID(), false);
                if (!use.Value)
                {
                    continue;
                }
                InvisibleEnumView<HeaterPort> port =
                    new InvisibleEnumView<HeaterPort>(_configViewModel,
                                                      one.Port.GetID(),
                                                      0);
                list.Add(port.Value);
            }
            return list;
        }

        /// <summary>
        /// Unlike AFT and injection, a line can hold several detectors, so every detector whose
        /// line matches is returned, in config-list order.
        /// </summary>
        private List<DetNo> GetUsedDetector(ELineNo lineNo)
        {
            List<DetNo> list = new List<DetNo>();
            foreach (DetModuleConfig one in _idReferenceConfig.Modules.GCDets.GetDets())
            {
                InvisibleEnumView<ELineNo> det_lineNo = new InvisibleEnumView<ELineNo>(_configViewModel,
                                                                                       one.LineNo.GetID(),
                                                                                       ELineNo.NotInLine);
                InvisibleEnumView<DetNo> det_no = new InvisibleEnumView<DetNo>(_configViewModel,
                                                                               one.Port.GetID(),
                                                                               DetNo.None);
                if (det_lineNo.Value == lineNo)
                {
                    list.Add(det_no.Value);
                }
            }
            return list;
        }

        /// <summary>
        /// The first AFT config assigned to the line wins; AFTNo.None means the line has no AFT.
        /// </summary>
        private AFTNo GetUsedAft(ELineNo lineNo)
        {
            foreach (AFTModuleConfig one in _idReferenceConfig.Modules.GCAFTs.GetAfts())
            {
                InvisibleEnumView<ELineNo> lineNoView = new InvisibleEnumView<ELineNo>(_configViewModel, one.LineNo.GetID(), ELineNo.NotInLine);
                if (lineNoView.Value == lineNo)
                {
                    InvisibleEnumView<AFTNo> aftNoView = new InvisibleEnumView<AFTNo>(_configViewModel, one.AFTNo.GetID(), AFTNo.None);
                    return aftNoView.Value;
                }
            }
            return AFTNo.None;
        }

        /// <summary>
        /// The first injection config assigned to the line wins; InjNo.None means the line has no
        /// injection port.
        /// </summary>
        private InjNo GetUsedInjection(ELineNo lineNo)
        {
            foreach (InjModuleConfig one in _idReferenceConfig.Modules.GCInjs.GetInjs())
            {
                InvisibleEnumView<ELineNo> lineNoView = new InvisibleEnumView<ELineNo>(_configViewModel, one.LineNo.GetID(), ELineNo.NotInLine);
                if (lineNoView.Value == lineNo)
                {
                    InvisibleEnumView<InjNo> injectionNoView = new InvisibleEnumView<InjNo>(_configViewModel, one.InjPortNo.GetID(), InjNo.None);
                    return injectionNoView.Value;
                }
            }
            return InjNo.None;
        }

        /// <summary>
        /// The first autosampler config on the line gives its unit type; UNKNOWN means none, and
        /// CreateUseModuleData then falls back to an extension HSS.
        /// </summary>
        private EAOCType GetUsedAutoSampleType(ELineNo lineNo)
        {
            foreach (AutoSamplerModuleConfig one in _idReferenceConfig.Modules.GCAutoSamplers.GetAOCs())
            {
                InvisibleEnumView<ELineNo> lineNoView =
                    new InvisibleEnumView<ELineNo>(_configViewModel, one.LineNo.GetID(), ELineNo.NotInLine);
                if(lineNoView.Value == lineNo)
                {
                    InvisibleEnumView<EAOCType> aocTypeView = new InvisibleEnumView<EAOCType>(_configViewModel, one.AOCInfo.UnitType.GetID(), EAOCType.UNKNOWN);
                    return aocTypeView.Value;
                }
            }
            return EAOCType.UNKNOWN;
        }

        public void CreateAvailableAutoInjectorModuleData()
        {
            // A new settings object is created on each call, so the option is read again every
            // time the collection is rebuilt.
            GC2030OptionalSettings optional = new GC2030OptionalSettings();

            // Replaces the whole available-autosampler collection, so a repeated call after
            // AddExtension or CopyExtension picks up a newly added HSS extension.
            _availableAutosamplerCollection = new AutosamplerNodeDataCollection(_configTreeArgInfo);
            DllIDDeviceTypeService dllIDTypeService = new DllIDDeviceTypeService();
            IExtensionConfig hssConfig = _extensionCollection.FirstOrDefault(one => dllIDTypeService.IsHSS(one.GetID()));
            if (null != hssConfig)
            {
                // The HSS node, if there is one, is added ahead of the AOC types and receives this
                // object as its parent.
                _availableAutosamplerCollection.AddChild(RCExtensionNodeData.Create(_configTreeArgInfo, hssConfig, this), false);
            }

            EAOCType[] types = null;
            // With NotConfigAutoInjectorLine2 set, only the two AOC20i types are offered;
            // otherwise the two AOC20d master/slave types are added, giving four.
            if (optional.NotConfigAutoInjectorLine2)
            {
                types = new[] { EAOCType.AOC20i, EAOCType.AOC20is };
            }
            else
            {
                types = new[] { EAOCType.AOC20i, EAOCType.AOC20is, EAOCType.AOC20dMaster, EAOCType.AOC20dSlave };
            }

            foreach (EAOCType type in types)
            {
                _availableAutosamplerCollection.AddChild(AutosamplerNodeData.Create(_configTreeArgInfo, type), false);
            }
        }

        /// <summary>
        /// Rebuilds the in-use tree from the view model, discarding earlier in-use collections and
        /// any change made through the AnalyticalLineNumber setter.
        /// </summary>
        public void CreateUseModuleData()
        {
            //　ＧＣ
            _useGC = GCNodeData.Create(_configTreeArgInfo, EGCZModel.GC2030, _extensionCollection);

            // 分析ライン
            _useAnalyticalLineCollectionList = new List<IConfigTreeNodeDataCollection>();

            foreach (ELineNo lineNo in Enum.GetValues(typeof(ELineNo)))
            {
                if (ELineNo.NotInLine == lineNo)
                    continue;

                // The line count is looked up on every pass. If it is missing, the method returns
                // here with an empty line list and leaves the heater and flow collections as they
                // were.
                IViewModelInt numberOfLines = _service.Find(_idReferenceConfig.Modules.NumberOfLines.GetID(), _configViewModel) as IViewModelInt;
                if (null == numberOfLines)
                    return;
                // Relies on line enum values matching 1-based line numbers. For example, with
                // NumberOfLines 2, the lines with values 1 and 2 are built and the line with value
                // 3 stops the loop.
                if ((int)lineNo > numberOfLines.Value)
                    break;

                // 分析ライン
                AnalyticalLineNodeDataCollection lcol = new AnalyticalLineNodeDataCollection(_configTreeArgInfo, (int)lineNo);

                // オートインジェクター
                EAOCType aocType = GetUsedAutoSampleType(lineNo);
                // An AOC on the line takes precedence; the extension HSS is considered only when
                // no AOC type is found.
                if (EAOCType.UNKNOWN != aocType)
                {
                    lcol.AddChild(AutosamplerNodeData.Create(_configTreeArgInfo, aocType), false);
                }
                else
                {
                    EDllID hssId = GetUsedExtensionHSS(lineNo);
                    if (EDllID.Other != hssId)
                    {
                        // The HSS node appears only if an extension with that ID has been
                        // registered; otherwise the line is left without an injector node.
                        var hssCfg = _extensionCollection.Where(n => n.GetID() == hssId).FirstOrDefault();
                        if (null != hssCfg)
                        {
                            lcol.AddChild(RCExtensionNodeData.Create(_configTreeArgInfo, hssCfg, this), false);
                        }
                    }
                }

                // インジェクションポート
                InjNo injNo = GetUsedInjection(lineNo);
                if (InjNo.None != injNo)
                {
                    lcol.AddChild(InjectionPortNodeData.Create(_configTreeArgInfo, injNo), false);
                }

                // AFT
                AFTNo aftNo = GetUsedAft(lineNo);
                if (AFTNo.None != aftNo)
                {
                    lcol.AddChild(AftNodeData.Create(_configTreeArgInfo, aftNo), false);
                }

                // 検出器
                foreach (DetNo detNo in GetUsedDetector(lineNo))
                {
                    lcol.AddChild(DetectorNodeData.Create(_configTreeArgInfo, detNo), false);
                }

                // The list is appended in enum order, which keeps position i equal to line i+1.
                _useAnalyticalLineCollectionList.Add(lcol);
            }

            // Heater and flow nodes are not tied to a line, so they go into separate collections.
            _useAddHeaterCollection = new AdditionalHeaterNodeDataCollection(_configTreeArgInfo);
            List<HeaterPort> addHeaterList = GetUsedAddHeater();
            foreach (HeaterPort one in addHeaterList)
            {
                _useAddHeaterCollection.AddChild(AdditionalHeaterNodeData.Create(_configTreeArgInfo, one), false);
            }

            _useAddFlowCollection = new AdditionalFlowNodeDataCollection(_configTreeArgInfo);
            List<FlowPort_General> addFlowList = GetUsedAddFlow();
            foreach (FlowPort_General one in addFlowList)
            {
                _useAddFlowCollection.AddChild(AdditionalFlowNodeData.Create(_configTreeArgInfo, one), false);
            }
        }

        public IConfigTreeNodeDataCollection GetAvailableAutosamplerCollection()
        {
            return _availableAutosamplerCollection;
        }
        public IConfigTreeNodeDataCollection GetAvailableInjectionPortCollection()
        {
            return _availableInjectionPortCollection;
        }
        public IConfigTreeNodeDataCollection GetAvailableDetectorCollection()
        {
            return _availableDetectorCollection;
        }
        public IConfigTreeNodeDataCollection GetAvailableAdditionalHeaterCollection()
        {
            return _availableAddHeaterCollection;
        }
        public IConfigTreeNodeDataCollection GetAvailableAdditionalFlowCollection()
        {
            return _availableAddFlowCollection;
        }
        public IConfigTreeNodeDataCollection GetAvailableAftCollection()
        {
            return _availableAftCollection;
        }

        public IConfigTreeNodeData GetUseGC()
        {
            return _useGC;
        }

        /// <summary>
        /// lineNo is 1-based. Values outside 1..AnalyticalLineNumber return null; for example, with
        /// two lines, 0 and 3 return null and 2 returns list element 1.
        /// </summary>
        public IConfigTreeNodeDataCollection GetUseAnalyticalLineCollection(int lineNo)
        {
            if (lineNo <= 0 || lineNo > AnalyticalLineNumber)
            {
                return null;
            }
            return _useAnalyticalLineCollectionList.ElementAt(lineNo - 1);
        }

        /// <summary>
        /// The getter returns 0 before the in-use lines are built. The setter needs the list to
        /// exist and value to be 0 or more.
        /// </summary>
        public int AnalyticalLineNumber
        {
            get
            {
                if (null == _useAnalyticalLineCollectionList)
                    return 0;
                return _useAnalyticalLineCollectionList.Count;
            }
            set
            {
                if (_useAnalyticalLineCollectionList.Count > value)
                {
                    int cnt = _useAnalyticalLineCollectionList.Count - value;
                    _useAnalyticalLineCollectionList.RemoveRange(value, cnt);
                    return;
                }

                if (_useAnalyticalLineCollectionList.Count < value)
                {
                    for (int i = _useAnalyticalLineCollectionList.Count + 1; i <= value; i++)
                    {
                        _useAnalyticalLineCollectionList.Add(new AnalyticalLineNodeDataCollection(_configTreeArgInfo, i));
                    }
                }
            }
        }

        public IConfigTreeNodeDataCollection GetUseAdditionalHeaterCollection()
        {
            return _useAddHeaterCollection;
        }

        public IConfigTreeNodeDataCollection GetUseAdditionalFlowCollection()
        {
            return _useAddFlowCollection;
        }

        /// <summary>
        /// Checks every analytical line plus the heater and flow collections, but not the GC node;
        /// null returns false. The in-use collections must already exist.
        /// </summary>
        public bool IsExistUseModules(IConfigTreeNodeData nodeData)
        {
            if (null == nodeData)
                return false;

            foreach (IConfigTreeNodeDataCollection one in _useAnalyticalLineCollectionList)
            {
                if (one.IsExistChild(nodeData))
                    return true;
            }
            if (_useAddHeaterCollection.IsExistChild(nodeData))
                return true;
            if (_useAddFlowCollection.IsExistChild(nodeData))
                return true;

            return false;
        }

        public void AddExtension(IExtensionConfig extension)
        {
            // Duplicate IDs are ignored, so the first extension registered for an ID is kept.
            if (_extensionCollection.Exists(one => one.GetID() == extension.GetID()))
                return;

            _extensionCollection.Add(extension);
        }

        public void RemoveExtension(EDllID dllID)
        {
            // Removes every entry with that ID; an ID that is absent is not an error.
            _extensionCollection.RemoveAll(one => one.GetID() == dllID);
        }

        public void CopyExtension(List<IExtensionConfig> extensionList)
        {
            // Stores the caller's list itself rather than a copy, so later AddExtension and
            // RemoveExtension calls change that same list.
            _extensionCollection = extensionList;
        }

        public void NotifyTransferLineType(EExtHSSTransferLineType transferLineType)
        {
            EHSSTransferLineType internalType;
            // Only Long maps to Long; every other external type is stored as Normal.
            if(transferLineType == EExtHSSTransferLineType.Long)
            {
                internalType = EHSSTransferLineType.Long;
            }
            else
            {
                internalType = EHSSTransferLineType.Normal;
            }

            ViewModelFindService conFindService = new ViewModelFindService();
            IViewModelPossibleString tlTypeVM =
                conFindService.Find(_idReferenceConfig.Modules.GCAutoSamplers.ExtHSS.TransferLineType.GetID(),
                                    _configViewModel) as IViewModelPossibleString;
            if(null != tlTypeVM)
            {
                // The setting is a string choice, so the enum name is written. If the setting
                // cannot be found, nothing is written and no error is raised.
                tlTypeVM.Value = internalType.ToString();
            }
        }

        /// <summary>
        /// The enable flag and the pressure are written independently; either is skipped if its
        /// setting is not found.
        /// </summary>
        public void NotifyNeedleCheckGasPressure(bool enabled, double pressure)
        {
            ViewModelFindService conFindService = new ViewModelFindService();
            IViewModelBool needleCheckEnabled = 
                conFindService.Find(_idReferenceConfig.Modules.GCAutoSamplers.ExtHSS.EnableNeedleCheck.GetID(),
                                _configViewModel) as IViewModelBool;
            if (null != needleCheckEnabled)
            {
                needleCheckEnabled.Value = enabled;
            }

            IViewModelDouble checkP = 
                conFindService.Find(_idReferenceConfig.Modules.GCAutoSamplers.ExtHSS.NeedleCheckPressure.GetID(),
                                    _configViewModel) as IViewModelDouble;
            if (null != checkP)
            {
                checkP.Value = pressure;
            }
        }

		/// <summary>
		/// Purposes other than vial and dry purge are ignored. For example, if vial pressure moves
		/// from port A to B, A's control mode becomes editable again, and B is set to Press and
		/// made read-only.
		/// </summary>
		public void NotifyAPCPurpose(EExtAPCPort apcPort, EExtAPCPurpose apcPurpose)
		{
			var converter = new APCPortNoConverter();
			// The external port number is converted to the internal FlowPort_General used as the
			// table key.
			var apcLocalPort = converter.ToInternal(apcPort);

			if(apcPurpose == EExtAPCPurpose.HSS_Vial)
			{
				// Vial圧用変更前のポートを利用可能に戻す
				if(_apcCtrlModeTable.ContainsKey(_extVialAPCInvisibleView.Value))
				{
					// Unlocks the port used before the change; when the stored port has no APC in
					// the table, this step is skipped.
					_apcCtrlModeTable[_extVialAPCInvisibleView.Value].ReadOnly = false;
				}
				// Vial圧用に変更されたポート保存用
				_extVialAPCInvisibleView.Value = apcLocalPort;

				// 拡張HSS用に変更したポートに対応するAPCの制御モードを圧力へ変更する
				if(_apcCtrlModeTable.ContainsKey(apcLocalPort))
				{
					// The value is set before ReadOnly, so the Press mode is written while the
					// view is still editable.
					_apcCtrlModeTable[apcLocalPort].Value = AuxAPCControlMode.Press;
					_apcCtrlModeTable[apcLocalPort].ReadOnly = true;
				}
			}
			else if(apcPurpose == EExtAPCPurpose.HSS_DryPurge)
			{
				// DryPurge圧用変更前のポートを利用可能に戻す
				if(_apcCtrlModeTable.ContainsKey(_extDryPurgeAPCInvisibleView.Value))
				{
					// Same unlock step as for vial pressure, applied to the previous dry purge
					// port.
					_apcCtrlModeTable[_extDryPurgeAPCInvisibleView.Value].ReadOnly = false;
				}
				// DryPurge圧用に変更されたポート保存用
				_extDryPurgeAPCInvisibleView.Value = apcLocalPort;

				// 拡張HSS用に変更したポートに対応するAPCの制御モードを圧力へ変更する
				if(_apcCtrlModeTable.ContainsKey(apcLocalPort))
				{
					// As for vial pressure, the new dry purge port's control mode is forced to
					// Press and locked.
					_apcCtrlModeTable[apcLocalPort].Value = AuxAPCControlMode.Press;
					_apcCtrlModeTable[apcLocalPort].ReadOnly = true;
				}
			}
		}
    }
}
