/*
 * Maps one sampler rack's needle stroke setting from its DDK ID to an indexed entry of the UC
 * needle stroke table, with per-stack naming when a changer is present. The constructor fixes both
 * IDs from the index and stack. ConvertValues only renames the matching value and does not touch
 * its contents.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    public class DDKtoUC_SamplerNeedleStroke : IPropertyConverter
    {
        static readonly string _ddkIDFormat = "NeedleStrokeSettings.Rack{0}_Value";
        static readonly string _ucIDFormat = "NeedleStrokeTable.NeedleStrokeData.[{0}].NeedleStroke";

        static readonly string _ddkIDFormatChanger = "NeedleStrokeSettings_Stack{0}.Rack{1}_Value";
        static readonly string _ucIDFromatChanger = "Stack{0}_NeedleStrokeTable.NeedleStrokeData.[{1}].NeedleStroke";

        string _ddkID;
        string _ucID;

        /// <summary>
        /// index is zero-based: the DDK name uses index + 1, while the UC table entry uses index
        /// itself.
        /// </summary>
        public DDKtoUC_SamplerNeedleStroke(ModuleUniqueID deviceUID, bool isChanger, string stackString, int index)
        {
            // For example, index 2 on stack "A" of a changer gives
            // "NeedleStrokeSettings_StackA.Rack3_Value". Without a changer it gives
            // "NeedleStrokeSettings.Rack3_Value".
            string ddkIDForamt = isChanger ? string.Format(_ddkIDFormatChanger, stackString, index + 1) : string.Format(_ddkIDFormat, index + 1);
            _ddkID = PropertyIDCreator.CreateDDKID(unitID: deviceUID.GetUnitID(),
                                       deviceNumber: deviceUID.GetDeviceOrder(),
                                       signalID: string.Empty,
                                       ddkName: ddkIDForamt, isTimeStep: false);

            // The same example yields the UC entry
            // "StackA_NeedleStrokeTable.NeedleStrokeData.[2].NeedleStroke", which matches the
            // per-stack IDs that IDResolver adds.
            string ucIDFormat = isChanger ? string.Format(_ucIDFromatChanger, stackString, index) : string.Format(_ucIDFormat, index);
            _ucID = PropertyIDCreator.CreateUCID(string.Format(ucIDFormat, index), false);
        }

        public string ConverterID
        {
            get { return _ddkID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _ddkID };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // Only the first matching entry is used.
            IPropertyValueInternal target = targetCollection.FirstOrDefault(one => { return one.ID == _ddkID; });

            if (target == null)
            {
                return ConvertResult.NotFound(_ddkID);
            }

            return new ConvertResult(
                new List<IPropertyValueInternal>() { target.CreateIDChanged(_ucID) });
        }
    }
}
