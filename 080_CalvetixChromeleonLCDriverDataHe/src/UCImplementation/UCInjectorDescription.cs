/*
 * An IUCInjectorDescription with settable ID, name and icon. The copy constructor copies ID and
 * name and builds a new UCInjectorDescriptionIcon when the source has an icon, keeping a null icon
 * as null.
 */
using Calvetix.UniversalControl.DataInterfaces;
namespace Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation
{
    public class UCInjectorDescription : IUCInjectorDescription
    {
        public string ID
        {
            get;
            set;
        }

        public IUCInjectorDescriptionIcon Icon
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }
        public UCInjectorDescription()
        {
        }

        public UCInjectorDescription(IUCInjectorDescription srcCommand)
        {
            this.ID = srcCommand.ID;
            this.Name = srcCommand.Name;
            this.Icon = srcCommand.Icon == null ? null : new UCInjectorDescriptionIcon( srcCommand.Icon );
        }
    }
}
