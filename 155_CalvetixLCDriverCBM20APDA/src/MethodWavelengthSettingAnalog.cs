/*
 * Holds one analog output channel's wavelength setting, adding an output range to
 * MethodWavelengthSettingBase; the range is stored as EnumAnalogOutputRange and exposed to callers
 * as an integer code. ChromatogramMode and OutputRange convert between enums and integer codes and
 * ignore unknown codes on write. The static constructor reads the default output range from the
 * method property description once, before the type is first used. GetMethodText and
 * GetOutputRangeText turn the range into its decimal label, and CopyData moves the range between
 * settings of the same channel.
 */
using System;
using System.Linq;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    public class MethodWavelengthSettingAnalog : MethodWavelengthSettingBase
    {
        /// <summary>
        /// The codes are not ordered by range: 1.25 is code 5 and 2.5 is code 6, both above 4.0 at
        /// code 4, so sorting by code does not sort by range.
        /// </summary>
        public enum EnumAnalogOutputRange
        {
            Range0p5 = 1,
            Range1p0 = 2,
            Range1p25 = 5,
            Range2p0 = 3,
            Range2p5 = 6,
            Range4p0 = 4
        }

        /// <summary>
        /// Chromatogram Mode MTX UI
        /// </summary>
        internal int ChromatogramMode
        {
            get
            {
                // Absorbance, MaxPlot and Average map to 0, 1 and 2; any other chromatogram type
                // reads as 0, the same as Absorbance.
                switch (this.ChromatogramType)
                {
                    case MethodData.EnumChromatogramType.Absorbance: return 0;
                    case MethodData.EnumChromatogramType.MaxPlot: return 1;
                    case MethodData.EnumChromatogramType.Average: return 2;
                    default:
                        return 0;
                }
            }
            set
            {
                // Values other than 0, 1 or 2 are ignored and leave ChromatogramType as it was.
                switch (value)
                {
                    case 0: this.ChromatogramType = MethodData.EnumChromatogramType.Absorbance; break;
                    case 1: this.ChromatogramType = MethodData.EnumChromatogramType.MaxPlot; break;
                    case 2: this.ChromatogramType = MethodData.EnumChromatogramType.Average; break;
                }
            }
        }

        internal EnumAnalogOutputRange OutputRangeType { get; set; }

        /// <summary>
        /// Output range index or Analog output output range
        /// </summary>
        public int OutputRange
        {
            get
            {
                // Each defined member returns its own code; a value outside the enum, such as one
                // cast from 9, reads as 2 (Range1p0).
                switch (this.OutputRangeType)
                {
                    case EnumAnalogOutputRange.Range0p5: return (int)EnumAnalogOutputRange.Range0p5;
                    case EnumAnalogOutputRange.Range1p0: return (int)EnumAnalogOutputRange.Range1p0;
                    case EnumAnalogOutputRange.Range2p0: return (int)EnumAnalogOutputRange.Range2p0;
                    case EnumAnalogOutputRange.Range4p0: return (int)EnumAnalogOutputRange.Range4p0;
                    case EnumAnalogOutputRange.Range1p25: return (int)EnumAnalogOutputRange.Range1p25;
                    case EnumAnalogOutputRange.Range2p5: return (int)EnumAnalogOutputRange.Range2p5;
                    default:
                        return (int)EnumAnalogOutputRange.Range1p0;
                }
            }
            set
            {
                // Codes 1 to 6 select the matching member; any other code, such as 0 or 7, leaves
                // OutputRangeType unchanged.
                switch (value)
                {
                    case 1: this.OutputRangeType = EnumAnalogOutputRange.Range0p5; break;
                    case 2: this.OutputRangeType = EnumAnalogOutputRange.Range1p0; break;
                    case 3: this.OutputRangeType = EnumAnalogOutputRange.Range2p0; break;
                    case 4: this.OutputRangeType = EnumAnalogOutputRange.Range4p0; break;
                    case 5: this.OutputRangeType = EnumAnalogOutputRange.Range1p25; break;
                    case 6: this.OutputRangeType = EnumAnalogOutputRange.Range2p5; break;
                }
            }
        }

        /// <summary>
        /// Initial values for each model. MTX reference.
        /// </summary>
        public static readonly EnumAnalogOutputRange Init_OutputRange = EnumAnalogOutputRange.Range1p0;

        /// <summary>
        /// 出力レンジの初期値だけをメソッドの項目記述 (OutputRange の既定値) から読む。
        /// </summary>
        static MethodWavelengthSettingAnalog()
        {
            // Only the property description is needed here.
            var model = new MethodPropertyManager();    // 型は問わない
            model.LoadPropertyDescription();

            // Builds the default value of the channel 1 analog setting and takes its OutputRange
            // entry; First requires such an entry to exist.
            var channel = (model.GetDescription("WavelengthSettingAnalog_Ch1") as IUCKeyIdentificationDefault).CreateDefaultValue() as IUCKeyValueCollection;
            int value = (channel.Entries.First((m) => m.ID == "OutputRange") as IUCKeyValueInt).Value;
            // A default that is not a defined code keeps the Range1p0 set by the field
            // initializer, which runs before this body; a default of 5, for example, sets
            // Range1p25.
            if (Enum.IsDefined(typeof(EnumAnalogOutputRange), value))
            {
                Init_OutputRange = (EnumAnalogOutputRange)value;
            }
        }

        public MethodWavelengthSettingAnalog() : base()
        {
            // デフォルト値がおかしいのであとでコンストラクタで上書きする。
            this.OutputRangeType = EnumAnalogOutputRange.Range0p5;
        }

        public MethodWavelengthSettingAnalog(MethodWavelengthSettingAnalog source) : base(source)
        {
            this.OutputRangeType = source.OutputRangeType;
        }

        public override string GetMethodText()
        {
            string ideAcqMethod = base.GetMethodText();
            // The range goes on a new line after a comma; for Range1p25 the label "1.25" is placed
            // into the MethodUI_OutputRange format.
            ideAcqMethod = ideAcqMethod + ",\r\n" + String.Format(Properties.Resources.MethodUI_OutputRange, GetOutputRangeText(OutputRangeType));
            return ideAcqMethod;
        }

        /// <summary>
        /// 他のインスタンスのデータをコピーする。
        /// </summary>
        public override void CopyData(MethodWavelengthSettingBase source)
        {
            // チャンネル号機により、データをコピーできない可能性があるので処理しない。
            if (this.ChannelNumber != source.ChannelNumber)
            {
                // A different channel number leaves every value, base part included, as it was.
                return;
            }

            // まずは基底部分をコピーし、個別部分をコピーする。
            base.CopyData(source);

            // Output range
            MethodWavelengthSettingAnalog source2 = source as MethodWavelengthSettingAnalog;
            if (source2 != null)
            {
                // The copy goes through the integer codes, so an undefined source range arrives as
                // code 2 and becomes Range1p0.
                this.OutputRange = source2.OutputRange;
            }
            else
            {
                // 型が異なるデータが来た場合にはデフォルト値
                this.OutputRange = (int)EnumAnalogOutputRange.Range1p0;
            }
        }

        public static string GetOutputRangeText(EnumAnalogOutputRange outputRange)
        {
            // 微妙なので、最小限はMTXと同じものにしておこう。
            string ret = "";
            // Each member gives its range as a decimal string; a value outside the enum gives an
            // empty string, which leaves the label in GetMethodText blank.
            switch (outputRange)
            {
                case EnumAnalogOutputRange.Range0p5:
                    ret = "0.5";
                    break;
                case EnumAnalogOutputRange.Range1p0:
                    ret = "1.0";
                    break;
                case EnumAnalogOutputRange.Range1p25:
                    ret = "1.25";
                    break;
                case EnumAnalogOutputRange.Range2p0:
                    ret = "2.0";
                    break;
                case EnumAnalogOutputRange.Range2p5:
                    ret = "2.5";
                    break;
                case EnumAnalogOutputRange.Range4p0:
                    ret = "4.0";
                    break;
            }
            return ret;
        }
    }
}
