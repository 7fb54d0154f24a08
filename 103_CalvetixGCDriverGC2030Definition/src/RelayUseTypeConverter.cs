using System.Collections.Generic;
using System.Linq;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Definitions
{
    /// <summary>
    /// Relay,Relay3,Relay4の接点出力条件とRelayOutUseTypeの変換クラス
    /// </summary>
    public class RelayUseTypeConverter
    {
        #region Fields

        /// <summary>
        /// Each table must stay one-to-one, because the reverse lookups search by value and return
        /// the first matching key.
        /// </summary>
        private Dictionary<ERelayOutTrigger, RelayOutUseType> _relayTable = new Dictionary<ERelayOutTrigger, RelayOutUseType>()
        {
            { ERelayOutTrigger.Error, RelayOutUseType.Error },
            { ERelayOutTrigger.NoUse,RelayOutUseType.NoUse },
            { ERelayOutTrigger.Ready, RelayOutUseType.Ready },
            { ERelayOutTrigger.Run, RelayOutUseType.Run },
            { ERelayOutTrigger.Start, RelayOutUseType.Start },
        };

        /// <summary>
        /// Same as the base table plus Event91; an Event92 value has no entry here, so it maps
        /// back to NoUse.
        /// </summary>
        private Dictionary<ERelay3OutTrigger, RelayOutUseType> _relay3Table = new Dictionary<ERelay3OutTrigger, RelayOutUseType>()
        {
            { ERelay3OutTrigger.Error, RelayOutUseType.Error },
            { ERelay3OutTrigger.NoUse,RelayOutUseType.NoUse },
            { ERelay3OutTrigger.Ready, RelayOutUseType.Ready },
            { ERelay3OutTrigger.Run, RelayOutUseType.Run },
            { ERelay3OutTrigger.Start, RelayOutUseType.Start },
            { ERelay3OutTrigger.Event91, RelayOutUseType.Event91 },
        };

        /// <summary>
        /// Same as the base table plus Event92; an Event91 value has no entry here, so it maps
        /// back to NoUse.
        /// </summary>
        private Dictionary<ERelay4OutTrigger, RelayOutUseType> _relay4Table = new Dictionary<ERelay4OutTrigger, RelayOutUseType>()
        {
            { ERelay4OutTrigger.Error, RelayOutUseType.Error },
            { ERelay4OutTrigger.NoUse,RelayOutUseType.NoUse },
            { ERelay4OutTrigger.Ready, RelayOutUseType.Ready },
            { ERelay4OutTrigger.Run, RelayOutUseType.Run },
            { ERelay4OutTrigger.Start, RelayOutUseType.Start },
            { ERelay4OutTrigger.Event92, RelayOutUseType.Event92 },
        };

        /// <summary>
        /// Input triggers use their own RelayInUseType codes and never share entries with the
        /// output tables.
        /// </summary>
        private Dictionary<ERelayInTrigger, RelayInUseType> _relayInTable = new Dictionary<ERelayInTrigger, RelayInUseType>
        {
            { ERelayInTrigger.NoUse, RelayInUseType.NoUse },
            { ERelayInTrigger.Start, RelayInUseType.Start },
            { ERelayInTrigger.Wait, RelayInUseType.Wait },
            { ERelayInTrigger.Prep, RelayInUseType.Prep },
            { ERelayInTrigger.Stop, RelayInUseType.Stop },
        };

        #endregion

        #region Method

        /// <summary>
        /// RelayOutUseType→ERelayOutTriggerの変換
        /// </summary>
        public ERelayOutTrigger ToRelayTrigger(RelayOutUseType useType)
        {
            // ContainsValue and the following Where both scan every entry; the check guards
            // against FirstOrDefault returning a default pair whose Key would be the zero enum
            // value.
            if (_relayTable.ContainsValue(useType))
            {
                // If two keys shared a value, dictionary enumeration order would decide which key
                // comes back.
                return _relayTable.Where(one => one.Value == useType).FirstOrDefault().Key;
            }
            else
            {
                //リストに定義されていないこと
                return ERelayOutTrigger.NoUse;
            }
        }

        /// <summary>
        /// RelayOutUseType→ERelay3OutTriggerの変換
        /// </summary>
        public ERelay3OutTrigger ToRelay3Trigger(RelayOutUseType useType)
        {
            // The fallback is NoUse, so an unmapped code and an explicit NoUse give the
            // same result.
            if (_relay3Table.ContainsValue(useType))
            {
                return _relay3Table.Where(one => one.Value == useType).FirstOrDefault().Key;
            }
            else
            {
                //リストに定義されていないこと
                return ERelay3OutTrigger.NoUse;
            }
        }

        /// <summary>
        /// RelayOutUseType→ERelay4OutTriggerの変換
        /// </summary>
        public ERelay4OutTrigger ToRelay4Trigger(RelayOutUseType useType)
        {
            if (_relay4Table.ContainsValue(useType))
            {
                return _relay4Table.Where(one => one.Value == useType).FirstOrDefault().Key;
            }
            else
            {
                //リストに定義されていないこと
                return ERelay4OutTrigger.NoUse;
            }
        }

        /// <summary>
        /// RelayInUseType→ERelayInTriggerの変換
        /// </summary>
        public ERelayInTrigger ToRelayInTrigger(RelayInUseType useType)
        {
            // Codes outside the table come back as NoUse rather than
            // throwing.
            if (_relayInTable.ContainsValue(useType))
            {
                return _relayInTable.Where(one => one.Value == useType).FirstOrDefault().Key;
            }
            else
            {
                //リストに定義されていないこと
                return ERelayInTrigger.NoUse;
            }
        }

        /// <summary>
        /// ERelayOutTrigger→RelayOutUseTypeの変換。中身がない場合はNoUseを返却。
        /// </summary>
        public RelayOutUseType ToRelayUseType(ERelayOutTrigger outTrigger)
        {
            // The guard keeps the indexer from throwing KeyNotFoundException for a trigger value
            // that has no table entry.
            if (_relayTable.ContainsKey(outTrigger))
            {
                return _relayTable[outTrigger];
            }
            return RelayOutUseType.NoUse;

        }

        /// <summary>
        /// ERelay3OutTrigger→RelayOutUseTypeの変換。中身がない場合はNoUseを返却。
        /// </summary>
        public RelayOutUseType ToRelayUseType(ERelay3OutTrigger out3Trigger)
        {
            if (_relay3Table.ContainsKey(out3Trigger))
            {
                return _relay3Table[out3Trigger];
            }
            return RelayOutUseType.NoUse;
        }

        /// <summary>
        /// ERelay4OutTrigger→RelayOutUseTypeの変換。中身がない場合はNoUseを返却。
        /// </summary>
        public RelayOutUseType ToRelayUseType(ERelay4OutTrigger out4Trigger)
        {
            if (_relay4Table.ContainsKey(out4Trigger))
            {
                return _relay4Table[out4Trigger];
            }
            return RelayOutUseType.NoUse;
        }

        /// <summary>
        /// ERelayInTrigger→RelayInUseTypeの変換。中身がない場合はNoUseを返却。
        /// </summary>
        public RelayInUseType ToRelayUseType(ERelayInTrigger inTrigger)
        {
            // As in the reverse direction, an unmapped trigger gives NoUse (the use types of
            // GC2Def have no unknown member).
            if (_relayInTable.ContainsKey(inTrigger))
            {
                return _relayInTable[inTrigger];
            }
            return RelayInUseType.NoUse;
        }
        #endregion
    }
}
