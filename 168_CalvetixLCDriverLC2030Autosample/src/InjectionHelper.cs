namespace Calvetix.LCDriver.LC2030.Autosampler
{
    using System;
    using System.Linq;
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.CbmNet;
    using Calvetix.LCDriver.LC2030.Autosampler.Properties;

    /// <summary>
    /// Provides the specific behaviors of CBMNET driver for injection vial.
    /// </summary>
    internal class InjectionHelper
    {
        private ConfigData _configData;
        private MethodData _methodData;
        private StatusData _statusData;

        /// <summary>
        /// Gets the configuration data.
        /// </summary>
        public ConfigData Config
        {
            get { return _configData; }
            set { _configData = value; }
        }

        /// <summary>
        /// Gets the method data.
        /// </summary>
        public MethodData Method
        {
            get { return _methodData; }
            set { _methodData = value; }
        }

        /// <summary>
        /// Gets the status data.
        /// </summary>
        public StatusData Status
        {
            get { return _statusData; }
            set { _statusData = value; }
        }

        /// <summary>
        /// Gets the valid vial range.
        /// </summary>
        public string ValidVialRange
        {
            get
            {
                string range = string.Empty;
                for (int trayNo = 1, trayCount = this.MaxTrayNo; trayNo <= trayCount; trayNo++)
                {
                    int vialCount = this.GetMaxVialNo(trayNo);
                    range += string.Format("{0}:1 - {0}:{1}, ", trayNo, vialCount);
                }

                return range;
            }
        }

        /// <summary>
        /// Gets the default vial string.
        /// </summary>
        /// <param name="vial">The default vial string.</param>
        public void GetDefaultVial(out string vial)
        {
            vial = "1:1"; // TrayRack(Left):Vial(1)
        }

        /// <summary>
        /// Parses the specified tray number and vial number from the specified vial string.
        /// </summary>
        /// <param name="vial">A string containing a vial( e.g. "1:1","100","2:10").</param>
        /// <param name="trayNo">A tray number in vial string. set 1, when the vial string does not contain a tray number.</param>
        /// <param name="vialNo">A vial number in vial string.</param>
        /// <returns>True, if succeeded to parse the vial string, otherwise false.</returns>
        public bool ParseTrayVial(string vial, out int trayNo, out int vialNo)
        {
            trayNo = 0;
            vialNo = 0;
            // A colon splits the string into tray and vial. Without a colon the whole string is a
            // vial number on tray 1.
            int work = vial.IndexOf(':');
            if (0 <= work)
            {
                // A colon at the start or end leaves one side empty, so the string is rejected
                // without trying to parse it.
                if (0 == work || work == vial.Length - 1)
                {
                    return false;
                }

                if (!int.TryParse(vial.Substring(0, work), out trayNo))
                {
                    return false;
                }

                if (!int.TryParse(vial.Substring(work + 1), out vialNo))
                {
                    return false;
                }
            }
            else
            {
                trayNo = 1;
                if (!int.TryParse(vial, out vialNo))
                {
                    return false;
                }
            }

            // Tray 0 is accepted here. The tray upper bound and the vial upper bound are checked
            // only by ValidateVial, not by this method.
            if (trayNo < 0)
            {
                return false;
            }

            if (vialNo <= 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Formats the vial string with the specified tray number and vial number.
        /// </summary>
        /// <param name="trayNo">A tray number.</param>
        /// <param name="vialNo">A vial number.</param>
        /// <returns>The formatted vial string.</returns>
        public string FormatVial(int trayNo, int vialNo)
        {
            return string.Format("{0}:{1}", trayNo, vialNo);
        }

        /// <summary>
        /// Determines whether the specified vial string is valid.
        /// </summary>
        /// <param name="vial">A string containing a vial( e.g. "1:1","100","2:10").</param>
        /// <returns>true if the vial string is valid; otherwise false.</returns>
        public bool ValidateVial(string vial)
        {
            int trayNo;
            int vialNo;

            if (!this.ParseTrayVial(vial, out trayNo, out vialNo))
            {
                return false;
            }

            return this.ValidateVial(trayNo, vialNo);
        }

        /// <summary>
        /// Increments the specified vial string.
        /// </summary>
        /// <param name="currentVial">The current vial string before increment.</param>
        /// <param name="incrementBy">Specifies the amount of the increment.
        /// This can be either a positive or negative.</param>
        /// <param name="nextVial">The next vial string after increment.
        /// If failed to increment, output a original value, i.e. currentVial.</param>
        /// <returns>True, if succeeded to increment, otherwise false.</returns>
        public bool IncrementVial(string currentVial, int incrementBy, out string nextVial)
        {
            int currentTrayNo;
            int currentVialNo;
            if (!this.ParseTrayVial(currentVial, out currentTrayNo, out currentVialNo))
            {
                nextVial = currentVial;
                return false;
            }

            int nextTrayNo;
            int nextVialNo;
            if (!this.IncrementVial(currentTrayNo, currentVialNo, incrementBy, out nextTrayNo, out nextVialNo))
            {
                nextVial = currentVial;
                return false;
            }

            nextVial = this.FormatVial(nextTrayNo, nextVialNo);
            return true;
        }

        /// <summary>
        /// Increments the specified vial.
        /// </summary>
        /// <param name="currentTrayNo">The current tray number before increment.</param>
        /// <param name="currentVialNo">The current vial number before increment.</param>
        /// <param name="incrementBy">Specifies the amount of the increment.
        /// This can be either a positive or negative.</param>
        /// <param name="nextTrayNo">The next tray number after increment.
        /// If failed to increment, output a original value, i.e. currentTrayNo.</param>
        /// <param name="nextVialNo">The next vial number after increment.
        /// If failed to increment, output a original value, i.e. currentVialNo.</param>
        /// <returns>True, if succeeded to increment, otherwise false.</returns>
        private bool IncrementVial(int currentTrayNo, int currentVialNo, int incrementBy, out int nextTrayNo, out int nextVialNo)
        {
            if (incrementBy == 0)
            {
                nextTrayNo = currentTrayNo;
                nextVialNo = currentVialNo;
                return true;
            }

            // Tray 0 passes parsing but never steps across trays; its vial number must stay within
            // 1-10 or the step fails.
            if (currentTrayNo == 0)
            {
                nextTrayNo = currentTrayNo;
                nextVialNo = currentVialNo + incrementBy;
                if (nextVialNo < 1 || 10 < nextVialNo)
                {
                    nextVialNo = currentVialNo;
                    return false;
                }

                return true;
            }

            // Stepping forward spills the surplus into the following trays. Each tray may hold a
            // different number of vials, so the count is read again per tray. For example, with 96
            // vials per tray, 1:90 + 10 gives 2:4.
            if (incrementBy > 0)
            {
                nextTrayNo = currentTrayNo;
                nextVialNo = currentVialNo + incrementBy;

                int trayCount = this.MaxTrayNo;

                int vialCount = this.GetMaxVialNo(nextTrayNo);
                // A tray count of 0 (data missing) would make the loop below run without
                // advancing, so it fails first.
                if (vialCount <= 0)
                {
                    nextTrayNo = currentTrayNo;
                    nextVialNo = currentVialNo;
                    return false;
                }

                while (nextVialNo > vialCount)
                {
                    nextTrayNo++;
                    nextVialNo -= vialCount;

                    // Running past the last tray fails and gives back the input unchanged, as the
                    // doc comment says.
                    if (nextTrayNo > trayCount)
                    {
                        nextTrayNo = currentTrayNo;
                        nextVialNo = currentVialNo;
                        return false;
                    }

                    vialCount = this.GetMaxVialNo(nextTrayNo);
                }
            }
            else
            {
                nextTrayNo = currentTrayNo;
                nextVialNo = currentVialNo + incrementBy;

                int trayCount = this.MaxTrayNo;

                int vialCount = this.GetMaxVialNo(nextTrayNo);
                if (vialCount <= 0)
                {
                    nextTrayNo = currentTrayNo;
                    nextVialNo = currentVialNo;
                    return false;
                }

                // Stepping back borrows from the previous trays. For example, with 96 vials per
                // tray, 2:3 - 5 gives 96 + (-2) = 1:94.
                while (nextVialNo <= 0)
                {
                    nextTrayNo--;
                    // Stepping back before tray 1 fails and gives back the input unchanged.
                    if (nextTrayNo <= 0)
                    {
                        nextTrayNo = currentTrayNo;
                        nextVialNo = currentVialNo;
                        return false;
                    }

                    vialCount = this.GetMaxVialNo(nextTrayNo);
                    nextVialNo = vialCount + nextVialNo;
                }
            }

            return true;
        }

        /// <summary>
        /// Gets the tray count of this sampler.
        /// </summary>
        private int MaxTrayNo
        {
            get { return 4; }
        }

        /// <summary>
        /// Gets the maximum vial number of the specified tray.
        /// </summary>
        /// <param name="trayNo">A tray number.</param>
        /// <returns> the maximum vial number of the specified tray.</returns>
        private int GetMaxVialNo(int trayNo)
        {
            if (this._configData == null || this._methodData == null)
            {
                return 0;
            }

            int vialCount = 0;

            // With rack checking in analysis, the count comes from the rack plates set in the
            // method; otherwise it comes from the rack codes in the status data.
            if (this._methodData.CheckRackInAnalysis)
            {
                EnumPlateType plateType = 0;

                // RowMajor maps odd trays to the left rack and even trays to the right rack; the
                // other order maps trays 1-2 to the left and 3-4 to the right. Any tray outside
                // 1-4 keeps the zero plate type.
                if (this._configData.RackOrder == ConfigData.EnumRackOrder.RowMajor)
                {
                    switch (trayNo)
                    {
                        case 1:
                        case 3:
                            plateType = this._methodData.InjectionSettings.RackPlateL;
                            break;
                        case 2:
                        case 4:
                            plateType = this._methodData.InjectionSettings.RackPlateR;
                            break;
                    }
                }
                else
                {
                    switch (trayNo)
                    {
                        case 1:
                        case 2:
                            plateType = this._methodData.InjectionSettings.RackPlateL;
                            break;
                        case 3:
                        case 4:
                            plateType = this._methodData.InjectionSettings.RackPlateR;
                            break;
                    }
                }

                vialCount = SILRack.GetMaxVial_LC2030(this.GetRackCode(plateType));
            }
            else
            {
                if (this._statusData != null)
                {
                    int rackCode = 0;

                    if (this._configData.RackOrder == ConfigData.EnumRackOrder.RowMajor)
                    {
                        switch (trayNo)
                        {
                            case 1:
                            case 3:
                                rackCode = this._statusData.RackL_Code;
                                break;
                            case 2:
                            case 4:
                                rackCode = this._statusData.RackR_Code;
                                break;
                        }
                    }
                    else
                    {
                        switch (trayNo)
                        {
                            case 1:
                            case 2:
                                rackCode = this._statusData.RackL_Code;
                                break;
                            case 3:
                            case 4:
                                rackCode = this._statusData.RackR_Code;
                                break;
                        }
                    }

                    // Code 252 means no rack ID, so the count falls back to rack code 85, the same
                    // code GetRackCode gives for MTP_384.
                    if (rackCode == 252)
                    {
                        rackCode = 85;
                    }

                    vialCount = SILRack.GetMaxVial_LC2030(rackCode);
                }
                else
                {
                    // Without status data the count assumes rack code 85.
                    vialCount = SILRack.GetMaxVial_LC2030(85);
                }
            }

            return vialCount;
        }

        /// <summary>
        /// Determines whether the specified injection volume is valid.
        /// </summary>
        /// <param name="vialVolume">A vial volume by US(μL) unit.</param>
        /// <param name="error">An error message.</param>
        /// <returns>True, if the specified vial volume is valid, otherwise false.</returns>
        public bool ValidateInjectionVolume(double vialVolume, out string error)
        {
            error = string.Empty;

            if (this._configData == null || this._methodData == null)
            {
                return false;
            }

            // Rounding to one decimal first means values such as 0.04 become 0.0 and fail the
            // minimum check, while 0.05 rounds up to 0.1 and passes.
            decimal volume = decimal.Round((decimal)vialVolume, 1);

            decimal minVolume = (decimal)(1.0 / 10.0);
            if (volume < minVolume)
            {
                error = string.Format(Properties.Resources.ErrorMessage_ValidateInjectionVolume, this.ValidVolumeRange);
                return false;
            }

            decimal maxVolume = decimal.Round(this.MaximumInjectionVolume, 1);
            if (volume > maxVolume)
            {
                error = string.Format(Properties.Resources.ErrorMessage_ValidateInjectionVolume, this.ValidVolumeRange);
                return false;
            }

            // At 10 uL and above only whole microlitres are allowed. For example, 10.5 is
            // rejected, while 9.5 is accepted.
            decimal threshold = (decimal)(100.0 / 10.0);
            if (threshold <= volume && volume != decimal.Floor(volume))
            {
                error = string.Format(Properties.Resources.ErrorMessage_ValidateInjectionVolume, this.ValidVolumeRange);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets the valid volume range.
        /// </summary>
        internal string ValidVolumeRange
        {
            get
            {
                if (this._configData == null || this._methodData == null)
                {
                    return string.Empty;
                }

                decimal maximum = this.MaximumInjectionVolume;
                // The range text follows the same step rule: tenths below 10 and whole numbers
                // from 10. A maximum of 50.7 is shown as "0.1 - 9.9, 10 - 50".
                string rangeFormat = (maximum < 10) ? "0.1 - {0}" : "0.1 - 9.9, 10 - {0}";
                string valueFormat = (maximum < 10) ? "F1" : "F0";
                if (maximum >= 10)
                {
                    maximum = System.Math.Floor(maximum);
                }

                return string.Format(rangeFormat, maximum.ToString(valueFormat));
            }
        }

        /// <summary>
        /// Gets the maximum injection volume.
        /// </summary>
        private decimal MaximumInjectionVolume
        {
            get
            {
                if (this._configData == null || this._methodData == null)
                {
                    return 0;
                }

                decimal maximum = Convert.ToDecimal(this._configData.MaximumInjectionVolume);
                // Only Plus models in CoInjection mode reduce the maximum. The fixed co-injection
                // volume is subtracted first, then the rest is split across the sample draws.
                if (DeviceType.IsPlusModel(this._configData.Model))
                {
                    if (this._methodData.PretreatMode == MethodData.EnumPretreatMode.CoInjection)
                    {
                        decimal coTotalVolume;
                        int coSampleCount;
                        this.GetCoInjectionVolume(out coTotalVolume, out coSampleCount);
                        maximum -= coTotalVolume;
                        // The guard skips the division when the sample count is 0, which can
                        // happen with the advanced settings if no injection uses the sample
                        // volume.
                        if (0 < coSampleCount)
                        {
                            maximum /= (decimal)coSampleCount;
                        }

                        // The result is truncated down to 0.1 uL. For example, (50 - 12) / 3 =
                        // 12.666 gives 12.6, so the combined draw never exceeds the configured
                        // maximum.
                        maximum *= 10;
                        // If the co-injection volumes exceed the configured maximum, this becomes
                        // negative, and every volume then fails validation.
                        maximum = Math.Floor(maximum);
                        maximum /= 10;
                    }
                }

                return maximum;
            }
        }

        /// <summary>
        /// Gets the values used for calculating total volume in CoInjection.
        /// </summary>
        /// <param name="totalVolume">Total volume.(i.e. air + reagent + sample + mix)</param>
        /// <param name="sampleCount">The sample count in CoInjection setting.</param>
        private void GetCoInjectionVolume(out decimal totalVolume, out int sampleCount)
        {
            totalVolume = decimal.Zero;
            sampleCount = 1;

            MethodData method = this._methodData;
            decimal coAirGapVolume = Convert.ToDecimal(method.Pretreat_CoInjection_AirGapVolume);
            decimal coMixingVolume = decimal.Zero;
            // The mixing volume counts only when mixing is actually performed.
            if (0 < method.Pretreat_CoInjection_MixingCount)
            {
                coMixingVolume = Convert.ToDecimal(method.Pretreat_CoInjection_MixingVolume);
            }

            // In simple mode the sample is always drawn once. Using the source volume adds one
            // more draw, or two when it is injected both before and after the sample. Otherwise a
            // fixed reagent volume is added, doubled for before-and-after timing.
            if (0 == method.Pretreat_CoInjection_UseAdvancedSetting)
            {
                sampleCount = 1;
                decimal coReagentVolume = decimal.Zero;
                if (method.Pretreat_CoInjection_UseSourceVolume)
                {
                    sampleCount += 1; // Adds sample volume
                    if (method.Pretreat_CoInjection_InjectionTiming == MethodData.EnumCoInjectionTiming.BeforeAfterSample)
                    {
                        sampleCount += 1; // Adds Injected volume after sample volume
                    }
                }
                else
                {
                    coReagentVolume = Convert.ToDecimal(method.Pretreat_CoInjection_ReagentVolume);
                    if (method.Pretreat_CoInjection_InjectionTiming == MethodData.EnumCoInjectionTiming.BeforeAfterSample)
                    {
                        coReagentVolume *= 2;
                    }
                }

                // The air gap is counted twice because the total is made up of two gaps plus the
                // reagent and the mix.
                totalVolume = coReagentVolume + (coAirGapVolume * 2) + coMixingVolume;
            }
            else
            {
                // In advanced mode the count starts at 0. Only entries that use the sample volume
                // add a draw, and all other entries add their fixed volume.
                sampleCount = 0;
                decimal coManualVolume = decimal.Zero;
                CoInjectionHelper helper = new CoInjectionHelper(method.Pretreat_CoInjection_VialSettings);
                foreach (CoInjectionHelper.Injection injection in helper.Injections)
                {
                    if (injection.UseSampleVolume)
                    {
                        sampleCount += 1;
                    }
                    else
                    {
                        coManualVolume += Convert.ToDecimal(injection.VolumeValue);
                    }
                }

                totalVolume = coManualVolume + (coAirGapVolume * 2) + coMixingVolume;
            }
        }

        /// <summary>
        /// Determines whether the specified vial is valid.
        /// </summary>
        /// <param name="trayNo">A tray number.</param>
        /// <param name="vialNo">A vial number.</param>
        public bool ValidateVial(int trayNo, int vialNo)
        {
            // Trays outside 1 to MaxTrayNo are rejected here, including tray 0, which parsing
            // accepts. Vial numbers below 1 are not rechecked; ParseTrayVial has already rejected
            // them.
            if (trayNo <= 0 || this.MaxTrayNo < trayNo)
            {
                return false;
            }

            {
                // 252 means no rack ID. It is kept when there is no status data or when the tray
                // reports no rack, and in those cases the plate type decides the vial limit.
                int rackCode = 252;
                if (this._statusData != null)
                {
                    // This uses the same tray-to-side mapping as GetMaxVialNo, and it must stay in
                    // step with it or validation and stepping will disagree.
                    if (this._configData.RackOrder == ConfigData.EnumRackOrder.RowMajor)
                    {
                        switch (trayNo)
                        {
                            case 1:
                            case 3:
                                rackCode = this._statusData.RackL_Code;
                                break;
                            case 2:
                            case 4:
                                rackCode = this._statusData.RackR_Code;
                                break;
                        }
                    }
                    else
                    {
                        switch (trayNo)
                        {
                            case 1:
                            case 2:
                                rackCode = this._statusData.RackL_Code;
                                break;
                            case 3:
                            case 4:
                                rackCode = this._statusData.RackR_Code;
                                break;
                        }
                    }
                }

                if (rackCode == 252) // No RackID
                {
                    EnumPlateType plateType = 0;
                    if (this._methodData.CheckRackInAnalysis)
                    {
                        if (this._configData.RackOrder == ConfigData.EnumRackOrder.RowMajor)
                        {
                            switch (trayNo)
                            {
                                case 1:
                                case 3:
                                    plateType = this._methodData.InjectionSettings.RackPlateL;
                                    break;
                                case 2:
                                case 4:
                                    plateType = this._methodData.InjectionSettings.RackPlateR;
                                    break;
                            }
                        }
                        else
                        {
                            switch (trayNo)
                            {
                                case 1:
                                case 2:
                                    plateType = this._methodData.InjectionSettings.RackPlateL;
                                    break;
                                case 3:
                                case 4:
                                    plateType = this._methodData.InjectionSettings.RackPlateR;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Without rack checking in analysis, the limit is taken from the 384-well
                        // plate type.
                        plateType = EnumPlateType.MTP_384;
                    }

                    // Validates vial with plate type
                    if (vialNo > SILRack.GetMaxVial_LC2030(this.GetRackCode(plateType)))
                    {
                        return false;
                    }
                }
                else if (vialNo > SILRack.GetMaxVial_LC2030(rackCode))
                {
                    // Validates vial
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Gets the rack code by the specified plate type.
        /// </summary>
        /// <param name="plateType">A plate type.</param>
        private int GetRackCode(EnumPlateType plateType)
        {
            // Plate types not listed here stay at 252. What that code allows depends on SILRack.
            int rackCode = 252; // No Rack ID
            switch (plateType)
            {
                case EnumPlateType.Vial_1mL:
                    rackCode = 81;
                    break;

                case EnumPlateType.Vial_4mL:
                    rackCode = 82;
                    break;

                case EnumPlateType.Vial_1p5mL:
                    rackCode = 83;
                    break;

                case EnumPlateType.MTP_96:
                    rackCode = 84;
                    break;

                case EnumPlateType.MTP_384:
                    rackCode = 85;
                    break;

                case EnumPlateType.DWP_96:
                    rackCode = 86;
                    break;

                case EnumPlateType.DWP_384:
                    rackCode = 87;
                    break;
            }

            return rackCode;
        }
    }
}
