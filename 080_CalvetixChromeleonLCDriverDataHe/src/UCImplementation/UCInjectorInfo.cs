/*
 * Holds an array of inject locations. The copy constructor replaces each source location with a
 * new UCInjectLocationType, which copies descriptions and icons in turn, and keeps a null array as
 * null.
 */
using System.Linq;

using Calvetix.UniversalControl.DataInterfaces;
namespace Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation
{
    public class UCInjectorInfo : IUCInjectorInfo
    {
        public UCInjectorInfo()
        {
        }

        public UCInjectorInfo(IUCInjectorInfo srcCommand)
        {
            this.InjectLocation = srcCommand.InjectLocation == null ? null : srcCommand.InjectLocation.Select(x => new UCInjectLocationType(x)).ToArray();
        }

        public IUCInjectLocationType[] InjectLocation
        {
            get;
            set;
        }
    }
}
