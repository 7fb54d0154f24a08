/*
 * Builds ready-check data for four detector APC units from the detector module configuration. The
 * structure's availability comes from detsConfig.ExistUsing(). Initialize assigns each available
 * detector's config to the APC slot named by its Flow port and by its FlowR port. A port counts
 * only if that flow's APC type is not None, and detectors on Line1 are skipped. Each of the four
 * modules is then built with its slot number and the config found, or null if no detector claimed
 * that slot. CreateChanged rebuilds the structure from the same configuration.
 */
using System.Collections.Generic;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// 検出器APC構造のデータ定義
    /// </summary>
    public class ReadyCheckDetAPCs : StructDataBase<ReadyCheckDetAPCs>
    {
        public static readonly string DATA_ID = "DetAPCsReady";

        GCDetModules _detsConfig;

        /// <summary>
        /// Det APC ユニット1
        /// </summary>
        public ReadyCheckDetAPCModule DetAPC1 { get; private set; }
        /// <summary>
        /// Det APC ユニット2
        /// </summary>
        public ReadyCheckDetAPCModule DetAPC2 { get; private set; }
        /// <summary>
        /// Det APC ユニット3
        /// </summary>
        public ReadyCheckDetAPCModule DetAPC3 { get; private set; }
        /// <summary>
        /// Det APC ユニット4
        /// </summary>
        public ReadyCheckDetAPCModule DetAPC4 { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ReadyCheckDetAPCs(GCDetModules detsConfig)
            : base(DATA_ID, MethodResource.ReadyCheckDetAPCs, detsConfig.ExistUsing(), false)
        {
            this._detsConfig = detsConfig;
            Initialize();
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return CreateChangedWithParams(value, this._detsConfig);
        }

        #region Initialize Part
        void Initialize()
        {
            // All four keys are added first so the lookups at the end always find a key. A slot
            // that no detector claims keeps null and produces a module with a null config.
            var dict = new Dictionary<DetAPCNo, DetModuleConfig>();
            dict.Add(DetAPCNo.DetAPC1, null);
            dict.Add(DetAPCNo.DetAPC2, null);
            dict.Add(DetAPCNo.DetAPC3, null);
            dict.Add(DetAPCNo.DetAPC4, null);

            var APCNo = DetAPCNo.None;
            foreach (var conf in this._detsConfig.GetAvailableDets())
            {
                // Line1 detectors are never assigned to any slot, whatever their flow settings.
                if (conf.LineNo.GetEnumValue() != ELineNo.Line1)
                {
                    //APC判定型式が「APC情報を使用する」でないとAPCポート指定が不可も見れ買う
                    if (conf.Flow.APCType.GetEnumValue() != FlowUnitType.None)
                    {
                        APCNo = conf.Flow.APCPort.GetEnumValue();
                        // A later detector that names the same port overwrites an earlier one, so
                        // the order returned by GetAvailableDets decides which config wins.
                        dict[APCNo] = conf;
                    }
                    //APC判定型式が「APC情報を使用する」でないとAPCポート指定が不可も見れ買う
                    if (conf.FlowR.APCType.GetEnumValue() != FlowUnitType.None)
                    {
                        APCNo = conf.FlowR.APCPort.GetEnumValue();
                        // The same config may also go into a second slot here. For example, Flow
                        // on DetAPC1 and FlowR on DetAPC2 fill both slots with one detector.
                        dict[APCNo] = conf;
                    }
                }
            }

            // The number passed to each module matches the slot key used to look it up.
            DetAPC1 = new ReadyCheckDetAPCModule(1, dict[DetAPCNo.DetAPC1]);
            DetAPC2 = new ReadyCheckDetAPCModule(2, dict[DetAPCNo.DetAPC2]);
            DetAPC3 = new ReadyCheckDetAPCModule(3, dict[DetAPCNo.DetAPC3]);
            DetAPC4 = new ReadyCheckDetAPCModule(4, dict[DetAPCNo.DetAPC4]);
        }
        #endregion
    }
}
