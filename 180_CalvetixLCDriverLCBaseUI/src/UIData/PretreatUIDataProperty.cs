/*
 * Bundles the range descriptions for pretreatment input fields, together with a co-injection
 * initial vial setting string. Tray, vial, count and factor entries are int, as are reagent volume
 * and dilution total volume. The other volumes and the wait times are double.
 * PretreatUIViewModel.SetUIDataProperty hands one instance of this bundle to each listed dilution,
 * reagent and co-injection editor.
 */
namespace Calvetix.LCDriver.LCBaseUI.UIData
{
    public class PretreatUIDataProperty
    {
        public UIKeyDescription<int> TrayNumberDesc { get; set; }
        public UIKeyDescription<int> VialNumberDesc { get; set; }
        public UIKeyDescription<int> VialOffsetDesc { get; set; }
        public UIKeyDescription<int> DilutionTotalVolumeDesc { get; set; }
        public UIKeyDescription<int> DilutionFactorDesc { get; set; }
        public UIKeyDescription<int> MixingCountDesc { get; set; }
        public UIKeyDescription<double> DilutionMixingVolumeDesc { get; set; }
        public UIKeyDescription<double> ReagentMixingVolumeDesc { get; set; }
        public UIKeyDescription<double> MixingWaitTimeDesc { get; set; }
        public UIKeyDescription<int> ReagentVolumeDesc { get; set; }
        public UIKeyDescription<double> CoinjectionReagentVolumeDesc { get; set; }
        public UIKeyDescription<double> AirgapVolumeDesc { get; set; }
        public UIKeyDescription<double> CoinjectionMixingWaitTimeDesc { get; set; }
        public UIKeyDescription<int> CoinjectionReagentTrayNumberDesc { get; set; }
        public UIKeyDescription<int> CoinjectionReagentVialNumberDesc { get; set; }
        public UIKeyDescription<double> CoinjectionMixingVolumeDesc { get; set; }
        public UIKeyDescription<int> CoinjectionMixingCountDesc { get; set; }

        public string CoinjectionInitVialSetting { get; set; }

    }
}
