/*
 * Connects a GC method's editable values to a gas flow calculation engine so that editing one
 * value can refresh the others. The constructor builds one GC2GasFlowCalc from the method data and
 * registers an IParameterProvider for each relevant item on Line1 and Line2, keyed by the item's
 * ID. Update routes an edited value to its provider, which pushes it into the engine, and returns
 * the IDs the caller should refresh. CreateUpdated then asks the matching provider for that item's
 * value as the engine now holds it. When the injector control option applies, Update also reads
 * results back, rounds them to display digits and feeds them into the engine again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.TalleDex.GC2Def;

using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCInfrastructureServices;

using Calvetix.GCDriver.GC2030GasFlowCalc;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;

namespace Calvetix.GCDriver.GC2030GasFlowCalc
{
    /// <summary>
    ///  ガス流量関連の計算を管理するクラスです。
    /// </summary>
    public class GasFlowCalcValueProvider : IValueProvider
    {
        /// <summary>
        /// ガス流量関連の計算で使用する圧力単位コントロール情報です。
        /// </summary>
        GCPressureUnitMax _unitInfo;
        /// <summary>
        /// ガス流量関連の計算を行うエンジンです。
        /// </summary>
        GC2GasFlowCalc _gasFlowCalc;
        /// <summary>
        /// メソッドデータリファレンスです。
        /// </summary>
        GCZMethodData _refMethodData;
        /// <summary>
        /// ガス流量計算用のパラメーターを管理する
        /// </summary>
        List<IParameterProvider> _paramProviders = new List<IParameterProvider>();
        /// <summary>
        /// オプション設計を保持します。
        /// </summary>
        GC2030OptionalSettings _settings = new GC2030OptionalSettings();
        /// <summary>
        /// Line1 内径の表示桁数
        /// </summary>
        int _line1ColumFlowDecimalPlaces = 1;
        /// <summary>
        /// Line2 内径の表示桁数
        /// </summary>
        int _line2ColumFlowDecimalPlaces = 1;

        /// <summary>
        /// メソッドデータを指定して初期化します。
        /// </summary>
        /// <param name="refMethodData">
        /// GC メソッドデータです。
        /// </param>
        public GasFlowCalcValueProvider(GCZMethodData refMethodData)
        {
            // The reference is kept so that the Update* helpers and the control mode ID properties
            // can read the current items from it later.
            _refMethodData = refMethodData;//computerd and inited value is here

            // One engine is created per provider and shared by every call below, so a value pushed
            // in by one Update is visible to later reads.
            _gasFlowCalc = new GC2GasFlowCalc(refMethodData);
            _unitInfo = refMethodData.ConfigData.GCGeneral.PressUnitMax;
            // Column flow display digits are read once here from the Inj1 and Inj2 carrier gas
            // items. In Flow mode, UpdateGasFlowCalc later uses them to round the column flow.
            _line1ColumFlowDecimalPlaces = refMethodData.InjsMethod.Inj1Method.CarrierGas.ColumnFlow.GetDecimalPlaces();
            _line2ColumFlowDecimalPlaces = refMethodData.InjsMethod.Inj2Method.CarrierGas.ColumnFlow.GetDecimalPlaces();

            // The oven temperature provider is registered first, before any line-specific
            // provider.
            _paramProviders.Add(new ColumnTempProvider(refMethodData.OvenMethod.Temp));
            // Line1 is registered before Line2. When an ID is registered twice, FirstOrDefault
            // elsewhere in this class returns the provider registered earliest.
            foreach (ELineNo lineNo in new List<ELineNo> { ELineNo.Line1, ELineNo.Line2 })
            {
                GCLineModuleConfigData config = refMethodData.ConfigData.GetLineConfigData(lineNo);
                GCLineModuleMethodData method = refMethodData.GetLineMethodData(lineNo);
                // Injector parameters are registered only when the line's injector is available.
                // Otherwise, edits to those IDs find no provider and Update returns an empty list
                // for them.
                if (method.Inj.IsAvailable())
                {
                    // Split mode and control mode are enum items held as strings and converted to
                    // a float code when pushed into the engine. Each double item below is tied to
                    // the engine parameter given as the third argument.
                    _paramProviders.Add( new EnumParamProvider<SPLMode>(lineNo, method.Inj.InjMode, GasFlowParamID.ID_SPLITMODE) ) ;
                    _paramProviders.Add( new EnumParamProvider<CARCtrlMode>(lineNo, method.Inj.CarrierGas.FlowCtrlMode, GasFlowParamID.ID_CONTROLMODE) ) ;
                    _paramProviders.Add( new DoubleParamProvider(lineNo, method.Inj.CarrierGas.Pressure, GasFlowParamID.ID_CARRIERPRESS) ) ;
                    _paramProviders.Add( new DoubleParamProvider(lineNo, method.Inj.CarrierGas.TotalFlow, GasFlowParamID.ID_TOTALFLOW) ) ;
                    _paramProviders.Add( new DoubleParamProvider(lineNo, method.Inj.CarrierGas.ColumnFlow, GasFlowParamID.ID_COLUMNFLOW) ) ;
                    _paramProviders.Add( new DoubleParamProvider(lineNo, method.Inj.CarrierGas.LinearVelocity, GasFlowParamID.ID_VELOCITY) ) ;
                    _paramProviders.Add( new DoubleParamProvider(lineNo, method.Inj.CarrierGas.PurgeFlow, GasFlowParamID.ID_PURGEFLOW) ) ;
                    _paramProviders.Add( new DoubleParamProvider(lineNo, method.Inj.CarrierGas.SplitRatio, GasFlowParamID.ID_SPLITRATIO) ) ;
                }

                // Each available detector with an available discharged gas flow gets its own
                // provider, and all of them map to the same ID_DISCHARGEDGASFLOW parameter of the
                // line.
                foreach( DetMethod det in method.OrderdDets )
                {
                    if ( det.IsAvailable() && det.DischGasFlow.IsAvailable() )
                    {
                        _paramProviders.Add(new DoubleParamProvider(lineNo, det.DischGasFlow, GasFlowParamID.ID_DISCHARGEDGASFLOW) ) ;
                    }
                }

                // For the AFT unit, the three pressures use the updating provider. Dead time, back
                // flush flows, velocity and restrictor flows use the no-update provider: edits to
                // them are not pushed into the engine, and they are only read back out of it.
                if (method.AFT.IsAvailable())
                {
                    _paramProviders.Add( new DoubleParamProvider(lineNo, method.AFT.APCPressure, GasFlowParamID.ID_AFT_APCPRESS) ) ;
                    _paramProviders.Add( new DoubleParamProvider(lineNo, method.AFT.BackFlush.APCPressBF, GasFlowParamID.ID_AFT_BFAPCPRESS) ) ;
                    _paramProviders.Add( new DoubleParamProvider(lineNo, method.AFT.BackFlush.InjPressBF, GasFlowParamID.ID_AFT_BFCARPRESS) ) ;
                    _paramProviders.Add( new DoubleParamProviderNoUpdate(lineNo, method.AFT.BackFlush.DeadTimeBF, GasFlowParamID.ID_AFT_DEADTIME) ) ;
                    _paramProviders.Add( new DoubleParamProviderNoUpdate(lineNo, method.AFT.BackFlush.ColumnFlowBF, GasFlowParamID.ID_AFT_BFFLOW) ) ;
                    _paramProviders.Add( new DoubleParamProviderNoUpdate(lineNo, method.AFT.BackFlush.LVelocityBF, GasFlowParamID.ID_AFT_BFVELOCITY) ) ;
                    _paramProviders.Add( new DoubleParamProviderNoUpdate(lineNo, method.AFT.BackFlush.RestrictorFlowBF, GasFlowParamID.ID_AFT_BFRESFLOW) ) ;
                    _paramProviders.Add( new DoubleParamProviderNoUpdate(lineNo, method.AFT.R1Flow, GasFlowParamID.ID_AFT_RESFLOW1) ) ;
                    // The extra AFT items depend on the configured unit type. A divider adds the
                    // second and third restrictor flows, and a switch adds the second column's
                    // flow, velocity, recovery rate and geometry. None or any other value adds
                    // nothing.
                    switch (config.AFT.UnitType.GetEnumValue())
                    {
                        case AFTType.Divider:
                            _paramProviders.Add(new DoubleParamProviderNoUpdate(lineNo, method.AFT.R2Flow, GasFlowParamID.ID_AFT_RESFLOW2));
                            _paramProviders.Add(new DoubleParamProviderNoUpdate(lineNo, method.AFT.R3Flow, GasFlowParamID.ID_AFT_RESFLOW3));
                            break;
                        case AFTType.Switch:
                            _paramProviders.Add(new DoubleParamProvider(lineNo, method.AFT.Switching.LVelocity, GasFlowParamID.ID_AFT_2ndColVELOCITY));
                            _paramProviders.Add(new DoubleParamProvider(lineNo, method.AFT.Switching.Flow, GasFlowParamID.ID_AFT_2ndColFlow));
                            _paramProviders.Add(new DoubleParamProviderNoUpdate(lineNo, method.AFT.Switching.Rate, GasFlowParamID.ID_AFT_HTCTRECOVERY));
                            _paramProviders.Add(new EnumParamProvider<ColumnType>(lineNo, method.AFT.Column2ndInfo.ColumnType, GasFlowParamID.ID_AFT_2NDCOLTYPE));
                            _paramProviders.Add(new DoubleParamProvider(lineNo, method.AFT.Column2ndInfo.Length, GasFlowParamID.ID_AFT_2NDCOLLENGTH));
                            _paramProviders.Add(new DoubleParamProvider(lineNo, method.AFT.Column2ndInfo.Diameter, GasFlowParamID.ID_AFT_2NDCOLDIAMETER));
                            _paramProviders.Add(new DoubleParamProvider(lineNo, method.AFT.Column2ndInfo.Thickness, GasFlowParamID.ID_AFT_2NDCOLFILMTHICK));
                            break;
                        case AFTType.None:
                        default:
                            break;
                    }
                }

                // Column type and geometry are registered last for each line, and only when the
                // line's column is available.
                if ( method.Column.IsAvailable() )
                {
                    _paramProviders.Add( new EnumParamProvider<ColumnType>(lineNo, method.Column.ColumnType, GasFlowParamID.ID_COLUMN_TYPE) ) ;
                    _paramProviders.Add( new DoubleParamProvider(lineNo, method.Column.Length, GasFlowParamID.ID_COLUMN_LENGTH) ) ;
                    _paramProviders.Add( new DoubleParamProvider(lineNo, method.Column.Diameter, GasFlowParamID.ID_COLUMN_DIAMETER) ) ;
                    _paramProviders.Add( new DoubleParamProvider(lineNo, method.Column.Thickness, GasFlowParamID.ID_COLUMN_FILMTHICK) ) ;
                }
            }
        }

        /// <summary>
        /// 初期化します。
        /// </summary>
        public GasFlowCalcValueProvider() :
            this(new GCZMethodData())
        {
        }

        /// <summary>
        /// IValueProvider に含められる IValueData の ID 一覧を返します。
        ///　この一覧は、後で ダイアログ の Template を作るために利用できます。
        /// </summary>
        /// <returns></returns>
        public List<string> GetAllRelatedIDList()
        {
            // IDs come back in registration order and include the oven temperature provider. An ID
            // registered twice appears twice.
            List<string> allIDs = new List<string>();
            _paramProviders.ForEach(one => { allIDs.Add(one.GetID()); });

            return allIDs;
        }

        /// <summary>
        /// 引数で渡された IValue の変更を反映させます。 
        /// </summary>
        /// <param name="value">
        /// 変更があった IValue データです。　
        /// </param>
        /// <returns>
        /// 派生して変更を要求されるべきデータの ID リストを返却します。
        /// 一覧は、必ずしも ダイアログ の Template と同じ内容でなくてもいいです。
        /// </returns>
        public List<string> Update(Calvetix.GCKeyValueMetaData.IValueAbstruct value)
        {
            List<string> ids = new List<string>();

            // 対象値を探し、変更を反映
            IParameterProvider provider =
                _paramProviders.FirstOrDefault(one => one.GetID() == value.GetID());

            // An ID with no registered provider changes nothing and yields an empty list.
            if (provider == null )
            {
                return ids;
            }

            // The provider pushes the new value into the shared engine. No-update providers ignore
            // it.
            provider.Update(_gasFlowCalc, value);

            ELineNo lineNo = provider.GetLineNo();
            List<IParameterProvider> sameProviders = null;
            if (lineNo == ELineNo.NotInLine)
            {
                // A change to a shared (NotInLine) parameter affects every line, so all line-specific
                // providers are reported. Other NotInLine providers are left out.
                sameProviders = _paramProviders.FindAll(one => one.GetLineNo() != ELineNo.NotInLine);
            }
            else
            {
                // Example: editing a Line1 column length reports every other Line1 provider plus
                // the NotInLine ones, but no Line2 provider.
                sameProviders = _paramProviders.FindAll(one => ((one.GetLineNo() == provider.GetLineNo()) || (one.GetLineNo() == ELineNo.NotInLine)));
            }
            sameProviders.ForEach(one => { ids.Add(one.GetID()); });
            // The edited value itself is dropped from the refresh list; every other provider on
            // the same line, plus those for ELineNo.NotInLine, stays in it.
            ids.RemoveAll(one => one == provider.GetID());

            // ガス流量計算
            if (_settings.InjMethodCtrlOnly
                && value.GetID().Substring(0, 3) == "Inj" && value.GetID().Substring(4, 6) == "Method")
            {
                // The ID check above needs an ID of at least ten characters shaped like
                // Inj?Method, such as one starting with Inj1Method or Inj2Method. Any matching ID
                // that does not start with Inj2Method is treated as Line1.
                short line_no = value.GetID().StartsWith("Inj2Method") ? (short)2 : (short)1;
                // The control mode provider is looked up by the ID of the carrier flow control
                // mode item in the referenced method data, not by the edited ID.
                string mode_id = line_no == 2 ? _line2InjCarCtrlModeID : _line1InjCarCtrlModeID;

                EnumParamProvider<CARCtrlMode> param =
                    _paramProviders.FirstOrDefault(one => one.GetID() == mode_id) as EnumParamProvider<CARCtrlMode>;

                // If that mode item was never registered, for example because the injector is
                // unavailable, no recalculation happens and the edited ID stays out of the
                // returned list.
                if (param != null)
                {
                    CARCtrlMode mode = param.GetCurrentValue();
                    // The recalculation follows the line's current carrier control mode as held by
                    // its provider, not the edited value. If that mode string cannot be parsed,
                    // GetCurrentValue returns default(CARCtrlMode), and UpdateGasFlowCalc only
                    // acts on Press, Flow or LinerVel.
                    UpdateGasFlowCalc(mode, line_no);

                    // The edited ID is added back after the recalculation, so the caller re-reads
                    // the value it just edited once the engine holds the rounded results.
                    ids.Add(value.GetID());
                }

            }

            return ids;
        }

        /// <summary>
        /// Returns the ID of the Line1 carrier flow control mode item, or an empty string when
        /// there is no method data. Update uses it to find the matching enum provider.
        /// </summary>
        private string _line1InjCarCtrlModeID
        {
            get
            {
                if (_refMethodData != null)
                {
                    return _refMethodData.InjsMethod.Inj1Method.CarrierGas.FlowCtrlMode.GetID();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the Line2 counterpart of the ID above, with the same empty string fallback.
        /// </summary>
        private string _line2InjCarCtrlModeID
        {
            get
            {
                if (_refMethodData != null)
                {
                    return _refMethodData.InjsMethod.Inj2Method.CarrierGas.FlowCtrlMode.GetID();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Pushes an already rounded value into the engine through the provider registered under
        /// that value's ID. A null value or an unregistered ID is ignored without notice.
        /// </summary>
        private void UpdateProviderByRownded(IValueDouble newValue)
        {
            if (newValue == null)
            {
                return;
            }

            IParameterProvider provider =
                _paramProviders.FirstOrDefault(one => one.GetID() == newValue.GetID());

            if (provider == null)
            {
                return;
            }

            provider.Update(_gasFlowCalc, newValue);
        }

        /// <summary>
        /// スプリット比を更新します。
        /// </summary>
        /// <param name="lineNo">
        /// 対象のラインNoです。
        /// </param>
        /// <param name="rounded">
        /// 更新する値です。
        /// </param>
        private void UpdateSplitRatio(short lineNo, double rounded)
        {
            // Line number 2 selects Inj2Method, and any other number selects Inj1Method.
            InjMethod method =
                (lineNo == 2) ? _refMethodData.InjsMethod.Inj2Method : _refMethodData.InjsMethod.Inj1Method;

            // The item's current value serves only as a template for CreateChanged. The changed
            // value is then matched to its provider by its own ID. If the current value is not a
            // double, newValue is null and nothing is updated.
            IValueDouble currentValue = method.CarrierGas.SplitRatio.GetValue() as IValueDouble;
            IValueDouble newValue = currentValue == null ? null : currentValue.CreateChanged(rounded) as IValueDouble;
            UpdateProviderByRownded(newValue);
        }

        /// <summary>
        /// Follows the same pattern as UpdateSplitRatio, applied to the carrier gas pressure item.
        /// The number passed in has already been converted back to kPa.
        /// </summary>
        private void UpdatePress(short lineNo, double rounded)
        {
            InjMethod method =
                (lineNo == 2) ? _refMethodData.InjsMethod.Inj2Method : _refMethodData.InjsMethod.Inj1Method;

            IValueDouble currentValue = method.CarrierGas.Pressure.GetValue() as IValueDouble;
            IValueDouble newValue = currentValue == null ? null : currentValue.CreateChanged(rounded) as IValueDouble;
            UpdateProviderByRownded(newValue);
        }

        /// <summary>
        /// Follows the same pattern, applied to the carrier gas column flow item.
        /// </summary>
        private void UpdateColumnFlow(short lineNo, double rounded )
        {
            InjMethod method =
                (lineNo == 2) ? _refMethodData.InjsMethod.Inj2Method : _refMethodData.InjsMethod.Inj1Method;

            IValueDouble currentValue = method.CarrierGas.ColumnFlow.GetValue() as IValueDouble;
            IValueDouble newValue = currentValue == null ? null : currentValue.CreateChanged(rounded) as IValueDouble;
            UpdateProviderByRownded(newValue);
        }

        /// <summary>
        /// Follows the same pattern, applied to the linear velocity item.
        /// </summary>
        private void UpdateVelocity(short lineNo, double rounded)
        {
            InjMethod method =
                (lineNo == 2) ? _refMethodData.InjsMethod.Inj2Method : _refMethodData.InjsMethod.Inj1Method;

            IValueDouble currentValue = method.CarrierGas.LinearVelocity.GetValue() as IValueDouble;
            IValueDouble newValue = currentValue == null ? null : currentValue.CreateChanged(rounded) as IValueDouble;
            UpdateProviderByRownded(newValue);
        }

        /// <summary>
        /// Gas Flow Calc の要素を計算します。
        /// </summary>
        /// <param name="mode">
        /// CAR制御モードです。
        /// </param>
        /// <param name="lineNo">
        /// ライン指定です。
        /// </param>
        private void UpdateGasFlowCalc(CARCtrlMode mode, short lineNo)
        {
            DoubleFloatConverter converter = new DoubleFloatConverter();

            float total_flow;
            // The value read with ID_SPLITRATIO is the split ratio, even though the variable is
            // named total_flow. It is rounded to one decimal, for example 24.95 becomes 25.0 with
            // AwayFromZero, and every mode branch writes it back.
            _gasFlowCalc.GetParameter(lineNo, GasFlowParamID.ID_SPLITRATIO, out total_flow, false, 0.1f);
            double total_flow_rounded = Math.Round((double)total_flow, 1, MidpointRounding.AwayFromZero);

            // Only the quantity matching the mode is read, rounded and written back: pressure,
            // column flow or linear velocity. The split ratio is written back in each of these
            // three branches. No branch runs for any other mode.
            if (mode == CARCtrlMode.Press)
            {
                float total_press;
                // The engine pressure is read with a 0.001 step and treated as kPa by the
                // converters below.
                _gasFlowCalc.GetParameter(lineNo, GasFlowParamID.ID_CARRIERPRESS, out total_press, false, 0.001f);

                GCPressureMetaData metaData = new GCPressureMetaData(_unitInfo);
                // This converter goes from the engine's kPa to the display unit. The pressure is
                // converted, rounded in the display unit, then converted back so the stored value
                // keeps only the digits the unit allows.
                Calvetix.GCDriver.Unit.PressureUnitConverter toMpaConverter = metaData.CreateConverter(EPressureUnit.Kpa, _unitInfo.PressUnit.GetEnumValue());
                double newPressMpa = toMpaConverter.Convert(total_press);
                // Example: with kPa as the display unit the digits are 2, so 101.2345 becomes
                // 101.23 and converts back unchanged. For another unit, the value is rounded in
                // that unit and then converted back to kPa.
                int newPressDigits = GetPressDecimalPlaces();

                //  新しい値は、設定桁数で足きり
                double newPressRounded = Math.Round(newPressMpa, newPressDigits, MidpointRounding.AwayFromZero);
                Calvetix.GCDriver.Unit.PressureUnitConverter fromMpaConverter = metaData.CreateConverter(_unitInfo.PressUnit.GetEnumValue(), EPressureUnit.Kpa);
                double newPressConverted = fromMpaConverter.Convert(newPressRounded);

                // The split ratio is written before the pressure, and each write goes through its
                // provider into the engine.
                UpdateSplitRatio(lineNo, total_flow_rounded);
                UpdatePress(lineNo, newPressConverted);
            }
            else if (mode == CARCtrlMode.Flow)
            {
                float col_flow;
                // Column flow is read with a 0.01 step and rounded to the digits captured at
                // construction. For example, 1.234 with one digit becomes 1.2.
                _gasFlowCalc.GetParameter(lineNo, GasFlowParamID.ID_COLUMNFLOW, out col_flow, false, 0.01f);
                // Any line number other than 1 uses the Line2 digits.
                int cl_digits = lineNo == 1 ? _line1ColumFlowDecimalPlaces : _line2ColumFlowDecimalPlaces;
                double col_flow_rounded = Math.Round((double)col_flow, cl_digits, MidpointRounding.AwayFromZero);

                UpdateSplitRatio(lineNo, total_flow_rounded);
                UpdateColumnFlow(lineNo, col_flow_rounded);
            }
            else if (mode == CARCtrlMode.LinerVel)
            {
                float velocity;
                // Linear velocity is read with a 0.1 step and rounded to one decimal. For example,
                // 36.25 becomes 36.3 with AwayFromZero.
                _gasFlowCalc.GetParameter(lineNo, GasFlowParamID.ID_VELOCITY, out velocity, false, 0.1f);
                double velocity_rounded = Math.Round((double)velocity, 1, MidpointRounding.AwayFromZero);

                UpdateSplitRatio(lineNo, total_flow_rounded);
                UpdateVelocity(lineNo, velocity_rounded);
            }
        }

        /// <summary>
        /// Returns the pressure display decimals for the configured unit: 2 for kPa, 1 for any unit
        /// other than kPa or psi, and for psi 1 when the digits setting is Default and 3 otherwise.
        /// </summary>
        private int GetPressDecimalPlaces()
        {
            if( _unitInfo.PressUnit.GetEnumValue() == EPressureUnit.Kpa )
            {
                return 2;
            }
            else if( _unitInfo.PressUnit.GetEnumValue() == EPressureUnit.Psi )
            {
                //  設定ファイル参照
                if( _unitInfo.PressDigits.GetEnumValue() == EPressureUnitDidits.Default ) 
                    return 1;
                else
                    return 3;
            }
            else 
            {
                return 1;
            }
        }

        /// <summary>
        ///変更された値を反映した別の値を生成して返します。
        /// </summary>
        /// <param name="refValue">
        ///基準となる値です。
        /// </param>
        /// <returns>
        /// 変更された値を反映した別の値です。
        /// 反映されてない場合は、引数で渡された値を返します。
        /// </returns>
        public IValueAbstruct CreateUpdated(IValueAbstruct refValue)
        {
            // The first provider with the same ID decides the value. An ID without a provider is
            // returned unchanged.
            IParameterProvider provider =
                _paramProviders.FirstOrDefault(one => one.GetID() == refValue.GetID());

            if (provider != null)
            {
                // Double providers read the value out of the engine, while enum providers return
                // their stored string value.
                return provider.GetNewValue(_gasFlowCalc, refValue);
            }
            return refValue;
        }

        /// <summary>
        /// 対象データが変更されたとき利用される コールバックです。
        /// srcData で新しくデータを生成し、結果を返却します。
        /// </summary>
        /// <param name="srcData">
        /// 変更された対象データです。
        /// </param>
        /// <returns>
        /// 新しく生成したデータです。
        /// </returns>
        public IValueProvider CreateChanged(IIDData srcData)
        {
            // A full method data object is used directly as the reference for the new provider.
            GCZMethodData methodData = srcData as GCZMethodData;
            if (methodData != null)
            {
                return new GasFlowCalcValueProvider(methodData);
            }

            // Any other data has its value applied to a fresh default method data, and the new
            // provider is built on that. In both cases, this provider is left as it is.
            IValueAbstruct valueData = srcData.GetValue();
            GCZMethodData newMethodData = new GCZMethodData();
            newMethodData.Update(valueData);
            return new GasFlowCalcValueProvider(newMethodData);
        }
    }

    /// <summary>
    /// Maps a double item to an engine parameter that is read but not written. Update ignores
    /// edits, so the value handed out comes from the engine or, when reading fails, from the
    /// fallback value.
    /// </summary>
    public class DoubleParamProviderNoUpdate : IParameterProvider
    {
        ELineNo _lineNo;
        GasFlowParamID _paramID;
        IValueDouble _defaultValue;
        /// <summary>
        /// The increment defaults to 0.1 and is replaced in the constructor when the item's
        /// metadata provides one.
        /// </summary>
        double _increment = 0.1;
        string _dataID = string.Empty;
        DoubleFloatConverter _converter = new DoubleFloatConverter();

        public DoubleParamProviderNoUpdate(ELineNo lineNo, IIDData targetData, GasFlowParamID paramID)
        {
            _lineNo = lineNo;
            _dataID = targetData.GetID();
            _paramID = paramID;
            // The item's own increment becomes the minimum unit when reading from the engine.
            // Items without increment metadata use 0.1.
            IMetaDataIncrementDouble inc = targetData as IMetaDataIncrementDouble;
            _increment = inc != null ? inc.GetIncrement() : 0.1;
            // The default value serves only as the template for the GetNewValue overload without a
            // reference value. It is null when the item's default is not a double.
            _defaultValue = targetData.GetDefault() as IValueDouble;
        }
        public ELineNo GetLineNo() { return _lineNo; }
        public string GetID() { return _dataID; }

        /// <summary>
        /// 更新しない
        /// </summary>
        /// <param name="gasFlowCalc"></param>
        /// <param name="value"></param>
        public void Update(GC2GasFlowCalc gasFlowCalc, IValueAbstruct value)
        {
        }

        //  更新はせず、現在の値を返します。
        public IValueAbstruct GetNewValue(GC2GasFlowCalc gasFlowCalc, IValueAbstruct refValue)
        {
            // A non-double value, or one with a different ID, is passed back as it is.
            IValueDouble refValueDouble = refValue as IValueDouble;
            if (refValueDouble == null)
            {
                return refValue;
            }

            if (GetID() != refValue.GetID())
            {
                return refValue;
            }

            float minUnit = _converter.ToFloat(_increment);
            float paramValue;
            // The engine value is read for this provider's line and parameter, with the increment
            // as the minimum unit.
            bool ok = gasFlowCalc.GetParameter((short)_lineNo, _paramID, out paramValue, false, minUnit);
            double converted = _converter.ToDouble(paramValue);
            if (!ok)    //  convertedResult == false の時は、以前の値を返す
            {
                converted = refValueDouble.GetValue();
            }
            // Example: with a reference of 1.5, a failed read yields a value created from 1.5,
            // while a successful read of 2.0 yields one created from 2.0.
            return refValueDouble.CreateChanged(converted);
        }

        public IValueAbstruct GetNewValue(GC2GasFlowCalc gasFlowCalc)
        {
            if (_defaultValue == null)
            {
                // Without a double default there is nothing to build from, so null is returned.
                return null;
            }

            float minUnit = _converter.ToFloat(_increment);
            float paramValue;
            bool convertedResult = gasFlowCalc.GetParameter((short)_lineNo, _paramID, out paramValue, false, minUnit);
            // A failed read falls back to the default value, since no earlier value is available
            // here.
            double converted = convertedResult ? _converter.ToDouble(paramValue) : _defaultValue.GetValue();
            return _defaultValue.CreateChanged(converted);
        }


    }

    /// <summary>
    /// Maps an enum item, held as a string, to an engine parameter. Edits are parsed into EnumType
    /// and sent to the engine as a float code. The last accepted string is stored and handed back
    /// whenever a value is requested.
    /// </summary>
    public class EnumParamProvider<EnumType> : IParameterProvider
        where EnumType : struct
    {
        ELineNo _lineNo;
        GasFlowParamID _paramID;
        /// <summary>
        /// Starts as the item's value at construction and is replaced by each string that Update
        /// accepts. GetCurrentValue parses it.
        /// </summary>
        IValueString _currentValue;
        string _dataID = string.Empty;

        public EnumParamProvider(ELineNo lineNo, IIDData targetData, GasFlowParamID gasFlowParamID)
        {
            _lineNo = lineNo;
            _dataID = targetData != null ? targetData.GetID() : string.Empty;
            _currentValue = targetData.GetValue() as IValueString;
            _paramID = gasFlowParamID;
        }

        public ELineNo GetLineNo() { return _lineNo; }
        public string GetID() { return _dataID; }

        public void Update(GC2GasFlowCalc gasFlowCalc, IValueAbstruct value)
        {
            // Values for another ID, non-string values and null or empty strings are ignored, and
            // neither the engine nor the stored value changes.
            if (GetID() != value.GetID()) { return; }

            //  データ型をチェック

            IValueString newValue = value as IValueString;
            if (newValue == null) { return; }

            string strValue = newValue.GetValue();
            if (string.IsNullOrEmpty(strValue)) { return; }

            try
            {
                // Enum.Parse matches member names case-sensitively, for example Press. The enum is
                // then converted to its underlying number as a float for the engine.
                EnumType enumValue = (EnumType)Enum.Parse(typeof(EnumType), strValue);
                float enumValueConverted = (float)Convert.ChangeType(enumValue, typeof(float));
                // The engine is changed before the stored value, so if the engine call throws, the
                // old string is kept.
                gasFlowCalc.ChangeParameter((short)_lineNo, _paramID, enumValueConverted, true);

                // An unknown name makes Enum.Parse throw before the engine or the stored value is
                // touched, and the exception is swallowed.
                _currentValue = _currentValue.CreateChanged(newValue.GetValue());
            }
            catch
            {
                //  Convert 失敗
            }
        }

        public IValueAbstruct GetNewValue(GC2GasFlowCalc gasFlowCalc, IValueAbstruct refValue)
        {
            // The stored string is returned regardless of the engine and the reference value.
            // Neither GetNewValue overload in this class reads enum values back from the engine.
            return _currentValue;
        }

        public IValueAbstruct GetNewValue(GC2GasFlowCalc gasFlowCalc)
        {
            if (_currentValue == null) { return null; }
            string value = _currentValue.GetValue();
            // Returns a new value built from the stored string, or null when nothing was stored.
            return _currentValue.CreateChanged(value);
        }

        internal EnumType GetCurrentValue()
        {
            try
            {
                // Parses the stored string into EnumType. A missing stored value, a null string or
                // an unknown name gives default(EnumType).
                string valueString = _currentValue.GetValue();
                EnumType value = (EnumType)Enum.Parse(typeof(EnumType), valueString);
                return value;
            }
            catch 
            {
            }
            return default(EnumType);
        }
    }

    /// <summary>
    /// Contract between the value provider and its per-item providers. It covers identity (ID and
    /// line), pushing an edit into the shared engine, and building the item's value from the engine
    /// state, either from a reference value or from what the provider stored.
    /// </summary>
    public interface IParameterProvider
    {
        ELineNo GetLineNo();
        string GetID();
        /// <summary>
        /// Receives the edited value and may change the shared engine. The implementations shown
        /// check the ID themselves.
        /// </summary>
        void Update(GC2GasFlowCalc gasFlowCalc, IValueAbstruct value);
        IValueAbstruct GetNewValue(GC2GasFlowCalc gasFlowCalc, IValueAbstruct refValue);

        /// <summary>
        /// This overload has no reference value, so implementations build on what they stored at
        /// construction or at the last update. The two shown return null when they have nothing
        /// stored.
        /// </summary>
        IValueAbstruct GetNewValue(GC2GasFlowCalc gasFlowCalc);
    }

}
