/*
 * Holds the preparation settings as a structured item under the fixed ID in DATA_ID. Its one child
 * is the start trigger mode, which defaults to Auto and is created available and editable.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// Prep settings
    /// </summary>
    public class PrepSettings : StructDataBase<PrepSettings>
    {
        /// <summary>
        /// This is the fixed ID given to the base constructor, so every instance shares it.
        /// </summary>
        public static readonly string DATA_ID = "PrepSettings";

        /// <summary>
        /// Start trigger timing
        /// </summary>
        public EnumDataSimple<PrepStartMode> PrepStart { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public PrepSettings()
            : base(DATA_ID, MethodResource.PrepSettings, true, false)
        {
            Initialize();
        }

        /// <summary>
        /// Initial method for the class
        /// </summary>
        void Initialize()
        {
            var enumProvider = new GCZEnumResourceProvider();
            var provider = new PropertyNameGetter();

            // The child's ID is the name PropertyNameGetter yields for the property, with no
            // prefix from DATA_ID.
            PrepStart = new EnumDataSimple<PrepStartMode>(provider.GetName<EnumDataSimple<PrepStartMode>>(() => this.PrepStart), MethodResource.PrepStart, PrepStartMode.Auto, enumProvider,
                true, false);
        }
    }
}
