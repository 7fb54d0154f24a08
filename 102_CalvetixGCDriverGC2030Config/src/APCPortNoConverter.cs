using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Config
{
    /// <summary>
    /// Two-way mapping between internal flow ports A–R and the external APC port letters. The table
    /// is the single source for both directions.
    /// </summary>
    public class APCPortNoConverter
    {
        private Dictionary<FlowPort_General, EExtAPCPort> _table = new Dictionary<FlowPort_General,EExtAPCPort>() {
            { FlowPort_General.Port_A, EExtAPCPort.A },
            { FlowPort_General.Port_B, EExtAPCPort.B },
            { FlowPort_General.Port_C, EExtAPCPort.C },
            { FlowPort_General.Port_D, EExtAPCPort.D },
            { FlowPort_General.Port_E, EExtAPCPort.E },
            { FlowPort_General.Port_F, EExtAPCPort.F },
            { FlowPort_General.Port_G, EExtAPCPort.G },
            { FlowPort_General.Port_H, EExtAPCPort.H },
            { FlowPort_General.Port_I, EExtAPCPort.I },
            { FlowPort_General.Port_J, EExtAPCPort.J },
            { FlowPort_General.Port_K, EExtAPCPort.K },
            { FlowPort_General.Port_L, EExtAPCPort.L },
            { FlowPort_General.Port_M, EExtAPCPort.M },
            { FlowPort_General.Port_N, EExtAPCPort.N },
            { FlowPort_General.Port_O, EExtAPCPort.O },
            { FlowPort_General.Port_P, EExtAPCPort.P },
            { FlowPort_General.Port_Q, EExtAPCPort.Q },
            { FlowPort_General.Port_R, EExtAPCPort.R }
        };

        #region Public Methods

        /// <summary>
        /// Any port not in the table, including NoConfig, maps to EExtAPCPort.NoConfig.
        /// </summary>
        public EExtAPCPort ToExt(FlowPort_General value)
        {
            if ( _table.ContainsKey( value ) == false )
            {
                return EExtAPCPort.NoConfig;
            }
            
            return _table[ value ];
        }

        /// <summary>
        /// The reverse lookup scans the values. Each letter appears once in the table, so the first
        /// match is the only match; a letter not in the table gives FlowPort_General.NoConfig.
        /// </summary>
        public FlowPort_General ToInternal(EExtAPCPort value)
        {
            if ( _table.ContainsValue( value ) == false )
            {
                return FlowPort_General.NoConfig;
            }
            
            return _table.FirstOrDefault( one => one.Value == value ).Key;
        }

        #endregion
    }
}
