/*
 * Connects the oven unit to the universal control process interface. The generic base holds the
 * configuration, the method data and their managers, and this class keeps its resources and trace
 * run information in step with them. A configuration change refreshes the trace info, both
 * property managers and the config resources, while a method change only rebinds the method
 * resources. Auxiliary traces take their stop time from the system stop time or from the time
 * program. Audit trail text is produced by turning each settings XML into report data through a
 * separate instance and comparing the two.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.LC2030.Oven
{
    /// <summary>
    /// LC2030オーブン処理I／F
    /// </summary>
    public class ProcessIF : UCProcessIFBase<ConfigData, MethodData, ConfigPropertyManager, MethodPropertyManager, MethodReportManager>
    {
        /// <summary>
        /// コンフィグ情報のResources
        /// </summary>
        private ConfigResources _configResources;

        /// <summary>
        /// メソッド情報のResources
        /// </summary>
        private MethodResources _methodResources;

        /// <summary>
        /// オーブントレース情報
        /// </summary>
        private TraceRunInfo _traceInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProcessIF()
        {
            this._configResources = new ConfigResources();
            // The managers come from the base class, whose constructor runs before this one, so
            // they already exist when the resources are wired to them.
            this._configResources.PropertyManager = this._configManager;

            this._methodResources = new MethodResources();
            this._methodResources.PropertyManager = this._propManager;

            this._traceInfo = new TraceRunInfo();
        }

        #region UCProcessIFBaseの実装
        /// <summary>
        /// コンフィギュレーション設定データを変更した際の処理
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            // Trace info is updated first so trace counts and stop handling match the new model
            // before any trace is requested.
            this._traceInfo.Config = this._configData;
            this._traceInfo.NotifyConfigChange();

            this._configManager.Model = this._configData.Model;
            this._configManager.LoadPropertyDescription();

            this._configResources.DataSource = this._configData;

            this._propManager.Model = this._configData.Model;
            // The method manager's port is fixed to A here, while the valve fields come from the
            // configuration as in the editor.
            this._propManager.ModulePort = EnumModulePort.A;
            this._propManager.Valve_Installed = this._configData.Valve_Installed;
            this._propManager.Valve_Model = this._configData.Valve_Type;
            // Descriptions are loaded only after model, port and valve are set, because they
            // depend on all of them.
            this._propManager.LoadPropertyDescription();
        }

        /// <summary>
        /// メソッド設定情報を変更した際の処理
        /// </summary>
        protected override void OnMethodDataChanged()
        {
            this._methodResources.DataSource = this._methodData;
        }

        /// <summary>
        /// 補助トレースの本数
        /// </summary>
        protected override int NumAuxTraces
        {
            get
            {
                return this._traceInfo.NumAuxTraces;
            }
        }

        /// <summary>
        /// 指定番号の補助トレース実行情報を返します。
        /// </summary>
        /// <param name="traceNumber">補助トレース連番(1～)</param>
        /// <returns>補助トレース実行情報</returns>
        protected override IUCAuxTraceRunInfo GetAuxTraceRunInfo( int traceNumber )
        {
            // When method stop time is disabled the stop time is recalculated on every request, so
            // it follows the current method.
            if ( !OptionalSettings.Settings.MethodStopTimeEnabled )
            {
                // メソッドの停止時間が無効な場合は、ここで停止時間を設定
                UpdateTraceInfoStopTime();
            }
            return this._traceInfo.GetAuxTraceRunInfo( traceNumber );
        }
        /// <summary>
        /// トレース情報に停止時刻を登録する
        /// </summary>
        void UpdateTraceInfoStopTime()
        {
            // SystemStopTimeが設定されている場合は、その値を設定する。
            if ( Math.Abs( this.SystemStopTime - 0 ) > LC_Constant.DoubleEpsilon )
            {
                this._traceInfo.StopTime = this.SystemStopTime;
            }
            else
            {
                // An empty time program uses the default stop time on its own.
                if ( this._methodData.TimeProgram.Count == 0 )
                {
                    this._traceInfo.StopTime = LC_Constant.DEFAULT_SYSTEMSTOPTIME;
                }
                // 停止時間について、タイムプログラム情報から算出する
                else
                {
                    // If every entry is null none of the branches assigns, so the previous stop
                    // time stays.
                    if ( this._methodData.TimeProgram.Where( item => item != null ).Count() > 0 )
                    {
                        // Uses the last non-null entry's time, not the largest time, plus the
                        // default margin; for example a last entry at 10 gives 10 plus
                        // DEFAULT_SYSTEMSTOPTIME.
                        this._traceInfo.StopTime = this._methodData.TimeProgram.Where( item => item != null ).Last().Time
                                            + LC_Constant.DEFAULT_SYSTEMSTOPTIME;
                    }
                }
            }
        }

        /// <summary>
        /// 停止時間に変更があった場合呼び出されます。
        /// </summary>
        protected override void OnSystemStopTimeChanged()
        {
            // A changed system stop time goes straight to the trace info without the time program
            // calculation.
            this._traceInfo.StopTime = this.SystemStopTime;//各ユニットのトレースに停止時間を反映
        }

        /// <summary>
        /// コンフィグ設定情報のリソース情報を取得します。
        /// </summary>
        protected override IUCResources ConfigResources
        {
            get { return this._configResources; }
        }

        /// <summary>
        /// メソッド設定情報のリソース情報を取得します。
        /// </summary>
        protected override IUCResources MethodResources
        {
            get { return this._methodResources; }
        }

        /// <summary>
        /// 指定番号の波形の目盛補正情報を取得します。
        /// </summary>
        /// <param name="traceNumber">ベースライントレースは１～ベースライントレース本数、追加トレースは、ベースライントレース数＋１～ベースライントレース本数＋追加トレース本数（補助トレースを含む）</param>
        /// <param name="scaleType">電圧目盛(0)／異常目盛(1)／積分目盛(2)／補正目盛 (3)／異常＆積分(4)／特異値目盛(5)の何れか</param>
        /// <param name="minScaleRange">目盛の最小値を格納する</param>
        /// <param name="maxScaleRange">目盛の最大値を格納する</param>
        protected override void CreateExpectedTraceScaling( int traceNumber, out int scaleType, out double minScaleRange, out double maxScaleRange )
        {
            // Trace numbers run from 1 to NumExpectedTraces; anything else throws before the base
            // computes scaling.
            if ( traceNumber < 1 || this._traceInfo.NumExpectedTraces < traceNumber )
            {
                throw ExceptionHelper.CreateArgumentException( "trace number is out of range.", true );
            }

            base.CreateExpectedTraceScaling( traceNumber, out scaleType, out minScaleRange, out maxScaleRange );
        }

        /// <summary>
        /// 指定した波形番号の擬似波形のXY値を格納し、取得成功かの結果を返します。
        /// </summary>
        /// <param name="traceNumber">ベースライントレースは１～ベースライントレース本数、追加トレースは、ベースライントレース数＋１～ベースライントレース本数＋追加トレース本数</param>
        /// <param name="time">時刻の格納先</param>
        /// <param name="data">データ実績値の格納先</param>
        /// <returns>
        /// 擬似波形にX値を格納した場合はtrue、格納しなかった場合はfalseを返します。
        /// </returns>
        protected override bool CreateExpectedTraceData( int traceNumber, out double[] time, out double[] data )
        {
            time = null;
            data = null;

            // Without a configuration this returns false before the range check, so an
            // out-of-range number does not throw in that state.
            if ( this._configData == null )
            {
                return false;
            }

            if ( traceNumber < 1 || this._traceInfo.NumExpectedTraces < traceNumber )
            {
                throw ExceptionHelper.CreateArgumentException( "trace number is out of range.", true );
            }

            // Converts the one-based trace number to the list index.
            var traceInfo = this._traceInfo.ExpectedTraceInfo[ traceNumber - 1 ] as ExpectedTraceInfoHelper;
            return TraceDataCreator.CreateExpectedTraceData( this._configData, this._methodData, traceInfo, out time, out data );
        }

        /// <summary>
        /// 設定(メソッド)情報から監査証跡シリアライズ用情報を作成
        /// </summary>
        /// <param name="settingXML">設定情報Xml</param>
        /// <returns>Report情報</returns>
        private ReportData ConvertSettitngToReprotForAuditTrail( string settingXML )
        {
            // 初期化
            ProcessIF proIf = new ProcessIF();
            // 設定値Setting
            object parsed = this._methodData;
            // The XML is parsed only when this instance has no method data, and only to find the
            // embedded configuration XML.
            if ( parsed == null )
            {
                XmlUtil.TryParse( settingXML, MethodData.Serializer, out parsed );
            }
            // The configuration must be applied before the method settings so the managers
            // describe the right model when the report is built.
            proIf.SetConfigSettings( parsed is MethodData
                ? ( (MethodData)parsed ).ConfigurationXml : null );
            proIf.SetMethodSettings( settingXML );

            return proIf.GetReportDataForAuditTrail();
        }
        #endregion

        #region ユニット設定監査証跡用文言を取得する

        /// <summary>
        /// メソッドの監査証跡文字列
        /// </summary>
        /// <param name="oldSettings">設定値１</param>
        /// <param name="newSettings">設定値２</param>
        /// <returns>設定値１との差分情報の文字列。連結文字：改行</returns>
        public override string GetMethodSettingsAuditTrail( string oldSettings, string newSettings )
        {
            // Both sides go through the same conversion so their report data are comparable item
            // by item.
            var oldReportData = this.ConvertSettitngToReprotForAuditTrail( oldSettings );
            var newReportData = this.ConvertSettitngToReprotForAuditTrail( newSettings );

            // Text creators are built for the "Method" category; the result lists the differences
            // joined by line breaks.
            var auditTrailApp = new AuditTrailApplication( new DefaultAuditTextCreatorFactory( "Method" ) );
            return auditTrailApp.GetAuditTrailString( oldReportData, newReportData );
        }

        /// <summary>
        /// ユニットメソッドの監査証跡文字列(XML形式)を返します。
        /// </summary>
        /// <param name="xmlOldSettings">設定情報その１</param>
        /// <param name="xmlNewSettings">設定情報その２</param>
        /// <returns>設定情報その１と設定情報その２の差分情報文字列(XML形式)</returns>
        public override string GetMethodSettingsAuditTrailXML( string xmlOldSettings, string xmlNewSettings )
        {
            // 引数の設定情報をReportDataに変換
            var oldReportData = this.ConvertSettitngToReprotForAuditTrail( xmlOldSettings );
            var newReportData = this.ConvertSettitngToReprotForAuditTrail( xmlNewSettings );

            var auditTrailApp = new AuditTrailApplication( new DefaultAuditTextCreatorFactory( "Method" ) );
            // Same comparison as GetMethodSettingsAuditTrail, but the differences are returned as
            // XML.
            return auditTrailApp.GetAuditTrailXML( oldReportData, newReportData );
        }
        #endregion

        #region Serializerの取得
        /// <summary>
        /// コンフィグデータのXmlSerializerを取得します。
        /// </summary>
        /// <returns>XmlSerializer</returns>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }

        /// <summary>
        /// メソッドデータのXmlSerializerを取得します。
        /// </summary>
        /// <returns>XmlSerializer</returns>
        protected override XmlSerializer GetMethodDataSerializer()
        {
            return MethodData.Serializer;
        }
        #endregion
    }
}
