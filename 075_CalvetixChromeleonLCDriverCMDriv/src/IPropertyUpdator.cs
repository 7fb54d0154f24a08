/*
 * Declares an updater writing a key value into a DDK property, returning a bool.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public interface IPropertyUpdator
    {
        bool UpdateProperty(IProperty targetDDKproperty, IUCKeyValue keyValue);
    }
}
