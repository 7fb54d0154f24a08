/*
 * Turns hardware unit identifiers (heater ports, carrier ports, detector numbers, detector APC
 * ports, signal channels, AFT and AOC numbers) into the short command strings that callers use to
 * address each parameter, plus CLASValue kinds for septum, insert and syringe counts. The static
 * constructor fills one dictionary per parameter by walking every value of each enum and adding
 * entries only for the values its switches list; this class only reads those tables afterwards.
 * Most getters are a single lookup, some reject None with ArgumentException first, and a missing
 * key surfaces as KeyNotFoundException. The heater program, detector base-rate, filter
 * time-constant, preamp-range and auxiliary APC getters build strings in their own switches, some
 * turning a number 1 to 9 into a digit and 10 upward into a letter from 'A'.
 */
using System.Collections.Generic;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.Def;
using System;

namespace Calvetix.TalleDex.DALTENIX.Tools
{
    /// <summary>
    /// FWパラメータ操作コマンド取得ヘルパ
    /// </summary>
    internal static class GetFwCmd
    {
        /// <summary>
        /// ヒータ パラメータ名称コマンドコレクション
        /// </summary>
        /// <remarks>
        /// Add For TCD *.
        /// </remarks>
        private static Dictionary<HeaterPort, string> _dictHeaterNameCommands =
            new Dictionary<HeaterPort, string>();

        /// <summary>
        /// ヒータ パラメータ 最大温度コマンドコレクション
        /// </summary>
        /// <remarks>
        /// Change For TCD.
        /// </remarks>
        private static Dictionary<HeaterPort, string> _dictHeaterMaxTempCommands =
            new Dictionary<HeaterPort, string>();

        /// <summary>
        /// ヒータ パラメータ 温度コマンドコレクション
        /// </summary>
        /// <remarks>
        /// Change For TCD.
        /// </remarks>
        private static Dictionary<HeaterPort, string> _dictHeaterTemperatureCommands =
            new Dictionary<HeaterPort, string>();

        /// <summary>
        /// CAR パラメータ ガス種別コマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数改修.
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarGasTypeCommands = 
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ １次圧力コマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数改修.
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarPrimPressCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ 交換推奨値 セプタム レベル値取得コマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数改修.
        /// </remarks>
        private static Dictionary<CARPort, string> 
            _dictCarSeptumUsedCountThresholdCommands =
                new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ 交換推奨値 インサート レベル値取得コマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数改修.
        /// </remarks>
        private static Dictionary<CARPort, string>
            _dictCarInsertUsedCountThresholdCommands =
                new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ カラム流量コマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数改修.
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarFlowCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ カラム圧力コマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数改修
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarPressCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ １次圧力モニタ 測定値取得コマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数改修.
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarMonitPrimPressCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ パージ流量コマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarPurgeFlowCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ 線速度コマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarLinearVelocityCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ スプリット比コマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarSplitRatioCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ スプリットモードコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarSplitModeCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ コントロールモードコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarCtrlModeCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ カラム流量(機器への設定値)コマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarColumnFlowCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ サンプリング時間コマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarSamplingTimeCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ スプリッタ固定モードコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarSplitterFixModeCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ スプリッタ固定時間コマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarSplitterFixTimeCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ 高圧パージモードコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarHighPressModeCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ 高圧パージ制御圧力コマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarHighPressPressCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ 高圧パージ時間コマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarHighPressTimeCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ ガスセーバーモードコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarGasSaveModeCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ ガスセーバー時間コマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarGasSaveTimeCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ ガスセーバー流量比コマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarGasSaveRatioCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ バックフラッシュモードコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarBackFlushModeCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ 圧力プログラム初期値時間コマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarPressProgInitTimeCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ 流量プログラム初期値時間コマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarFlowProgInitTimeCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ パージ流量プログラム初期値時間コマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarPurgeFlowProgInitTimeCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ カラム流量プログラム初期値時間コマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarColumnFlowProgInitTimeCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ 線速度プログラム初期値時間コマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarLinearVelocityProgInitTimeCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ カラム 内径コマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarColumnDiameterCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ カラム 長さコマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarColumnLengthCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ カラム 膜厚コマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarColumnFilmThickCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ カラム 種類コマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarColumnTypeCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ カラム 使用温度上限値コマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        public static Dictionary<CARPort, string> _dictCarColumnMaxTemperatureCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ カラム 延長長さコマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarColumnAdditionalLengthCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ 名称コマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarNameCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR セプタム 使用回数ポート別CLAS値コレクション
        /// </summary>
        private static Dictionary<CARPort, CLASValue> _dictCarSeptumCLASValue =
            new Dictionary<CARPort, CLASValue>();

        /// <summary>
        /// CAR インサイト 使用回数ポート別CLAS値コレクション
        /// </summary>
        private static Dictionary<CARPort, CLASValue> _dictCarInsertCLASValue =
            new Dictionary<CARPort, CLASValue>();

        /// <summary>
        /// CAR セプタム 使用回数 測定値取得コマンドコレクション
        /// </summary>
        /// <remarks>機能拡張対応(19才)で追加</remarks>
        private static Dictionary<CARPort, string> _dictCarSeptumUsedCountMonitCommand =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR インサイト 使用回数 測定値取得コマンドコレクション
        /// </summary>
        /// <remarks>機能拡張対応(19才)で追加</remarks>
        private static Dictionary<CARPort, string> _dictCarInsertUsedCountMonitCommand =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ バックフラッシュ時間コレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarBackFlushTimeCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ バックフラッシュ on APC 圧力コレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarBackFlushOnAPCPressureCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// CAR パラメータ バックフラッシュ on Inj 圧力コレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<CARPort, string> _dictCarBackFlushOnInjPressureCommands =
            new Dictionary<CARPort, string>();

        /// <summary>
        /// DET パラメータ レンジコマンドコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<DetNo, string> _dictDetRangeCommands =
            new Dictionary<DetNo, string>();

        /// <summary>
        /// DET パラメータ 周波数コレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<DetNo, string> _dictDetECDFrequencyCommands =
            new Dictionary<DetNo, string>();

        /// <summary>
        /// DET パラメータ 極性コレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<DetNo, string> _dictDetPolarityCommands =
            new Dictionary<DetNo, string>();

        /// <summary>
        /// DET パラメータ 電流コレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<DetNo, string> _dictDetCurrentCommands =
            new Dictionary<DetNo, string>();

        /// <summary>
        /// DET パラメータ FTDモードコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<DetNo, string> _dictDetFTDModeCommands =
            new Dictionary<DetNo, string>();

        /// <summary>
        /// DET パラメータ FTD印加電圧コレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<DetNo, string> _dictDetFTDVoltageCommands =
            new Dictionary<DetNo, string>();

        /// <summary>
        /// DET パラメータ FPD フィルタコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<DetNo, string> _dictDetFPDFilterCommands =
            new Dictionary<DetNo, string>();

        /// <summary>
        /// DET パラメータ TCD プリアンプコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<DetNo, string> _dictDetTCDPreampCommands =
            new Dictionary<DetNo, string>();

        /// <summary>
        /// DET パラメータ 信号レベルコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<DetNo, string> _dictDetSignalCommands =
            new Dictionary<DetNo, string>();

        /// <summary>
        /// DET パラメータ 信号検出器出力コレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<DetNo, string> _dictDetSignalChannelCommands =
            new Dictionary<DetNo, string>();

        /// <summary>
        /// DET パラメータ 信号種別コレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<SDNValue, string> _dictDetSignalTypeCommands =
            new Dictionary<SDNValue, string>();

        /// <summary>
        /// DET パラメータ 減算用検出器番号コレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<SDNValue, string> _dictDetSubtDetNoCommands =
            new Dictionary<SDNValue, string>();

        /// <summary>
        /// DET パラメータ メイクアップガス種コレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<DetAPCNo, string> _dictDetAPCMakeupGasCommands =
            new Dictionary<DetAPCNo, string>();

        /// <summary>
        /// DET パラメータ メイクアップ流量コレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<DetAPCNo, string> _dictDetAPCMakeupFlowCommands =
            new Dictionary<DetAPCNo, string>();

        /// <summary>
        /// DET パラメータ 水素流量コレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<DetAPCNo, string> _dictDetAPCH2FlowCommands =
            new Dictionary<DetAPCNo, string>();

        /// <summary>
        /// DET パラメータ Air流量コレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<DetAPCNo, string> _dictDetAPCAirFlowCommands =
            new Dictionary<DetAPCNo, string>();

        /// <summary>
        /// DET パラメータ メイクアップ流量プログラム時間コレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<DetAPCNo, string> _dictDetAPCMakeupFlowProgInitTimeCommands =
            new Dictionary<DetAPCNo, string>();

        /// <summary>
        /// DET パラメータ 水素流量プログラム時間コレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<DetAPCNo, string> _dictDetAPCH2FlowProgInitTimeCommands =
            new Dictionary<DetAPCNo, string>();

        /// <summary>
        /// DET パラメータ Air流量プログラム時間コレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<DetAPCNo, string> _dictDetAPCAirFlowProgInitTimeCommands =
            new Dictionary<DetAPCNo, string>();

        /// <summary>
        /// AFT パラメータ 名称コレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<AFTNo, string> _dictAFTNameCommands =
            new Dictionary<AFTNo, string>();

        /// <summary>
        /// AFT パラメータ ATT型コレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<AFTNo, string> _dictAFTTypeCommands =
            new Dictionary<AFTNo, string>();

        /// <summary>
        /// AFT パラメータ ATT元圧COMポートコレクション
        /// </summary>
        /// <remarks>
        /// 定数変更
        /// </remarks>
        private static Dictionary<AFTNo, string> _dictAFTAPCPortCommands =
            new Dictionary<AFTNo, string>();

        /// <summary>
        /// AOCポート別CLAS値コレクション
        /// </summary>
        private static Dictionary<AOCNo, CLASValue> _dictAOCCLASValue =
            new Dictionary<AOCNo, CLASValue>();

        /// <summary>
        /// AOC パラメータ シリンジ使用回数測定値コマンドコレクション
        /// </summary>
        /// <remarks>機能拡張で追加</remarks>
        private static Dictionary<AOCNo, string> _dictAOCSyringeUsedCountMonitCommands =
            new Dictionary<AOCNo, string>();

        /// <summary>
        /// AOC パラメータ シリンジ交換推奨レベル値取得コマンドコレクション
        /// </summary>
        /// <remarks>機能拡張で追加</remarks>
        private static Dictionary<AOCNo, string> _dictAOCSyringCountThresholdCommands =
            new Dictionary<AOCNo, string>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        static GetFwCmd()
        {
            // The runtime runs this static constructor once, before the first access to the class,
            // so callers need no setup call; an exception thrown here would make every later use
            // of GetFwCmd fail with TypeInitializationException. Enum.GetValues yields every
            // defined HeaterPort value, and only the nine ports named in the switch below get
            // keys, so any other heater value has no entry and its table lookups throw
            // KeyNotFoundException.
            Array arrHeaterPorts = Enum.GetValues(typeof(HeaterPort));
            // Unlike the CAR, detector, APC, SDN, AFT and AOC loops further down, this loop has no
            // explicit None skip; values without a case simply leave the switch without adding
            // anything.
            foreach (HeaterPort eHeaterPort in arrHeaterPorts)
            {
                // Each case writes the same port key into up to three tables. The strings are
                // listed per port rather than built from the port number because they share no
                // single pattern: INJ1 uses 'INJT' for temperature while INJ2 uses 'AITP'.
                switch (eHeaterPort)
                {
                    // Oven is the only listed port that gets no name command. It is added to the
                    // max-temperature and temperature tables only, so
                    // GetHeaterNameCommand(HeaterPort.Oven) throws KeyNotFoundException while its
                    // other two getters return 'CMAX' and 'CITP'.
                    case HeaterPort.Oven:
                        _dictHeaterMaxTempCommands.Add(eHeaterPort, "CMAX");
                        _dictHeaterTemperatureCommands.Add(eHeaterPort, "CITP");
                        break;
                    // INJ1 and DET1 fill all three tables. Their name strings, like those of the
                    // other heater ports, end in '$', the same ending used by the CAR, AFT and
                    // auxiliary APC name commands in this class.
                    case HeaterPort.INJ1:
                        _dictHeaterNameCommands.Add(eHeaterPort, "INJ$");
                        _dictHeaterMaxTempCommands.Add(eHeaterPort, "IMAX");
                        _dictHeaterTemperatureCommands.Add(eHeaterPort, "INJT");
                        break;
                    case HeaterPort.DET1:
                        _dictHeaterNameCommands.Add(eHeaterPort, "DET$");
                        _dictHeaterMaxTempCommands.Add(eHeaterPort, "DMAX");
                        _dictHeaterTemperatureCommands.Add(eHeaterPort, "DETT");
                        break;
                    // INJ2 and DET2 take 'AU1$' and 'AU2$' as names and 'AMAX' and 'A2MX' as
                    // limits, so the enum name does not predict the command string; whatever is
                    // entered here is exactly what the matching getter returns for that port.
                    case HeaterPort.INJ2:
                        _dictHeaterNameCommands.Add(eHeaterPort, "AU1$");
                        _dictHeaterMaxTempCommands.Add(eHeaterPort, "AMAX");
                        _dictHeaterTemperatureCommands.Add(eHeaterPort, "AITP");
                        break;
                    case HeaterPort.DET2:
                        _dictHeaterNameCommands.Add(eHeaterPort, "AU2$");
                        _dictHeaterMaxTempCommands.Add(eHeaterPort, "A2MX");
                        _dictHeaterTemperatureCommands.Add(eHeaterPort, "AUXT");
                        break;
                    // AUX3 to AUX5 and SatelliteOven follow the 'AU<n>$' and 'A<n>MX' forms for n
                    // = 3 to 6. Their temperature strings ('TCDT', 'AX4T', 'AX5T', 'AX6T') do not
                    // all follow one form, which is why the temperature table also lists each port
                    // by hand.
                    case HeaterPort.AUX3:
                        _dictHeaterNameCommands.Add(eHeaterPort, "AU3$");
                        _dictHeaterMaxTempCommands.Add(eHeaterPort, "A3MX");
                        _dictHeaterTemperatureCommands.Add(eHeaterPort, "TCDT");
                        break;
                    case HeaterPort.AUX4:
                        _dictHeaterNameCommands.Add(eHeaterPort, "AU4$");
                        _dictHeaterMaxTempCommands.Add(eHeaterPort, "A4MX");
                        _dictHeaterTemperatureCommands.Add(eHeaterPort, "AX4T");
                        break;
                    case HeaterPort.AUX5:
                        _dictHeaterNameCommands.Add(eHeaterPort, "AU5$");
                        _dictHeaterMaxTempCommands.Add(eHeaterPort, "A5MX");
                        _dictHeaterTemperatureCommands.Add(eHeaterPort, "AX5T");
                        break;
                    // SatelliteOven is also one of the four ports, together with Oven, INJ2 and
                    // AUX5, that the temperature-program getters further down accept; those
                    // getters use their own switches and never read these three tables.
                    case HeaterPort.SatelliteOven:
                        _dictHeaterNameCommands.Add(eHeaterPort, "AU6$");
                        _dictHeaterMaxTempCommands.Add(eHeaterPort, "A6MX");
                        _dictHeaterTemperatureCommands.Add(eHeaterPort, "AX6T");
                        break;
                }
            }


            // Carrier ports use the same table-building pattern: every defined CARPort value is
            // visited, and only Car1 to Car4 receive entries in the CAR tables.
            Array arrCarPorts = Enum.GetValues(typeof(CARPort));
            foreach (CARPort eCarPort in arrCarPorts)
            {
                // None has no case in the switch either, so this early continue only makes its
                // exclusion explicit. The effect is that no CAR table has a None key:
                // GetCarGasTypeCommand turns None into ArgumentException, while every other CAR
                // getter lets the dictionary throw KeyNotFoundException.
                if (eCarPort == CARPort.None) { continue; }
                // Each of the four cases adds exactly one entry to all 42 CAR tables (40
                // command-string tables plus the septum and insert CLASValue tables). For Car1 to
                // Car4 every CAR getter therefore succeeds. A port added to CARPort must be added
                // to every table here, or its getters will throw KeyNotFoundException.
                switch (eCarPort)
                {
                    // Car1's strings are irregular. Most carry a '1' ('CAG1', 'C1FL', 'SXM1'), but
                    // 'PRPR', 'ANLT', 'SPLM', 'SMPT' and the control-mode 'CPMD' do not, so these
                    // strings cannot be produced by appending the port number to a shared prefix.
                    case CARPort.Car1:
                        _dictCarGasTypeCommands.Add(eCarPort, "CAG1");
                        _dictCarPrimPressCommands.Add(eCarPort, "PRPR");
                        _dictCarSeptumUsedCountThresholdCommands.Add(eCarPort, "ANLT");
                        _dictCarInsertUsedCountThresholdCommands.Add(eCarPort, "ALL1");
                        _dictCarFlowCommands.Add(eCarPort, "C1FL");
                        _dictCarPressCommands.Add(eCarPort, "C1PR");
                        _dictCarMonitPrimPressCommands.Add(eCarPort, "MPR1");
                        _dictCarPurgeFlowCommands.Add(eCarPort, "G1FL");
                        _dictCarLinearVelocityCommands.Add(eCarPort, "SVL1");
                        _dictCarSplitRatioCommands.Add(eCarPort, "SPR1");
                        _dictCarSplitModeCommands.Add(eCarPort, "SPLM");
                        // The control-mode strings differ across ports in their leading letter
                        // ('CPMD', 'ECPM', 'OCPM', 'ACPM') and carry no port digit at all, so this
                        // table is their only source.
                        _dictCarCtrlModeCommands.Add(eCarPort, "CPMD");
                        _dictCarColumnFlowCommands.Add(eCarPort, "CLF1");
                        _dictCarSamplingTimeCommands.Add(eCarPort, "SMPT");
                        _dictCarSplitterFixModeCommands.Add(eCarPort, "SXM1");
                        _dictCarSplitterFixTimeCommands.Add(eCarPort, "SXT1");
                        _dictCarHighPressModeCommands.Add(eCarPort, "HIM1");
                        _dictCarHighPressPressCommands.Add(eCarPort, "HIP1");
                        _dictCarHighPressTimeCommands.Add(eCarPort, "HIT1");
                        _dictCarGasSaveModeCommands.Add(eCarPort, "GSV1");
                        _dictCarGasSaveTimeCommands.Add(eCarPort, "GST1");
                        _dictCarGasSaveRatioCommands.Add(eCarPort, "GSR1");
                        _dictCarBackFlushModeCommands.Add(eCarPort, "BFM1");
                        _dictCarPressProgInitTimeCommands.Add(eCarPort, "C1PT");
                        _dictCarFlowProgInitTimeCommands.Add(eCarPort, "C1FT");
                        _dictCarPurgeFlowProgInitTimeCommands.Add(eCarPort, "G1IT");
                        _dictCarColumnFlowProgInitTimeCommands.Add(eCarPort, "C1TM");
                        _dictCarLinearVelocityProgInitTimeCommands.Add(eCarPort, "V1TM");
                        _dictCarColumnDiameterCommands.Add(eCarPort, "IDM1");
                        _dictCarColumnLengthCommands.Add(eCarPort, "LEN1");
                        _dictCarColumnFilmThickCommands.Add(eCarPort, "THK1");
                        _dictCarColumnTypeCommands.Add(eCarPort, "CTP1");
                        _dictCarColumnMaxTemperatureCommands.Add(eCarPort, "CMX1");
                        _dictCarColumnAdditionalLengthCommands.Add(eCarPort, "LAD1");
                        _dictCarNameCommands.Add(eCarPort, "CA1$");
                        // Septum and insert counts are identified by CLASValue kinds rather than
                        // strings. Each port maps to its own pair, for example Car1 to CAR1Septum
                        // and CAR1Insert, which GetCarSeptumUsedCountCLASValue and
                        // GetCarInsertUsedCountCLASValue read back.
                        _dictCarSeptumCLASValue.Add(eCarPort, CLASValue.CAR1Septum);
                        _dictCarInsertCLASValue.Add(eCarPort, CLASValue.CAR1Insert);
                        _dictCarBackFlushTimeCommands.Add(eCarPort, "BFT1");
                        _dictCarBackFlushOnAPCPressureCommands.Add(eCarPort, "BFO1");
                        _dictCarBackFlushOnInjPressureCommands.Add(eCarPort, "BFP1");
                        // The used-count monitor strings 'SPC1' and 'INC1' sit beside the level
                        // strings 'ANLT' and 'ALL1' added above, so each port has both a
                        // measured-count command and a replacement-level command for its septum
                        // and for its insert.
                        _dictCarSeptumUsedCountMonitCommand.Add(eCarPort, "SPC1");
                        _dictCarInsertUsedCountMonitCommand.Add(eCarPort, "INC1");
                        break;
                    // From Car2 on, every command string except the control-mode one contains the
                    // port digit, for example 'CAG2', 'PRP2', 'ALT2', 'SPM2', 'SMT2' and 'CA2$'.
                    case CARPort.Car2:
                        _dictCarGasTypeCommands.Add(eCarPort, "CAG2");
                        _dictCarPrimPressCommands.Add(eCarPort, "PRP2");
                        _dictCarSeptumUsedCountThresholdCommands.Add(eCarPort, "ALT2");
                        _dictCarInsertUsedCountThresholdCommands.Add(eCarPort, "ALL2");
                        _dictCarFlowCommands.Add(eCarPort, "C2FL");
                        _dictCarPressCommands.Add(eCarPort, "C2PR");
                        _dictCarMonitPrimPressCommands.Add(eCarPort, "MPR2");
                        _dictCarPurgeFlowCommands.Add(eCarPort, "G2FL");
                        _dictCarLinearVelocityCommands.Add(eCarPort, "SVL2");
                        _dictCarSplitRatioCommands.Add(eCarPort, "SPR2");
                        _dictCarSplitModeCommands.Add(eCarPort, "SPM2");
                        _dictCarCtrlModeCommands.Add(eCarPort, "ECPM");
                        _dictCarColumnFlowCommands.Add(eCarPort, "CLF2");
                        _dictCarSamplingTimeCommands.Add(eCarPort, "SMT2");
                        _dictCarSplitterFixModeCommands.Add(eCarPort, "SXM2");
                        _dictCarSplitterFixTimeCommands.Add(eCarPort, "SXT2");
                        _dictCarHighPressModeCommands.Add(eCarPort, "HIM2");
                        _dictCarHighPressPressCommands.Add(eCarPort, "HIP2");
                        _dictCarHighPressTimeCommands.Add(eCarPort, "HIT2");
                        _dictCarGasSaveModeCommands.Add(eCarPort, "GSV2");
                        _dictCarGasSaveTimeCommands.Add(eCarPort, "GST2");
                        _dictCarGasSaveRatioCommands.Add(eCarPort, "GSR2");
                        _dictCarBackFlushModeCommands.Add(eCarPort, "BFM2");
                        _dictCarPressProgInitTimeCommands.Add(eCarPort, "C2PT");
                        _dictCarFlowProgInitTimeCommands.Add(eCarPort, "C2FT");
                        _dictCarPurgeFlowProgInitTimeCommands.Add(eCarPort, "G2IT");
                        _dictCarColumnFlowProgInitTimeCommands.Add(eCarPort, "C2TM");
                        _dictCarLinearVelocityProgInitTimeCommands.Add(eCarPort, "V2TM");
                        _dictCarColumnDiameterCommands.Add(eCarPort, "IDM2");
                        _dictCarColumnLengthCommands.Add(eCarPort, "LEN2");
                        _dictCarColumnFilmThickCommands.Add(eCarPort, "THK2");
                        _dictCarColumnTypeCommands.Add(eCarPort, "CTP2");
                        _dictCarColumnMaxTemperatureCommands.Add(eCarPort, "CMX2");
                        _dictCarColumnAdditionalLengthCommands.Add(eCarPort, "LAD2");
                        _dictCarNameCommands.Add(eCarPort, "CA2$");
                        _dictCarSeptumCLASValue.Add(eCarPort, CLASValue.CAR2Septum);
                        _dictCarInsertCLASValue.Add(eCarPort, CLASValue.CAR2Insert);
                        _dictCarBackFlushTimeCommands.Add(eCarPort, "BFT2");
                        _dictCarBackFlushOnAPCPressureCommands.Add(eCarPort, "BFO2");
                        _dictCarBackFlushOnInjPressureCommands.Add(eCarPort, "BFP2");
                        _dictCarSeptumUsedCountMonitCommand.Add(eCarPort, "SPC2");
                        _dictCarInsertUsedCountMonitCommand.Add(eCarPort, "INC2");
                        break;
                    // Car3 follows the Car2 layout with the digit 3; its control-mode string is
                    // 'OCPM', and its CLASValue pair is CAR3Septum and CAR3Insert.
                    case CARPort.Car3:
                        _dictCarGasTypeCommands.Add(eCarPort, "CAG3");
                        _dictCarPrimPressCommands.Add(eCarPort, "PRP3");
                        _dictCarSeptumUsedCountThresholdCommands.Add(eCarPort, "ALT3");
                        _dictCarInsertUsedCountThresholdCommands.Add(eCarPort, "ALL3");
                        _dictCarFlowCommands.Add(eCarPort, "C3FL");
                        _dictCarPressCommands.Add(eCarPort, "C3PR");
                        _dictCarMonitPrimPressCommands.Add(eCarPort, "MPR3");
                        _dictCarPurgeFlowCommands.Add(eCarPort, "G3FL");
                        _dictCarLinearVelocityCommands.Add(eCarPort, "SVL3");
                        _dictCarSplitRatioCommands.Add(eCarPort, "SPR3");
                        _dictCarSplitModeCommands.Add(eCarPort, "SPM3");
                        _dictCarCtrlModeCommands.Add(eCarPort, "OCPM");
                        _dictCarColumnFlowCommands.Add(eCarPort, "CLF3");
                        _dictCarSamplingTimeCommands.Add(eCarPort, "SMT3");
                        _dictCarSplitterFixModeCommands.Add(eCarPort, "SXM3");
                        _dictCarSplitterFixTimeCommands.Add(eCarPort, "SXT3");
                        _dictCarHighPressModeCommands.Add(eCarPort, "HIM3");
                        _dictCarHighPressPressCommands.Add(eCarPort, "HIP3");
                        _dictCarHighPressTimeCommands.Add(eCarPort, "HIT3");
                        _dictCarGasSaveModeCommands.Add(eCarPort, "GSV3");
                        _dictCarGasSaveTimeCommands.Add(eCarPort, "GST3");
                        _dictCarGasSaveRatioCommands.Add(eCarPort, "GSR3");
                        _dictCarBackFlushModeCommands.Add(eCarPort, "BFM3");
                        _dictCarPressProgInitTimeCommands.Add(eCarPort, "C3PT");
                        _dictCarFlowProgInitTimeCommands.Add(eCarPort, "C3FT");
                        _dictCarPurgeFlowProgInitTimeCommands.Add(eCarPort, "G3IT");
                        _dictCarColumnFlowProgInitTimeCommands.Add(eCarPort, "C3TM");
                        _dictCarLinearVelocityProgInitTimeCommands.Add(eCarPort, "V3TM");
                        _dictCarColumnDiameterCommands.Add(eCarPort, "IDM3");
                        _dictCarColumnLengthCommands.Add(eCarPort, "LEN3");
                        _dictCarColumnFilmThickCommands.Add(eCarPort, "THK3");
                        _dictCarColumnTypeCommands.Add(eCarPort, "CTP3");
                        _dictCarColumnMaxTemperatureCommands.Add(eCarPort, "CMX3");
                        _dictCarColumnAdditionalLengthCommands.Add(eCarPort, "LAD3");
                        _dictCarNameCommands.Add(eCarPort, "CA3$");
                        _dictCarSeptumCLASValue.Add(eCarPort, CLASValue.CAR3Septum);
                        _dictCarInsertCLASValue.Add(eCarPort, CLASValue.CAR3Insert);
                        _dictCarBackFlushTimeCommands.Add(eCarPort, "BFT3");
                        _dictCarBackFlushOnAPCPressureCommands.Add(eCarPort, "BFO3");
                        _dictCarBackFlushOnInjPressureCommands.Add(eCarPort, "BFP3");
                        _dictCarSeptumUsedCountMonitCommand.Add(eCarPort, "SPC3");
                        _dictCarInsertUsedCountMonitCommand.Add(eCarPort, "INC3");
                        break;
                    // Car4 follows the same layout with the digit 4 and control mode 'ACPM'. Any
                    // CARPort value other than Car1 to Car4 is left out of every CAR table.
                    case CARPort.Car4:
                        _dictCarGasTypeCommands.Add(eCarPort, "CAG4");
                        _dictCarPrimPressCommands.Add(eCarPort, "PRP4");
                        _dictCarSeptumUsedCountThresholdCommands.Add(eCarPort, "ALT4");
                        _dictCarInsertUsedCountThresholdCommands.Add(eCarPort, "ALL4");
                        _dictCarFlowCommands.Add(eCarPort, "C4FL");
                        _dictCarPressCommands.Add(eCarPort, "C4PR");
                        _dictCarMonitPrimPressCommands.Add(eCarPort, "MPR4");
                        _dictCarPurgeFlowCommands.Add(eCarPort, "G4FL");
                        _dictCarLinearVelocityCommands.Add(eCarPort, "SVL4");
                        _dictCarSplitRatioCommands.Add(eCarPort, "SPR4");
                        _dictCarSplitModeCommands.Add(eCarPort, "SPM4");
                        _dictCarCtrlModeCommands.Add(eCarPort, "ACPM");
                        _dictCarColumnFlowCommands.Add(eCarPort, "CLF4");
                        _dictCarSamplingTimeCommands.Add(eCarPort, "SMT4");
                        _dictCarSplitterFixModeCommands.Add(eCarPort, "SXM4");
                        _dictCarSplitterFixTimeCommands.Add(eCarPort, "SXT4");
                        _dictCarHighPressModeCommands.Add(eCarPort, "HIM4");
                        _dictCarHighPressPressCommands.Add(eCarPort, "HIP4");
                        _dictCarHighPressTimeCommands.Add(eCarPort, "HIT4");
                        _dictCarGasSaveModeCommands.Add(eCarPort, "GSV4");
                        _dictCarGasSaveTimeCommands.Add(eCarPort, "GST4");
                        _dictCarGasSaveRatioCommands.Add(eCarPort, "GSR4");
                        _dictCarBackFlushModeCommands.Add(eCarPort, "BFM4");
                        _dictCarPressProgInitTimeCommands.Add(eCarPort, "C4PT");
                        _dictCarFlowProgInitTimeCommands.Add(eCarPort, "C4FT");
                        _dictCarPurgeFlowProgInitTimeCommands.Add(eCarPort, "G4IT");
                        _dictCarColumnFlowProgInitTimeCommands.Add(eCarPort, "C4TM");
                        _dictCarLinearVelocityProgInitTimeCommands.Add(eCarPort, "V4TM");
                        _dictCarColumnDiameterCommands.Add(eCarPort, "IDM4");
                        _dictCarColumnLengthCommands.Add(eCarPort, "LEN4");
                        _dictCarColumnFilmThickCommands.Add(eCarPort, "THK4");
                        _dictCarColumnTypeCommands.Add(eCarPort, "CTP4");
                        _dictCarColumnMaxTemperatureCommands.Add(eCarPort, "CMX4");
                        _dictCarColumnAdditionalLengthCommands.Add(eCarPort, "LAD4");
                        _dictCarNameCommands.Add(eCarPort, "CA4$");
                        _dictCarSeptumCLASValue.Add(eCarPort, CLASValue.CAR4Septum);
                        _dictCarInsertCLASValue.Add(eCarPort, CLASValue.CAR4Insert);
                        _dictCarBackFlushTimeCommands.Add(eCarPort, "BFT4");
                        _dictCarBackFlushOnAPCPressureCommands.Add(eCarPort, "BFO4");
                        _dictCarBackFlushOnInjPressureCommands.Add(eCarPort, "BFP4");
                        _dictCarSeptumUsedCountMonitCommand.Add(eCarPort, "SPC4");
                        _dictCarInsertUsedCountMonitCommand.Add(eCarPort, "INC4");
                        break;
                }
            }

            // Detector APC ports: each of DetAPC1 to DetAPC4 adds one entry to all seven APC
            // tables (makeup gas, makeup flow, H2 flow, air flow and the three matching
            // program-time tables). None is skipped, and every getter for these tables rejects
            // None with ArgumentException before its lookup.
            Array arrApcDetPorts = Enum.GetValues(typeof(DetAPCNo));
            foreach (DetAPCNo eApcPort in arrApcDetPorts)
            {
                if (eApcPort == DetAPCNo.None) { continue; }
                switch (eApcPort)
                {
                    // DetAPC strings all hold the port digit in a fixed position ('MUG1', 'M1FL',
                    // 'H1FL', 'R1FL', 'M1IT', 'H1IT', 'R1IT'), and they are still stored per port,
                    // so each getter stays a plain dictionary lookup.
                    case DetAPCNo.DetAPC1:
                        _dictDetAPCMakeupGasCommands.Add(eApcPort, "MUG1");
                        _dictDetAPCMakeupFlowCommands.Add(eApcPort, "M1FL");
                        _dictDetAPCH2FlowCommands.Add(eApcPort, "H1FL");
                        _dictDetAPCAirFlowCommands.Add(eApcPort, "R1FL");
                        _dictDetAPCMakeupFlowProgInitTimeCommands.Add(eApcPort, "M1IT");
                        _dictDetAPCH2FlowProgInitTimeCommands.Add(eApcPort, "H1IT");
                        _dictDetAPCAirFlowProgInitTimeCommands.Add(eApcPort, "R1IT");
                        break;
                    case DetAPCNo.DetAPC2:
                        _dictDetAPCMakeupGasCommands.Add(eApcPort, "MUG2");
                        _dictDetAPCMakeupFlowCommands.Add(eApcPort, "M2FL");
                        _dictDetAPCH2FlowCommands.Add(eApcPort, "H2FL");
                        _dictDetAPCAirFlowCommands.Add(eApcPort, "R2FL");
                        _dictDetAPCMakeupFlowProgInitTimeCommands.Add(eApcPort, "M2IT");
                        _dictDetAPCH2FlowProgInitTimeCommands.Add(eApcPort, "H2IT");
                        _dictDetAPCAirFlowProgInitTimeCommands.Add(eApcPort, "R2IT");
                        break;
                    case DetAPCNo.DetAPC3:
                        _dictDetAPCMakeupGasCommands.Add(eApcPort, "MUG3");
                        _dictDetAPCMakeupFlowCommands.Add(eApcPort, "M3FL");
                        _dictDetAPCH2FlowCommands.Add(eApcPort, "H3FL");
                        _dictDetAPCAirFlowCommands.Add(eApcPort, "R3FL");
                        _dictDetAPCMakeupFlowProgInitTimeCommands.Add(eApcPort, "M3IT");
                        _dictDetAPCH2FlowProgInitTimeCommands.Add(eApcPort, "H3IT");
                        _dictDetAPCAirFlowProgInitTimeCommands.Add(eApcPort, "R3IT");
                        break;
                    case DetAPCNo.DetAPC4:
                        _dictDetAPCMakeupGasCommands.Add(eApcPort, "MUG4");
                        _dictDetAPCMakeupFlowCommands.Add(eApcPort, "M4FL");
                        _dictDetAPCH2FlowCommands.Add(eApcPort, "H4FL");
                        _dictDetAPCAirFlowCommands.Add(eApcPort, "R4FL");
                        _dictDetAPCMakeupFlowProgInitTimeCommands.Add(eApcPort, "M4IT");
                        _dictDetAPCH2FlowProgInitTimeCommands.Add(eApcPort, "H4IT");
                        _dictDetAPCAirFlowProgInitTimeCommands.Add(eApcPort, "R4IT");
                        break;
                }
            }

            // Detector numbers: Det1 to Det4 each add one entry to all ten DetNo-keyed tables.
            // None is skipped here, and the matching getters check for None themselves before
            // indexing.
            Array arrDetNos = Enum.GetValues(typeof(DetNo));
            foreach (DetNo eDetNo in arrDetNos)
            {
                if (eDetNo == DetNo.None) { continue; }
                switch (eDetNo)
                {
                    // The TCD preamp string 'TPA1' added here is the same string
                    // GetDetPreampInputRangeCommand returns for Det1 from its own switch, so a
                    // change to either place has to be repeated in the other for the two getters
                    // to keep matching.
                    case DetNo.Det1:
                        _dictDetRangeCommands.Add(eDetNo, "D1RG");
                        _dictDetECDFrequencyCommands.Add(eDetNo, "E1FS");
                        _dictDetPolarityCommands.Add(eDetNo, "D1PL");
                        _dictDetCurrentCommands.Add(eDetNo, "D1CR");
                        _dictDetFTDModeCommands.Add(eDetNo, "FTM1");
                        _dictDetFTDVoltageCommands.Add(eDetNo, "FTV1");
                        _dictDetFPDFilterCommands.Add(eDetNo, "FPF1");
                        _dictDetTCDPreampCommands.Add(eDetNo, "TPA1");
                        _dictDetSignalCommands.Add(eDetNo, "SCC1");
                        // 'SDN1' goes into the signal-channel table keyed by DetNo. The 'SDT' and
                        // 'SSY' strings below are keyed by SDNValue channels instead, so callers
                        // need an SDNValue, not a DetNo, to reach them.
                        _dictDetSignalChannelCommands.Add(eDetNo, "SDN1");
                        break;
                    case DetNo.Det2:
                        _dictDetRangeCommands.Add(eDetNo, "D2RG");
                        _dictDetECDFrequencyCommands.Add(eDetNo, "E2FS");
                        _dictDetPolarityCommands.Add(eDetNo, "D2PL");
                        _dictDetCurrentCommands.Add(eDetNo, "D2CR");
                        _dictDetFTDModeCommands.Add(eDetNo, "FTM2");
                        _dictDetFTDVoltageCommands.Add(eDetNo, "FTV2");
                        _dictDetFPDFilterCommands.Add(eDetNo, "FPF2");
                        _dictDetTCDPreampCommands.Add(eDetNo, "TPA2");
                        _dictDetSignalCommands.Add(eDetNo, "SCC2");
                        _dictDetSignalChannelCommands.Add(eDetNo, "SDN2");
                        break;
                    case DetNo.Det3:
                        _dictDetRangeCommands.Add(eDetNo, "D3RG");
                        _dictDetECDFrequencyCommands.Add(eDetNo, "E3FS");
                        _dictDetPolarityCommands.Add(eDetNo, "D3PL");
                        _dictDetCurrentCommands.Add(eDetNo, "D3CR");
                        _dictDetFTDModeCommands.Add(eDetNo, "FTM3");
                        _dictDetFTDVoltageCommands.Add(eDetNo, "FTV3");
                        _dictDetFPDFilterCommands.Add(eDetNo, "FPF3");
                        _dictDetTCDPreampCommands.Add(eDetNo, "TPA3");
                        _dictDetSignalCommands.Add(eDetNo, "SCC3");
                        _dictDetSignalChannelCommands.Add(eDetNo, "SDN3");
                        break;
                    case DetNo.Det4:
                        _dictDetRangeCommands.Add(eDetNo, "D4RG");
                        _dictDetECDFrequencyCommands.Add(eDetNo, "E4FS");
                        _dictDetPolarityCommands.Add(eDetNo, "D4PL");
                        _dictDetCurrentCommands.Add(eDetNo, "D4CR");
                        _dictDetFTDModeCommands.Add(eDetNo, "FTM4");
                        _dictDetFTDVoltageCommands.Add(eDetNo, "FTV4");
                        _dictDetFPDFilterCommands.Add(eDetNo, "FPF4");
                        _dictDetTCDPreampCommands.Add(eDetNo, "TPA4");
                        _dictDetSignalCommands.Add(eDetNo, "SCC4");
                        _dictDetSignalChannelCommands.Add(eDetNo, "SDN4");
                        break;
                }
            }


            // Signal channels: Ch1 to Ch4 each add a signal-type entry and a subtraction-detector
            // entry. None is skipped, and both getters for these tables reject None with
            // ArgumentException first.
            Array arrSDNValue = Enum.GetValues(typeof(SDNValue));
            foreach (SDNValue eSDNValue in arrSDNValue)
            {
                if (eSDNValue == SDNValue.None) { continue; }
                switch (eSDNValue)
                {
                    case SDNValue.Ch1:
                        _dictDetSignalTypeCommands.Add(eSDNValue, "SDT1");
                        _dictDetSubtDetNoCommands.Add(eSDNValue, "SSY1");
                        break;
                    case SDNValue.Ch2:
                        _dictDetSignalTypeCommands.Add(eSDNValue, "SDT2");
                        _dictDetSubtDetNoCommands.Add(eSDNValue, "SSY2");
                        break;
                    case SDNValue.Ch3:
                        _dictDetSignalTypeCommands.Add(eSDNValue, "SDT3");
                        _dictDetSubtDetNoCommands.Add(eSDNValue, "SSY3");
                        break;
                    case SDNValue.Ch4:
                        _dictDetSignalTypeCommands.Add(eSDNValue, "SDT4");
                        _dictDetSubtDetNoCommands.Add(eSDNValue, "SSY4");
                        break;
                }
            }


            // AFT numbers: AFT1 to AFT4 each add a name ('AF<n>$'), a type ('AF<n>T') and an
            // APC-port ('AAN<n>') entry.
            Array arrAFTNos = Enum.GetValues(typeof(AFTNo));
            foreach (AFTNo eAFTNo in arrAFTNos)
            {
                // None is skipped here, but the three AFT getters have no None check, so
                // GetAFTNameCommand(AFTNo.None) throws KeyNotFoundException rather than the
                // ArgumentException that the detector getters use.
                if (eAFTNo == AFTNo.None) { continue; }
                switch (eAFTNo)
                {
                    case AFTNo.AFT1:
                        _dictAFTNameCommands.Add(eAFTNo, "AF1$");
                        _dictAFTTypeCommands.Add(eAFTNo, "AF1T");
                        _dictAFTAPCPortCommands.Add(eAFTNo, "AAN1");
                        break;
                    case AFTNo.AFT2:
                        _dictAFTNameCommands.Add(eAFTNo, "AF2$");
                        _dictAFTTypeCommands.Add(eAFTNo, "AF2T");
                        _dictAFTAPCPortCommands.Add(eAFTNo, "AAN2");
                        break;
                    case AFTNo.AFT3:
                        _dictAFTNameCommands.Add(eAFTNo, "AF3$");
                        _dictAFTTypeCommands.Add(eAFTNo, "AF3T");
                        _dictAFTAPCPortCommands.Add(eAFTNo, "AAN3");
                        break;
                    case AFTNo.AFT4:
                        _dictAFTNameCommands.Add(eAFTNo, "AF4$");
                        _dictAFTTypeCommands.Add(eAFTNo, "AF4T");
                        _dictAFTAPCPortCommands.Add(eAFTNo, "AAN4");
                        break;
                }
            }

            // AOC numbers: only AOC1 and AOC2 have cases, each adding a CLASValue kind, a
            // threshold string and a monitor string. Every other AOCNo value makes the three AOC
            // getters throw KeyNotFoundException.
            Array arrAOCPorts = Enum.GetValues(typeof(AOCNo));
            foreach (AOCNo eAOCPortNo in arrAOCPorts)
            {
                if (eAOCPortNo == AOCNo.None) { continue; }
                switch (eAOCPortNo)
                {
                    case AOCNo.AOC1:
                        // AOC1 maps to CLASValue.AOC1Syringe, threshold 'ASC1' and monitor 'SYC1';
                        // AOC2 mirrors this with the digit 2.
                        _dictAOCCLASValue.Add(eAOCPortNo, CLASValue.AOC1Syringe);
                        _dictAOCSyringCountThresholdCommands.Add(eAOCPortNo, "ASC1");
                        _dictAOCSyringeUsedCountMonitCommands.Add(eAOCPortNo, "SYC1");
                        break;
                    case AOCNo.AOC2:
                        _dictAOCCLASValue.Add(eAOCPortNo, CLASValue.AOC2Syringe);
                        _dictAOCSyringCountThresholdCommands.Add(eAOCPortNo, "ASC2");
                        _dictAOCSyringeUsedCountMonitCommands.Add(eAOCPortNo, "SYC2");
                        break;
                }
            }
        }

        /// <summary>
        /// ヒータ パラメータ 名称コマンド取得関数
        /// </summary>
        /// <remarks>
        /// 案件対応版からコピー。
        /// </remarks>
        /// <param name="portNo">ヒータ識別No.</param>
        /// <returns>コマンド文字列</returns>
        public static string GetHeaterNameCommand(HeaterPort portNo)
        {
            // A plain dictionary indexer returns the string stored by the static constructor; for
            // example, INJ1 gives 'INJ$' and SatelliteOven gives 'AU6$'. Because there is no
            // argument check, Oven and any other port without a name entry throw
            // KeyNotFoundException.
            return _dictHeaterNameCommands[portNo];
        }

        /// <summary>
        /// ヒータ パラメータ 最大温度コマンド取得
        /// </summary>
        /// <param name="portNo">ヒータ</param>
        /// <returns>ヒータ 最大温度コマンド</returns>
        public static string GetHeaterMaxTempCommand(HeaterPort portNo)
        {
            // Looks up the max-temperature table, which holds all nine listed heater ports with
            // Oven included ('CMAX'). DET2 gives 'A2MX'; values outside the nine throw
            // KeyNotFoundException.
            return _dictHeaterMaxTempCommands[portNo];
        }

        /// <summary>
        /// ヒータ パラメータ 温度コマンド取得
        /// </summary>
        /// <param name="portNo">ヒータ</param>
        /// <returns>ヒータ 温度コマンド</returns>
        public static string GetHeaterTemperatureCommand(HeaterPort portNo)
        {
            // Same lookup against the temperature table: Oven gives 'CITP' and AUX3 gives 'TCDT'.
            // Unlisted ports throw KeyNotFoundException.
            return _dictHeaterTemperatureCommands[portNo];
        }

        /// <summary>
        /// ヒータ 温度プログラム時間コマンド取得関数
        /// </summary>
        /// <param name="portNo">ヒータ</param>
        /// <returns>コマンド文字列</returns>
        public static string GetHeaterTemperatureProgramInitTimeCommand(HeaterPort portNo)
        {
            // Unlike the table-driven heater getters, this one uses a switch. command is either
            // set by one of four cases or the default throws, so the empty starting value never
            // reaches the caller.
            string command = string.Empty;

            // Only Oven, SatelliteOven, INJ2 and AUX5 have program commands. The same four ports
            // are the only ones accepted by the rate, final-value and hold-time getters below,
            // which give them the leading letters 'C', 'I', 'A' and 'U' respectively.
            switch (portNo)
            {
                case HeaterPort.Oven:
                    command = "CITM";
                    break;
                case HeaterPort.SatelliteOven:
                    command = "IITM";
                    break;
                case HeaterPort.INJ2:
                    command = "AITM";
                    break;
                case HeaterPort.AUX5:
                    command = "UITM";
                    break;
                default:
                    // INJ1, DET1, DET2, AUX3, AUX4 and any other value end here with an
                    // ArgumentOutOfRangeException that names no parameter. This exception type
                    // differs from the KeyNotFoundException that the table-driven heater getters
                    // raise.
                    throw new ArgumentOutOfRangeException();
            }

            return command;
        }

        /// <summary>
        /// 温度プログラムコマンドの整形関数
        /// </summary>
        /// <remarks>
        /// 温度プログラムコマンドの場合のみ利用する関数であることに注意。
        /// </remarks>
        /// <param name="fmt">フォーマット文字列</param>
        /// <param name="row">行ナンバー</param>
        /// <returns>行ナンバーで整形されたコマンド文字列</returns>
        private static string FormatProgramCommand(string fmt, short row)
        {
            // index stays empty when row is 0 or negative. string.Format then fills the
            // placeholder with nothing, so the caller gets the bare prefix, for example 'CPR' from
            // the Oven rate getter with row 0.
            string index = string.Empty;
            // Rows 1 to 9 become their own decimal digit: row 3 with the format 'CFP{0}' yields
            // 'CFP3'.
            if (1 <= row && row <= 9)
            {
                index = row.ToString();
            }
            else if (10 <= row)
            {
                // Rows from 10 up switch to letters, which keeps the index to one character.
                // offset is 0 for row 10, 1 for row 11, and so on.
                int offset = row - 10;
                // BitConverter.GetBytes('A') returns the two bytes of the UTF-16 char in the
                // machine's byte order; on a little-endian host bytes[0] holds the low byte, 0x41.
                byte[] bytes = BitConverter.GetBytes('A');
                // Adding the offset to that byte moves the letter forward: row 12 gives offset 2,
                // so the byte becomes the code of 'C'.
                bytes[0] += (byte)offset;
                // The two bytes are read back as a char and turned into a one-letter string, so
                // row 12 with 'CPR{0}' ends up as 'CPRC'.
                index = BitConverter.ToChar(bytes, 0).ToString();
            }

            // fmt is one of the 'XXX{0}' prefixes chosen by the three program-row getters in this
            // class. The index fills the placeholder, so the result is the prefix plus one
            // character for any row of 1 or more.
            string command = string.Format(fmt, index);

            return command;
        }

        /// <summary>
        /// ヒータ 温度プログラム レート取得コマンド関数
        /// </summary>
        /// <param name="portNo">ヒータ</param>
        /// <param name="row">行ナンバー</param>
        /// <returns>コマンド文字列</returns>
        public static string GetHeaterTemperatureProgramRateCommand(HeaterPort portNo, short row)
        {
            // commandPart is replaced only after the switch has chosen a prefix. If portNo is not
            // one of the four program heaters, the default throws before any formatting happens.
            string commandPart = string.Empty;
            string formatCommand = string.Empty;

            // Rate strings put 'PR' after the heater letter: Oven row 1 gives 'CPR1' and AUX5 row
            // 10 gives 'UPRA'.
            switch (portNo)
            {
                case HeaterPort.Oven:
                    formatCommand = "CPR{0}";
                    break;
                case HeaterPort.SatelliteOven:
                    formatCommand = "IPR{0}";
                    break;
                case HeaterPort.INJ2:
                    formatCommand = "APR{0}";
                    break;
                case HeaterPort.AUX5:
                    formatCommand = "UPR{0}";
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            if (string.IsNullOrEmpty(formatCommand)) { return commandPart; }

            // The row handling is left to FormatProgramCommand: digits for rows 1 to 9, letters
            // for rows of 10 and above, and the bare prefix for rows below 1.
            commandPart = FormatProgramCommand(formatCommand, row);

            return commandPart;
        }

        /// <summary>
        /// ヒータ 温度プログラム 最終値取得コマンド関数
        /// </summary>
        /// <param name="portNo">ヒータ</param>
        /// <param name="row">行ナンバー</param>
        /// <returns>コマンド文字列</returns>
        public static string GetHeaterTemperatureProgramFinalValueCommand(HeaterPort portNo, short row)
        {
            string commandPart = string.Empty;
            string formatCommand = string.Empty;

            // Final-value strings put 'FP' after the heater letter: SatelliteOven row 2 gives
            // 'IFP2' and INJ2 row 11 gives 'AFPB'.
            switch (portNo)
            {
                case HeaterPort.Oven:
                    formatCommand = "CFP{0}";
                    break;
                case HeaterPort.SatelliteOven:
                    formatCommand = "IFP{0}";
                    break;
                case HeaterPort.INJ2:
                    formatCommand = "AFP{0}";
                    break;
                case HeaterPort.AUX5:
                    formatCommand = "UFP{0}";
                    break;
                default:
                    // Unsupported heaters throw ArgumentOutOfRangeException here, matching the
                    // init-time and rate getters above.
                    throw new ArgumentOutOfRangeException();
            }

            if (string.IsNullOrEmpty(formatCommand)) { return commandPart; }

            // The row formatting is the same as in the rate getter, so the rate, final value and
            // hold time for one row all end in the same index character.
            commandPart = FormatProgramCommand(formatCommand, row);

            return commandPart;
        }

        /// <summary>
        /// ヒータ 温度プログラム 保持時間取得コマンド関数
        /// </summary>
        /// <param name="portNo">ヒータ</param>
        /// <param name="row">行ナンバー</param>
        /// <returns>コマンド文字列</returns>
        public static string GetHeaterTemperatureProgramHoldTimeCommand(HeaterPort portNo, short row)
        {
            string command = string.Empty;
            string formatCommand = string.Empty;

            // Hold-time strings put 'FM' after the heater letter: Oven row 9 gives 'CFM9' and Oven
            // row 10 gives 'CFMA'.
            switch (portNo)
            {
                case HeaterPort.Oven:
                    formatCommand = "CFM{0}";
                    break;
                case HeaterPort.SatelliteOven:
                    formatCommand = "IFM{0}";
                    break;
                case HeaterPort.INJ2:
                    formatCommand = "AFM{0}";
                    break;
                case HeaterPort.AUX5:
                    formatCommand = "UFM{0}";
                    break;
                default:
                    // Any heater other than the four program heaters throws
                    // ArgumentOutOfRangeException, as in the other three temperature-program
                    // getters.
                    throw new ArgumentOutOfRangeException();
            }

            if (string.IsNullOrEmpty(formatCommand)) { return command; }

            // The result goes through the same FormatProgramCommand call, so a row of 0 returns
            // only the prefix, for example 'CFM' for Oven.
            command = FormatProgramCommand(formatCommand, row);

            return command;
        }

        #region Car

        /// <summary>
        /// CAR ガス種コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>ガス種コマンド</returns>
        /// <exception cref="System.ArgumentException">carPort が 指定値外</exception>
        public static string GetCarGasTypeCommand(CARPort carPort)
        {
            // This is the only CAR getter that checks for None up front and throws
            // ArgumentException. The other CAR getters rely on the dictionary, which has no None
            // key, so for None they throw KeyNotFoundException, a different type that a caller
            // must catch separately.
            if (carPort == CARPort.None)
            {
                throw new System.ArgumentException();
            }

            // For Car1 to Car4 the lookup returns 'CAG1' to 'CAG4'. A CARPort value that is
            // neither None nor one of these four still reaches the indexer and throws
            // KeyNotFoundException.
            return _dictCarGasTypeCommands[carPort];
        }

        /// <summary>
        /// CAR １次圧力コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>１次圧力コマンド</returns>
        public static string GetCarPrimaryPressureCommand(CARPort carPort)
        {
            // There is no None check here. The lookup returns 'PRPR' for Car1 and 'PRP2' to 'PRP4'
            // for the other ports, and it throws KeyNotFoundException for None or any unlisted
            // port.
            return _dictCarPrimPressCommands[carPort];
        }

        /// <summary>
        /// CAR 交換推奨値 セプタム使用回数レベル値取得コマンド
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>交換推奨値 セプタム使用回数レベル値取得コマンド</returns>
        public static string GetCarSeptumUsedCountThresholdCommand(CARPort carPort)
        {
            // Car1 returns 'ANLT' while Car2 to Car4 return 'ALT2' to 'ALT4'. The matching
            // measured-count string for the same port comes from GetCarSeptumUsedCountMonitCommand
            // ('SPC<n>').
            return _dictCarSeptumUsedCountThresholdCommands[carPort];
        }

        /// <summary>
        /// CAR 交換推奨値 インサート使用回数レベル値取得コマンド
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>交換推奨値 インサート使用回数レベル値取得コマンド</returns>
        public static string GetCarInsertUsedCountThresholdCommand(CARPort carPort)
        {
            // Returns 'ALL1' to 'ALL4' by port. The matching measured-count string comes from
            // GetCarInsertUsedCountMonitCommand ('INC<n>').
            return _dictCarInsertUsedCountThresholdCommands[carPort];
        }

        /// <summary>
        /// CAR カラム流量コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>カラム流量コマンド</returns>
        public static string GetCarFlowCommand(CARPort carPort)
        {
            // Returns 'C<n>FL'; for example, Car2 gives 'C2FL'. This table is separate from the
            // column-flow table that GetCarColumnFlowCommand reads ('CLF<n>'), so the two getters
            // return different strings for the same port.
            return _dictCarFlowCommands[carPort];
        }

        /// <summary>
        /// CAR カラム流量時間コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>カラム流量時間コマンド</returns>
        public static string GetCarFlowProgInitTimeCommand(CARPort carPort)
        {
            // Returns the flow program init-time string 'C<n>FT'; for example, Car4 gives 'C4FT'.
            // It differs from the 'C<n>TM' string that GetCarColumnFlowProgInitTimeCommand
            // returns.
            return _dictCarFlowProgInitTimeCommands[carPort];
        }

        /// <summary>
        /// CAR カラム圧力コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>カラム圧力コマンド</returns>
        public static string GetCarPressCommand(CARPort carPort)
        {
            // Returns 'C<n>PR'; for example, Car3 gives 'C3PR'. None and unlisted ports throw
            // KeyNotFoundException.
            return _dictCarPressCommands[carPort];
        }

        /// <summary>
        /// CAR 圧力プログラム初期値時間コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>圧力プログラム初期値時間コマンド</returns>
        public static string GetCarPressProgInitTimeCommand(CARPort carPort)
        {
            // Returns the pressure program init-time string 'C<n>PT'; for example, Car1 gives
            // 'C1PT'.
            return _dictCarPressProgInitTimeCommands[carPort];
        }

        /// <summary>
        /// CAR １次圧力モニタ測定値取得コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>１次圧力モニタ測定値取得コマンド</returns>
        public static string GetCarMonitPrimaryPressureCommand(CARPort carPort)
        {
            // Returns the monitor string 'MPR<n>' for all four ports. It comes from its own table,
            // apart from the primary-pressure table read by GetCarPrimaryPressureCommand, which
            // holds 'PRPR' for Car1.
            return _dictCarMonitPrimPressCommands[carPort];
        }

        /// <summary>
        /// CAR パージ流量コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>パージ流量コマンド</returns>
        public static string GetCarPurgeFlowCommand(CARPort carPort)
        {
            // Returns the purge flow string 'G<n>FL'; for example, Car2 gives 'G2FL'.
            return _dictCarPurgeFlowCommands[carPort];
        }

        /// <summary>
        /// CAR パージ流量プログラム初期値時間コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>パージ流量プログラム初期値時間コマンド</returns>
        public static string GetCarPurgeFlowProgInitTimeCommand(CARPort carPort)
        {
            // Returns the purge flow program init-time string 'G<n>IT'; for example, Car3 gives
            // 'G3IT'.
            return _dictCarPurgeFlowProgInitTimeCommands[carPort];
        }

        /// <summary>
        /// CAR 線速度コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>線速度コマンド</returns>
        public static string GetCarLinearVelocityCommand(CARPort carPort)
        {
            // Returns 'SVL<n>' per port; for example, Car4 gives 'SVL4'. None throws
            // KeyNotFoundException.
            return _dictCarLinearVelocityCommands[carPort];
        }

        /// <summary>
        /// CAR スプリット比コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>スプリット比コマンド</returns>
        public static string GetCarSplitRatioCommand(CARPort carPort)
        {
            // Returns 'SPR<n>' per port; for example, Car1 gives 'SPR1'.
            return _dictCarSplitRatioCommands[carPort];
        }

        /// <summary>
        /// CAR スプリットモードコマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>スプリットモードコマンド</returns>
        public static string GetCarSplitModeCommand(CARPort carPort)
        {
            // Car1 returns 'SPLM' while Car2 to Car4 return 'SPM2' to 'SPM4', so this string
            // cannot be built from the port number.
            return _dictCarSplitModeCommands[carPort];
        }

        /// <summary>
        /// CAR コントロールモードコマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>コントロールモードコマンド</returns>
        public static string GetCarCtrlModeCommand(CARPort carPort)
        {
            // Returns 'CPMD', 'ECPM', 'OCPM' or 'ACPM' for Car1 to Car4. None of these carries the
            // port digit, so the table filled in the static constructor is the only place that
            // records the mapping.
            return _dictCarCtrlModeCommands[carPort];
        }

        /// <summary>
        /// CAR カラム流量(機器への設定値)コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>カラム流量の機器への設定値コマンド</returns>
        public static string GetCarColumnFlowCommand(CARPort carPort)
        {
            // Returns 'CLF<n>' from a table separate from _dictCarFlowCommands ('C<n>FL'), which
            // GetCarFlowCommand reads.
            return _dictCarColumnFlowCommands[carPort];
        }

        /// <summary>
        /// CAR サンプリング時間コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>サンプリング時間コマンド</returns>
        public static string GetCarSamplingTimeCommand(CARPort carPort)
        {
            // Car1 gives 'SMPT' while Car2 to Car4 give 'SMT2' to 'SMT4'.
            return _dictCarSamplingTimeCommands[carPort];
        }

        /// <summary>
        /// CAR スプリッタ固定モードコマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>スプリッタ固定モードコマンド</returns>
        public static string GetCarSplitterFixModeCommand(CARPort carPort)
        {
            // Returns the splitter fix-mode string 'SXM<n>'; the time string for the same port is
            // 'SXT<n>' from GetCarSplitterFixTimeCommand.
            return _dictCarSplitterFixModeCommands[carPort];
        }

        /// <summary>
        /// CAR スプリッタ固定時間コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>スプリッタ固定時間コマンド</returns>
        public static string GetCarSplitterFixTimeCommand(CARPort carPort)
        {
            // Returns 'SXT<n>'; for example, Car3 gives 'SXT3'.
            return _dictCarSplitterFixTimeCommands[carPort];
        }

        /// <summary>
        /// CAR 高圧パージモードコマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>高圧パージモードコマンド</returns>
        public static string GetCarHighPressModeCommand(CARPort carPort)
        {
            // Returns the high-pressure mode string 'HIM<n>'. It is paired with the 'HIP<n>'
            // pressure and 'HIT<n>' time strings that the next two getters return for the same
            // port.
            return _dictCarHighPressModeCommands[carPort];
        }

        /// <summary>
        /// CAR 高圧パージ制御圧力コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>高圧パージ制御圧力コマンド</returns>
        public static string GetCarHighPressPressCommand(CARPort carPort)
        {
            // Returns 'HIP<n>'; for example, Car2 gives 'HIP2'.
            return _dictCarHighPressPressCommands[carPort];
        }

        /// <summary>
        /// CAR 高圧パージ時間コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>高圧パージ時間コマンド</returns>
        public static string GetCarHighPressTimeCommand(CARPort carPort)
        {
            // Returns 'HIT<n>'; for example, Car4 gives 'HIT4'.
            return _dictCarHighPressTimeCommands[carPort];
        }

        /// <summary>
        /// CAR ガスセーバーモードコマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>ガスセーバーモードコマンド</returns>
        public static string GetCarGasSaveModeCommand(CARPort carPort)
        {
            // Returns the gas saver mode string 'GSV<n>'. It is paired with the 'GST<n>' time and
            // 'GSR<n>' ratio strings from the next two getters.
            return _dictCarGasSaveModeCommands[carPort];
        }

        /// <summary>
        /// CAR ガスセーバー時間コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>ガスセーバー時間コマンド</returns>
        public static string GetCarGasSaveTimeCommand(CARPort carPort)
        {
            // Returns 'GST<n>' per port; unlisted ports throw KeyNotFoundException.
            return _dictCarGasSaveTimeCommands[carPort];
        }

        /// <summary>
        /// CAR ガスセーバー流量比コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>ガスセーバー流量比コマンド</returns>
        public static string GetCarGasSaveRatioCommand(CARPort carPort)
        {
            // Returns 'GSR<n>'; for example, Car1 gives 'GSR1'.
            return _dictCarGasSaveRatioCommands[carPort];
        }

        /// <summary>
        /// CAR バックフラッシュモードコマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>バックフラッシュモードコマンド</returns>
        public static string GetCarBackFlushModeCommand(CARPort carPort)
        {
            // Returns the backflush mode string 'BFM<n>'. The time and pressure strings for the
            // same port come from GetCarBackFlushTimeCommand and the two backflush pressure
            // getters at the end of this region.
            return _dictCarBackFlushModeCommands[carPort];
        }

        /// <summary>
        /// CAR カラム流量プログラム初期値時間コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>カラム流量プログラム初期値時間コマンド</returns>
        public static string GetCarColumnFlowProgInitTimeCommand(CARPort carPort)
        {
            // Returns 'C<n>TM', which is distinct from the 'C<n>FT' string returned by
            // GetCarFlowProgInitTimeCommand for the same port.
            return _dictCarColumnFlowProgInitTimeCommands[carPort];
        }

        /// <summary>
        /// CAR 線速度プログラム初期値時間コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>線速度プログラム初期値時間コマンド</returns>
        public static string GetCarLinearVelocityProgInitTimeCommand(CARPort carPort)
        {
            // Returns 'V<n>TM' per port; for example, Car2 gives 'V2TM'.
            return _dictCarLinearVelocityProgInitTimeCommands[carPort];
        }

        /// <summary>
        /// CAR カラム内径コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>カラム内径コマンド</returns>
        public static string GetCarColumnDiameterCommand(CARPort carPort)
        {
            // Returns the column diameter string 'IDM<n>'. The other column-description strings
            // come from the getters that follow: length 'LEN<n>', film 'THK<n>', type 'CTP<n>',
            // max temperature 'CMX<n>' and extra length 'LAD<n>'.
            return _dictCarColumnDiameterCommands[carPort];
        }

        /// <summary>
        /// CAR カラム長さコマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>カラム長さコマンド</returns>
        public static string GetCarColumnLengthCommand(CARPort carPort)
        {
            // Returns 'LEN<n>'; for example, Car2 gives 'LEN2'.
            return _dictCarColumnLengthCommands[carPort];
        }

        /// <summary>
        /// CAR カラム膜厚コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>カラム膜厚コマンド</returns>
        public static string GetCarColumnFilmThickCommand(CARPort carPort)
        {
            // Returns 'THK<n>'; for example, Car1 gives 'THK1'.
            return _dictCarColumnFilmThickCommands[carPort];
        }

        /// <summary>
        /// CAR カラム種類コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>カラム種類コマンド</returns>
        public static string GetCarColumnTypeCommand(CARPort carPort)
        {
            // Returns 'CTP<n>'; for example, Car3 gives 'CTP3'.
            return _dictCarColumnTypeCommands[carPort];
        }

        /// <summary>
        /// CAR カラム使用温度コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>カラム使用温度コマンド</returns>
        public static string GetCarColumnMaxTemperatureCommand(CARPort carPort)
        {
            // Returns 'CMX<n>'; for example, Car4 gives 'CMX4'.
            return _dictCarColumnMaxTemperatureCommands[carPort];
        }

        /// <summary>
        /// CAR カラム延長長さコマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>カラム延長長さコマンド</returns>
        public static string GetCarColumnAdditionalLengthCommand(CARPort carPort)
        {
            // Returns 'LAD<n>'; for example, Car1 gives 'LAD1'.
            return _dictCarColumnAdditionalLengthCommands[carPort];
        }

        /// <summary>
        /// CAR 名称コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>CAR 名称コマンド</returns>
        public static string GetCarNameCommand(CARPort carPort)
        {
            // Returns 'CA<n>$'; for example, Car3 gives 'CA3$'. Like the heater and AFT names, it
            // ends in '$'.
            return _dictCarNameCommands[carPort];
        }

        /// <summary>
        /// CAR セプタム 使用回数報告リクエスト　CLASパラメータの種別取得
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>使用回数報告リクエストCLASパラメータ</returns>
        public static CLASValue GetCarSeptumUsedCountCLASValue(CARPort carPort)
        {
            // Returns a CLASValue kind, not a string: Car1 to Car4 map to CAR1Septum to
            // CAR4Septum. None and unlisted ports throw KeyNotFoundException.
            return _dictCarSeptumCLASValue[carPort];
        }

        /// <summary>
        /// CAR インサート 使用回数報告リクエスト　CLASパラメータの種別取得
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>使用回数報告リクエストCLASパラメータ</returns>
        public static CLASValue GetCarInsertUsedCountCLASValue(CARPort carPort)
        {
            // Car1 to Car4 map to CAR1Insert to CAR4Insert; these come from a separate table from
            // the septum kinds.
            return _dictCarInsertCLASValue[carPort];
        }

        /// <summary>
        /// CAR セプタム 使用回数 測定値取得コマンド
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>使用回数 測定値取得コマンド</returns>
        public static string GetCarSeptumUsedCountMonitCommand(CARPort carPort)
        {
            // Returns 'SPC<n>' per port. It is the measured-count counterpart to the level string
            // from GetCarSeptumUsedCountThresholdCommand.
            return _dictCarSeptumUsedCountMonitCommand[carPort];
        }

        /// <summary>
        /// CAR インサート 使用回数 測定値取得コマンド
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>使用回数 測定値取得コマンド</returns>
        public static string GetCarInsertUsedCountMonitCommand(CARPort carPort)
        {
            // Returns 'INC<n>' per port. It is the measured-count counterpart to the 'ALL<n>'
            // level string.
            return _dictCarInsertUsedCountMonitCommand[carPort];
        }

        /// <summary>
        /// CAR バックフラッシュ時間コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>バックフラッシュ時間コマンド</returns>
        public static string GetCarBackFlushTimeCommand(CARPort carPort)
        {
            // Returns 'BFT<n>'; for example, Car2 gives 'BFT2'.
            return _dictCarBackFlushTimeCommands[carPort];
        }

        /// <summary>
        /// CAR バックフラッシュ on APC 圧力コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>バックフラッシュ on APC 圧力コマンド</returns>
        public static string GetCarBackFlushOnAPCPressureCommand(CARPort carPort)
        {
            // Returns 'BFO<n>'; for example, Car3 gives 'BFO3'.
            return _dictCarBackFlushOnAPCPressureCommands[carPort];
        }

        /// <summary>
        /// CAR バックフラッシュ on Inj 圧力コマンド取得関数
        /// </summary>
        /// <param name="carPort">CARポート番号</param>
        /// <returns>バックフラッシュ on Inj 圧力コマンド</returns>
        public static string GetCarBackFlushOnInjPressureCommand(CARPort carPort)
        {
            // Returns 'BFP<n>'; for example, Car4 gives 'BFP4'. None throws KeyNotFoundException.
            return _dictCarBackFlushOnInjPressureCommands[carPort];
        }

        #endregion

        #region Det

        /// <summary>
        /// DET ベースレートコマンド取得関数
        /// </summary>
        /// <param name="chNo">データ検出器CH No.</param>
        /// <returns>ベースレートコマンド</returns>
        /// <exception cref="System.ArgumentException">chNo が 指定値外</exception>
        public static string GetDetBaseRateCommand(EChromDataChannel chNo)
        {
            // This getter is keyed by EChromDataChannel rather than DetNo, and it is built in a
            // switch instead of a table. Ch1 to Ch4 return 'SBC1' to 'SBC4', and any other channel
            // value throws ArgumentException.
            switch (chNo)
            {
                case EChromDataChannel.Ch1: return "SBC1";
                case EChromDataChannel.Ch2: return "SBC2";
                case EChromDataChannel.Ch3: return "SBC3";
                case EChromDataChannel.Ch4: return "SBC4";
                default:
                    throw new System.ArgumentException();
            }
        }

        /// <summary>
        /// DET フィルタ時定数コマンド取得関数
        /// </summary>
        /// <param name="detNo">データ検出器No.</param>
        /// <returns>フィルタ時定数コマンド</returns>
        /// <exception cref="System.ArgumentException">detNo が 指定値外</exception>
        public static string GetDetFilterTimeConstCommand(DetNo detNo)
        {
            // The switch's default throws the same exception, so None and every other value
            // outside Det1 to Det4 both end in ArgumentException.
            if (detNo == DetNo.None)
            {
                throw new System.ArgumentException();
            }

            // Returns 'SAC<n>' for Det1 to Det4. These strings exist only in this switch; no table
            // holds them.
            switch (detNo)
            {
                case DetNo.Det1: return "SAC1";
                case DetNo.Det2: return "SAC2";
                case DetNo.Det3: return "SAC3";
                case DetNo.Det4: return "SAC4";
                default:
                    throw new System.ArgumentException();
            }
        }

        /// <summary>
        /// DET プリアンプ入力レンジコマンド取得関数
        /// </summary>
        /// <param name="detNo">検出器ポート番号</param>
        /// <returns>プリアンプ入力レンジコマンド</returns>
        /// <exception cref="System.ArgumentException">detNo が 指定値外</exception>
        public static string GetDetPreampInputRangeCommand(DetNo detNo)
        {
            if (detNo == DetNo.None)
            {
                throw new System.ArgumentException();
            }

            // Returns the same 'TPA<n>' strings that the static constructor stores in the TCD
            // preamp table read by GetDetTCDPreampCommand. Here they come from a switch, so the
            // two sources must be edited together to stay equal.
            switch (detNo)
            {
                case DetNo.Det1: return "TPA1";
                case DetNo.Det2: return "TPA2";
                case DetNo.Det3: return "TPA3";
                case DetNo.Det4: return "TPA4";
                default:
                    throw new System.ArgumentException();
            }
        }

        /// <summary>
        /// DET メイクアップガス種コマンド取得関数
        /// </summary>
        /// <param name="detAPCNo">検出器APCポート番号</param>
        /// <returns>メイクアップガス種コマンド</returns>
        /// <exception cref="System.ArgumentException">detAPCNo が 指定値外</exception>
        public static string GetDetMakeupGasCommand(DetAPCNo detAPCNo)
        {
            // All seven detector APC getters share this shape: they reject None with
            // ArgumentException, then index a table that holds only DetAPC1 to DetAPC4.
            if (detAPCNo == DetAPCNo.None)
            {
                throw new System.ArgumentException();
            }

            // Returns 'MUG<n>'; for example, DetAPC2 gives 'MUG2'.
            return _dictDetAPCMakeupGasCommands[detAPCNo];
        }

        /// <summary>
        /// DET メイクアップ流量コマンド取得関数
        /// </summary>
        /// <param name="detAPCNo">検出器APCポート番号</param>
        /// <returns>メイクアップ流量コマンド</returns>
        /// <exception cref="System.ArgumentException">detAPCNo が 指定値外</exception>
        public static string GetDetMakeupFlowCommand(DetAPCNo detAPCNo)
        {
            if (detAPCNo == DetAPCNo.None)
            {
                throw new System.ArgumentException();
            }

            // Returns 'M<n>FL'; for example, DetAPC3 gives 'M3FL'.
            return _dictDetAPCMakeupFlowCommands[detAPCNo];
        }

        /// <summary>
        /// DET 水素流量コマンド取得関数
        /// </summary>
        /// <param name="detAPCNo">検出器APCポート番号</param>
        /// <returns>水素流量コマンド</returns>
        /// <exception cref="System.ArgumentException">detAPCNo が 指定値外</exception>
        public static string GetDetH2FlowCommand(DetAPCNo detAPCNo)
        {
            if (detAPCNo == DetAPCNo.None)
            {
                throw new System.ArgumentException();
            }

            // Returns 'H<n>FL'; for example, DetAPC1 gives 'H1FL'.
            return _dictDetAPCH2FlowCommands[detAPCNo];
        }

        /// <summary>
        /// DET Air流量コマンド取得関数
        /// </summary>
        /// <param name="detAPCNo">検出器APCポート番号</param>
        /// <returns>Air流量コマンド</returns>
        /// <exception cref="System.ArgumentException">detAPCNo が 指定値外</exception>
        public static string GetDetAirFlowCommand(DetAPCNo detAPCNo)
        {
            if (detAPCNo == DetAPCNo.None)
            {
                throw new System.ArgumentException();
            }

            // Returns 'R<n>FL'; for example, DetAPC4 gives 'R4FL'.
            return _dictDetAPCAirFlowCommands[detAPCNo];
        }

        /// <summary>
        /// DET メイクアップ流量プログラム時間コマンド取得関数
        /// </summary>
        /// <param name="detAPCNo">検出器APCポート番号</param>
        /// <returns>メイクアップ流量プログラム時間コマンド</returns>
        /// <exception cref="System.ArgumentException">detAPCNo が 指定値外</exception>
        public static string GetDetMakeupFlowProgramInitTimeCommand(DetAPCNo detAPCNo)
        {
            if (detAPCNo == DetAPCNo.None)
            {
                throw new System.ArgumentException();
            }

            // Returns 'M<n>IT'; for example, DetAPC2 gives 'M2IT'.
            return _dictDetAPCMakeupFlowProgInitTimeCommands[detAPCNo];
        }

        /// <summary>
        /// DET 水素流量プログラム時間コマンド取得関数
        /// </summary>
        /// <param name="detAPCNo">検出器APCポート番号</param>
        /// <returns>水素流量プログラム時間コマンド</returns>
        /// <exception cref="System.ArgumentException">detAPCNo が 指定値外</exception>
        public static string GetDetH2FlowProgramInitTimeCommand(DetAPCNo detAPCNo)
        {
            if (detAPCNo == DetAPCNo.None)
            {
                throw new System.ArgumentException();
            }

            // Returns 'H<n>IT'; for example, DetAPC3 gives 'H3IT'.
            return _dictDetAPCH2FlowProgInitTimeCommands[detAPCNo];
        }

        /// <summary>
        /// DET Air流量プログラム時間コマンド取得関数
        /// </summary>
        /// <param name="detAPCNo">検出器APCポート番号</param>
        /// <returns>Air流量プログラム時間コマンド</returns>
        /// <exception cref="System.ArgumentException">detAPCNo が 指定値外</exception>
        public static string GetDetAirFlowProgramInitTimeCommand(DetAPCNo detAPCNo)
        {
            if (detAPCNo == DetAPCNo.None)
            {
                throw new System.ArgumentException();
            }

            // Returns 'R<n>IT'; for example, DetAPC4 gives 'R4IT'.
            return _dictDetAPCAirFlowProgInitTimeCommands[detAPCNo];
        }

        /// <summary>
        /// レンジコマンド取得関数
        /// </summary>
        /// <param name="detNo">データ検出器 ポート</param>
        /// <returns>レンジコマンド</returns>
        /// <exception cref="System.ArgumentException">detNo が 指定値外</exception>
        public static string GetDetRangeCommand(DetNo detNo)
        {
            // The DetNo-keyed getters reject None here, then look up a table filled only for Det1
            // to Det4, so any other value throws KeyNotFoundException from the indexer instead.
            if (detNo == DetNo.None)
            {
                throw new System.ArgumentException();
            }

            // Returns 'D<n>RG'; for example, Det2 gives 'D2RG'.
            return _dictDetRangeCommands[detNo];
        }

        /// <summary>
        /// DET ECD 周波数コマンド取得関数
        /// </summary>
        /// <param name="detNo">データ検出器ポートNo.</param>
        /// <returns>ECD 周波数コマンド</returns>
        /// <exception cref="System.ArgumentException">detNo が 指定値外</exception>
        public static string GetDetECDFrequencyCommand(DetNo detNo)
        {
            if (detNo == DetNo.None)
            {
                throw new System.ArgumentException();
            }

            // Returns 'E<n>FS'; for example, Det1 gives 'E1FS'.
            return _dictDetECDFrequencyCommands[detNo];
        }

        /// <summary>
        /// 極性コマンド取得関数
        /// </summary>
        /// <param name="detNo">データ検出器ポート</param>
        /// <returns>極性コマンド</returns>
        /// <exception cref="System.ArgumentException">detNo が 指定値外</exception>
        public static string GetDetPolarityCommand(DetNo detNo)
        {
            if (detNo == DetNo.None)
            {
                throw new System.ArgumentException();
            }

            // Returns 'D<n>PL'; for example, Det3 gives 'D3PL'.
            return _dictDetPolarityCommands[detNo];
        }

        /// <summary>
        /// DET 電流コマンド取得関数
        /// </summary>
        /// <param name="detNo">データ検出器No.</param>
        /// <returns>電流コマンド</returns>
        /// <exception cref="System.ArgumentException">detNo が 指定値外</exception>
        public static string GetDetCurrentCommand(DetNo detNo)
        {
            if (detNo == DetNo.None)
            {
                throw new System.ArgumentException();
            }

            // Returns 'D<n>CR'; for example, Det4 gives 'D4CR'.
            return _dictDetCurrentCommands[detNo];
        }

        /// <summary>
        /// DET FTD モードコマンド取得関数
        /// </summary>
        /// <param name="detNo">データ検出器No.</param>
        /// <returns>FTD モードコマンド</returns>
        /// <exception cref="System.ArgumentException">detNo が 指定値外</exception>
        public static string GetDetFTDModeCommand(DetNo detNo)
        {
            if (detNo == DetNo.None)
            {
                throw new System.ArgumentException();
            }

            // Returns 'FTM<n>', paired with the voltage string 'FTV<n>' from the next getter.
            return _dictDetFTDModeCommands[detNo];
        }

        /// <summary>
        /// DET FTD 印加電圧コマンド取得関数
        /// </summary>
        /// <param name="detNo">データ検出器No.</param>
        /// <returns>FTD 印加電圧コマンド</returns>
        /// <exception cref="System.ArgumentException">detNo が 指定値外</exception>
        public static string GetDetFTDVoltageCommand(DetNo detNo)
        {
            if (detNo == DetNo.None)
            {
                throw new System.ArgumentException();
            }

            // Returns 'FTV<n>'; for example, Det2 gives 'FTV2'.
            return _dictDetFTDVoltageCommands[detNo];
        }

        /// <summary>
        /// DET 減算用検出器番号コマンド取得関数
        /// </summary>
        /// <param name="sdnValue">信号種別</param>
        /// <returns>減算用検出器番号コマンド</returns>
        /// <exception cref="System.ArgumentException">sdnValue が 指定値外</exception>
        public static string GetDetSubtractDetNoCommand(SDNValue sdnValue)
        {
            // This getter is keyed by SDNValue channel rather than detector number: Ch1 to Ch4
            // give 'SSY1' to 'SSY4'.
            if (sdnValue == SDNValue.None)
            {
                throw new System.ArgumentException();
            }

            return _dictDetSubtDetNoCommands[sdnValue];
        }

        /// <summary>
        /// DET 信号種別コマンド取得関数
        /// </summary>
        /// <param name="sdnValue">信号種別</param>
        /// <returns>信号種別コマンド</returns>
        /// <exception cref="System.ArgumentException">sdnValue が 指定値外</exception>
        public static string GetDetSignalTypeCommand(SDNValue sdnValue)
        {
            if (sdnValue == SDNValue.None)
            {
                throw new System.ArgumentException();
            }

            // Returns 'SDT<n>' for Ch1 to Ch4, from the second SDNValue-keyed table.
            return _dictDetSignalTypeCommands[sdnValue];
        }

        /// <summary>
        /// DET FPD フィルタコマンド取得関数
        /// </summary>
        /// <param name="detNo">データ検出器No.</param>
        /// <returns>FPD フィルタコマンド</returns>
        /// <exception cref="System.ArgumentException">detNo が 指定値外</exception>
        public static string GetDetFPDFilterCommand(DetNo detNo)
        {
            if (detNo == DetNo.None)
            {
                throw new System.ArgumentException();
            }

            // Returns 'FPF<n>'; for example, Det1 gives 'FPF1'.
            return _dictDetFPDFilterCommands[detNo];
        }

        /// <summary>
        /// DET TCD プリアンプコマンド取得関数
        /// </summary>
        /// <param name="detNo">データ検出器No.</param>
        /// <returns>TCD プリアンプコマンド</returns>
        /// <exception cref="System.ArgumentException">detNo が 指定値外</exception>
        public static string GetDetTCDPreampCommand(DetNo detNo)
        {
            if (detNo == DetNo.None)
            {
                throw new System.ArgumentException();
            }

            // Returns 'TPA<n>', the same strings that GetDetPreampInputRangeCommand produces from
            // its switch.
            return _dictDetTCDPreampCommands[detNo];
        }

        /// <summary>
        /// DET 信号レベルコマンド取得関数
        /// </summary>
        /// <param name="detNo">データ検出器No.</param>
        /// <returns>信号レベルコマンド</returns>
        /// <exception cref="System.ArgumentException">detNo が 指定値外</exception>
        public static string GetDetSignalCommand(DetNo detNo)
        {
            if (detNo == DetNo.None)
            {
                throw new System.ArgumentException();
            }

            // Returns 'SCC<n>'; for example, Det3 gives 'SCC3'.
            return _dictDetSignalCommands[detNo];
        }

        /// <summary>
        /// DET 信号検出器出力コマンド取得関数
        /// </summary>
        /// <param name="detNo">データ検出器No.</param>
        /// <returns>信号検出器 出力コマンド</returns>
        /// <exception cref="System.ArgumentException">detNo が 指定値外</exception>
        public static string GetDetSignalChannelCommands(DetNo detNo)
        {
            if (detNo == DetNo.None)
            {
                throw new System.ArgumentException();
            }

            // Returns 'SDN<n>' keyed by DetNo, not by the SDNValue channels that the signal-type
            // and subtraction getters take.
            return _dictDetSignalChannelCommands[detNo];
        }

        #endregion



        #region Apc

        /// <summary>
        /// APC eボタン用インデックス文字変換関数
        /// </summary>
        /// <param name="apcPort">APCポート番号</param>
        /// <returns>eボタン用のインデックス文字</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">apcPort が 指定値外.</exception>
        public static string GetAPCCommandIndexCharacter(FlowPort_General apcPort)
        {
            // None is rejected with an ArgumentOutOfRangeException that names apcPort, unlike the
            // detector getters, which throw ArgumentException with no parameter name.
            if (apcPort == FlowPort_General.None)
            {
                throw new System.ArgumentOutOfRangeException(
                    "apcPort",
                    "None is invalid");
            }

            // The index comes straight from the enum's underlying integer, not from a table. Each
            // FlowPort_General value's string therefore depends on its numeric value, and
            // renumbering the enum changes every auxiliary APC command.
            int columnIndex = (int)apcPort;
            string index = string.Empty;

            // Values 1 to 9 become a digit: a port whose value is 3 yields '3'.
            if (1 <= columnIndex && columnIndex <= 9)
            {
                index = columnIndex.ToString();
            }
            else if (10 <= columnIndex)
            {
                // From 10 upward the same letter rule as FormatProgramCommand applies: value 10
                // yields 'A' and value 12 yields 'C'.
                int offset = columnIndex - 10;
                // The letter is formed by adding the offset to bytes[0] of 'A', as in
                // FormatProgramCommand, so it relies on bytes[0] being the char's low byte.
                byte[] bytes = BitConverter.GetBytes('A');
                bytes[0] += (byte)offset;
                index = BitConverter.ToChar(bytes, 0).ToString();
            }

            // A value below 1 other than None leaves index empty, and the callers below then
            // produce strings without an index character, for example 'APG'.
            return index;
        }

        /// <summary>
        /// 補助 APC 名称コマンド取得関数
        /// </summary>
        /// <param name="apcPort">APCポート番号</param>
        /// <returns>補助 APC 名称コマンド</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">apcPort が 指定値外</exception>
        public static string GetAuxAPCNameCommand(FlowPort_General apcPort)
        {
            // Wraps the index character: value 3 gives 'AP3$' and value 11 gives 'APB$'. An
            // ArgumentOutOfRangeException from the index helper passes straight through to the
            // caller.
            return string.Format("AP{0}$", GetAPCCommandIndexCharacter(apcPort));
        }

        /// <summary>
        /// 補助 APC ガス種コマンド取得関数
        /// </summary>
        /// <param name="apcPort">APCポート番号</param>
        /// <returns>補助 APC ガス種コマンド</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">apcPort が 指定値外</exception>
        public static string GetAuxAPCGasTypeCommand(FlowPort_General apcPort)
        {
            // Appends the index after 'APG': value 4 gives 'APG4'.
            return string.Format("APG{0}", GetAPCCommandIndexCharacter(apcPort));
        }

        /// <summary>
        /// 補助 APC 圧力コマンド取得関数
        /// </summary>
        /// <param name="apcPort">APCポート番号</param>
        /// <returns>補助 APC 圧力コマンド</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">apcPort が 指定値外</exception>
        public static string GetAuxAPCPressCommand(FlowPort_General apcPort)
        {
            // The index goes in the middle here: value 5 gives 'A5PR' and value 10 gives 'AAPR'.
            return string.Format("A{0}PR", GetAPCCommandIndexCharacter(apcPort));
        }

        /// <summary>
        /// 補助 APC 流量コマンド取得関数
        /// </summary>
        /// <param name="apcPort">APCポート番号</param>
        /// <returns>補助 APC 流量コマンド</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">apcPort が 指定値外</exception>
        public static string GetAuxAPCFlowCommand(FlowPort_General apcPort)
        {
            // Builds 'A<index>FL': value 2 gives 'A2FL'.
            return string.Format("A{0}FL", GetAPCCommandIndexCharacter(apcPort));
        }

        /// <summary>
        /// 補助 APC プログラム時間コマンド取得関数
        /// </summary>
        /// <param name="apcPort">APCポート番号</param>
        /// <returns>補助 APC プログラム時間コマンド</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">apcPort が 指定値外</exception>
        public static string GetAuxAPCProgramInitTimeCommand(FlowPort_General apcPort)
        {
            // Builds 'A<index>IT': value 13 gives 'ADIT'.
            return string.Format("A{0}IT", GetAPCCommandIndexCharacter(apcPort));
        }

        #endregion



        #region Aft

        /// <summary>
        /// AFT 名称コマンド取得関数
        /// </summary>
        /// <param name="aftNo">AFTナンバー</param>
        /// <returns>名称コマンド</returns>
        public static string GetAFTNameCommand(AFTNo aftNo)
        {
            // There is no None check: AFT1 to AFT4 return 'AF1$' to 'AF4$', and None or any other
            // value throws KeyNotFoundException.
            return _dictAFTNameCommands[aftNo];
        }

        /// <summary>
        /// AFT ATT型取得コマンド取得関数
        /// </summary>
        /// <param name="aftNo">AFTナンバー</param>
        /// <returns>ATT型取得コマンド</returns>
        public static string GetAFTTypeCommand(AFTNo aftNo)
        {
            // Returns 'AF<n>T'; for example, AFT2 gives 'AF2T'.
            return _dictAFTTypeCommands[aftNo];
        }

        /// <summary>
        /// AFT ATT元圧COMポートコマンド取得関数
        /// </summary>
        /// <param name="aftNo">AFTナンバー</param>
        /// <returns>ATT元圧COMポートコマンド</returns>
        public static string GetAFTAPCPortCommand(AFTNo aftNo)
        {
            // Returns 'AAN<n>'; for example, AFT3 gives 'AAN3'.
            return _dictAFTAPCPortCommands[aftNo];
        }

        #endregion

        #region Aoc

        /// <summary>
        /// ポート別CLAS値取得
        /// </summary>
        /// <param name="aocNo">AOCナンバー</param>
        /// <returns>CLAS値の種類</returns>
        public static CLASValue GetAOCSyringeUsedCountCLASValue(AOCNo aocNo)
        {
            // Returns CLASValue.AOC1Syringe or AOC2Syringe. Only AOC1 and AOC2 have entries, so
            // every other AOCNo value, None included, throws KeyNotFoundException.
            return _dictAOCCLASValue[aocNo];
        }

        /// <summary>
        /// AOC シリンジ使用回数 測定値取得コマンド
        /// </summary>
        /// <param name="aocNo">AOCナンバー</param>
        /// <returns>使用回数 測定値取得コマンド</returns>
        public static string GetAOCSyringeUsedCountMonitCommand(AOCNo aocNo)
        {
            // Returns 'SYC1' or 'SYC2'; other AOCNo values throw KeyNotFoundException.
            return _dictAOCSyringeUsedCountMonitCommands[aocNo];
        }

        /// <summary>
        /// AOC シリンジ使用回数 交換推奨レベル値取得コマンド
        /// </summary>
        /// <param name="aocNo">AOCナンバー</param>
        /// <returns>使用回数 交換推奨レベル値取得コマンド</returns>
        public static string GetAOCSyringeUsedCountThresholdCommand(AOCNo aocNo)
        {
            // Returns 'ASC1' or 'ASC2'. The matching measured-count string for the same AOC comes
            // from GetAOCSyringeUsedCountMonitCommand.
            return _dictAOCSyringCountThresholdCommands[aocNo];
        }

        #endregion

    }
}
