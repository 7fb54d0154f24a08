/*
 * Declares the per-unit help resource classes that PropertyHelpFactory selects by unit ID. Only
 * PropertyHelpAD has members here: a ResourceManager bound to its embedded help table.
 */
namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources
{
    partial class PropertyHelpSyscon
    {
    }
    partial class PropertyHelpPump
    {
    }
    partial class PropertyHelpSampler
    {
    }
    partial class PropertyHelpOven
    {
    }
    partial class PropertyHelpUVD
    {
    }
    partial class PropertyHelpFLD
    {
    }
    partial class PropertyHelpPDA
    {
    }
    partial class PropertyHelpRID
    {
    }
    partial class PropertyHelpAD
    {
        private static global::System.Resources.ResourceManager resourceMan;

        // The AD unit has no generated designer; its help table is PropertyHelpAD.resx.
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is created on first access and reused afterwards. Its base name must
                // match the embedded resource's full name, or lookups throw
                // MissingManifestResourceException, which the factory turns into empty help.
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources.PropertyHelpAD", typeof(PropertyHelpAD).Assembly);
                }
                return resourceMan;
            }
        }
    }
    partial class PropertyHelpSUBCON
    {
    }

}
