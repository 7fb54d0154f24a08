/*
 * Converts the program's MethodData settings to and from the two detector method records,
 * PdaMethod_BELRARO and PdaMethod_M20A. GetPdaMethod fills a record from MethodData. SetPdaMethod
 * copies a record back into MethodData, and UpdateValues calls it with a connection's current
 * Method. Both directions go through private per-channel helpers for analog indexes 0 to 3, so
 * AnalogSettingList and the record's analog arrays need at least four entries. Bandwidths are
 * halved going to the record and doubled coming back, and only the BELRARO record carries digital
 * polarity, per-channel mode and wavelength ranges, and the PC wave window.
 */
using Calvetix.LCDriver.CbmNet;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    class MethodParams
    {
        public MethodParams()
        {
        }

        public void Initialize()
        {
        }

        /// <summary>
        /// Overwrites dst with the method currently held by the connected BELRARO detector.
        /// </summary>
        public void UpdateValues(MethodData dst, IPdaConnection_BELRARO pda)
        {
            SetPdaMethod(dst, pda.Method);
        }

        public void UpdateValues(MethodData dst, IPdaConnection_M20A pda)
        {
            // Copies the M20A connection's Method into dst through the M20A overload of
            // SetPdaMethod.
            SetPdaMethod(dst, pda.Method);
        }

        public void GetPdaMethod(MethodData src, ref PdaMethod_BELRARO pdaMethod)
        {
            pdaMethod.SlitWidth = src.SlitWidth;
            // A cell temperature of 0 stands for temperature control off, so control on with a
            // CellTemperature of 0.4 truncates to 0 and reads back as off.
            pdaMethod.CellTemp = src.UseTemperatureControl ? (int)src.CellTemperature : 0;

            pdaMethod.LampSwitch = src.Lamp;

            pdaMethod.Response = (uint)src.TimeConstantValue;
            pdaMethod.SamplingRate = (uint)src.SamplingRate;
            pdaMethod.DigitalPolarity = src.PolarityValue;

            // Every channel gets the single src.PolarityValue as its AnalogPolarity.
            this.GetPdaMethod_Analog(0, src, pdaMethod);
            this.GetPdaMethod_Analog(1, src, pdaMethod);
            this.GetPdaMethod_Analog(2, src, pdaMethod);
            this.GetPdaMethod_Analog(3, src, pdaMethod);

            pdaMethod.AnalogRefSw = src.AnalogUseReference ? 1 : 0;

            pdaMethod.AnalogRefWave = (int)src.ReferenceWavelength;
            // The cast comes before the division, so integer halving drops an odd remainder: a
            // bandwidth of 9 is sent as 4 and read back as 8.
            pdaMethod.AnalogRefBand = (int)src.ReferenceBandwidth / 2;

            // Unlike the M20A overload, this also derives the PC wave window from the 3D, 2D and
            // reference settings.
            this.GetPdaMethod_PCWave(src, pdaMethod);
        }

        /// <summary>
        /// The M20A record gets no digital polarity or PC wave window, and its channels get only
        /// center wavelength, band, range and polarity.
        /// </summary>
        public void GetPdaMethod(MethodData src, ref PdaMethod_M20A pdaMethod)
        {
            pdaMethod.SlitWidth = src.SlitWidth;
            pdaMethod.CellTemp = src.UseTemperatureControl ? (int)src.CellTemperature : 0;

            pdaMethod.LampSwitch = src.Lamp;

            pdaMethod.Response = (uint)src.TimeConstantValue;
            pdaMethod.SamplingRate = (uint)src.SamplingRate;

            this.GetPdaMethod_Analog(0, src, pdaMethod);
            this.GetPdaMethod_Analog(1, src, pdaMethod);
            this.GetPdaMethod_Analog(2, src, pdaMethod);
            this.GetPdaMethod_Analog(3, src, pdaMethod);

            pdaMethod.AnalogRefSw = src.AnalogUseReference ? 1 : 0;

            pdaMethod.AnalogRefWave = (int)src.ReferenceWavelength;
            pdaMethod.AnalogRefBand = (int)src.ReferenceBandwidth / 2;
        }

        public void SetPdaMethod(MethodData dst, PdaMethod_BELRARO pdaMethod)
        {
            dst.SlitWidth = pdaMethod.SlitWidth;
            int temp = pdaMethod.CellTemp;
            // When control is off, dst.CellTemperature is left as it was, so an earlier setpoint
            // is kept.
            if (temp == 0)
            {
                dst.UseTemperatureControl = false;
            }
            else
            {
                dst.UseTemperatureControl = true;
                dst.CellTemperature = temp;
            }

            dst.Lamp = pdaMethod.LampSwitch;

            dst.TimeConstant = (int)pdaMethod.Response;
            dst.SamplingRate = (int)pdaMethod.SamplingRate;
            dst.PolarityValue = pdaMethod.DigitalPolarity;

            this.SetPdaMethod_Analog(0, dst, pdaMethod);
            this.SetPdaMethod_Analog(1, dst, pdaMethod);
            this.SetPdaMethod_Analog(2, dst, pdaMethod);
            this.SetPdaMethod_Analog(3, dst, pdaMethod);

            // Any AnalogRefSw value other than 1 reads as no reference.
            dst.AnalogUseReference = (pdaMethod.AnalogRefSw == 1);
        }

        public void SetPdaMethod(MethodData dst, PdaMethod_M20A pdaMethod)
        {
            dst.SlitWidth = pdaMethod.SlitWidth;
            int temp = pdaMethod.CellTemp;
            if (temp == 0)
            {
                dst.UseTemperatureControl = false;
            }
            else
            {
                dst.UseTemperatureControl = true;
                dst.CellTemperature = temp;
            }

            dst.Lamp = pdaMethod.LampSwitch;

            dst.TimeConstant = (int)pdaMethod.Response;
            dst.SamplingRate = (int)pdaMethod.SamplingRate;

            this.SetPdaMethod_Analog(0, dst, pdaMethod);
            this.SetPdaMethod_Analog(1, dst, pdaMethod);
            this.SetPdaMethod_Analog(2, dst, pdaMethod);
            this.SetPdaMethod_Analog(3, dst, pdaMethod);

            dst.AnalogUseReference = (pdaMethod.AnalogRefSw == 1);
        }

        private void GetPdaMethod_Analog(int index, MethodData src, PdaMethod_BELRARO pdaMethod)
        {
            pdaMethod.AnalogMode[index] = src.AnalogSettingList[index].ChromatogramMode;
            pdaMethod.AnalogWaveCenter[index] = (int)src.AnalogSettingList[index].Wavelength;
            pdaMethod.AnalogWaveStart[index] = (int)src.AnalogSettingList[index].FromWavelength;
            pdaMethod.AnalogWaveEnd[index] = (int)src.AnalogSettingList[index].ToWavelength;
            pdaMethod.AnalogBand[index] = (int)src.AnalogSettingList[index].Bandwidth / 2;
            // Both band fields get the same half-width, so SetPdaMethod_Analog gets the same
            // bandwidth back whichever field its mode selects.
            pdaMethod.AnalogMaxPlotBand[index] = (int)src.AnalogSettingList[index].Bandwidth / 2;
            pdaMethod.AnalogRange[index] = src.AnalogSettingList[index].OutputRange;
            pdaMethod.AnalogPolarity[index] = src.PolarityValue;
        }

        private void GetPdaMethod_Analog(int index, MethodData src, PdaMethod_M20A pdaMethod)
        {
            pdaMethod.AnalogWaveCenter[index] = (int)src.AnalogSettingList[index].Wavelength;
            pdaMethod.AnalogBand[index] = (int)src.AnalogSettingList[index].Bandwidth / 2;
            pdaMethod.AnalogRange[index] = src.AnalogSettingList[index].OutputRange;
            pdaMethod.AnalogPolarity[index] = src.PolarityValue;
        }

        private void SetPdaMethod_Analog(int index, MethodData dst, PdaMethod_BELRARO pdaMethod)
        {
            int mode = (int)pdaMethod.AnalogMode[index];

            dst.AnalogSettingList[index].ChromatogramMode = pdaMethod.AnalogMode[index];
            dst.AnalogSettingList[index].Wavelength = pdaMethod.AnalogWaveCenter[index];
            dst.AnalogSettingList[index].FromWavelength = pdaMethod.AnalogWaveStart[index];
            dst.AnalogSettingList[index].ToWavelength = pdaMethod.AnalogWaveEnd[index];
            // Mode 2 takes the bandwidth from AnalogMaxPlotBand and every other mode from
            // AnalogBand, each doubled, so a stored 5 becomes 10.
            if (mode == 2)
            {
                dst.AnalogSettingList[index].Bandwidth = pdaMethod.AnalogMaxPlotBand[index] * 2;
            }
            else
            {
                dst.AnalogSettingList[index].Bandwidth = pdaMethod.AnalogBand[index] * 2;
            }
            dst.AnalogSettingList[index].OutputRange = pdaMethod.AnalogRange[index];
        }

        private void SetPdaMethod_Analog(int index, MethodData dst, PdaMethod_M20A pdaMethod)
        {
            // The M20A record has no mode or start and end wavelengths, so mode is reset to 0 and
            // the channel's FromWavelength and ToWavelength keep their previous values.
            dst.AnalogSettingList[index].ChromatogramMode = 0;
            dst.AnalogSettingList[index].Wavelength = pdaMethod.AnalogWaveCenter[index];
            dst.AnalogSettingList[index].Bandwidth = pdaMethod.AnalogBand[index] * 2;
            dst.AnalogSettingList[index].OutputRange = pdaMethod.AnalogRange[index];
        }

        /// <summary>
        /// Computes the smallest window covering every wavelength the method acquires or
        /// references, then limits it to 190 through 700.
        /// </summary>
        private void GetPdaMethod_PCWave(MethodData src, PdaMethod_BELRARO pdaMethod)
        {
            bool useReference = false;
            // The seed is inverted, start 700 and end 190, so the first acquired range moves both
            // ends through the min and max checks below.
            int wStart = 700;
            int wEnd = 190;

            if (src.Acquire3D)
            {
                // The 3D range replaces the seed outright, and the 2D and reference ranges can
                // only widen it from here.
                wStart = (int)src.FromWavelength3D;
                wEnd = (int)src.ToWavelength3D;
            }
            foreach (MethodWavelengthSetting2D set in src.WavelengthSetting2DList)
            {
                // Only 2D settings marked Acquire widen the window, and any one of them using a
                // reference turns the reference band on.
                if (set.Acquire)
                {
                    int from, to;
                    set.GetWavelengthRange(out from, out to);
                    if (from < wStart)
                    {
                        wStart = from;
                    }
                    if (to > wEnd)
                    {
                        wEnd = to;
                    }
                    if (set.UseReference)
                    {
                        useReference = true;
                    }
                }
            }
            if (src.OutputReferenceChannel)
            {
                useReference = true;
            }
            if (useReference)
            {
                // The reference band reaches half the bandwidth on each side: wavelength 360 with
                // bandwidth 100 gives 310 to 410.
                int from = (int)src.ReferenceWavelength - (int)src.ReferenceBandwidth / 2;
                int to = (int)src.ReferenceWavelength + (int)src.ReferenceBandwidth / 2;
                if (from < wStart)
                {
                    wStart = from;
                }
                if (to > wEnd)
                {
                    wEnd = to;
                }
            }

            // With 3D off, one acquired 2D range of 254 to 280 and that reference, the window
            // becomes 254 to 410 and passes these limits unchanged.
            if (wStart < 190)
            {
                wStart = 190;
            }
            if (wEnd > 700)
            {
                wEnd = 700;
            }
            // If nothing widened the seed, start 700 is not below end 190, and the full 190 to 700
            // window is used; a 3D range of 710 to 800 also ends here, since its end is cut to
            // 700.
            if (wStart >= wEnd)
            {
                wStart = 190;
                wEnd = 700;
            }

            pdaMethod.PCWaveStart = wStart;
            pdaMethod.PCWaveEnd = wEnd;
        }
    }
}
