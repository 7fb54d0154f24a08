/*
 * Translates between the internal FlowPort_General auxiliary APC ports and the external
 * EExtAPCPort numbering, in both directions, through one fixed table. AUX_APC1 to AUX_APC18 map
 * one to one onto APC1 to APC18. Any value outside the table maps to the None member of the other
 * enum, so neither method throws on an unknown port.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Config
{
    public class APCPortNoConverter
    {
        /// <summary>
        /// Keys and values are both unique, which lets ToInternal search by value and still get a
        /// single key back.
        /// </summary>
        private Dictionary<FlowPort_General, EExtAPCPort> _table = new Dictionary<FlowPort_General,EExtAPCPort>() {
            { FlowPort_General.AUX_APC1, EExtAPCPort.APC1 },
            { FlowPort_General.AUX_APC2, EExtAPCPort.APC2 },
            { FlowPort_General.AUX_APC3, EExtAPCPort.APC3 },
            { FlowPort_General.AUX_APC4, EExtAPCPort.APC4 },
            { FlowPort_General.AUX_APC5, EExtAPCPort.APC5 },
            { FlowPort_General.AUX_APC6, EExtAPCPort.APC6 },
            { FlowPort_General.AUX_APC7, EExtAPCPort.APC7 },
            { FlowPort_General.AUX_APC8, EExtAPCPort.APC8 },
            { FlowPort_General.AUX_APC9, EExtAPCPort.APC9 },
            { FlowPort_General.AUX_APC10, EExtAPCPort.APC10 },
            { FlowPort_General.AUX_APC11, EExtAPCPort.APC11 },
            { FlowPort_General.AUX_APC12, EExtAPCPort.APC12 },
            { FlowPort_General.AUX_APC13, EExtAPCPort.APC13 },
            { FlowPort_General.AUX_APC14, EExtAPCPort.APC14 },
            { FlowPort_General.AUX_APC15, EExtAPCPort.APC15 },
            { FlowPort_General.AUX_APC16, EExtAPCPort.APC16 },
            { FlowPort_General.AUX_APC17, EExtAPCPort.APC17 },
            { FlowPort_General.AUX_APC18, EExtAPCPort.APC18 }
        };

        #region Public Methods

        public EExtAPCPort ToExt(FlowPort_General value)
        {
            // FlowPort_General.None and every port not listed above are absent from the table, so
            // they become EExtAPCPort.None; for example AUX_APC3 gives APC3, but None gives None.
            if ( _table.ContainsKey( value ) == false )
            {
                return EExtAPCPort.None;
            }
            
            return _table[ value ];
        }

        public FlowPort_General ToInternal(EExtAPCPort value)
        {
            if ( _table.ContainsValue( value ) == false )
            {
                return FlowPort_General.None;
            }
            
            // This is a linear search over the 18 pairs. The ContainsValue check above ensures
            // that FirstOrDefault finds a real pair here and never falls back to the default pair.
            return _table.FirstOrDefault( one => one.Value == value ).Key;
        }

        #endregion
    }
}
