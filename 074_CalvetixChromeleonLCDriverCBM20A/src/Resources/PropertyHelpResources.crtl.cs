namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources
{
    public partial class PropertyHelpSyscon
    {
    }
    public partial class PropertyHelpPump
    {
    }
    public partial class PropertyHelpSampler
    {
    }
    public partial class PropertyHelpOven
    {
    }
    public partial class PropertyHelpUVD
    {
    }
    public partial class PropertyHelpFLD
    {
    }
    public partial class PropertyHelpPDA
    {
    }
    public partial class PropertyHelpRID
    {
    }
    public partial class PropertyHelpAD
    {
    }
    public partial class PropertyHelpSUBCON
    {
    }

}
