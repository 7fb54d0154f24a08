using System.Drawing;
using NamedStrings = Calvetix.LCDriver.CBM20A.Autosampler.Resources.NamedStrings;

namespace Calvetix.LCDriver.CBM20A.Autosampler.Tiles
{
    /// <summary>
    /// Simple state: model, vial and injection volume; no controls.
    /// </summary>
    public class SamplerSimpleTile : TileBase
    {
        public SamplerSimpleTile()
        {
            AddField(NamedStrings.DESC_ModelName, "ModelName", null);
            AddField(NamedStrings.DESC_Vial, "Vial", null);
            AddField(NamedStrings.DESC_Volume, "Volume", null);
        }
    }

    /// <summary>
    /// Normal state: the simple rows and one cooler switch for the whole sampler (models with a
    /// cooler only); a click opens the cooler setting.
    /// </summary>
    public class SamplerNormalTile : SamplerSimpleTile
    {
        public SamplerNormalTile()
        {
            AddCoolerSwitch(NamedStrings.DESC_CoolerTemperature_IsUsed, "CoolerOn", ui => ui.buttonCoolerOn_Click(), "CoolerTemp_Visible");
        }
    }

    /// <summary>
    /// Detail state: the normal rows, cooler temperatures, maximum volume, injection type, rack,
    /// changer temperature and stacks, and the purge and rinse buttons.
    /// </summary>
    public class SamplerDetailTile : SamplerNormalTile
    {
        public SamplerDetailTile()
        {
            AddField(NamedStrings.DESC_CoolerTemperature_Actual, "CoolerTemp", null, "CoolerTemp_Visible");
            // Clicking the set temperature opens the same cooler setting as the switch.
            AddField(NamedStrings.DESC_CoolerTemperature, "CoolerTempCtrl", ui => ui.buttonCoolerOn_Click(), "CoolerTemp_Visible");
            AddField(NamedStrings.DESC_MaximumInjectionVolume, "MaxVolume", null);
            AddField(NamedStrings.DESC_InjectionType, "InjectionType", null, "InjectionType_Visible");
            AddRackField(NamedStrings.DESC_RackCode, "RackCode", RackName);
            AddField(NamedStrings.DESC_ChangerTemperature, "ChangerTemp", null, "ChangerTemp_Visible");
            AddRackField(NamedStrings.DESC_ChangerStackA, "StackA_Code", StackName, "UseChangerRack");
            AddRackField(NamedStrings.DESC_ChangerStackB, "StackB_Code", StackName, "UseChangerRack");
            AddRackField(NamedStrings.DESC_ChangerStackC, "StackC_Code", StackName, "UseChangerRack");
            AddRackField(NamedStrings.DESC_ChangerStackD, "StackD_Code", StackName, "UseChangerRack");
            AddPurgeRinseButtons();
        }
    }

    /// <summary>
    /// Normal state of the SIL-30AC MP: the simple rows and one cooler switch per rack (L, M, R).
    /// </summary>
    public class SamplerNormalTile_MP : SamplerSimpleTile
    {
        public SamplerNormalTile_MP()
        {
            AddCoolerSwitch(NamedStrings.DESC_RackL_UseTemperatureControl, "RackL_CoolerOn", ui => ui.coolerControlL_Click());
            AddCoolerSwitch(NamedStrings.DESC_RackM_UseTemperatureControl, "RackM_CoolerOn", ui => ui.coolerControlM_Click());
            AddCoolerSwitch(NamedStrings.DESC_RackR_UseTemperatureControl, "RackR_CoolerOn", ui => ui.coolerControlR_Click());
        }
    }

    /// <summary>
    /// Detail state of the SIL-30AC MP: the normal rows, the cooler set temperature (a click sets
    /// it), each rack's temperature and plate, the maximum volume, injection type, and the purge
    /// and rinse buttons.
    /// </summary>
    public class SamplerDetailTile_MP : SamplerNormalTile_MP
    {
        public SamplerDetailTile_MP()
        {
            AddField(NamedStrings.DESC_CoolerTemperature, "CoolerTempCtrl", ui => ui.paramCoolerTemp_Click());
            AddField(NamedStrings.DESC_RackL_Temperature, "RackL_CoolerTemp", null);
            AddField(NamedStrings.DESC_RackM_Temperature, "RackM_CoolerTemp", null);
            AddField(NamedStrings.DESC_RackR_Temperature, "RackR_CoolerTemp", null);
            AddRackField(NamedStrings.DESC_RackL_Code, "RackL_Code", MPRackName);
            AddRackField(NamedStrings.DESC_RackM_Code, "RackM_Code", MPRackName);
            AddRackField(NamedStrings.DESC_RackR_Code, "RackR_Code", MPRackName);
            AddField(NamedStrings.DESC_MaximumInjectionVolume, "MaxVolume", null);
            AddField(NamedStrings.DESC_InjectionType, "InjectionType", null, "InjectionType_Visible");
            AddPurgeRinseButtons();
        }
    }

    /// <summary>Large simple tile.</summary>
    public class L_SamplerSimpleTile : SamplerSimpleTile
    {
        public L_SamplerSimpleTile() { this.Font = new Font(this.Font.FontFamily, this.Font.Size * 1.5f); }
    }

    /// <summary>Large normal tile.</summary>
    public class L_SamplerNormalTile : SamplerNormalTile
    {
        public L_SamplerNormalTile() { this.Font = new Font(this.Font.FontFamily, this.Font.Size * 1.5f); }
    }

    /// <summary>Large detail tile.</summary>
    public class L_SamplerDetailTile : SamplerDetailTile
    {
        public L_SamplerDetailTile() { this.Font = new Font(this.Font.FontFamily, this.Font.Size * 1.5f); }
    }

    /// <summary>Large normal tile of the SIL-30AC MP.</summary>
    public class L_SamplerNormalTile_MP : SamplerNormalTile_MP
    {
        public L_SamplerNormalTile_MP() { this.Font = new Font(this.Font.FontFamily, this.Font.Size * 1.5f); }
    }

    /// <summary>Large detail tile of the SIL-30AC MP.</summary>
    public class L_SamplerDetailTile_MP : SamplerDetailTile_MP
    {
        public L_SamplerDetailTile_MP() { this.Font = new Font(this.Font.FontFamily, this.Font.Size * 1.5f); }
    }
}
