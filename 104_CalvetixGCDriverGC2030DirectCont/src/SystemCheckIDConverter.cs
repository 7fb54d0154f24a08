/*
 * Maps an injection number to the system-check value ID of the same injector, comparing one
 * injector at a time.
 */
using System;

using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    /// <summary>
    /// System checkID convertor
    /// </summary>
    public class SystemCheckIDConverter
    {
        #region === Public Members ===

        /// <summary>
        /// Convert injection number to SystemCheckID
        /// </summary>
        /// <param name="injNo">Injection number</param>
        public ESystemCheckValueID ToSystemCheckID( InjNo injNo )
        {
            if( injNo == InjNo.Inj1 ) return ESystemCheckValueID.Inj1; 
            if( injNo == InjNo.Inj2 ) return ESystemCheckValueID.Inj2;
            if( injNo == InjNo.Inj3 ) return ESystemCheckValueID.Inj3;
            if( injNo == InjNo.Inj4 ) return ESystemCheckValueID.Inj4;
            
            // Any injection number other than Inj1 to Inj4 gets None instead of an exception.
            return ESystemCheckValueID.None;
        }
        #endregion
    }
}
