/*
 * Supplies the property values the generic method editor works with, extending a
 * DefaultPropertyValueFactory built from the device information. From the method's stages it adds
 * the Run stage duration to the default values. From the resource side it reads each requested ID
 * plus two time-constant entries, resolving dotted IDs inside key-value collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.ChromeleonDriver.CMMethodUI;
using Calvetix.ChromeleonDriver.DataConverter;
using Calvetix.ChromeleonDriver.PDA.CustomConverters;

namespace Calvetix.ChromeleonDriver.PDA.MethodEditor {

    internal class PDAPropertyValueFactory : IPropertyValueFactory, IPropertyValueFactoryRC {

        private DefaultPropertyValueFactory _defaultFactory = new DefaultPropertyValueFactory();

        #region Construction
        public PDAPropertyValueFactory(DeviceInformation deviceInfo) {
            _defaultFactory = new DefaultPropertyValueFactory(deviceInfo);
        }
        #endregion

        #region IPropertyValueFactory メンバー

        /// <summary>
        /// Default values come first, then one extra double keyed by
        /// DDKtoRC_PDAAcquisitionStopTime.RunStageDurationID, holding the Run stage's
        /// Duration.Minutes.
        /// </summary>
        public List<IPropertyValue> CreateByStages(IStageCollection stages) {
            var results = new List<IPropertyValue>();

            // Defaultでは設定されない項目を取得
            var defaultValueList = _defaultFactory.CreateByStages(stages);
            defaultValueList.ForEach((one) => results.Add(one));

            // Timeの取得
            IStage runStage = stages.GetStage(SeparationMethodStage.Run);
            double duration = runStage.Duration.Minutes;
            results.Add(new PropertyValue<double>(DDKtoRC_PDAAcquisitionStopTime.RunStageDurationID, duration));
            return results;
        }

        /// <summary>
        /// RC設定値を取得
        /// </summary>
        /// <returns></returns>
        public List<IPropertyValue> CreateByResources(IUCResources resources, List<string> rcIDCollection) {
            var results = new List<IPropertyValue>();

            // Copies the caller's list before adding the two time-constant IDs, so the list passed
            // in is left unchanged; an ID already present is read twice and yields two entries.
            List<string> rcIDsWithTimeConstant = new List<string>(rcIDCollection);
            rcIDsWithTimeConstant.Add("TimeConstantMode");
            rcIDsWithTimeConstant.Add("TimeConstant_NoFilter");
            IPropertyValue one = null;

            foreach (string name in rcIDsWithTimeConstant) {
                one = CreatePropertyValueByKeyValue(resources, name);
                // IDs that resolve to nothing are dropped rather than added as null.
                if (one != null) {
                    results.Add(one);
                }
            }

            return results;
        }

        /// <summary>
        /// Resolves one ID: a plain name such as "TimeConstantMode" is read directly, while "A.B"
        /// reads resource A, takes entry B from its collection and renames the value to the full
        /// "A.B". IDs with three or more parts, or a two-part ID whose resource is not a
        /// collection, return null.
        /// </summary>
        private IPropertyValue CreatePropertyValueByKeyValue(IUCResources resources, string id) {
            IPropertyValue result = null;
            IUCKeyValue keyValue = null;
            IUCKeyValue keyValue2 = null;

            string[] idArray = id.Split('.');
            if (idArray.Length == 1) {
                // singleの場合
                resources.GetResourceProperty(idArray[0], out keyValue);
                result = _defaultFactory.CreateByKeyValue(keyValue, null);
            }
            else if (idArray.Length == 2) {
                resources.GetResourceProperty(idArray[0], out keyValue2);
                if (keyValue2 is IUCKeyValueCollection) {
                    keyValue = (keyValue2 as IUCKeyValueCollection).Entries.FirstOrDefault((m) => m.ID == idArray[1]);

                    result = _defaultFactory.CreateByKeyValue(keyValue, null);
                    result = result.CreateIDChanged(id);
                }
            }
            return result;
        }

        #region xml
        public List<IPropertyValue> CreateByXML(string xmlPropertyValue) {
            var result = new List<IPropertyValue>();
            return result;
        }
        #endregion

        #endregion
    }
}
