/*
 * Carries the controller-name reply, which is a result plus two name strings, and holds one XML
 * serializer that is created once for the type and shared by all instances through the internal
 * Serializer property.
 */
using System;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.SystemController.Serializers.GetCBMNameResponse;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    [Serializable]
    public class GetCBMNameResponse
    {
        private static System.Xml.Serialization.XmlSerializer _xmlSerializer;
        public ResultData Result { get; set; }
        public string CBMName { get; set; }
        public string PDAName { get; set; }

        internal static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        static GetCBMNameResponse() { _xmlSerializer = new GetCBMNameResponseSerializer(); }
    }
}
