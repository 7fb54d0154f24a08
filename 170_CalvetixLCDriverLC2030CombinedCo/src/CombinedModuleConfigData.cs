/*
 * Pairs a module's device ID with its configuration XML. Clone gives a shallow copy through the
 * protected copy constructor.
 */
using System;

namespace Calvetix.LCDriver.LC2030.CombinedConfiguration
{
    public class CombinedModuleConfigData : ICloneable
    {
        public string DeviceID { get; set; }
        public string ConfigXml { get; set; }

        public object Clone()
        {
            return new CombinedModuleConfigData(this);
        }

        public CombinedModuleConfigData()
        {
        }

        /// <summary>
        /// Both members are strings, so the copy shares no mutable state with the source.
        /// </summary>
        protected CombinedModuleConfigData(CombinedModuleConfigData obj)
        {
            DeviceID = obj.DeviceID;
            ConfigXml = obj.ConfigXml;
        }
    }
}
