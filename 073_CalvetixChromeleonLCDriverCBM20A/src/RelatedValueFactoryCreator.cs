/*
 * Builds the related-value factory for a target module: a non-detector target gets a factory with
 * no related sources, while a detector target is linked to the StopTime value of other candidate
 * modules. Pump candidates take priority, so a system controller is linked only when no candidate
 * resolves to a pump.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.CBM20A.PGMEditor
{
    /// <summary>
    /// RelatedValueFactory作成クラス
    /// </summary>
    public class RelatedValueFactoryCreator : IRelatedValueFactoryCreator
    {
        /// <summary>
        /// RelatedValueFactoryを作成します。
        /// </summary>
        /// <param name="targetUID">対象モジュールのUniqueId</param>
        /// <param name="candidateGetters">このRelatedValueFactoryが取得可能な他情報IUnit値のリスト</param>
        public IRelatedValueFactory Cerate(ModuleUniqueID targetUID, List<MethodUIValueGetter> candidateGetters)
        {
            // An unrecognized unit ID falls back to Unknown, which is then tested as a detector
            // like any other unit.
            UnitID myUnitId = targetUID.GetUnitID().ToEnum(UnitID.Unknown);

            // The factory is created before the detector check so non-detectors still receive a
            // usable, empty factory.
            var handler = new RelatedValueFactory(targetUID);

            // UnitがDetectorの場合のみ取得可能にする
            if (!myUnitId.IsDetector())
                return handler;

            // Candidate unit IDs are parsed the same way as the target's, so unrecognized IDs
            // become Unknown and never count as pumps; with one pump and one controller present,
            // only the pump is linked.
            if (candidateGetters.Any(x => x.GetModuleUniqueID().GetUnitID().ToEnum(UnitID.Unknown).IsPump()))
            {
                // ほかの情報が、Pumpの場合は、そのPumpに含まれるModuleのParameterだけが取得対象
                foreach (var pump in candidateGetters.Where(x => x.GetModuleUniqueID().GetUnitID().ToEnum(UnitID.Unknown).IsPump()))
                {
                    // Every pump candidate is registered, so two pumps yield two StopTime links.
                    handler.Add(pump, new List<string> { "StopTime" });
                }
            }
            else
            {
                // ほかの情報がPump以外の場合は、SCを取得する
                var sc = candidateGetters.FirstOrDefault(one => one.GetModuleUniqueID().GetUnitID().ToEnum(UnitID.Unknown).IsSystemController());

                // With no pump and no system controller among the candidates, including an empty
                // list, the detector keeps no related values.
                if (sc != null)
                {
                    handler.Add(sc, new List<string> { "StopTime" });
                }
            }
            return handler;
        }
    }
}
