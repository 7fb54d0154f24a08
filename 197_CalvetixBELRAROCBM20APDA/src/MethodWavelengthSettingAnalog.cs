/*
 * Represents an analog-output wavelength setting: it adds an output range to the shared wavelength
 * fields. The range is stored as an enum whose numeric codes are not in size order, and
 * OutputRange exposes those codes as an int. ChromatogramMode maps the chromatogram type to 0, 1
 * or 2. A static constructor reads the default output range from a property description, using a
 * limit helper that also reads min and max. GetMethodText adds a line with the range as text to
 * the base summary. CopyData keeps the base behaviour of copying only between settings that have
 * the same channel.
 */
using System;
using System.Linq;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    public class MethodWavelengthSettingAnalog : MethodWavelengthSettingBase
    {
        /// <summary>
        /// The numbers are device codes, not ordinals by size: 1.25 is 5 and 2.0 is 3, so ordering
        /// by value does not order by voltage span.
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
                // Types other than the three listed map to 0, the same as Absorbance.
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
                // Values other than 0, 1 and 2 are ignored and leave ChromatogramType unchanged.
                switch (value)
                {
                    case 0: this.ChromatogramType = MethodData.EnumChromatogramType.Absorbance; break;
                    case 1: this.ChromatogramType = MethodData.EnumChromatogramType.MaxPlot; break;
                    case 2: this.ChromatogramType = MethodData.EnumChromatogramType.Average; break;
                }
            }
        }


        /// <summary>
        /// Holds the range that the OutputRange int view reads and writes.
        /// </summary>
        internal EnumAnalogOutputRange OutputRangeType { get; set; }


        /// <summary>
        /// Output range index or Analog output output range
        /// </summary>
        public int OutputRange
        {
            get
            {
                // The getter returns the enum's own code; a value outside the enum, such as
                // (EnumAnalogOutputRange)9, reads back as 2 (Range1p0).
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
                // Codes other than 1 to 6, for example 0 or 7, are ignored and the previous range
                // is kept.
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
        /// SPDAのRCからinit_valueだけRead
        /// </summary>
        static MethodWavelengthSettingAnalog()
        {
            // A manager with an Unknown model is created only to load property descriptions, from
            // which the default output range is read.
            var model = new MethodPropertyManager();    // 型は問わない
            model.Model = EnumPDAType.Unknown;
            model.LoadPropertyDescription();

            // The zeros stay in place wherever a description supplies no value; min and max are
            // filled but not used afterwards.
            int minVal = 0, maxVal = 0;
            int value = 0;
            // The "OutputRange" sub-entry of the channel 1 description supplies the initial value.
            GetLimit(model, "WavelengthSettingAnalog_Ch1", "OutputRange", ref minVal, ref maxVal, ref value);
            // modelではminVal, maxVal, init_valueは固定。

            if (Enum.IsDefined(typeof(EnumAnalogOutputRange), value))
            {
                // The field initializer has already set Range1p0, so a value that is not an enum
                // member, such as 0 when no default was read, keeps Range1p0.
                Init_OutputRange = (EnumAnalogOutputRange)value;
            }
        }


        /// <summary>
        /// Min and max are filled first by the five-argument overload; then the default value, if
        /// one exists, is written to initValue.
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager, string id, string subId, ref int minValue, ref int maxValue, ref int initValue)
        {
            GetLimit(propertyManager, id, subId, ref minValue, ref maxValue);

            IUCKeyIdentification desc = null;
            desc = propertyManager.GetDescription(id);
            // Only a description that can create a default value changes initValue; otherwise the
            // caller's value remains.
            if (desc is IUCKeyIdentificationDefault)
            {
                IUCKeyValue initVal = ((IUCKeyIdentificationDefault)desc).CreateDefaultValue();
                if (initVal is IUCKeyValueInt)
                {
                    initValue = ((IUCKeyValueInt)initVal).Value;
                }
                else if (initVal is IUCKeyValueDouble)
                {
                    // A double default is truncated by the cast, so 2.9 becomes 2.
                    initValue = (int)((IUCKeyValueDouble)initVal).Value;
                }
                else if (initVal is IUCKeyValueCollection)
                {
                    IUCKeyValue[] subIds = ((IUCKeyValueCollection)initVal).Entries;
                    // First throws InvalidOperationException when no entry has the requested
                    // sub-ID.
                    IUCKeyValue subVal2 = subIds.First((m) => m.ID == subId);
                    if (subVal2 is IUCKeyValueInt)
                    {
                        initValue = ((IUCKeyValueInt)subVal2).Value;
                    }
                    else if (subVal2 is IUCKeyValueDouble)
                    {
                        initValue = (int)((IUCKeyValueDouble)subVal2).Value;
                    }
                }
            }
        }


        /// <summary>
        /// Reads the limits from the description itself when it is an int limit, or from the
        /// collection entry whose ID matches subId.
        /// </summary>
        private static void GetLimit(MethodPropertyManager propertyManager, string id, string subId, ref int minValue, ref int maxValue)
        {
            IUCKeyIdentification desc = null;
            desc = propertyManager.GetDescription(id);
            if (desc is IUCKeyIdentificationLimitInt)
            {
                minValue = ((IUCKeyIdentificationLimitInt)desc).MinValue;
                maxValue = ((IUCKeyIdentificationLimitInt)desc).MaxValue;
            }
            // The two checks are independent; an entry that is not an int limit leaves min and max
            // unchanged, but a missing sub-ID makes First throw.
            if (desc is IUCKeyIdentificationCollection)
            {
                IUCKeyIdentification[] subIds = ((IUCKeyIdentificationCollection)desc).Entries;
                IUCKeyIdentificationLimitInt subDesc = subIds.First((m) => m.ID == subId) as IUCKeyIdentificationLimitInt;
                if (subDesc != null)
                {
                    minValue = subDesc.MinValue;
                    maxValue = subDesc.MaxValue;
                }
            }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="MethodWavelengthSettingAnalog"/> class.
        /// </summary>
        public MethodWavelengthSettingAnalog() : base()
        {
            // デフォルト値がおかしいのであとでコンストラクタで上書きする。
            this.OutputRangeType = EnumAnalogOutputRange.Range0p5;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="MethodWavelengthSettingAnalog" /> class.
        /// </summary>
        /// <param name="source">The source.</param>
        public MethodWavelengthSettingAnalog(MethodWavelengthSettingAnalog source) : base(source)
        {
            // The base copy constructor copies the shared fields, so only the range is copied
            // here.
            this.OutputRangeType = source.OutputRangeType;
        }


        public override string GetMethodText()
        {
            string ideAcqMethod = base.GetMethodText();
            // Example: a base summary "X" with Range2p5 becomes "X,\r\n" followed by the resource
            // format filled with "2.5".
            ideAcqMethod = ideAcqMethod + ",\r\n" + String.Format(Properties.Resources.MethodUI_OutputRange, GetOutputRangeText(OutputRangeType));
            return ideAcqMethod;
        }


        /// <summary>
        /// 他のインスタンスのデータをコピーする。
        /// </summary>
        /// <param name="source"></param>
        public override void CopyData(MethodWavelengthSettingBase source)
        {
            // チャンネル号機により、データをコピーできない可能性があるので処理しない。
            if (this.ChannelNumber != source.ChannelNumber)
            {
                // When the channels differ nothing is copied, including the base fields.
                return;
            }

            // まずは基底部分をコピーし、個別部分をコピーする。
            base.CopyData(source);

            // Output range
            MethodWavelengthSettingAnalog source2 = source as MethodWavelengthSettingAnalog;
            if (source2 != null)
            {
                // The copy goes through the int view, so a code outside 1 to 6 would leave this
                // range unchanged.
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
            // A value outside the enum produces an empty string.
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
