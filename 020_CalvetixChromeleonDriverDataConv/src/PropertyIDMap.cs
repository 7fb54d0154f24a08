/*
 * One row of the ID map. It ties a DDK property name in a module to an RC ID and builds the full
 * DDK ID for a given device number.
 */
namespace Calvetix.ChromeleonDriver.DataConverter
{
    public class PropertyIDMap
    {
        public string ModuleID { get; set; }
        public string DDKName { get; set; }
        public string RCID { get; set; }

        public string GetDDKID(int deviceNumber)
        {
            if (ModuleID == null || DDKName == null) { return string.Empty;}
            return PropertyIDCreator.CreateDDKID(ModuleID, deviceNumber, DDKName);
        }
    }
}
