using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    /// <summary>
    /// Generic data structure that express the correspondence between UCID and DDKID.
    /// 
    /// Date:2018/08/07
    /// </summary>
    public class PropertyIDMap
    {
        public string ModuleID{ get; set;}

        public string DDKName{ get; set;}

        public string UCID{ get; set;}

        /// <summary>
        /// Returns an empty string, not null, when either part of the map entry is missing, so
        /// callers that build converters from it still get a usable key.
        /// </summary>
        public string GetDDKID(int deviceNumber)
        {
            if(ModuleID == null || DDKName == null)
            {
                return string.Empty;
            }
            
            return PropertyIDCreator.CreateDDKID(this.ModuleID, deviceNumber, this.DDKName);
        }
        public PropertyIDMap()
        {
        }
    }
}
