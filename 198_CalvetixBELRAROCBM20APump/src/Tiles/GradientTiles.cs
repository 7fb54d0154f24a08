namespace Calvetix.BELRARO.CBM20A.Pump.Tiles
{
    // The normal and simple tiles show the same items in every pump mode (model name, pump
    // switch, flow, pressure and its limits); only the detail tiles differ by mode.

    /// <summary>Normal tile of the binary gradient pump.</summary>
    public class BgeNormalTile : TgeNormalTile
    {
    }

    /// <summary>Simple tile of the binary gradient pump.</summary>
    public class BgeSimpleTile : TgeSimpleTile
    {
    }

    /// <summary>Normal tile of the quaternary gradient pump.</summary>
    public class QgeNormalTile : TgeNormalTile
    {
    }

    /// <summary>Simple tile of the quaternary gradient pump.</summary>
    public class QgeSimpleTile : TgeSimpleTile
    {
    }
}
