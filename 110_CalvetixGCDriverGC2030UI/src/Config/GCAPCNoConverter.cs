/*
 * Converts between the external APC port values (APC1 to APC18) and the internal FlowPort_General
 * values (AUX_APC1 to AUX_APC18) using one fixed dictionary. Both directions read the same table.
 * A port missing from the table comes back as that enum's None value, so the caller gets a
 * sentinel instead of an exception.
 */
using System.Linq;
using System.Collections.Generic;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030UI.Config
{
    /// <summary>
    /// calcDefsで使われているポート番号とGCZDrvで使われているAPC2port番号の対応テーブル
    /// </summary>
    public class GCAPCNoConverter
    {
        /// <summary>
        /// This is a reverse lookup. ContainsValue and First each scan the 18 entries one by one,
        /// and the check beforehand means First always finds a match. For example, AUX_APC3 gives
        /// APC3, while FlowPort_General.None gives EExtAPCPort.None.
        /// </summary>
        public EExtAPCPort GetExternalAPCPort(FlowPort_General portNo)
        {
            if (!_apcPortTable.ContainsValue(portNo))
            {
                return EExtAPCPort.None;
            }

            return _apcPortTable.First(one => one.Value == portNo).Key;
        }

        /// <summary>
        /// The ContainsKey check comes first so that an unmapped key, such as EExtAPCPort.None,
        /// does not make the indexer throw KeyNotFoundException.
        /// </summary>
        public FlowPort_General GetInternalAPCPort(EExtAPCPort portNo)
        {
            if (!_apcPortTable.ContainsKey(portNo))
            {
                return FlowPort_General.None;
            }

            return _apcPortTable[portNo];
        }

        /// <summary>
        /// The table pairs APCn with AUX_APCn for n from 1 to 18, and every value is distinct, so
        /// the two lookups are exact inverses. Adding a port means adding one pair here.
        /// </summary>
        private readonly Dictionary<EExtAPCPort, FlowPort_General> _apcPortTable =
            new Dictionary<EExtAPCPort, FlowPort_General>
            {
                {EExtAPCPort.APC1, FlowPort_General.AUX_APC1},
                {EExtAPCPort.APC2, FlowPort_General.AUX_APC2},
                {EExtAPCPort.APC3, FlowPort_General.AUX_APC3 },
                {EExtAPCPort.APC4, FlowPort_General.AUX_APC4 },
                {EExtAPCPort.APC5, FlowPort_General.AUX_APC5 },
                {EExtAPCPort.APC6, FlowPort_General.AUX_APC6 },
                {EExtAPCPort.APC7, FlowPort_General.AUX_APC7 },
                {EExtAPCPort.APC8, FlowPort_General.AUX_APC8 },
                {EExtAPCPort.APC9, FlowPort_General.AUX_APC9 },
                {EExtAPCPort.APC10, FlowPort_General.AUX_APC10 },
                {EExtAPCPort.APC11, FlowPort_General.AUX_APC11 },
                {EExtAPCPort.APC12, FlowPort_General.AUX_APC12 },
                {EExtAPCPort.APC13, FlowPort_General.AUX_APC13 },
                {EExtAPCPort.APC14, FlowPort_General.AUX_APC14 },
                {EExtAPCPort.APC15, FlowPort_General.AUX_APC15 },
                {EExtAPCPort.APC16, FlowPort_General.AUX_APC16 },
                {EExtAPCPort.APC17, FlowPort_General.AUX_APC17 },
                {EExtAPCPort.APC18, FlowPort_General.AUX_APC18 },
            };
    }
}
