/*
 * One injector entry holding an ID, a name and an optional icon; Icon stays null unless it is set.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCInformation
{
    public class UCInjectorDescription : IUCInjectorDescription
    {
        #region IUCInjectorDescription Members

       public string ID { get; set; }
       public IUCInjectorDescriptionIcon Icon { get; set; }
       public string Name { get; set; }

        #endregion
    }
}
