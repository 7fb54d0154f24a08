/*
 * Builds a string-to-int value table from a key description whose possible values are strings,
 * numbering those values 0, 1, 2 and so on in the order they are listed. Any other kind of
 * description yields null, which makes a ChangeIDConverter rename only.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    public class EnumValueTableFactory : IEnumValueTableFactory
    {
        public IEnumValueTable Create(ModuleUniqueID deviceUID, string tableID , IUCKeyIdentification identification)
        {
            IUCKeyIdentificationPossibleValuesString stringIdentification = identification as IUCKeyIdentificationPossibleValuesString;

            if(stringIdentification != null)
            {
                IUCKeyIdentificationPossibleValuesNamedString[] possibleValues = stringIdentification.PossibleValues;

                Dictionary<string, int> stringIntValues = new Dictionary<string, int>();

                int order = 0;
                foreach(IUCKeyIdentificationPossibleValuesNamedString possibleValue in possibleValues)
                {
                    // For possible values "Off", "On" the table becomes {Off: 0, On: 1}; a
                    // repeated string makes Dictionary.Add throw ArgumentException.
                    stringIntValues.Add(possibleValue.Value, order);
                    order += 1;
                }

                return new EnumValueTableStringInt(tableID, stringIntValues);
            }

            return null;
        }
    }
}
