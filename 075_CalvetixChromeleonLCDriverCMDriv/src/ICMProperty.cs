using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// Model of an device property.
    /// </summary>
    public interface ICMProperty
    {
        /// <summary>
        /// Property Type
        /// </summary>
        PropertyType PropertyType { get; }

        /// <summary>
        /// DDK Key
        /// </summary>
        string DDKKey { get; }

        /// <summary>
        /// Name of a Property
        /// </summary>
        string Name { get; }

        /// <summary>
        /// UC Key
        /// </summary>
        string UCKey { get; }

        /// <summary>
        /// DDK symbol that backs this property.
        /// </summary>
        ISymbol Symbol { get; }
    }
}
