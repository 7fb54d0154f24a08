/*
 * Contract for a driver property. It exposes its property type, DDK key, name, UC key and the DDK
 * symbol behind it.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// Chromeleonの機器プロパティの概念的インタフェイス
    /// </summary>
    public interface ICMProperty
    {
        PropertyType PropertyType { get; }

        string DDKKey { get; }

        string Name { get; }

        string UCKey { get; }

        ISymbol Symbol { get; }
    }
}
