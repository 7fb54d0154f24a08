/*
 * Wraps a Chromeleon IProperty with its DDK key and UC key as a general-configuration-type
 * CMProperty; the base class does the rest.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class CMConfigProperty
        : CMProperty
    {
        #region コンストラクタ
        public CMConfigProperty(string DDKKey, IProperty property, string ucKey) : base(PropertyType.GeneralConfigType(), DDKKey, property, ucKey) { }

        #endregion
    }
}
