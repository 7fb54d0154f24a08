/*
 * Implements IUCInjectLocationType as plain settable properties, with a copy constructor that
 * builds an independent object from any other implementation of the interface.
 */
using System.Linq;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{
    public class UCInjectLocationType : IUCInjectLocationType
    {
        #region IUCInjectLocationType メンバ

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
        #endregion

        public UCInjectLocationType()
        { }

        /// <summary>
        /// Copies the scalar values and wraps each injector description in a new
        /// UCInjectorDescription, so the array and its elements are new objects while a null array
        /// stays null; a null source, or a null element in the array, throws.
        /// </summary>
        public UCInjectLocationType(IUCInjectLocationType srcCommand)
        {
            this.AllInjectorsName = srcCommand.AllInjectorsName;
            this.InjectorDescriptions = (srcCommand.InjectorDescriptions == null) ? null : srcCommand.InjectorDescriptions.Select(x => { return new UCInjectorDescription(x); }).ToArray();
            this.LocationID = srcCommand.LocationID;
            this.MultiInjectSupport = srcCommand.MultiInjectSupport;
            this.Name = srcCommand.Name;
        }
    }
}
