/*
 * An IUCInjectLocationType with settable properties. The copy constructor reads any implementation
 * and builds new UCInjectorDescription objects for its descriptions, so the copy does not share
 * description objects with the source.
 */
#pragma warning disable 1591
namespace Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation
{
    using System.Linq;

    using Calvetix.UniversalControl.DataInterfaces;
    
    public class UCInjectLocationType : IUCInjectLocationType
    {
        public string AllInjectorsName
        {
            get;
            set;
        }

        public IUCInjectorDescription[] InjectorDescriptions
        {
            get;
            set;
        }

        public string LocationID
        {
            get;
            set;
        }

        public bool MultiInjectSupport
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public UCInjectLocationType()
        {
        }

        /// <summary>
        /// srcCommand must not be null, because its members are read directly.
        /// </summary>
        public UCInjectLocationType(IUCInjectLocationType srcCommand)
        {
            this.AllInjectorsName = srcCommand.AllInjectorsName;
            // A null array stays null. Otherwise each description is copied, and
            // UCInjectorDescription in turn copies its icon.
            this.InjectorDescriptions = srcCommand.InjectorDescriptions == null ? null : srcCommand.InjectorDescriptions.Select(x => new UCInjectorDescription(x)).ToArray();
            this.LocationID = srcCommand.LocationID;
            this.MultiInjectSupport = srcCommand.MultiInjectSupport;
            this.Name = srcCommand.Name;
        }

    }

    

}
