/*
 * Holds the autosampler entry of a virtual configuration and adjusts its auxiliary environment
 * parameters. A flag set at construction records whether loop injection is supported. UpdateAuxEnv
 * first lets the base fill in the parameter set, then passes the valve loop volume value through
 * GetValveLoopVolume. That method keeps the value when the flag is set and otherwise replaces it
 * with the text for zero.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.VirtualMode;
using Calvetix.LCDriver.CompactVirtualMode;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData.Resources;

using _Properties = Calvetix.LCDriver.CBM20A.AutoConfiguration.Properties;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data
{
    public class AutosamplerData : VirtualAutoConfigDataBase
    {
        /// <summary>
        /// ループインジェクション可能かどうか。
        /// </summary>
        private bool _supportsLoopInjection;

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        /// <param name="typeID">機種ID</param>
        /// <param name="name">正式モデル名</param>
        /// <param name="shortName">略称名</param>
        /// <param name="supportsLoopInjection">ループインジェクションを実行可能か。</param>
        public AutosamplerData(byte deviceID, int typeID, string name, string shortName, bool supportsLoopInjection)
            : base(deviceID, EnumVirtualComponent.Sampler, typeID, name, shortName)
        {
            _supportsLoopInjection = supportsLoopInjection;
        }

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        /// <param name="typeID">機種ID</param>
        /// <param name="name">正式モデル名</param>
        /// <param name="supportsLoopInjection">ループインジェクションを実行可能か。</param>
        public AutosamplerData(byte deviceID, int typeID, string name, bool supportsLoopInjection)
            : base(deviceID, EnumVirtualComponent.Sampler, typeID, name, string.Empty)
        {
            _supportsLoopInjection = supportsLoopInjection;
        }

        /// <summary>
        /// 仮想コンフィグレーションに存在するデータを更新し、完全な補助環境パラメータを生成する
        /// </summary>
        /// <param name="cbmParamData">仮想コンフィグレーションに格納されているパラメータ</param>
        /// <returns>未検出パラメータが補完された完全な補助環境パラメータ</returns>
        public override CbmParamData[] UpdateAuxEnv(CbmParamData[] cbmParamData)
        {
            cbmParamData = base.UpdateAuxEnv(cbmParamData);
            // The list copy is used only for Find. It holds the same objects as the array
            // (CbmParamData is compared with null, so it is a reference type), so changing the
            // found entry also changes the array that is returned.
            var paramList = new List<CbmParamData>(cbmParamData);

            CbmParamData loopVolumeParam = paramList.Find(
                m => m.Command == VirtualAutosamplerEnvParameter.AuxEnvCommand_ValveLoopVolume);

            // If the base result has no valve loop volume command, the array is returned
            // unchanged.
            if (loopVolumeParam != null)
            {
                loopVolumeParam.Value = GetValveLoopVolume(loopVolumeParam.Value);
            }

            return cbmParamData;
        }

        /// <summary>
        /// バルブのループボリューム値を取得する。
        /// </summary>
        /// <param name="value">入力されたバルブのループボリューム値。</param>
        /// <returns>バルブのループボリューム値。</returns>
        public string GetValveLoopVolume(string value)
        {
            // Example: with loop injection unsupported, any input, such as a nonzero volume,
            // becomes the text MakeValueText produces for 0.
            return _supportsLoopInjection ? value : CBMCommand.MakeValueText(0f);
        }
    }
}
