using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.HS20Config;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// Building View Model corresponding to the IIDDataStruct
    /// </summary>
    public class HS20PressureViewModelCreator : IViewModelCreator
    {

        /// <summary>
        /// Select ID whether implemented to this class or not.
        /// </summary>
        /// <param name="data">IIDData</param>
        /// <returns>return true if the class implements the IIDData.</returns>
        public bool IsCorresponding(IIDData data)
        {
            // Applies only to pressure values; their display depends on the pressure unit setting.
            return data is PressureData;
        }

        /// <summary>
        /// Get List of ID that this creator related.
        /// </summary>
        /// <returns>List of ID</returns>
        public List<string> GetRelatedIDs()
        {
            // The pressure unit has to be passed as related data, otherwise Create falls back to a
            // plain value view model.
            return new List<string>() { HS20ConfigData.PRESSURE_UNIT };
        }

        /// <summary>
        /// Create from the description that match with the ID and Value of IIDData
        /// </summary>
        /// <param name="data">IIDData</param>
        /// <param name="relatedData">Related data holding the pressure unit</param>
        /// <returns>ViewModelDouble depending on the pressure unit. Otherwise the view model of ViewModelCreatorValue</returns>
        public IViewModel Create(IIDData data, params IIDData[] relatedData)
        {
            //  Parse the argment
            var pressureValue = data as IIDData;
            // The unit is looked up by ID, so the order of the related data does not matter.
            var pressureUnit = relatedData.FirstOrDefault(one => one.GetID() == HS20ConfigData.PRESSURE_UNIT);

            //  Needs empty constructor.
            if (pressureValue == null || pressureUnit == null)
            {
                var emptyCreator = new ViewModelCreatorValue();
                return emptyCreator.Create(data);
            }

            //  Create Dependent Action that depends on the pressureUnit
            return new ViewModelDouble(pressureValue, new DependentActionUnitDouble(data, pressureUnit.GetValue()));
        }
    }
}
