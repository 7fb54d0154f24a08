/*
 * Holds one software item's name and version, set once by the constructor and read-only
 * afterwards.
 */
using System;

namespace Calvetix.ChromeleonLCDriver.CMDriver.SystemCheck
{
    public class CMSystemCheckSoftwareInfo
    {
        public string Name { get; private set; }
        public string Version { get; private set; }
        /// <summary>
        /// Both strings are stored as given, with no check for null or empty text.
        /// </summary>
        public CMSystemCheckSoftwareInfo(string name,string version)
        {
            Name = name;
            Version = version;
        }
    }
}
