/*
 * Contract that updates a symbol step from an internal property value and reports the outcome as a
 * bool.
 */
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CMMethodUI
{
    public interface IValueUpdator
    {
        bool UpdateSymbolStep(ISymbolStep symbolStep, IPropertyValueInternal propertyValue);
    }
}
