/*
 * Provides an enum item for the He purifier connection port, whose selectable entries are rebuilt
 * from the current injector and detector module settings. UpdateMetaData builds a table from HPC
 * values to display text. NoUse is always included. It then adds the carrier port of each
 * available injector, then the APC port of each available detector flow, using two fixed
 * four-entry tables to map those ports to HPC values. The finished table replaces the item's enum
 * metadata through the base UpdateMetaData.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Config
{
    /// <summary>
    /// HePurifier接続ポートの項目
    /// </summary>
    public class HePurifierPort : EnumDataSimple<HPC>
    {
        /// <summary>
        /// 供給器
        /// </summary>
        private IEnumResourceProvider _provider;

        /// <summary>
        /// キャリアガス流路NoとHePort
        /// </summary>
        private Dictionary<CARPort, HPC> _carNoHPCTable = new Dictionary<CARPort, HPC>(){
			{ CARPort.Car1, HPC.CAR1 },
			{ CARPort.Car2, HPC.CAR2 },
			{ CARPort.Car3, HPC.CAR3 },
			{ CARPort.Car4, HPC.CAR4 },			
		};

        /// <summary>
        /// 検出器APCとHePort
        /// </summary>
        private Dictionary<DetAPCNo, HPC> _detNoHPCTable = new Dictionary<DetAPCNo, HPC>(){
			{ DetAPCNo.DetAPC1, HPC.DETAPC1 },
			{ DetAPCNo.DetAPC2, HPC.DETAPC2 },
			{ DetAPCNo.DetAPC3, HPC.DETAPC3 },
			{ DetAPCNo.DetAPC4, HPC.DETAPC4 }			
		};

        /// <summary>
        /// 生成子
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">表示名</param>
        /// <param name="provider">供給器</param>
        /// <param name="isReadOnly">読み込み専用フラグ</param>
        public HePurifierPort(string id, string displayName, IEnumResourceProvider provider, bool isReadOnly)
            : base(id, displayName, provider, true, isReadOnly)
        {
            // The provider is kept for the clone in CreateChanged and for the display resources in
            // UpdateMetaData.
            _provider = provider;
        }

        /// <summary>
        /// 指定の項目値に書き換えたメタデータを作成します。
        /// </summary>
        /// <param name="newValue">項目の書き換え値</param>
        /// <returns>項目値を置き換えたメタデータ</returns>
        public override GCKeyValueMetaData.IIDData CreateChanged(IValueAbstruct newValue)
        {
            // The clone gets only the base settings. The port list built by UpdateMetaData is not
            // passed on here, so a clone keeps only what this constructor and Update set.
            HePurifierPort clone = new HePurifierPort(GetID(), GetDisplayName(), _provider, IsReadonly());
            // Update applies the new value to the clone, leaving this instance unchanged.
            clone.Update(newValue);
            return clone;
        }
        /// <summary>
        /// 表示用の文字列を取得します。
        /// </summary>
        /// <param name="resourceProvider">資源供給器。</param>
        /// <param name="unitName">ユニット名称。</param>
        /// <param name="hePort">ヘリウムポート番号。</param>
        /// <returns>表示文字列。</returns>
        private string GetDisplayValue(IEnumResourceProvider resourceProvider, string unitName, HPC hePort)
        {
            // Reads the format from resource group "HPC_FORMAT", using the port's enum name as the
            // key; for example, HPC.CAR2 uses the key "CAR2".
            string formatString = resourceProvider.Get( typeof(HPC).Name + "_FORMAT", hePort.ToString());
            // The unit name is inserted into the format's first placeholder.
            return string.Format(formatString, unitName);
        }

        /// <summary>
        /// ヘリウムポートに応じた表示名を持つ列挙項目に更新する
        /// </summary>
        /// <param name="injModules">注入口モジュール設定リスト</param>
        /// <param name="detModules">検出器モジュール設定リスト</param>
        public void UpdateMetaData(GCInjModules injModules, GCDetModules detModules)
        {
            //表示用辞書
            Dictionary<HPC, string> displayTable = new Dictionary<HPC, string>();
            //「なし」の項目は無条件で追加
            string noneDisplay = _provider.Get(typeof(HPC).Name, HPC.NoUse.ToString());
            // NoUse is added first, so it is always offered even when no module uses any port.
            displayTable.Add(HPC.NoUse, noneDisplay);
            //HePort表示値作成処理（全注入口、全検出器検出器）
            //キャリアガス流路
            foreach (InjModuleConfig injModuleConfig in injModules.OfType<InjModuleConfig>().OrderBy(one => one.InjFlowCtrl.FlowPort.GetEnumValue()))
            {
                //使用OFFの場合
                if (!injModuleConfig.InjPortNo.IsAvailable())
                {
                    // Injectors are visited in carrier flow port order. Those whose InjPortNo is
                    // not available add no entry.
                    continue;
                }

                //設定値の取得
                CARPort carPort = injModuleConfig.InjFlowCtrl.FlowPort.GetEnumValue();

                //キャリアガス流路だった場合
                if (_carNoHPCTable.ContainsKey(carPort))
                {
                    // Only Car1 to Car4 appear in the table. Any other carrier port value adds
                    // nothing.
                    HPC hePort = _carNoHPCTable[carPort];

                    //重複した番号が無いか調べる
                    if (!displayTable.ContainsKey(hePort))
                    {//無ければ追加
                        // When two available injectors share one carrier port, the first in sort
                        // order names the entry. The later one is ignored by the duplicate check.
                        displayTable.Add(hePort, GetDisplayValue(_provider, injModuleConfig.Name.GetStringValue(), hePort));
                    }
                }
            }

            //検出器
            foreach (DetModuleConfig detModuleConfig in detModules.OfType<DetModuleConfig>().OrderBy(one => one.Port.GetEnumValue()))
            {
                // A detector can add up to two flows, Flow and FlowR, each only if that flow is
                // available.
                List<DetFlowCtrl> detFlows = new List<DetFlowCtrl>();

                //Flow1
                if (detModuleConfig.Flow.IsAvailable())
                {
                    detFlows.Add(detModuleConfig.Flow);
                }
                //Flow2（検出器2つの機器対応）
                if (detModuleConfig.FlowR.IsAvailable())
                {
                    detFlows.Add(detModuleConfig.FlowR);
                }

                //取得したキャリアガス流路(Flow1,Flow2)に対する処理
                foreach (DetFlowCtrl detFlow in detFlows)
                {
                    //接続ポートが[なし]の場合はスルー
                    if ((detFlow.APCType.GetEnumValue() == FlowUnitType.None) ||
                        (detFlow.APCPort.GetEnumValue() == DetAPCNo.None))
                    {
                        // A flow is skipped if either its APC type is None or its APC port is
                        // None.
                        continue;
                    }
                    DetAPCNo detPort = detFlow.APCPort.GetEnumValue();
                    // None was excluded above, so the port must be one of DetAPC1 to DetAPC4. The
                    // indexer throws KeyNotFoundException for any other value.
                    HPC hePort = _detNoHPCTable[detPort];

                    //重複した番号が無いか調べる
                    if (!displayTable.ContainsKey(hePort))
                    {//無ければ追加
                        // Detectors are visited in port order, so if two flows use the same APC
                        // port, the first one's module name is kept. Detector entries cannot
                        // collide with injector entries, since both tables map to different HPC
                        // values.
                        displayTable.Add(hePort, GetDisplayValue(_provider, detModuleConfig.Name.GetStringValue(), hePort));
                    }
                }
            }

            //共通メタデータへの反映
            UpdateMetaData(GetDisplayName(), GetDefaultValue(), displayTable, IsAvailable(), IsReadonly());
        }
    }
}
