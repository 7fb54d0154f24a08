/*
 * Holds a request to set a detection wavelength for a channel number, which defaults to 0, with
 * one XML serializer created in the static constructor and shared by all instances.
 */
using System.Xml.Serialization;
using Calvetix.LCDriver.LC2030.UVD.Serializers.SetWavelengthRequest;

namespace Calvetix.LCDriver.LC2030.UVD
{
    [System.Serializable()]
    public class SetWavelengthRequest
    {
        private static XmlSerializer _xmlSerializer;
        
        public double Wavelength
        {
            get;set;
        }

        public int ChannelNumber = 0;

        internal static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        static SetWavelengthRequest()
        {
            _xmlSerializer = new SetWavelengthRequestSerializer();
        }
    }
}
