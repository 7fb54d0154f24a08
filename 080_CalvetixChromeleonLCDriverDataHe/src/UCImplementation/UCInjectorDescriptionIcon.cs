/*
 * An IUCInjectorDescriptionIcon with a settable index and source. The copy constructor copies both
 * values from any implementation into a new object.
 */
using System;

using Calvetix.UniversalControl.DataInterfaces;
namespace Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation
{
    public class UCInjectorDescriptionIcon : IUCInjectorDescriptionIcon
    {
        public int Index
        {
            get;
            set;
        }
        public string Source
        {
            get;
            set;
        }
        public UCInjectorDescriptionIcon()
        {
        }

        public UCInjectorDescriptionIcon( IUCInjectorDescriptionIcon srcCommand )
        {
            this.Index = srcCommand.Index;
            this.Source = srcCommand.Source;
        }
    }
}
