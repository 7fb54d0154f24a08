/*
 * Converts settings between MethodData and the device-side PdaMethod_BELRARO structure.
 * GetPdaMethod writes MethodData values into the device structure. SetPdaMethod, also reached
 * through UpdateValues with a connection's Method, reads them back. Bandwidths are halved on the
 * way out and doubled on the way in. Both analog channels 0 and 1 are always touched, so
 * AnalogSettingList needs at least two entries. The PC wavelength window is built from the 3D
 * range, the acquired 2D settings and the reference band, then clamped to 190–800 nm.
 */
using Calvetix.LCDriver.Logger;
using Calvetix.LCDriver.CbmNet;

namespace Calvetix.LCDriver.LC2030.PDA
{
    class MethodParams
    {
        #region Constructors

        public MethodParams()
        {}

        #endregion

        #region Method

        public void Initialize()
        {}

        public void UpdateValues(MethodData dst, IPdaConnection_BELRARO pda)
        {
            SetPdaMethod(dst, pda.Method);
        }

        public void GetPdaMethod(MethodData src, ref PdaMethod_BELRARO pdaMethod)
        {
            pdaMethod.SlitWidth = src.SlitWidthValue;
            // A device value of 0 means no temperature control, so a disabled setting sends 0
            // whatever CellTemperature holds. A value of 40.7 is truncated to 40.
            pdaMethod.CellTemp = src.UseTemperatureControl ? (int)src.CellTemperature : 0;
            pdaMethod.LampSwitch = src.LampValue;
            pdaMethod.Response = (uint)src.TimeConstantValue;
            pdaMethod.SamplingRate = (uint)src.SamplingPeriod;
            pdaMethod.DigitalPolarity = src.PolarityValue;
            GetPdaMethod_Analog(0, src, pdaMethod);
            GetPdaMethod_Analog(1, src, pdaMethod);
            pdaMethod.AnalogRefSw = src.AnalogUseReference ? 1 : 0;
            pdaMethod.AnalogRefWave = (int)src.ReferenceWavelength;
            // The cast binds before the division, so a bandwidth of 9.5 becomes 9 and then 4,
            // giving the half-width.
            pdaMethod.AnalogRefBand = (int)src.ReferenceBandwidth / 2;
            GetPdaMethod_PCWave(src, pdaMethod);
        }

        public void SetPdaMethod(MethodData dst, PdaMethod_BELRARO pdaMethod)
        {
            dst.SlitWidthValue = pdaMethod.SlitWidth;
            int cellTemp = pdaMethod.CellTemp;
            // When the value is 0, CellTemperature keeps its previous value.
            if (cellTemp == 0)
            {
                dst.UseTemperatureControl = false;
            }
            else
            {
                dst.UseTemperatureControl = true;
                dst.CellTemperature = cellTemp;
            }
            // The LampValue and SlitWidthValue setters ignore numbers outside their enums, leaving
            // the earlier setting in place.
            dst.LampValue = pdaMethod.LampSwitch;
            // Only TimeConstant is read back; TimeConstant_NoFilter and TimeConstantType are not
            // changed here.
            dst.TimeConstant = (int)pdaMethod.Response;
            dst.SamplingPeriod = (int)pdaMethod.SamplingRate;
            dst.PolarityValue = pdaMethod.DigitalPolarity;
            SetPdaMethod_Analog(0, dst, pdaMethod);
            SetPdaMethod_Analog(1, dst, pdaMethod);
            dst.AnalogUseReference = (pdaMethod.AnalogRefSw == 1);
        }

        /// <summary>
        /// pumpCodeの俺々実装
        /// </summary>
        private void GetPdaMethod_Analog(int index, MethodData src, PdaMethod_BELRARO pdaMethod)
        {
            // Throws if AnalogSettingList has no entry at index.
            pdaMethod.AnalogMode[index] = src.AnalogSettingList[index].ChromatogramMode;
            pdaMethod.AnalogWaveCenter[index] = (int)src.AnalogSettingList[index].Wavelength;
            pdaMethod.AnalogWaveStart[index] = (int)src.AnalogSettingList[index].FromWavelength;
            pdaMethod.AnalogWaveEnd[index] = (int)src.AnalogSettingList[index].ToWavelength;
            // The same half-width goes into both band fields. Reading back picks one and doubles
            // it, so an odd 15 nm returns as 14.
            pdaMethod.AnalogBand[index] = (int)src.AnalogSettingList[index].Bandwidth / 2;
            pdaMethod.AnalogMaxPlotBand[index] = (int)src.AnalogSettingList[index].Bandwidth / 2;
            pdaMethod.AnalogRange[index] = src.AnalogSettingList[index].OutputRange;
            // Both analog channels take the digital chromatogram's polarity.
            pdaMethod.AnalogPolarity[index] = src.PolarityValue;
        }
        
        /// <summary>
        /// pumpCodeの俺々実装
        /// </summary>
        private void SetPdaMethod_Analog(int index, MethodData dst, PdaMethod_BELRARO pdaMethod)
        {
            int chromatogramMode = pdaMethod.AnalogMode[index];
            dst.AnalogSettingList[index].ChromatogramMode = pdaMethod.AnalogMode[index];
            dst.AnalogSettingList[index].Wavelength = pdaMethod.AnalogWaveCenter[index];
            dst.AnalogSettingList[index].FromWavelength = pdaMethod.AnalogWaveStart[index];
            dst.AnalogSettingList[index].ToWavelength = pdaMethod.AnalogWaveEnd[index];
            // Chromatogram mode 2 restores the bandwidth from the max-plot band field; every other
            // mode uses the plain band field.
            if (chromatogramMode == 2)
            {
                dst.AnalogSettingList[index].Bandwidth = pdaMethod.AnalogMaxPlotBand[index] * 2;
            }
            else
            {
                dst.AnalogSettingList[index].Bandwidth = pdaMethod.AnalogBand[index] * 2;
            }
            dst.AnalogSettingList[index].OutputRange = pdaMethod.AnalogRange[index];
        }

        private void GetPdaMethod_PCWave(MethodData src, PdaMethod_BELRARO pdaMethod)
        {
            bool useReference = false;
            // Starting inverted lets any contributing range replace these values. If nothing
            // contributes, start ≥ end and the reset below restores 190–800.
            int start = 800;//pump
            int end = 190;//pump

            if (src.Acquire3D)
            {
                start = (int)src.FromWavelength3D;
                end = (int)src.ToWavelength3D;
            }
            foreach (var s in src.WavelengthSetting2DList)
            {
                if (!s.Acquire)
                    continue;

                int lower, upper;
                // Each acquired 2D setting widens the window to cover its lower and upper bounds.
                s.GetWavelengthRange(out lower, out upper);
                if (lower < start)
                    start = lower;
                if (upper > end)
                    end = upper;
                if (s.UseReference)
                    useReference = true;
            }
            if (src.OutputReferenceChannel)
                useReference = true;
            if (useReference)
            {
                // The reference band is centred on ReferenceWavelength, so 550 with a bandwidth of
                // 100 gives 500–600.
                int refStart = (int)src.ReferenceWavelength - (int)src.ReferenceBandwidth / 2;
                int refEnd = (int)src.ReferenceWavelength + (int)src.ReferenceBandwidth / 2;
                if (refStart < start)
                    start = refStart;
                if (refEnd > end)
                    end = refEnd;
            }

            // Clamps to the 190–800 limits, so a 3D range of 150–900 becomes 190–800.
            if (start < 190)//pump
                start = 190;//pump
            if (end > 800)//pump
                end = 800;//pump
            // An empty or inverted window after clamping falls back to the full 190–800 range.
            if (start >= end)
            {
                start = 190;//pump
                end = 800;//pump
            }
            pdaMethod.PCWaveStart = start;
            pdaMethod.PCWaveEnd = end;
        }

        #endregion //Method
    }
}
