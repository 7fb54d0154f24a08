/*
 * Defines the three request payloads that the oven status screen serializes and sends as
 * direct-control commands: a maximum temperature, an oven temperature with a control on/off flag,
 * and a valve position name. Each class builds one serializer instance in its static constructor
 * and exposes it through an internal Serializer property. Callers fill a request and write it to
 * an XML string without creating a serializer on each call. The static constructor runs before
 * Serializer is first read.
 */
using System;

using Calvetix.LCDriver.LC2030.Oven.Serializers.SetMaxTempRequest;
using Calvetix.LCDriver.LC2030.Oven.Serializers.SetOvenTempRequest;
using Calvetix.LCDriver.LC2030.Oven.Serializers.SetValvePositionRequest;

namespace Calvetix.LCDriver.LC2030.Oven
{
    #region Set Oven Maximum temperature

    [Serializable]
    public class SetMaxTempRequest
    {
        private static global::System.Xml.Serialization.XmlSerializer _xmlSerializer;
        public int MaxTemp
        {
            get; set;
        }
        internal static global::System.Xml.Serialization.XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }
        static SetMaxTempRequest()
        {
            _xmlSerializer = new SetMaxTempRequestSerializer();
        }
    }
    #endregion Set Oven Maximum temperature

    #region SetOvenTemp
    #region Request
    [Serializable]
    public class SetOvenTempRequest
    {
        private static global::System.Xml.Serialization.XmlSerializer _xmlSerializer;
        internal static global::System.Xml.Serialization.XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }
        static SetOvenTempRequest()
        {
            _xmlSerializer = new SetOvenTempRequestSerializer();
        }
        public bool UseTemperatureControl
        {
            get; set;
        }
        public double OvenTemp
        {
            get; set;
        }
    }
    #endregion Request
    #endregion SetOvenTemp

    #region SetValvePosition
    #region Request
    [Serializable]
    public class SetValvePositionRequest
    {
        private static global::System.Xml.Serialization.XmlSerializer _xmlSerializer;
        /// <summary>
        /// Holds a valve position as an enum member name. StatusUI leaves it empty when the numeric
        /// position matches no defined member.
        /// </summary>
        public string ValvePosition
        {
            get; set;
        }

        internal static global::System.Xml.Serialization.XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }
        static SetValvePositionRequest()
        {
            _xmlSerializer = new SetValvePositionRequestSerializer();
        }
    }
    #endregion Request
    #endregion SetValvePosition
}
