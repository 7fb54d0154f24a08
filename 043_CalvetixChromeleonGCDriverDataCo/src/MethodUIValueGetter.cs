/*
 * Links a module ID to a method UI and its process interface, so that the UI's current method
 * settings can be read back as property values.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.UI.MethodInterfaces;

namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    public class MethodUIValueGetter
    {
        private ModuleUniqueID _moduleUniqueID;
        private IUCUIMethodBase _methodUI;
        private IUCProcessIFMethod _processIF;

        public MethodUIValueGetter(ModuleUniqueID moduleUniqueID, IUCUIMethodBase methodUI, IUCProcessIFMethod processIF)
        {
            _moduleUniqueID = moduleUniqueID;
            _methodUI = methodUI;
            _processIF = processIF;
        }

        public ModuleUniqueID GetModuleUniqueID()
        {
            return _moduleUniqueID;
        }

        /// <summary>
        /// Reads the UI's current method XML and resolves the given UC IDs from it through the
        /// factory, using this getter's module ID and process interface. It returns null, not an
        /// empty list, when the UI has no method XML; RelatedValueFactory skips such getters.
        /// </summary>
        public List<IPropertyValueInternal> CreatePropertyValue(List<string> ucKeyValueIDs, IPropertyValueFactoryUC propertyValueFactory)
        {
            string methodXML;
            _methodUI.GetMethodSettings(out methodXML);

            if (string.IsNullOrEmpty(methodXML))
            {
                return null;
            }

            return propertyValueFactory.CreateByResources(_moduleUniqueID, _processIF, methodXML, ucKeyValueIDs);
        }

        public IUCUIMethodBase GetMethodUI()
        {
            return _methodUI;
        }

        public IUCProcessIFMethod GetProcessIF()
        {
            return _processIF;
        }
    }

}
