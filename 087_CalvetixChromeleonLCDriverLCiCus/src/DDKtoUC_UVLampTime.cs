#region Using Directives

using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

#endregion

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    public class DDKtoUC_UVLampTime : IPropertyConverter
    {
        private readonly string _targetID = string.Empty;
        private readonly string _ucID = "@UCTime.Integrated_UVD_Command_Lamp";
        public DDKtoUC_UVLampTime(ModuleUniqueID deviceUID)
        {
            // The same string is the source ID and the ConverterID, so two instances for one
            // device would report the same converter ID.
            _targetID = deviceUID.GetUniqueIDString() + "." + "@Time.Lamp";
        }

        public string ConverterID
        {
            get { return _targetID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _targetID };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // FindAll keeps every timed entry with this ID, not just the first, so a program with
            // several lamp steps converts each one.
            var values = targetCollection.FindAll(one => one.ID == _targetID);

            EnumValueTableFactory tableFactory = new EnumValueTableFactory();
            EnumValueTableIntInt table = tableFactory.CreateUVDLampTime();

            List<IPropertyValueInternal> newValues = new List<IPropertyValueInternal>() ;
            foreach(var value in values)
            {
                // The entry is renamed first, and the table then works on the renamed copy.
                IPropertyValueInternal newValue = table.CreateValueChanged(value.CreateIDChanged(_ucID), true);
                newValues.Add(newValue);
            }

            return new ConvertResult(newValues);
        }
    }
}
