/*
 * Applies a property value to a symbol step and returns a flag for the outcome.
 */
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Calvetix.ChromeleonGCDriver.DataConverter;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    public interface IValueUpdator
    {
        bool UpdateSymbolStep(ISymbolStep symbolStep, IPropertyValueInternal propertyValue);
    }
}
