/*
 * Settable record for one injection location. DefaultInjectorInfoFactory fills its IDs and names,
 * and InjectorDescriptions stays null until assigned.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCInformation
{
    public class UCInjectLocationType : IUCInjectLocationType
    {
       
        #region IUCInjectLocationType Members

       public string AllInjectorsName { get; set; }
       public IUCInjectorDescription[] InjectorDescriptions { get; set; }
       public string LocationID { get; set; }
       public bool MultiInjectSupport { get; set; }
       public string Name { get; set; }
        #endregion
    }
}
