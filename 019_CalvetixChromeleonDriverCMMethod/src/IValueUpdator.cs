/*
 * Extends IKeyValueUpdator with a method that applies a property value to a symbol step and
 * returns a bool.
 */
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Calvetix.ChromeleonDriver.DataConverter;

namespace Calvetix.ChromeleonDriver.CMMethodUI
{
    public interface IValueUpdator : IKeyValueUpdator
    {
        bool UpdateSymbolStep(ISymbolStep symbolStep, IPropertyValue propertyValue);
    }
}
