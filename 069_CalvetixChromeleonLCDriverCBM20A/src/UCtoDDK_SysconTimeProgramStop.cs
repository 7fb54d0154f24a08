using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    /// <summary>
    /// Class for converting values from UC property to DDK property
    /// regarding Syscon Time Program.
    /// </summary>
    public class UCtoDDK_SysconTimeProgramStop : IPropertyConverter
    {
        private ModuleUniqueID _devcieUID;

        /// <summary>
        /// Set per device in the constructor; the empty initial value is always replaced there.
        /// </summary>
        private readonly string _resultDDKID = string.Empty;
        private readonly string _targetKeyValueID = "StopTime";

        /// <summary>
        /// Create instance.
        /// </summary>
        /// <param name="deviceUID">Unique ID of the device that operates time program.</param>
        public UCtoDDK_SysconTimeProgramStop(ModuleUniqueID deviceUID)
        {
            _devcieUID = deviceUID;
            this._resultDDKID = deviceUID.GetUniqueIDString() + ".@Time.TimeProgram_Stop";
        }

        /// <summary>
        /// Get converter's ID.
        /// </summary>
        public string ConverterID
        {
            get
            {
                return _targetKeyValueID;
            }
        }

        /// <summary>
        /// Get targeted property IDs.
        /// </summary>
        /// <returns>Targeted property IDs.</returns>
        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>()
            {
                _targetKeyValueID
            };
        }

        /// <summary>
        /// Convert the value of UC property to the value of DDK property.
        /// </summary>
        /// <param name="targetCollection">Targeted UC property collection.</param>
        /// <param name="relatedValues">Related (irrevelant) UC poperty collectionl.</param>
        /// <returns>Conversion result.</returns>
        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection,
                                                    List<IPropertyValueInternal> relatedValues)
        {
            // LastOrDefault takes the last StopTime entry, so when several are present the latest
            // one wins.
            IPropertyValueInternal value
                = targetCollection.LastOrDefault(
                    one => one.ID == this._targetKeyValueID);

            if (value == null)
            {
                return ConvertResult.NotFound(this._targetKeyValueID);
            }

            double targetTime;
            if (!value.TryGetValue(out targetTime))
            {
                return ConvertResult.TypeMismatch(value.GetType().Name, "double");
            }
            // The double stop time is passed into an int-typed property together with the extra
            // argument 1; how the time is scaled or rounded is decided inside PropertyValue.
            PropertyValue<int> newValue
                = new PropertyValue<int>(_resultDDKID, true, targetTime, 1);

            return new ConvertResult(
                            new List<IPropertyValueInternal>()
                            {
                                newValue
                            });
        }
    }
}
