/*
 * Builds the autosampler's entries for the virtual configuration UI. The constructor stores five
 * lists of type IDs, one per extra setting. CreateDetailData appends five entries after the base
 * entries: rack changer installed, injection type, needle loop volume, valve loop volume and rack
 * order. Each entry comes from DetailDataBase.Create with a resource ID and label, a default,
 * minimum and maximum, optional value and text lists, a unit, and its own copy of the matching
 * list of types for which the setting can be set.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.VirtualMode;
using Calvetix.LCDriver.CompactVirtualMode;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;

using _Properties = Calvetix.LCDriver.CBM20A.AutoConfiguration.Properties;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data
{
    /// <summary>
    /// Registers as ComponentName.SAMPLER; the ROM versions, possible types, maximum count and
    /// default type ID go to the base unchanged.
    /// </summary>
    public class AutosamplerUIData : VirtualAutoConfigUIDataBase
    {
        /// <summary>
        /// インストール済みラックチェンジャーを設定できる機種のリスト。
        /// </summary>
        private readonly List<int> _installedRackChangerSettableTypes;

        /// <summary>
        /// 注入タイプを設定できる機種のリスト。
        /// </summary>
        private readonly List<int> _injectionTypeSettableTypes;

        /// <summary>
        /// ニードルループボリュームを設定できる機種のリスト。
        /// </summary>
        private readonly List<int> _needleLoopVolumeSettableTypes;

        /// <summary>
        /// バルブループボリュームを設定できる機種のリスト。
        /// </summary>
        private readonly List<int> _valveLoopVolumeSettableTypes;

        /// <summary>
        /// ラックオーダーを設定可能な機種のリスト。
        /// </summary>
        private readonly List<int> _rackOrderSettableTypes;

        /// <summary>
        /// このクラスを初期化する
        /// </summary>
        /// <param name="romVersions">ROMバージョンのリスト</param>
        /// <param name="possibleTypes">機種情報のリスト</param>
        /// <param name="installedRackChangerSettableTypes">インストール済みラックチェンジャーを設定できる機種のリスト。</param>
        /// <param name="injectionTypeSettableTypes">注入タイプを設定できる機種のリスト。</param>
        /// <param name="needleLoopVolumeSettableTypes">ニードルループボリュームを設定できる機種のリスト。</param>
        /// <param name="valveLoopVolumeSettableTypes">バルブループボリュームを設定できる機種のリスト。</param>
        /// <param name="rackOrderSettableTypes">ラックオーダーを設定可能な機種のリスト。</param>
        /// <param name="maxCount">コンポーネントが設定可能な数</param>
        /// <param name="defaultTypeID">デフォルトの機種コードに割り当てられているインデックス（予備）</param>
        public AutosamplerUIData(
            List<VirtualRomVersionInformation> romVersions, List<int> possibleTypes,
            List<int> installedRackChangerSettableTypes,
            List<int> injectionTypeSettableTypes, List<int> needleLoopVolumeSettableTypes,
            List<int> valveLoopVolumeSettableTypes, List<int> rackOrderSettableTypes,
            int maxCount, int defaultTypeID) :
          base(romVersions, possibleTypes, ComponentName.SAMPLER, maxCount, defaultTypeID)
        {
            // The lists are stored by reference and copied only when each entry is built, so a
            // null list makes CreateDetailData throw when ConvertAll is called on it.
            _installedRackChangerSettableTypes = installedRackChangerSettableTypes;
            _injectionTypeSettableTypes = injectionTypeSettableTypes;
            _needleLoopVolumeSettableTypes = needleLoopVolumeSettableTypes;
            _valveLoopVolumeSettableTypes = valveLoopVolumeSettableTypes;
            _rackOrderSettableTypes = rackOrderSettableTypes;
        }

        /// <summary>
        /// 詳細データを作成する。
        /// </summary>
        /// <returns>詳細データのリスト。</returns>
        public override List<DetailDataBase> CreateDetailData()
        {
            // Starts from the entries the base builds, then adds the five autosampler entries in a
            // fixed order.
            var result = base.CreateDetailData();

            result.Add(CreateInstalledRackChanger());
            result.Add(CreateInjectionType());
            result.Add(CreateNeedleLoopVolume());
            result.Add(CreateValveLoopVolume());
            result.Add(CreateRackOrder());

            return result;
        }

        /// <summary>
        /// インストール済みラックチェンジャーを作成する。
        /// </summary>
        /// <returns>インストール済みラックチェンジャー。</returns>
        private DetailDataBase CreateInstalledRackChanger()
        {
            // This is a boolean setting: false is passed as default and minimum and true as
            // maximum, with no value or text lists and no unit. ConvertAll(id => id) returns a new
            // list, so the entry never shares the field's list.
            return DetailDataBase.Create(
                _Properties.Resources.VirtualConfigDetailID_RackChangerInstalled,
                _Properties.Resources.VirtualConfigDetail_RackChangerInstalled,
                false, false, true, null, null, string.Empty, _installedRackChangerSettableTypes.ConvertAll(id => id));
        }

        /// <summary>
        /// 注入タイプを作成する。
        /// </summary>
        /// <returns>注入タイプ。</returns>
        private DetailDataBase CreateInjectionType()
        {
            // Values and texts are paired by position: 0 is labelled direct and 1 loop.
            var values = new List<int>();
            var texts = new List<string>();
            values.Add(0);
            values.Add(1);
            texts.Add(_Properties.Resources.VirtualConfigDetail_InjectionTypeDirect);
            texts.Add(_Properties.Resources.VirtualConfigDetail_InjectionTypeLoop);

            // Default 0 with range 0 to 1, so direct injection is the starting choice.
            return DetailDataBase.Create(
                _Properties.Resources.VirtualConfigDetailID_InjectionType,
                _Properties.Resources.VirtualConfigDetail_InjectionType, 0, 0, 1,
                values, texts, string.Empty, _injectionTypeSettableTypes.ConvertAll(id => id));
        }

        /// <summary>
        /// ニードルループボリュームを作成する。
        /// </summary>
        /// <returns>ニードルループボリューム。</returns>
        private DetailDataBase CreateNeedleLoopVolume()
        {
            // This is a numeric setting in microlitres. The default, minimum and maximum come from
            // the autosampler environment constants, and empty value and text lists are passed, so
            // no fixed choices are supplied.
            return DetailDataBase.Create(
                _Properties.Resources.VirtualConfigDetailID_NeedleLoopVolume,
                _Properties.Resources.VirtualConfigDetail_NeedleLoopVolume,
                VirtualAutosamplerEnvParameter.AuxEnvValue_NeedleLoopVolume,
                VirtualAutosamplerEnvParameter.AuxEnvValue_NeedleLoopVolumeMin,
                VirtualAutosamplerEnvParameter.AuxEnvValue_NeedleLoopVolumeMax,
                new List<double>(), new List<string>(), UnitString.Unit_uL,
                _needleLoopVolumeSettableTypes.ConvertAll(id => id));
        }

        /// <summary>
        /// バルブループボリュームを作成する。
        /// </summary>
        /// <returns>バルブループボリューム。</returns>
        private DetailDataBase CreateValveLoopVolume()
        {
            // Same shape as the needle loop volume entry, but bounded by the valve loop volume
            // constants instead.
            return DetailDataBase.Create(
                _Properties.Resources.VirtualConfigDetailID_ValveLoopVolume,
                _Properties.Resources.VirtualConfigDetail_ValveLoopVolume,
                VirtualAutosamplerEnvParameter.AuxEnvValue_ValveLoopVolume,
                VirtualAutosamplerEnvParameter.AuxEnvValue_ValveLoopVolumeMin,
                VirtualAutosamplerEnvParameter.AuxEnvValue_ValveLoopVolumeMax,
                new List<double>(), new List<string>(), UnitString.Unit_uL,
                _valveLoopVolumeSettableTypes.ConvertAll(id => id));
        }

        /// <summary>
        /// ラックオーダーを作成する。
        /// </summary>
        /// <returns>ラックオーダー。</returns>
        private DetailDataBase CreateRackOrder()
        {
            // This is a two-choice setting built from one constant: the default and minimum are
            // the constant itself and the maximum is one more. If the constant is N, the value N
            // is labelled column-major and N + 1 row-major, in that order.
            return DetailDataBase.Create(
                _Properties.Resources.VirtualConfigDetailID_RackOrder,
                _Properties.Resources.VirtualConfigDetail_RackOrder,
                VirtualAutosamplerEnvParameter.AuxEnvValue_RackOrder,
                VirtualAutosamplerEnvParameter.AuxEnvValue_RackOrder,
                VirtualAutosamplerEnvParameter.AuxEnvValue_RackOrder + 1,
                new List<int>(new int[]
                {
                    VirtualAutosamplerEnvParameter.AuxEnvValue_RackOrder,
                    VirtualAutosamplerEnvParameter.AuxEnvValue_RackOrder + 1
                }),
                new List<string>(new string[]
                {
                    _Properties.Resources.VirtualConfigDetail_RackOrderColumnMajor,
                    _Properties.Resources.VirtualConfigDetail_RackOrderRowMajor
                }),
                UnitString.Unit_uL,
                _rackOrderSettableTypes.ConvertAll(id => id));
        }
    }
}
