using System.Linq;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{
    /// <summary>
    /// universal control injector info class
    /// </summary>
    public class UCInjectorInfo : IUCInjectorInfo
    {
        #region constructor

        /// <summary>
        /// constructor
        /// </summary>
        public UCInjectorInfo()
        {
        }

        /// <summary>
        /// constructor.
        /// </summary>
        /// <param name="srcCommand">source command</param>
        public UCInjectorInfo(Calvetix.UniversalControl.DataInterfaces.IUCInjectorInfo srcCommand)
        {
            // A null location array stays null. Otherwise each element is copied into a new
            // UCInjectLocationType.
            this.InjectLocation = (srcCommand.InjectLocation == null) 
                                    ? null : srcCommand.InjectLocation.Select(x=>new UCInjectLocationType(x)).ToArray();
        }

        #endregion

        #region IUCInjectorInfo MEMBERS

        /// <summary>
        /// get and set inject location type array.
        /// </summary>
        public IUCInjectLocationType[] InjectLocation { get; set; }

        #endregion
    }
}
