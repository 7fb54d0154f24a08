/*
 * Turns the detector polarity entries of a time program back into data system values.
 * ConvertValues takes every entry whose ID is the Polarity DDK ID and renames it to the result ID.
 * It then maps the entry's value through a polarity table built for that call.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    /// <summary>
    /// Reverse of UCtoDDK_DetPolarityTime: each time program polarity step goes back through the
    /// polarity table under the given data system ID.
    /// </summary>
    public class DDKtoUC_DetPolarityTime : IPropertyConverter
    {
        string _ucID;
        string _ddkID;

        public DDKtoUC_DetPolarityTime(IDeviceSettings deviceSettings, string resultUCID)
        {
            _ucID = resultUCID;
            _ddkID = PropertyIDCreator.CreateDDKID(deviceSettings.UnitID, deviceSettings.DeviceOrder, "", "Polarity", true);
        }

        public string ConverterID
        {
            get { return _ucID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _ddkID };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            EnumValueTableIntInt table = new EnumValueTableFactory().CreateDetPolarityTime();

            List<IPropertyValueInternal> converted = new List<IPropertyValueInternal>();
            // If no entry matches, the result is a success with an empty list rather than a
            // not-found result.
            foreach (IPropertyValueInternal target in targetCollection.FindAll(one => { return one.ID == _ddkID; }))
            {
                IPropertyValueInternal pv = table.CreateValueChanged(target.CreateIDChanged(_ucID), true);
                if (pv == null)
                {
                    // One value missing from the table fails the whole conversion, and the steps
                    // already converted are dropped.
                    return ConvertResult.InvalidValue();
                }
                converted.Add(pv);
            }
            return new ConvertResult(converted);
        }
    }
}
