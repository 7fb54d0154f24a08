using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.GC2030.Validator
{
    /// <summary>
    /// The key IDs of the logical devices that a method XML makes available on the module, so the
    /// IDs the module reports in its method check can be turned back into property IDs.
    /// </summary>
    public class ReportKeyValueIDList
    {
        UCIFUniqueID _ifID;
        IDeviceSettings _deviceSettings;
        List<string> _logicalDeviceIDs = new List<string>();

        public ReportKeyValueIDList(UCIFUniqueID ifID, IDeviceSettings deviceSettings, List<string> logicalDeviceIDs)
        {
            _ifID = ifID;
            _deviceSettings = deviceSettings;
            _logicalDeviceIDs.AddRange(logicalDeviceIDs);
        }

        /// <summary>
        /// Plain keys come from the resolver; program keys are collections, which the resolver
        /// leaves out, so they are added here. No module gives an empty list.
        /// </summary>
        public List<UCValueId> CreateIDs(string methodXML)
        {
            var factory = new UCProcessIFFactory(_deviceSettings);
            IUCProcessIFMethod processIF = factory.CreateConfiguredProcessIF();
            if (processIF == null)
            {
                return new List<UCValueId>();
            }
            processIF.SetMethodSettings(methodXML);

            List<UCValueId> ids = new DefaultIDResolverForKeyValue().CreateUCValueIDs(_ifID, _logicalDeviceIDs, processIF);
            IUCResourceDescriptions descriptions = factory.GetResourceDescriptions(processIF);
            if (descriptions == null)
            {
                return ids;
            }
            foreach (string logicalDeviceID in _logicalDeviceIDs)
            {
                IUCKeyIdentification[] keys = descriptions.GetResourceDescriptions(logicalDeviceID) ?? new IUCKeyIdentification[0];
                ids.AddRange(keys.OfType<IUCKeyIdentificationCollection>()
                    .Where(one => descriptions.CheckResource(one.ID).ResourceResult == EResourceResult.OK)
                    .Select(one => new UCValueId(_ifID, one.ID, new List<string>(), logicalDeviceID)));
            }
            return ids;
        }
    }
}
