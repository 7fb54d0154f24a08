using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{
    /// <summary>
    /// an injector type class using universal control
    /// </summary>
    public class UCInjectorType : IUCInjectorType
    {
        #region IInjectorType members

        public IUCInjectionType Injection { get; set; }

        public string InjectorTypeID { get; set; }

        public IUCInjectionType NextInjection { get; set; }
        #endregion

        #region constructor

        /// <summary>
        /// constructor
        /// </summary>
        public UCInjectorType(IUCInjectionType injection, string injectorTypeID)
        {
            // The injection is copied rather than stored by reference. A null argument throws
            // inside the UCInjectionType constructor.
            this.Injection = new UCInjectionType(injection);
            this.InjectorTypeID = injectorTypeID;
        }

        /// <summary>
        /// constructor
        /// </summary>
        public UCInjectorType(IUCInjectionType injection, string injectorTypeID, IUCInjectionType nextInjection)
        {
            // NextInjection is copied as well, so it must not be null.
            this.Injection = new  UCInjectionType(injection);
            this.InjectorTypeID = injectorTypeID;
            this.NextInjection = new UCInjectionType(nextInjection);
        }

        /// <summary>
        /// constructor.
        /// </summary>
        /// <param name="srcCommand">source command</param>
        public UCInjectorType(IUCInjectorType srcCommand)
        {
            // Copies both injections. A null NextInjection in the source stays null.
            this.Injection = new UCInjectionType(srcCommand.Injection);
            this.InjectorTypeID = srcCommand.InjectorTypeID;
            this.NextInjection = srcCommand.NextInjection == null ? null : new UCInjectionType(srcCommand.NextInjection);
        }

        #endregion
    }
}
