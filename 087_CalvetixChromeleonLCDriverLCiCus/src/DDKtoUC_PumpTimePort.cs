/*
 * Converts every timed solvent-port DDK entry of one device into a UC port command. The resource
 * description for MobilePhasePort is fetched once in the constructor. Each call builds an enum
 * table from it and maps each entry after renaming it to the UC time ID.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    /// <summary>
    /// Reverse of UCtoDDK_PumpTimePort: timed solvent codes back to the "MobilePhasePort" items of
    /// the method description.
    /// </summary>
    public class DDKtoUC_PumpTimePort : IPropertyConverter
    {
        private IUCKeyIdentification _identification;
        private ModuleUniqueID _deviceUID;
        private readonly string _ucID = "@UCTime.Integrated_Pump_Command_Port";
        private readonly string _targetID = string.Empty;

        public DDKtoUC_PumpTimePort(ModuleUniqueID deviceUID, IUCResourceDescriptions descriptions)
        {
            this._targetID = $"{deviceUID.GetUniqueIDString()}.@Time.Solvent";
            this._identification = descriptions.GetResourceDescription("MobilePhasePort");
            this._deviceUID = deviceUID;
        }

        public string ConverterID => this._targetID;

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { this._targetID };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // Without the description no table can be built, so the whole conversion fails with a
            // message naming the UC ID.
            if (this._identification == null)
                return new ConvertResult($"No Convert information:{this._ucID}");

            var table = new EnumValueTableFactory().Create(this._deviceUID, this._ucID, this._identification);
            var results = new List<IPropertyValueInternal>();
            // All matching entries are kept in collection order, so each time step yields one UC
            // entry. With no matches the result list is empty.
            foreach (var v in targetCollection.FindAll(one => one.ID == this._targetID))
            {
                results.Add(table.CreateValueChanged(v.CreateIDChanged(this._ucID), true));
            }
            return new ConvertResult(results);
        }
    }
}
