/*
 * Holds the method parameters of an optional column-outlet module on one GC line: APC pressure,
 * backflush settings, valve switching and its time program, a second column and up to three
 * restrictor flows. The constructor stores the module, injector, pressure-unit, CRG and flow-type
 * configuration, then Initialize builds every entry and enables each one only for the unit types
 * and ports it applies to. SendBy writes the available backflush and APC values to the instrument
 * interface as floats, and UpdateBy reads the same values back. UpdateByOtherIDMethod copies
 * values from an instance that has another ID, and InitializeBy refreshes the restrictor flows
 * from a device value provider.
 */
using System;
using System.Linq;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.Unit;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.GCInfrastructureServices;


namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// As an ILineModuleMethod, this type lets callers ask which line, AFT number, name and unit
    /// type the module has. Each of those getters returns a fixed default when no module
    /// configuration was given.
    /// </summary>
    public class AFTMethod : StructDataBase<AFTMethod>, ILineModuleMethod
    {
        #region メソッド内容
        /// <summary>
        /// バックフラッシュの列
        /// </summary>
        public AFTBackFlush BackFlush { get; private set; }

        /// <summary>
        /// APC入力インジェクション圧力
        /// </summary>
        public PressureDoubleDataInput APCPressure { get; private set; }

        /// <summary>
        /// バルブ切り替え
        /// </summary>
        public AFTSwiching Switching { get; private set; }

        /// <summary>
        /// SwitchingPGM
        /// </summary>
        public CollectionData<DoubleData> SwitchingPGM { get; private set; }

        /// <summary>
        /// 第２カラム情報
        /// </summary>
        public ColumnMethod Column2ndInfo { get; private set; }
        /// <summary>
        /// R1
        /// </summary>
        public DoubleDataInput R1Flow { get; private set; }

        /// <summary>
        /// R2
        /// </summary>
        public DoubleDataInput R2Flow { get; private set; }

        /// <summary>
        /// R3
        /// </summary>
        public DoubleDataInput R3Flow { get; private set; }
        #endregion

        #region その他

        /// <summary>
        /// This ID is only stored and handed back to CreateChangedWithParams; Initialize does not
        /// read it.
        /// </summary>
        string _flowControlModeID = string.Empty;

        /// <summary>
        /// This is null when no module is fitted, and in that case the base receives false as its
        /// availability flag. Initialize and the getters then fall back to fixed defaults such as
        /// Line1 and AFT1.
        /// </summary>
        AFTModuleConfig _aftConfig;
        GCPressureUnitMax _gcUnit;
        InjModuleConfig _injConfig;
        GCCRG _crgConfig;
        FlowUnitType _aftApcFlowType;

        #endregion

        #region メソッド

        /// <summary>
        /// Copies every value from an instance built under another ID into this instance's own
        /// entries, so the entry IDs stay this instance's while the values follow the source. A
        /// null argument throws on the first member access.
        /// </summary>
        internal void UpdateByOtherIDMethod(AFTMethod otherIDMethod)
        {
            this.BackFlush.UpdateByOtherIDMethod(otherIDMethod.BackFlush);

            this.APCPressure.UpdateByDoubleValue(otherIDMethod.APCPressure.GetDoubleValue());

            this.Switching.UpdateByOtherIDMethod(otherIDMethod.Switching);

            // The program is cleared before refilling so that the result holds exactly the
            // source's entries instead of appending to the old ones. If the element default is not
            // an IValueDouble, the program is left empty.
            this.SwitchingPGM.Clear();
            var defValue = this.SwitchingPGM.EntryMetaData.GetDefault() as IValueDouble;
            if (defValue != null)
            {
                foreach (var value in otherIDMethod.SwitchingPGM.OfType<DoubleData>())
                {
                    //空エントリは表示されないはずだが、追加しておく
                    var newValue = defValue.CreateChanged(value.GetDoubleValue());
                    // Each source value is wrapped through this collection's own entry metadata,
                    // not the source's, so the new entries belong to this collection.
                    var newIDData = this.SwitchingPGM.EntryMetaData.CreateChanged(newValue);
                    this.SwitchingPGM.Add(newIDData);
                }
            }

            this.Column2ndInfo.UpdateByOtherIDMethod(otherIDMethod.Column2ndInfo);

            this.R1Flow.UpdateByDoubleValue(otherIDMethod.R1Flow.GetDoubleValue());
            this.R2Flow.UpdateByDoubleValue(otherIDMethod.R2Flow.GetDoubleValue());
            this.R3Flow.UpdateByDoubleValue(otherIDMethod.R3Flow.GetDoubleValue());
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">表示名</param>
        /// <param name="aftConfig">AFT数(1-2)、搭載していないならnull</param>
        /// <param name="injConfig">検出器対応可</param>
        /// <param name="gcUnit">ユニット単位</param>
        /// <param name="flowControlModeID">flow control mode id</param>
        /// <param name="crgConfig">crgConfig or null</param>
        /// <param name="aftApcFlowType">AFTAPC流量の種類</param>
        public AFTMethod(string id, string displayName, AFTModuleConfig aftConfig, InjModuleConfig injConfig, GCPressureUnitMax gcUnit, string flowControlModeID, GCCRG crgConfig, FlowUnitType aftApcFlowType)
            : base(id, displayName, (aftConfig != null) && (aftConfig.IsUsing()), false)
        {
            // Initialize reads _aftConfig, _gcUnit and _aftApcFlowType, so all fields are assigned
            // before it is called.
            this._aftConfig = aftConfig;
            this._injConfig = injConfig;

            this._gcUnit = gcUnit;
            this._crgConfig = crgConfig;

            this._flowControlModeID = flowControlModeID;
            this._aftApcFlowType = aftApcFlowType;

            this.Initialize();
        }


        private void Initialize()
        {
            var uStr = new Calvetix.GCDriver.Unit.UnitStrings();

            // One creator, seeded with this method's ID, produces the IDs of all child entries.
            EntryIDCreator creator = new EntryIDCreator(this.GetID());

            GCZEnumResourceProvider provider = new GCZEnumResourceProvider();
            DoubleFloatConverter converter = new DoubleFloatConverter();

            //-----------------------------------------------
            // Pressure
            //-----------------------------------------------
            var lineNo = (this._aftConfig != null) ? this._aftConfig.LineNo.GetEnumValue() : ELineNo.Line1;
            // With no module configured, the entries are built as for Line1, a BackFlash unit and
            // no APC port.
            var unitType = (this._aftConfig != null) ? this._aftConfig.UnitType.GetEnumValue() : AFTType.BackFlash;
            var port = (this._aftConfig != null) ? this._aftConfig.APCPort.GetEnumValue() : FlowPort_General.None;
            var restrictors = (this._aftConfig != null) ? this._aftConfig.Restrictors.NumberOfRestrictors.GetEnumValue() : ENumOfRestrictor.Two;

            var columnOutPressureDisplayName = this.GetColumOutPressureDisplayName(unitType);
            var maxkPa = this._gcUnit.MaxkPa.GetDoubleValue();
            // The default APC pressure is 120.0 kPa for Switch or Divider units and 40.0 kPa
            // otherwise. For example, a BackFlash unit starts at 40.0, within a range of 0 to the
            // unit's MaxkPa in 0.1 steps.
            var defaultValue = (unitType == AFTType.Switch || unitType == AFTType.Divider) ? 120.0 : 40.0;
            
            // The availability argument is true only for an available module with an APC port;
            // with port None the entry still exists, but its flag is false.
            this.APCPressure = new PressureDoubleDataInput(creator.Create(() => this.APCPressure),
                columnOutPressureDisplayName,
                defaultValue,   uStr.Get(UnitStrings.Eid.Unit_KPa), 0, maxkPa, 0.1, 
                (this.IsAvailable() && (port != FlowPort_General.None)), 
                false, new GCPressureMetaData(this._gcUnit));

          
            // BackFlush uses the same availability rule as APC pressure and also receives the unit
            // type and pressure unit.
            this.BackFlush = new AFTBackFlush(creator.Create(() => this.BackFlush),
                MethodResource.BackFlush, this.IsAvailable() && (port != FlowPort_General.None), unitType, this._gcUnit);

            //SubProgramの設定（Switchingで使うProgramのEntryCount）
            bool isSwitchingPGMEnable
                = this.IsAvailable() && ((unitType == AFTType.Switch) || (unitType == AFTType.Divider));

            // The element ID is the program's own ID followed by ".Element". Each step is a time
            // in minutes from 0.01 to 9999.99, defaulting to 0.01. The element and the collection
            // are both enabled only for Switch and Divider units.
            var switchingPGMElement
                = new DoubleData(creator.Create(() => this.SwitchingPGM) + ".Element",
                        MethodResource.AFTSwitchingProgramElement, 0.01, uStr.Get(UnitStrings.Eid.Unit_min), 0.01, 9999.99, 0.01, isSwitchingPGMEnable, false);

            this.SwitchingPGM
                = new CollectionData<DoubleData>(creator.Create(() => this.SwitchingPGM),
                    MethodResource.AFTSwitchingProgram, switchingPGMElement, isSwitchingPGMEnable, false);

            //-----------------------------------------------
            // Switching
            //-----------------------------------------------
            var isSwitchingEnable = (this.IsAvailable() && (unitType == AFTType.Switch));

            // Unlike SwitchingPGM, Switching and the second column are enabled only for Switch
            // units, not for Divider units.
            this.Switching
                = new AFTSwiching(creator.Create(() => this.Switching),
                    MethodResource.SecondColumn, isSwitchingEnable);

            this.Column2ndInfo
                = new ColumnMethod(creator.Create(() => this.Column2ndInfo),
                    MethodResource.SecondColumnInfo, MethodResource.SecondColumnInfo,
                    isSwitchingEnable, lineNo, this._aftApcFlowType);

            //-----------------------------------------------
            // Restrictor
            //-----------------------------------------------
            var restrictrorFlowDisplayName = (unitType == AFTType.BackFlash) ? MethodResource.RestrictorFlow : MethodResource.Restrictor1Flow;
            // R1 is enabled for every available module. It carries the single-restrictor label for
            // BackFlash units and the restrictor-1 label otherwise. Its upper limit is
            // float.MaxValue widened to double, which matches the float conversion applied
            // elsewhere.
            this.R1Flow
                = new DoubleDataInput(creator.Create(() => this.R1Flow),
                    restrictrorFlowDisplayName, 0,                  uStr.Get(UnitStrings.Eid.Unit_mL_min), 0, Convert.ToDouble(float.MaxValue), 0.1, this.IsAvailable(), false);

            // R2 is enabled only for Switch or Divider units.
            var isR2FlowEnable = this.IsAvailable() && (unitType == AFTType.Switch || unitType == AFTType.Divider);
            this.R2Flow
                = new DoubleDataInput(creator.Create(() => this.R2Flow),
                    MethodResource.Restrictor2Flow, 0, uStr.Get(UnitStrings.Eid.Unit_mL_min), 0, Convert.ToDouble(float.MaxValue), 0.1, isR2FlowEnable, false);

            // R3 needs R2's conditions plus a module configured with three restrictors. Because &&
            // short-circuits, _aftConfig is dereferenced only after IsAvailable() and
            // isR2FlowEnable are both true.
            var restrictor3 = this.IsAvailable() && isR2FlowEnable && this._aftConfig.Restrictors.NumberOfRestrictors.GetEnumValue() == ENumOfRestrictor.Three;

            this.R3Flow
                = new DoubleDataInput(creator.Create(() => this.R3Flow),
                    MethodResource.Restrictor3Flow, 0, uStr.Get(UnitStrings.Eid.Unit_mL_min), 0, Convert.ToDouble(float.MaxValue), 0.1, restrictor3, false);
        }

        /// <summary>
        /// Chooses the APC pressure label from the unit type. Divider gets its own label, Switch
        /// and HeartCut share the switch label, and BackFlash or any other type uses the APC label.
        /// </summary>
        private string GetColumOutPressureDisplayName(AFTType aftType)
        {
            if (aftType == AFTType.BackFlash)
            {
                return MethodResource.AFTColumnOutAsAPC;
            }
            else if (aftType == AFTType.Divider)
            {
                return MethodResource.AFTColumnOutAsDivider;
            }
            //Switchingの場合
            else if ((aftType == AFTType.Switch) || (aftType == AFTType.HeartCut))
            {
                return MethodResource.AFTColumnOutAsSwitch;
            }
            else
            {
                return MethodResource.AFTColumnOutAsAPC;
            }
        }

        /// <summary>
        /// Rebuilds through CreateChangedWithParams with the same ID, display name and
        /// configuration objects the constructor received, so the changed copy goes through an
        /// identical Initialize.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return base.CreateChangedWithParams(value, this.GetID(), this.GetDisplayName(), this._aftConfig, this._injConfig, this._gcUnit, this._flowControlModeID, this._crgConfig, this._aftApcFlowType);
        }
        #endregion

        #region ILineModuleMethod メンバ

        /// <summary>
        /// Returns Line1 without a module configuration, which is the same fallback Initialize
        /// uses.
        /// </summary>
        public ELineNo GetLineNo()
        {
            if (this._aftConfig == null)
            {
                //見つからなかったらLine1とする
                return ELineNo.Line1;
            }

            return this._aftConfig.LineNo.GetEnumValue();
        }

        #endregion

        /// <summary>
        /// deviceのAFT情報で初期化
        /// </summary>
        /// <param name="valueProvider">device</param>
        public void InitializeBy(IValueProvider valueProvider)
        {
            // Only the three restrictor flows are refreshed from the device. Each current value is
            // passed to the provider, and whatever it returns is stored.
            var updatedR1Flow = valueProvider.CreateUpdated(this.R1Flow.GetValue());
            this.R1Flow.Update(updatedR1Flow);

            var updatedR2Flow = valueProvider.CreateUpdated(this.R2Flow.GetValue());
            this.R2Flow.Update(updatedR2Flow);

            var updatedR3Flow = valueProvider.CreateUpdated(this.R3Flow.GetValue());
            this.R3Flow.Update(updatedR3Flow);
        }

        /// <summary>
        /// Without a module configuration this reports AFT1.
        /// </summary>
        public AFTNo GetPortNo()
        {
            if (this._aftConfig == null)
            {
                //見つからなかったらAFT1とする
                return AFTNo.AFT1;
            }

            return this._aftConfig.AFTNo.GetEnumValue();
        }

        public string GetAFTName()
        {
            if (this._aftConfig == null)
            {
                //見つからなかったら空白文字とする
                return string.Empty;
            }
            return this._aftConfig.Name.GetStringValue();
        }

        public AFTType GetAFTType()
        {
            if (this._aftConfig == null)
            {
                //見つからなかったらNotUsedとする
                return AFTType.None;
            }

            return this._aftConfig.UnitType.GetEnumValue();
        }

        /// <summary>
        /// Sends each backflush setting to the instrument only when its entry is available,
        /// narrowing doubles to float; a null controller means nothing is sent. APCPressure is sent
        /// as the backflush-off APC pressure, and BackFlush.APCPressBF as the backflush-on APC
        /// pressure.
        /// </summary>
        internal void SendBy(IGCZInstrumentAFT aftCtrl)
        {
            var converter = new DoubleFloatConverter();
            {
                var aftBF = aftCtrl;
                if (aftBF != null)
                {
                    if (this.BackFlush.StartTimeBF.IsAvailable())
                    {
                        aftBF.SetBackFlushTime(converter.ToFloat(this.BackFlush.StartTimeBF.GetDoubleValue()));
                    }
                    if (this.BackFlush.EnableBF.IsAvailable())
                    {
                        aftBF.SetBackFlushMode(this.BackFlush.EnableBF.GetBoolValue());
                    }
                    if (this.APCPressure.IsAvailable())
                    {
                        aftBF.SetBackFlushOffAPCPressure(converter.ToFloat(this.APCPressure.GetDoubleValue()));
                    }
                    if (this.BackFlush.APCPressBF.IsAvailable())
                    {
                        aftBF.SetBackFlushOnAPCPressure(converter.ToFloat(this.BackFlush.APCPressBF.GetDoubleValue()));
                    }
                    if (this.BackFlush.InjPressBF.IsAvailable())
                    {
                        aftBF.SetBackFlushOnInjPressure(converter.ToFloat(this.BackFlush.InjPressBF.GetDoubleValue()));
                    }
                }
            }
        }

        /// <summary>
        /// Works as the mirror of SendBy: it reads the same five settings under the same
        /// availability checks and widens each float back to double. Entries that are not available
        /// keep their current values.
        /// </summary>
        internal void UpdateBy(IGCZInstrumentAFT aftCtrl)
        {
            var converter = new DoubleFloatConverter();
            {
                var aftBF = aftCtrl;
                if (aftBF != null)
                {
                    if (this.BackFlush.StartTimeBF.IsAvailable())
                    {
                        this.BackFlush.StartTimeBF.UpdateByDoubleValue(converter.ToDouble(aftBF.GetBackFlushTime()));
                    }
                    if (this.BackFlush.EnableBF.IsAvailable())
                    {
                        this.BackFlush.EnableBF.UpdateByBoolValue(aftBF.GetBackFlushMode());
                    }
                    if (this.APCPressure.IsAvailable())
                    {
                        this.APCPressure.UpdateByDoubleValue(converter.ToDouble(aftBF.GetBackFlushOffAPCPressure()));
                    }
                    if (this.BackFlush.APCPressBF.IsAvailable())
                    {
                        this.BackFlush.APCPressBF.UpdateByDoubleValue(converter.ToDouble(aftBF.GetBackFlushOnAPCPressure()));
                    }
                    if (this.BackFlush.InjPressBF.IsAvailable())
                    {
                        this.BackFlush.InjPressBF.UpdateByDoubleValue(converter.ToDouble(aftBF.GetBackFlushOnInjPressure()));
                    }
                }
            }
        }
    }
}
