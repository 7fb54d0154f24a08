using System.Drawing;
using NamedStrings = Calvetix.LCDriver.CBM20A.Oven.Resources.NamedStrings;

namespace Calvetix.LCDriver.CBM20A.Oven.Tiles
{
    /// <summary>
    /// Simple state: model, actual temperature and the temperature setting.
    /// </summary>
    public class OvenSimpleTile : TileBase
    {
        public OvenSimpleTile()
        {
            AddField(NamedStrings.DESC_ModelName, "ModelName", null);
            AddField(NamedStrings.DESC_Temperature_Actual, "OvenTemp", null);
            AddField(NamedStrings.DESC_Temperature, "OvenTempCtrl", ui => ui.paramOvenTemp_Click());
        }
    }

    /// <summary>
    /// Normal state: the simple rows, the oven switch and the valves.
    /// </summary>
    public class OvenNormalTile : OvenSimpleTile
    {
        public OvenNormalTile()
        {
            AddOvenSwitch();
            AddValveFields();
        }
    }

    /// <summary>
    /// Detail state: the normal rows, the room temperature and the temperature limit.
    /// </summary>
    public class OvenDetailTile : OvenNormalTile
    {
        public OvenDetailTile()
        {
            AddField(NamedStrings.DESC_RoomTemp, "RoomTemp", null);
            AddField(NamedStrings.DESC_MaximumTemperatureLimit, "MaxTemp", ui => ui.paramMaxTemp_Click());
        }
    }

    /// <summary>Large simple tile.</summary>
    public class L_OvenSimpleTile : OvenSimpleTile
    {
        public L_OvenSimpleTile() { this.Font = new Font(this.Font.FontFamily, this.Font.Size * 1.5f); }
    }

    /// <summary>Large normal tile.</summary>
    public class L_OvenNormalTile : OvenNormalTile
    {
        public L_OvenNormalTile() { this.Font = new Font(this.Font.FontFamily, this.Font.Size * 1.5f); }
    }

    /// <summary>Large detail tile.</summary>
    public class L_OvenDetailTile : OvenDetailTile
    {
        public L_OvenDetailTile() { this.Font = new Font(this.Font.FontFamily, this.Font.Size * 1.5f); }
    }
}
