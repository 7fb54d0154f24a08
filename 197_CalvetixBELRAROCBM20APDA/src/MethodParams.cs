/*
 * Converts between MethodData and the device's PdaMethod_BELRARO record. GetPdaMethod writes the
 * settings out: bandwidths are halved, the cell temperature is zeroed when off, and a wavelength
 * window is worked out. SetPdaMethod reads them back through MethodData's validating setters and
 * doubles the bandwidths. UpdateValues is SetPdaMethod applied to the connection's current Method.
 * Four analog channels are handled at fixed indices, so both directions need AnalogSettingList to
 * hold at least four entries.
 */
using System.Xml.Serialization;

using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CbmNet;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    internal class MethodParams
    {
        public MethodParams()
        {
        }

        public void Initialize()
        {
        }

        public void UpdateValues(MethodData dst, IPdaConnection pda)
        {
            SetPdaMethod(dst, pda.Method);
        }

        public void GetPdaMethod(MethodData src, ref PdaMethod_BELRARO pdaMethod)
        {
            pdaMethod.SlitWidth = src.SlitWidth;
            // A value of 0 means temperature control is off, and SetPdaMethod reads 0 back the
            // same way. The cast truncates, so 40.7 is sent as 40.
            pdaMethod.CellTemp = src.UseTemperatureControl ? (int)src.CellTemperature : 0;
            pdaMethod.LampSwitch = src.Lamp;
            pdaMethod.Response = (uint)src.TimeConstantValue;
            pdaMethod.SamplingRate = (uint)src.SamplingRate;
            pdaMethod.DigitalPolarity = src.PolarityValue;

            GetPdaMethod_Analog(0, src, pdaMethod);     // 拡張測定波長除外
            GetPdaMethod_Analog(1, src, pdaMethod);
            GetPdaMethod_Analog(2, src, pdaMethod);
            GetPdaMethod_Analog(3, src, pdaMethod);

            pdaMethod.AnalogRefSw = src.AnalogUseReference ? 1 : 0;
            pdaMethod.AnalogRefWave = (int)src.ReferenceWavelength;
            // The bandwidth is cast to int before halving, so an odd width loses one. For example,
            // 5 is sent as 2.
            pdaMethod.AnalogRefBand = (int)src.ReferenceBandwidth / 2;

            GetPdaMethod_PCWave(src, pdaMethod);
        }

        /// <summary>
        /// The device values pass through MethodData's guarded setters, so an undefined slit, lamp
        /// or rate code leaves the destination's previous value in place. When CellTemp is 0,
        /// CellTemperature itself is left unchanged.
        /// </summary>
        public void SetPdaMethod(MethodData dst, PdaMethod_BELRARO pdaMethod)
        {
            dst.SlitWidth = pdaMethod.SlitWidth;
            int temperature = pdaMethod.CellTemp;
            if (temperature == 0)
            {
                dst.UseTemperatureControl = false;
            }
            else
            {
                dst.UseTemperatureControl = true;
                dst.CellTemperature = temperature;
            }

            dst.Lamp = pdaMethod.LampSwitch;
            // TimeConstant receives the raw response, and TimeConstant_NoFilter is not touched
            // here.
            dst.TimeConstant = (int)pdaMethod.Response;
            dst.SamplingRate = (int)pdaMethod.SamplingRate;
            dst.PolarityValue = pdaMethod.DigitalPolarity;

            SetPdaMethod_Analog(0, dst, pdaMethod);     // 拡張測定波長除外
            SetPdaMethod_Analog(1, dst, pdaMethod);
            SetPdaMethod_Analog(2, dst, pdaMethod);
            SetPdaMethod_Analog(3, dst, pdaMethod);

            dst.AnalogUseReference = (pdaMethod.AnalogRefSw == 1);
        }

        /// <summary>
        /// The channel at index must exist. Both the band and the max-plot band receive half the
        /// bandwidth, for example 9 becomes 4. Every channel takes the method-wide polarity.
        /// </summary>
        private void GetPdaMethod_Analog(int index, MethodData src, PdaMethod_BELRARO pdaMethod)
        {
            pdaMethod.AnalogMode[index] = src.AnalogSettingList[index].ChromatogramMode;
            pdaMethod.AnalogWaveCenter[index] = (int)src.AnalogSettingList[index].Wavelength;
            pdaMethod.AnalogWaveStart[index] = (int)src.AnalogSettingList[index].FromWavelength;
            pdaMethod.AnalogWaveEnd[index] = (int)src.AnalogSettingList[index].ToWavelength;
            pdaMethod.AnalogBand[index] = (int)src.AnalogSettingList[index].Bandwidth / 2;
            pdaMethod.AnalogMaxPlotBand[index] = (int)src.AnalogSettingList[index].Bandwidth / 2;
            pdaMethod.AnalogRange[index] = src.AnalogSettingList[index].OutputRange;
            pdaMethod.AnalogPolarity[index] = src.PolarityValue;
        }

        private void SetPdaMethod_Analog(int index, MethodData dst, PdaMethod_BELRARO pdaMethod)
        {
            // Average mode, ordinal 2, takes its width from AnalogMaxPlotBand, and other modes
            // take it from AnalogBand. The value is doubled, so 4 becomes 8.
            int mode = pdaMethod.AnalogMode[index];

            dst.AnalogSettingList[index].ChromatogramMode = pdaMethod.AnalogMode[index];
            dst.AnalogSettingList[index].Wavelength = pdaMethod.AnalogWaveCenter[index];
            dst.AnalogSettingList[index].FromWavelength = pdaMethod.AnalogWaveStart[index];
            dst.AnalogSettingList[index].ToWavelength = pdaMethod.AnalogWaveEnd[index];
            if (mode == (int)MethodData.EnumChromatogramType.Average)
                dst.AnalogSettingList[index].Bandwidth = pdaMethod.AnalogMaxPlotBand[index] * 2;
            else
                dst.AnalogSettingList[index].Bandwidth = pdaMethod.AnalogBand[index] * 2;
            dst.AnalogSettingList[index].OutputRange = pdaMethod.AnalogRange[index];
        }

        /// <summary>
        /// Works out the window the device must cover. The window starts inverted, from 700 to 190,
        /// so the first included span replaces it. When Acquire3D is set, the 3D range is used as
        /// the starting window instead. The window is then widened to cover each acquired channel
        /// and, if needed, the reference band. It is clamped to 190 through 700. If nothing set the
        /// window, it is still 700 to 190 after clamping and is reset to 190 through 700.
        /// </summary>
        private void GetPdaMethod_PCWave(MethodData src, PdaMethod_BELRARO pdaMethod)
        {
            bool bSetRef = false;
            int from = 700;
            int to = 190;
            if (src.Acquire3D)
            {
                from = (int)src.FromWavelength3D;
                to = (int)src.ToWavelength3D;
            }

            // 測定波長全体のMax,Min
            int min, max;
            // Channels with Acquire false are skipped. For example, a single acquired channel
            // spanning 250 to 260 with no 3D and no reference gives a window of 250 to 260.
            foreach (MethodWavelengthSetting2D info in src.WavelengthSetting2DList)
            {
                if (!info.Acquire)
                    continue;

                info.GetWavelengthRange(out min, out max);
                if (min < from)
                    from = min;
                if (max > to)
                    to = max;

                if (info.UseReference)
                    bSetRef = true;
            }
            if (src.OutputReferenceChannel)
                bSetRef = true;

            // 基準波長全体のMax,Min
            if (bSetRef)
            {
                // The reference band is centred on the reference wavelength. For example, a
                // wavelength of 360 with a bandwidth of 100 gives 310 to 410.
                min = (int)src.ReferenceWavelength - ((int)src.ReferenceBandwidth / 2);
                max = (int)src.ReferenceWavelength + ((int)src.ReferenceBandwidth / 2);
                if (min < from)
                    from = min;
                if (max > to)
                    to = max;
            }

            // PCWAVE設定範囲が収まるように補正
            if (from < 190)
                from = 190;
            if (to > 700)
                to = 700;
            // Also catches an empty window where from equals to after clamping. For example, a
            // window of 700 to 700 resets to 190 through 700.
            if (from >= to)     // from,to 逆転していたら初期化
            {
                from = 190;
                to = 700;
            }

            pdaMethod.PCWaveStart = from;
            pdaMethod.PCWaveEnd = to;
        }
    }
}
