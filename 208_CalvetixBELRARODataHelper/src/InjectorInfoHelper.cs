namespace Calvetix.BELRARO.DataHelper
{
    using System;
    using Calvetix.UniversalControl.DataInterfaces;

    // An injector information helper class.
    /// <summary>
    /// Provides access methods of injector information.
    /// </summary>
    public class InjectorInfoHelper : IUCInjectorInfo
    {
        /// <summary>
        /// Gets or sets of location type helper array.
        /// </summary>
        public IUCInjectLocationType[] InjectLocation
        {
            get;
            set;
        }
    }

    // An injectior location helper class.
    /// <summary>
    /// Provides access methods of injector location.
    /// </summary>
    public class InjectLocationTypeHelper : IUCInjectLocationType
    {
        /// <summary>
        /// Gets or sets the AllInjectors name.
        /// </summary>
        public string AllInjectorsName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a injector location description array.
        /// </summary>
        public IUCInjectorDescription[] InjectorDescriptions
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets of the location ID.
        /// </summary>
        public string LocationID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not to enable useing multiple injectors.
        /// </summary>
        public bool MultiInjectSupport
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a location name.
        /// </summary>
        public string Name
        {
            get;
            set;
        }
    }

    // A helper class of injector information.
    /// <summary>
    /// Provides access methods of injector descriptions.
    /// </summary>
    public class InjectorDescriptionHelper : IUCInjectorDescription
    {
        /// <summary>
        /// Gets or sets a injector description ID.
        /// </summary>
        public string ID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a injector icon.
        /// </summary>
        public IUCInjectorDescriptionIcon Icon
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a injector description name.
        /// </summary>
        public string Name
        {
            get;
            set;
        }
    }

    // A helper class of the inject descriptor icon.
    /// <summary>
    /// Provides access methods of injector icons.
    /// </summary>
    public class InjectorDescriptionIconHelper : IUCInjectorDescriptionIcon
    {
        /// <summary>
        /// Gets or sets an icon index.
        /// </summary>
        public int Index
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a resource path of an icon.
        /// </summary>
        public string Source
        {
            get;
            set;
        }
    }
}
