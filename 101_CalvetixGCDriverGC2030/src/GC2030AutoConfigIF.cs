/*
 * Builds the device configuration for automatic setup. It opens a connection to the instrument,
 * reads the unit's configuration through CBMObjZ, and then lays the connection settings from the
 * auto-config info over the result. The base class receives fresh info and config objects, a
 * device name string and a logger, and calls the CreateConfigData override, which does all the
 * work. Any failure while opening, reading or building is logged and rethrown as a
 * UCControlException whose message names the device model.
 */
using System;

using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;
using Calvetix.UniversalControl.Types;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCDriver.GC2030
{
    ///<summary>
    ///自己設定モジュールインタフェースクラス
    ///</summary>
    ///<remarks>
    ///自己設定画面を表示するための依存関係があるので、Calvetix.**.UIDLLのビルドは２パスになる。
    /// 依存関係＝
    /// Calvetix.**.UIDLL → PLUGIN2□$ConfigUI → PLUGINIF(ここ) → UC&NC2DLL
    /// ここはプラグインIFなので、最低限の機能のみにすること。
    ///ProjectReferenceによる参照はしない
    ///Sc&AuConfigIFのAssemblyQualifiedName を参照する。
    ///</remarks>
    public class GC2030AutoConfigIF : Calvetix.GCUCDriver.AutoConfigIF<GCZAutoConfigInfo, GCZConfigData>
    {
       /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// </remarks>
        public GC2030AutoConfigIF()
            : base(new GCZAutoConfigInfo(), new GCZConfigData(), "CalvetixGC2030", new GC2030Logger())
        {
        }

        ///<summary>
        ///Config情報生成メソッド Virtual:継承元に処理純粋仮想関数
        ///</summary>
        ///<param name="autoConfigInfo">自己設定情報</param>
        ///<returns>生成したConfig情報</returns>
        protected override GCZConfigData CreateConfigData(GCZAutoConfigInfo autoConfigInfo)
        {
            // This entry log pairs with the exit log in the finally block, so both are written
            // whether the method returns or throws.
            Logger.LogFunctionEnter(ELogLevel.Info);

            // このデバイスのデモモードの扱い（上位からと現在のTrue/FalseのORで決める）
            GC2030OptionalSettings optionalSetting = new GC2030OptionalSettings();

            // NCBM使用開始
            CBMObjZ gcMain = new CBMObjZ();
            try
            {
                // デバイスオープン
                bool isDemoMode = optionalSetting.DemoMode || autoConfigInfo.IsDemoMode.GetBoolValue();
                // Demo mode is on when either the local optional setting or the incoming info asks
                // for it. For example, a false local setting with a true IsDemoMode still opens
                // the port in demo mode.
                gcMain.OpenPort(autoConfigInfo.SystemID.GetStringValue(),
                                autoConfigInfo.GetNCBMConnectionType(),
                                autoConfigInfo.GetNCBMTaarget(),
                                isDemoMode);

                // NCBMから情報入手
                GCZConfig gcInfo;
                // The unit's configuration is read into gcInfo. The port is needed only for this
                // read and is closed before any config data is built from it.
                gcMain.AutoConfig(Unit_ID.GCZ, out gcInfo);

                // デバイスクローズ
                gcMain.ClosePort();

                //優先順位
                //1:自己設定情報で決まるもの （ＩＰアドレスとか）
                //2:NCBM3Zで決まるもの       （装置の実パラメータとか）
                //3:コンフィグ初期値で決まっているもの （Vialを付けてるとか）

                GCZConfigData configData = new GCZConfigData();

                //2段階
                configData.UpDateByNCBM3data(gcInfo);
                //3段階

                //1段階
                configData.CommunicationSettings.UpdateBy(autoConfigInfo);

                //オフラインでステータストレースがだめな場合
                if (! optionalSetting.StatusTraceOnAutoConfig)
                {
                    // Auxiliary traces are switched off when the optional setting forbids status
                    // tracing during auto configuration. This runs after the instrument and
                    // connection updates, so it overrides whatever those set.
                    configData.GCGeneral.AUXTrace.EnableAUXTraces.UpdateByBoolValue(false);
                }
            
                return configData;

            }
            catch (Exception ex)
            {
                // The original exception is written to the log here with its details. The
                // exception thrown below carries only the action code and the formatted message.
                Logger.LogException(ELogLevel.Error, "Failed to AutoConfig.", ex);

                //既につけちゃった名前だけど、errorcodeでif分が汚くなるのでこうしてる。
                GC2030Definitions.GCZEnumResourceProvider resourceProvider = new GCZEnumResourceProvider();
                string key, value;
                // Only the key returned by the model-name lookup goes into the message; the value
                // output is not used.
                resourceProvider.GetGCModelName(EGCZModel.GC2030, out key, out value);
                string message = string.Format(ErrorMessage.FailedToConnect_Format, key);
                throw new UCControlException(unchecked((UCControlException.UCActions)0x8A001001),
                                              message);

            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Info);
            }
        }
    }
}
