/*
 * Holds the result and the PDA name returned by a name query, with one serializer created in the
 * static constructor, shared by all instances and exposed to the assembly through Serializer.
 */
namespace Calvetix.LCDriver.CBM20A.PDA
{
    using Serializers.GetPDANameResponse;
    using Calvetix.LCDriver.CommonData;
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class GetPDANameResponse
    {
        private static XmlSerializer _xmlSerializer;

        public GetPDANameResponse()
        {
        }

        public ResultData Result { get; set; }

        public string PDAName { get; set; }

        internal static XmlSerializer Serializer =>
            _xmlSerializer;

        static GetPDANameResponse()
        {
            _xmlSerializer = new GetPDANameResponseSerializer();
        }
    }
}
