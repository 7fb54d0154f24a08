/*
 * Supplies converter collections for both directions that hold no converters. Convert on them
 * returns no values and reports no missing or failed IDs.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonDriver.DataConverter
{
    public class DefaultConverterFactory : IConverterFactory 
    {
        public ConverterCollection CreateDDKtoRC(Calvetix.ChromeleonDriver.AbstructInstrument.ModuleUniqueID deviceUID, List<string> idsForSymbolStep)
        {
            var converters = new List<IPropertyConverter>();

            return new ConverterCollection(converters);
        }

        public ConverterCollection CreateRCtoDDK(Calvetix.ChromeleonDriver.AbstructInstrument.ModuleUniqueID deviceUID, List<string> idsForKeyValue)
        {
            var converters = new List<IPropertyConverter>();

            return new ConverterCollection(converters);
        }
    }
}
