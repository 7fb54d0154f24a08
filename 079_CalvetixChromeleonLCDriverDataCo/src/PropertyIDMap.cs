/*
 * One row of the XML map, linking a DDK name in a module to a UC id. GetDDKID returns empty when
 * ModuleID or DDKName is missing.
 */
namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    public class PropertyIDMap
    {
        public string ModuleID { get; set; }
        public string DDKName { get; set; }
        public string UCID { get; set; }
        public string GetDDKID(int deviceNumber)
        {
            if (null == this.ModuleID || null == this.DDKName)
                return string.Empty;

            return PropertyIDCreator.CreateDDKID(this.ModuleID,deviceNumber,this.DDKName);
        }
    }
}
