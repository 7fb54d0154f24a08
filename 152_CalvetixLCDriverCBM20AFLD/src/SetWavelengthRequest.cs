/*
 * Holds one wavelength-setting request, namely a channel number, the excitation and emission
 * wavelengths and an emission zero-order flag, with one XmlSerializer created in the static
 * constructor and shared through Serializer.
 */
using System;

using System.Xml.Serialization;

namespace Calvetix.LCDriver.CBM20A.FLD
{
    [Serializable]
    public class SetWavelengthRequest
    {
        private static XmlSerializer _xmlSerializer;

        public int ChannelNumber { get; set; }

        public double ExcitationWavelength { get; set; }

        public double EmissionWavelength { get; set; }

        public bool EmissionWavelength_ZeroOrder { get; set; }

        static SetWavelengthRequest()
        {
            _xmlSerializer = new Serializers.SetWavelengthRequest.SetWavelengthRequestSerializer();
        }

        /// <summary>XmlSerializer</summary>
        static internal XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }
    }
}
