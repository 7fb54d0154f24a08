/*
 * Mutable connection descriptor whose constructor sets every string to empty and SharedPort to
 * false, so a new instance has no null members. UCConfigModuleDescription's parameterless
 * constructor uses it as the default connection.
 */
using System;
using Calvetix.UniversalControl.DataInterfaces;


namespace Calvetix.GCUCInformation
{
    public class UCConnectionInfo : IUCConnectionInfo
    {
       public String Address   { get; set; }
       public String Details   { get; set; }
       public bool SharedPort  { get; set; }
       public string SubAddress { get; set; }
       public string Type      { get; set; }

        /// <summary>
        /// Constructor which created an instance for all elements in the class.
        /// </summary>
        public UCConnectionInfo()
        {
            Address = string.Empty;
            Details = string.Empty;
            SharedPort = false;
            SubAddress = string.Empty;
            Type = string.Empty;
        }
    }
}
