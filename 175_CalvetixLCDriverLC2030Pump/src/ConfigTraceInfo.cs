/*
 * Describes the pump's chart traces for the host: pressure and degassing pressure, each built in
 * both an auxiliary form and a monitor form, plus expected-value traces built from the current
 * configuration. Everything is rebuilt from the inherited _configData each time NotifyConfigChange
 * is called. Until that first call, all trace counts stay at zero. The pressure axis title follows
 * the configured pressure unit, while the degassing pressure axis is always in kPa.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.Pump.Properties;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// トレースデータ作成クラス
    /// </summary>
    internal class ConfigTraceInfo : UCTraceInfo<ConfigData>
    {
        #region privateメンバ
        /// <summary>
        /// Auxiliary and monitor descriptors for the same signal are kept as pairs; each pair
        /// shares its name, axis title, SignalID and SignalIndex.
        /// </summary>
        private IUCAuxTraceInfo _pressure;
        private IUCAuxTraceInfo _degasPressure;

        private IUCMonitorTraceInfo _monitorPressure;
        private IUCMonitorTraceInfo _monitorDegasPressure;

        /// <summary>
        /// The list returned by TraceDataCreator; the array and count handed to the base class are
        /// both taken from it.
        /// </summary>
        private List<IUCExpectedTraceInfo> _expectedTraceInfoList;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigTraceInfo()
        {
            // Zero counts mean no traces are reported until NotifyConfigChange fills them in.
            this._numChromTraces = 0;
            this._numAuxTraces = 0;
            this._numMonitorTraces = 0;
            this._numExpectedTraces = 0;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// コンフィグ変更通知処理
        /// </summary>
        public override void NotifyConfigChange()
        {
            // Both steps read _configData, so the configuration must be set before this is called;
            // each call replaces the earlier descriptors rather than adding to them.
            this.CreateTraceInfo();
            this.CreateExpectedTraceInfo();
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 各種トレース用データ作成
        /// </summary>
        private void CreateTraceInfo()
        {
            //AuxTraceInfo,MonitrorTraceInfoのリスト作成
            List<IUCAuxTraceInfo> auxTraceInfoList = new List<IUCAuxTraceInfo>();
            // Collected in lists and converted to arrays at the end, so the base-class arrays and
            // counts are replaced together.
            List<IUCMonitorTraceInfo> monitorTraceInfoList = new List<IUCMonitorTraceInfo>();

            //Pressure
            this._pressure = DataFactory.CreateAuxTraceInfo();
            this._pressure.TraceName = Properties.Resources.TraceName_Pressure;
            this._pressure.YAxisMult = 1.0;
            // Reading PressureUnit here is why a change of unit needs a NotifyConfigChange before
            // the axis title shows it.
            this._pressure.YAxisTitle = GetPressureUnitString(this._configData.PressureUnit);
            // The extra signal identity is set only when the factory's object supports
            // IUCTraceInfoEx; otherwise the trace carries just its name and axis data.
            if (this._pressure is IUCTraceInfoEx)
            {
                ((IUCTraceInfoEx)this._pressure).SignalID = "Pump_Pressure";
                ((IUCTraceInfoEx)this._pressure).SignalIndex = 1;
                ((IUCTraceInfoEx)this._pressure).DeviceShortName = CommonData.Resources.ComponentName.PUMP;
            }

            this._monitorPressure = DataFactory.CreateMonitorTraceInfo();
            this._monitorPressure.TraceName = Properties.Resources.TraceName_Pressure;
            this._monitorPressure.YAxisMult = 1.0;
            this._monitorPressure.YAxisTitle = GetPressureUnitString(this._configData.PressureUnit);
            if (this._monitorPressure is IUCTraceInfoEx)
            {
                ((IUCTraceInfoEx)this._monitorPressure).SignalID = "Pump_Pressure";
                ((IUCTraceInfoEx)this._monitorPressure).SignalIndex = 1;
                ((IUCTraceInfoEx)this._monitorPressure).DeviceShortName = CommonData.Resources.ComponentName.PUMP;
            }

            //TraceInfoリストに追加
            auxTraceInfoList.Add(this._pressure);
            monitorTraceInfoList.Add(this._monitorPressure);

            //DegasPressure
            this._degasPressure = DataFactory.CreateAuxTraceInfo();
            this._degasPressure.TraceName = Properties.Resources.TraceName_DegasPressure;
            this._degasPressure.YAxisMult = 1.0;
            // Degassing pressure has a fixed kPa title, independent of the configured pressure
            // unit.
            this._degasPressure.YAxisTitle = CommonData.Resources.UnitString.Unit_kPa;
            if (this._degasPressure is IUCTraceInfoEx)
            {
                ((IUCTraceInfoEx)this._degasPressure).SignalID = "Pump_DegasPressure";
                ((IUCTraceInfoEx)this._degasPressure).SignalIndex = 2;
                ((IUCTraceInfoEx)this._degasPressure).DeviceShortName = CommonData.Resources.ComponentName.PUMP;
            }

            this._monitorDegasPressure = DataFactory.CreateMonitorTraceInfo();
            this._monitorDegasPressure.TraceName = Properties.Resources.TraceName_DegasPressure;
            this._monitorDegasPressure.YAxisMult = 1.0;
            this._monitorDegasPressure.YAxisTitle = CommonData.Resources.UnitString.Unit_kPa;
            if (this._monitorDegasPressure is IUCTraceInfoEx)
            {
                ((IUCTraceInfoEx)this._monitorDegasPressure).SignalID = "Pump_DegasPressure";
                ((IUCTraceInfoEx)this._monitorDegasPressure).SignalIndex = 2;
                ((IUCTraceInfoEx)this._monitorDegasPressure).DeviceShortName = CommonData.Resources.ComponentName.PUMP;
            }

            //TraceInfoリストに追加
            auxTraceInfoList.Add(this._degasPressure);
            monitorTraceInfoList.Add(this._monitorDegasPressure);

            //AuxTraceInfo,MonitrorTraceInfoを配列に変換
            this._auxTraceInfo = auxTraceInfoList.ToArray();
            // The count comes from the array length, so it is 2 after each rebuild and cannot
            // drift from the array.
            this._numAuxTraces = this._auxTraceInfo.Length;

            this._monitorTraceInfo = monitorTraceInfoList.ToArray();
            this._numMonitorTraces = this._monitorTraceInfo.Length;
        }

        /// <summary>
        /// 圧力単位から文字に変換して返す。
        /// 変換できない場合はkgf/cm2を返す
        /// </summary>
        /// <param name="unitType">圧力単位の種類</param>
        /// <returns>文字列</returns>
        private string GetPressureUnitString(EnumPressureUnit unitType)
        {
            // Bar, kgf, MPa and psi each map to their own resource string; any other value shows
            // the kgf label.
            switch (unitType)
            {
                case EnumPressureUnit.Unit_bar:
                    return CommonData.Resources.UnitString.Unit_bar;

                case EnumPressureUnit.Unit_kgf:
                    return CommonData.Resources.UnitString.Unit_kgf;

                case EnumPressureUnit.Unit_MPa:
                    return CommonData.Resources.UnitString.Unit_MPa;

                case EnumPressureUnit.Unit_psi:
                    return CommonData.Resources.UnitString.Unit_psi;

                default:
                    return CommonData.Resources.UnitString.Unit_kgf;
            }
        }

        /// <summary>
        /// 期待値のトレース用データ作成
        /// </summary>
        private void CreateExpectedTraceInfo()
        {
            // The expected-trace count and array are both taken from the same list, so they always
            // agree.
            this._expectedTraceInfoList = TraceDataCreator.CreateExpectedTraceInfo(this._configData);
            this._numExpectedTraces = this._expectedTraceInfoList.Count;
            this._expectedTraceInfo = this._expectedTraceInfoList.ToArray();
        }
        #endregion
    }
}
