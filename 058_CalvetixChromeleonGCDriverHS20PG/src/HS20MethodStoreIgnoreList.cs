/*
 * Decides which converted method values are stored, and stores every value except in one case. For
 * the SAMPLER unit, while the wizard is running, the property named Wait is stored only when the
 * converted list holds no Inject value for the same unit and device order.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.CMMethodUI;
using Calvetix.ChromeleonGCDriver.DataConverter;

namespace Calvetix.ChromeleonGCDriver.HS20.PGMEditor {
    public class HS20MethodStoreIgnoreList : IMethodStoreIgnoreList {
        public bool IsToBeStored( DeviceInformation deviceInfo, bool isInWizard, string internalDDKId, List<IPropertyValueInternal> convertedValues ) {
            if ( "SAMPLER" == deviceInfo.GetDeviceUID().GetUnitID() ) {
                string category;
                string viewName;
                string propertyName;
                // The category and view names are filled in but not read later in this method;
                // the property name is compared below.
                PropertyIDCreator.CreatePropertyName( internalDDKId, out category, out viewName, out propertyName );

                if ( isInWizard ) {
                    if ( propertyName == "Wait" ) {
                        // Waitは、Injectが入っていないときだけ
                        string injectID = PropertyIDCreator.CreateDDKID( deviceInfo.GetDeviceUID().GetUnitID(), deviceInfo.GetDeviceUID().GetDeviceOrder(), string.Empty, "Inject", true );
                        if ( -1 == convertedValues.FindIndex( one => one.ID == injectID ) ) {
                            return true;
                        } else {
                            return false;
                        }
                    }
                }
            }
            return true;
        }
    }
}
