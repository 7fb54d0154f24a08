/*
 * Maps every occurrence of one polarity setting onto a single polarity property of the device,
 * translating each value through the detector polarity enum table.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    /// <summary>
    /// polarity time program converter
    /// </summary>
    public class UCtoDDK_DetPolarityTime : IPropertyConverter
    {
        private const string PROPERTY_ID = "Polarity";
        private string _targetID = string.Empty;
        private readonly string _ddkID = string.Empty;

        public UCtoDDK_DetPolarityTime(IDeviceSettings deviceSettings, string targetUCID)
        {
            _targetID = targetUCID;
            // The DDK ID is built once with an empty signal part, so every converted value shares
            // this ID.
            _ddkID = PropertyIDCreator.CreateDDKID(deviceSettings.UnitID, deviceSettings.DeviceOrder,"", PROPERTY_ID, true);

        }

        public string ConverterID
        {
            get { return _targetID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string> { _targetID};
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // FindAll keeps every matching value, so a program holding several polarity changes
            // yields one converted value each, in their original order. No match yields an empty
            // result rather than an error.
            List<IPropertyValueInternal> items = targetCollection.FindAll(one => one.ID == _targetID);

            EnumValueTableFactory service = new EnumValueTableFactory();
            EnumValueTableIntInt table = service.CreateDetPolarityTime();

            List<IPropertyValueInternal> converted = new List<IPropertyValueInternal>();
            foreach (IPropertyValueInternal targetValue in items)
            {
                // Each value is first re-keyed to the DDK ID and then has its value mapped through
                // the table.
                IPropertyValueInternal converting = table.CreateValueChanged(targetValue.CreateIDChanged(_ddkID), false);
                converted.Add(converting);
            }
            return new ConvertResult(converted);
        }
    }
}
