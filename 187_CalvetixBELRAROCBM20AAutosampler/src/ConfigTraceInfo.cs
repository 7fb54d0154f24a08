/*
 * Builds the lists of temperature traces an autosampler exposes: one AUX list and one monitor
 * list, each held in a three-slot array with its own count. The constructor sizes the arrays and
 * zeroes the counts. NotifyConfigChange then reads the configured model, clears both arrays, sets
 * the counts and calls one of two builders that fill the slots starting at index 0. The builders
 * create each trace object once, on first need, and keep it in a field, so later configuration
 * changes put the same objects back into the arrays. AUX and monitor traces for the same sensor
 * are separate objects that carry the same name, unit and signal identity.
 */
using System;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    /// <summary>
    /// Works on the inherited _configData, _numAuxTraces, _auxTraceInfo, _numMonitorTraces and
    /// _monitorTraceInfo members. The ten trace fields below are caches that outlive configuration
    /// changes, while the arrays only hold references to whichever of them the current model uses.
    /// </summary>
    public class ConfigTraceInfo : Calvetix.BELRARO.DataHelper.RCTraceInfo<ConfigData>
    {
        #region "構造体"
        #region AUXの最大トレース数
        /// <summary>
        /// AUXの最大トレース数
        /// </summary>
        private const int MAX_AUX_TRACES = 3;

        /// <summary>
        /// SAMPLER AUX トレース数
        /// </summary>
        private const int SAMPLER_AUX_TRACES = 0;

        /// <summary>
        /// AC + RC AUXCHA トレース数
        /// </summary>
        private const int SAMPLER_AUX_TRACES_AC = 1;

        /// <summary>
        /// 30ACMP AUXCHB トレース数
        /// </summary>
        private const int SAMPLER_AUX_TRACES_30ACMP = 3;

        /// <summary>
        /// 機種詳細設定_RC無 AUXCHA トレース数
        /// </summary>
        private const int SAMPLER_AUX_TRACES_RC = 1;
        #endregion

        #region MONITORの最大トレース数
        /// <summary>
        /// MONITORの最大トレース数
        /// </summary>
        private const int MAX_MONITOR_TRACES = 3;

        /// <summary>
        /// SAMPLER MONITOR トレース数
        /// </summary>
        private const int SAMPLER_MONITOR_TRACES = 0;

        /// <summary>
        /// AC + RC MONITOR トレース数
        /// </summary>
        private const int SAMPLER_MONITOR_TRACES_AC = 1;

        /// <summary>
        /// 30C MONITOR トレース数
        /// </summary>
        private const int SAMPLER_MONITOR_TRACES_30ACMP = 3;

        /// <summary>
        /// 機種詳細設定_RC無 AUXCHA トレース数
        /// </summary>
        private const int SAMPLER_MONITOR_TRACES_RC = 1;
        #endregion

        #endregion

        /// <summary>
        /// AUXトレース情報 庫内温度
        /// </summary>
        Calvetix.UniversalControl.DataInterfaces.IUCAuxTraceInfo _coolerTemp;

        /// <summary>
        /// AUXトレース情報 RC庫内温度
        /// </summary>
        Calvetix.UniversalControl.DataInterfaces.IUCAuxTraceInfo _changerTemp;

        /// <summary>
        /// AUXトレース情報 冷却左
        /// </summary>
        Calvetix.UniversalControl.DataInterfaces.IUCAuxTraceInfo _coolerTempL;

        /// <summary>
        /// AUXトレース情報 冷却中
        /// </summary>
        Calvetix.UniversalControl.DataInterfaces.IUCAuxTraceInfo _coolerTempM;

        /// <summary>
        /// AUXトレース情報 冷却右
        /// </summary>
        Calvetix.UniversalControl.DataInterfaces.IUCAuxTraceInfo _coolerTempR;

        /// <summary>
        /// Monitorトレース情報 庫内温度
        /// </summary>
        Calvetix.UniversalControl.DataInterfaces.IUCMonitorTraceInfo _monitorCoolerTemp;

        /// <summary>
        /// Monitorトレース情報　ＲＣ庫内温度
        /// </summary>
        Calvetix.UniversalControl.DataInterfaces.IUCMonitorTraceInfo _monitorChangerTemp;

        /// <summary>
        /// Monitorトレース情報 冷却左
        /// </summary>
        Calvetix.UniversalControl.DataInterfaces.IUCMonitorTraceInfo _monitorCoolerTempL;

        /// <summary>
        /// Monitorトレース情報 冷却中
        /// </summary>
        Calvetix.UniversalControl.DataInterfaces.IUCMonitorTraceInfo _monitorCoolerTempM;

        /// <summary>
        /// Monitorトレース情報 冷却右
        /// </summary>
        Calvetix.UniversalControl.DataInterfaces.IUCMonitorTraceInfo _monitorCoolerTempR;

        /// <summary>
        /// The arrays are sized to the largest count any model here uses (3, which SIL30ACMP fills
        /// completely). Every slot starts null and both counts start at 0, so both lists are empty
        /// until NotifyConfigChange runs.
        /// </summary>
        public ConfigTraceInfo()
        {
            _numAuxTraces = 0;
            _auxTraceInfo = new IUCAuxTraceInfo[MAX_AUX_TRACES];
            _numMonitorTraces = 0;
            _monitorTraceInfo = new IUCMonitorTraceInfo[MAX_MONITOR_TRACES];
        }

        /// <summary>
        /// 機種詳細設定変更があった場合のはケア
        /// </summary>
        public override void NotifyConfigChange()
        {
            // ASSIGNされていない場合は初期化
            Array.Clear(_auxTraceInfo, 0, _auxTraceInfo.Length);
            // Both arrays are wiped before refilling because each builder writes only the slots it
            // needs. For example, switching from SIL30ACMP (slots 0 to 2) to an AC model without a
            // rack changer (slot 0 only) would otherwise leave the old middle and right rack
            // traces in slots 1 and 2.
            Array.Clear(_monitorTraceInfo, 0, _monitorTraceInfo.Length);

            // 機種情報設定
            switch (_configData.Model)
            {
                // Orca-AC/Orca-AC2/Orca-RC/Orca-RC2
                case CommonData.EnumSamplerType.SIL20AC:
                // SIL20AC and SIL20A share one path. Both counts start at 1 for the cooler trace
                // and rise to 2 with a rack changer, so UseRackChanger true gives 2 AUX and 2
                // monitor traces.
                case CommonData.EnumSamplerType.SIL20A:
                    {
                        // AUXトレース情報数：AUXトレース情報
                        _numAuxTraces = SAMPLER_AUX_TRACES_AC;
                        // MONITORトレース情報数：MONITORトレース情報
                        _numMonitorTraces = SAMPLER_MONITOR_TRACES_AC;

                        // RC有の場合
                        if (_configData.UseRackChanger)
                        {
                            // AUXトレース情報数＋１
                            _numAuxTraces++;
                            // MONITORトレース情報数＋１
                            _numMonitorTraces++;
                        }

                        // The same flag decides whether the builder fills slot 1, which keeps the
                        // counts and the filled slots in step. Without a rack changer the count is
                        // 1 and only slot 0 is set.
                        CreateTraceInfo_AC(_configData.UseRackChanger);
                        
                        break;
                    }
                // 機種情報がSIL_30ACMPの場合
                case CommonData.EnumSamplerType.SIL30ACMP:
                    {
                        // AUXトレース情報数
                        _numAuxTraces = SAMPLER_AUX_TRACES_30ACMP;
                        // MONITORトレース情報数
                        _numMonitorTraces = SAMPLER_MONITOR_TRACES_30ACMP;

                        // The SIL30ACMP counts of 3 equal the array lengths, and the builder fills
                        // slots 0, 1 and 2 with the left, middle and right traces.
                        CreateTraceInfo_SIL30ACMP();
                        break;
                    }
                // モデルが未定義の場合
                default:
                    // For an undefined model the arrays stay cleared and the counts are reset to
                    // zero to match.
                    _numAuxTraces = SAMPLER_AUX_TRACES;
                    _numMonitorTraces = SAMPLER_MONITOR_TRACES;
                    break;
            }
        }

        /// <summary>
        /// Orca-AC/Orca-AC2/Orca-RC/Orca-RC2　用トレース
        /// </summary>
        /// <param name="hasRC">trueの場合RC有</param>
        private void CreateTraceInfo_AC(bool hasRC)
        {

            // 初期化
            if (this._coolerTemp == null)
            {
                // 庫内温度
                _coolerTemp = Calvetix.BELRARO.DataHelper.DataFactory.CreateAuxTraceInfo();
                // Name, axis multiplier and Celsius title are set only here, when the object is
                // first made. Later calls find the field non-null and reuse the object unchanged,
                // so edits to these values only reach newly created objects.
                _coolerTemp.TraceName = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.TraceName_CoolerTemp;
                _coolerTemp.YAxisMult = 1.0;
                _coolerTemp.YAxisTitle = Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_Celsius;
                // Signal identity lives on the optional IUCTraceInfoEx interface. If the factory's
                // object does not implement it, the as-cast yields null and the trace keeps only
                // its name and axis settings.
                Calvetix.UniversalControl.DataInterfaces.IUCTraceInfoEx traceInfoEx = _coolerTemp as Calvetix.UniversalControl.DataInterfaces.IUCTraceInfoEx;
                if (traceInfoEx != null)
                {
                    // The AUX and monitor cooler traces both use this SignalID with SignalIndex 1.
                    // The changer pair uses index 2 and the SIL30ACMP rack traces use 3 to 5, so
                    // each index names one sensor across both lists.
                    traceInfoEx.SignalID = "CoolerTemperature_Actual";
                    traceInfoEx.SignalIndex = 1;
                    traceInfoEx.DeviceShortName = Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.SAMPLER;
                }
            }

            //初期化
            if (this._changerTemp == null)
            {
                // The changer trace is built even when hasRC is false; it is only placed into the
                // array when the rack changer is in use.
                _changerTemp = Calvetix.BELRARO.DataHelper.DataFactory.CreateAuxTraceInfo();
                _changerTemp.TraceName = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.TraceName_ChangerTemp;
                _changerTemp.YAxisMult = 1.0;
                _changerTemp.YAxisTitle = Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_Celsius;
                Calvetix.UniversalControl.DataInterfaces.IUCTraceInfoEx traceInfoEx = _changerTemp as Calvetix.UniversalControl.DataInterfaces.IUCTraceInfoEx;
                if (traceInfoEx != null)
                {
                    traceInfoEx.SignalID = "ChangerTemperature";
                    traceInfoEx.SignalIndex = 2;
                    traceInfoEx.DeviceShortName = Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.SAMPLER;
                }
            }

            // 配列へ代入
            _auxTraceInfo[SAMPLER_AUX_TRACES]  = _coolerTemp;
            // Without a rack changer, slot 1 stays null from the earlier Array.Clear, which
            // matches the count of 1 set by NotifyConfigChange.
            if (hasRC == true)
            {
                _auxTraceInfo[SAMPLER_AUX_TRACES + 1] = _changerTemp;
            }

            // 初期化
            if (this._monitorCoolerTemp == null)
            {
                // Monitor traces come from a separate factory method and are distinct objects from
                // the AUX ones, set up with the same name, unit and signal.
                _monitorCoolerTemp = Calvetix.BELRARO.DataHelper.DataFactory.CreateMonitorTraceInfo();
                _monitorCoolerTemp.TraceName = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.TraceName_CoolerTemp;
                _monitorCoolerTemp.YAxisMult = 1.0;
                _monitorCoolerTemp.YAxisTitle = Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_Celsius;
                Calvetix.UniversalControl.DataInterfaces.IUCTraceInfoEx traceInfoEx = _monitorCoolerTemp as Calvetix.UniversalControl.DataInterfaces.IUCTraceInfoEx;
                if (traceInfoEx != null)
                {
                    traceInfoEx.SignalID = "CoolerTemperature_Actual";
                    traceInfoEx.SignalIndex = 1;
                    traceInfoEx.DeviceShortName = Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.SAMPLER;
                }
            }
             
            // 初期化
            if (this._monitorChangerTemp == null)
            {
                _monitorChangerTemp = Calvetix.BELRARO.DataHelper.DataFactory.CreateMonitorTraceInfo();
                _monitorChangerTemp.TraceName = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.TraceName_ChangerTemp;
                _monitorChangerTemp.YAxisMult = 1.0;
                _monitorChangerTemp.YAxisTitle = Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_Celsius;
                Calvetix.UniversalControl.DataInterfaces.IUCTraceInfoEx traceInfoEx = _monitorChangerTemp as Calvetix.UniversalControl.DataInterfaces.IUCTraceInfoEx;
                if (traceInfoEx != null)
                {
                    traceInfoEx.SignalID = "ChangerTemperature";
                    traceInfoEx.SignalIndex = 2;
                    traceInfoEx.DeviceShortName = Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.SAMPLER;
                }
            }

            // 配列へ代入
            _monitorTraceInfo[SAMPLER_MONITOR_TRACES] = _monitorCoolerTemp;
            // The same rule applies as for the AUX array: slot 1 is filled only with a rack
            // changer, which keeps it in line with a monitor count of 2 rather than 1.
            if (hasRC == true)
            {
                _monitorTraceInfo[SAMPLER_MONITOR_TRACES + 1] = _monitorChangerTemp;
            }
        }

        /// <summary>
        /// SIL_30ACMP用トレース
        /// </summary>
        private void CreateTraceInfo_SIL30ACMP()
        {

            // Orca-ACMP コールドスポット左
            if (this._coolerTempL == null)
            {
                // The three rack traces are created on first use like the AC ones. They differ
                // only in name, SignalID and SignalIndex, which is 3, 4 and 5 for left, middle and
                // right.
                _coolerTempL = Calvetix.BELRARO.DataHelper.DataFactory.CreateAuxTraceInfo();
                _coolerTempL.TraceName = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.TraceName_CoolerTempL;
                _coolerTempL.YAxisMult = 1.0;
                _coolerTempL.YAxisTitle = Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_Celsius;
                Calvetix.UniversalControl.DataInterfaces.IUCTraceInfoEx traceInfoEx = _coolerTempL as Calvetix.UniversalControl.DataInterfaces.IUCTraceInfoEx;
                if (traceInfoEx != null)
                {
                    traceInfoEx.SignalID = "RackL_Temperature";
                    traceInfoEx.SignalIndex = 3;
                    traceInfoEx.DeviceShortName = Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.SAMPLER;
                }
            }

            // Orca-ACMP コールドスポット中
            if (this._coolerTempM == null)
            {
                _coolerTempM = Calvetix.BELRARO.DataHelper.DataFactory.CreateAuxTraceInfo();
                _coolerTempM.TraceName = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.TraceName_CoolerTempM;
                _coolerTempM.YAxisMult = 1.0;
                _coolerTempM.YAxisTitle = Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_Celsius;
                Calvetix.UniversalControl.DataInterfaces.IUCTraceInfoEx traceInfoEx = _coolerTempM as Calvetix.UniversalControl.DataInterfaces.IUCTraceInfoEx;
                if (traceInfoEx != null)
                {
                    traceInfoEx.SignalID = "RackM_Temperature";
                    traceInfoEx.SignalIndex = 4;
                    traceInfoEx.DeviceShortName = Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.SAMPLER;
                }
            }

            // Orca-ACMP コールドスポット右
            if (this._coolerTempR == null)
            {
                _coolerTempR = Calvetix.BELRARO.DataHelper.DataFactory.CreateAuxTraceInfo();
                _coolerTempR.TraceName = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.TraceName_CoolerTempR;
                _coolerTempR.YAxisMult = 1.0;
                _coolerTempR.YAxisTitle = Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_Celsius;
                Calvetix.UniversalControl.DataInterfaces.IUCTraceInfoEx traceInfoEx = _coolerTempR as Calvetix.UniversalControl.DataInterfaces.IUCTraceInfoEx;
                if (traceInfoEx != null)
                {
                    traceInfoEx.SignalID = "RackR_Temperature";
                    traceInfoEx.SignalIndex = 5;
                    traceInfoEx.DeviceShortName = Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.SAMPLER;
                }
            }

            // 配列へ代入
            _auxTraceInfo[SAMPLER_AUX_TRACES] = _coolerTempL;
            // Together with slot 0, these writes fill all three slots of an array sized by
            // MAX_AUX_TRACES. A model with more traces would need that constant raised, or these
            // writes would throw IndexOutOfRangeException.
            _auxTraceInfo[SAMPLER_AUX_TRACES + 1] = _coolerTempM;
            _auxTraceInfo[SAMPLER_AUX_TRACES + 2] = _coolerTempR;

            // Orca-ACMP モニタ左
            if (this._monitorCoolerTempL == null)
            {
                // The monitor copies of the left, middle and right traces reuse the AUX signal IDs
                // and indices, so each sensor appears once in each list.
                _monitorCoolerTempL = Calvetix.BELRARO.DataHelper.DataFactory.CreateMonitorTraceInfo();
                _monitorCoolerTempL.TraceName = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.TraceName_CoolerTempL;
                _monitorCoolerTempL.YAxisMult = 1.0;
                _monitorCoolerTempL.YAxisTitle = Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_Celsius;
                Calvetix.UniversalControl.DataInterfaces.IUCTraceInfoEx traceInfoEx = _monitorCoolerTempL as Calvetix.UniversalControl.DataInterfaces.IUCTraceInfoEx;
                if (traceInfoEx != null)
                {
                    traceInfoEx.SignalID = "RackL_Temperature";
                    traceInfoEx.SignalIndex = 3;
                    traceInfoEx.DeviceShortName = Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.SAMPLER;
                }
            }

            // Orca-ACMP モニタ中
            if (this._monitorCoolerTempM == null)
            {
                _monitorCoolerTempM = Calvetix.BELRARO.DataHelper.DataFactory.CreateMonitorTraceInfo();
                _monitorCoolerTempM.TraceName = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.TraceName_CoolerTempM;
                _monitorCoolerTempM.YAxisMult = 1.0;
                _monitorCoolerTempM.YAxisTitle = Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_Celsius;
                Calvetix.UniversalControl.DataInterfaces.IUCTraceInfoEx traceInfoEx = _monitorCoolerTempM as Calvetix.UniversalControl.DataInterfaces.IUCTraceInfoEx;
                if (traceInfoEx != null)
                {
                    traceInfoEx.SignalID = "RackM_Temperature";
                    traceInfoEx.SignalIndex = 4;
                    traceInfoEx.DeviceShortName = Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.SAMPLER;
                }
            }

            // Orca-ACMP モニタ右
            if (this._monitorCoolerTempR == null)
            {
                _monitorCoolerTempR = Calvetix.BELRARO.DataHelper.DataFactory.CreateMonitorTraceInfo();
                _monitorCoolerTempR.TraceName = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.TraceName_CoolerTempR;
                _monitorCoolerTempR.YAxisMult = 1.0;
                _monitorCoolerTempR.YAxisTitle = Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_Celsius;
                Calvetix.UniversalControl.DataInterfaces.IUCTraceInfoEx traceInfoEx = _monitorCoolerTempR as Calvetix.UniversalControl.DataInterfaces.IUCTraceInfoEx;
                if (traceInfoEx != null)
                {
                    traceInfoEx.SignalID = "RackR_Temperature";
                    traceInfoEx.SignalIndex = 5;
                    traceInfoEx.DeviceShortName = Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.SAMPLER;
                }
            }

            // 配列へ代入
            _monitorTraceInfo[SAMPLER_MONITOR_TRACES] = _monitorCoolerTempL;
            // Fills the monitor array completely, matching the monitor count of 3;
            // MAX_MONITOR_TRACES bounds these indices the same way.
            _monitorTraceInfo[SAMPLER_MONITOR_TRACES + 1] = _monitorCoolerTempM;
            _monitorTraceInfo[SAMPLER_MONITOR_TRACES + 2] = _monitorCoolerTempR;
        }

    }
}
