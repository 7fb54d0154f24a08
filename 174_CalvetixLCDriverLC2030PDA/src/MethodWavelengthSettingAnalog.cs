/*
 * Extends the base wavelength setting with an analog output range for one output port. The range
 * is stored as a plain integer in OutputRange; OutputRangeType translates it to and from the range
 * enum, and ChromatogramMode does the same for the chromatogram type and a 0-based code. A static
 * constructor reads the configured default range for channel 1 from the property descriptions into
 * Init_OutputRange, keeping the built-in 1.0 V value when no usable default is found. This class
 * adds the range to the method text and to CopyData; validation and equality come from the base
 * class.
 */
using System;
using System.Linq;
using KeyValueIdentificationInterfaces = Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using KeyValueInterfaces = Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.LC2030.PDA
{
    /// <summary>
    /// ワークフロー向け波長設定（アナログ出力のポートごとのクロマトデータ情報）
    /// <para>※基底クラスを継承し、アナログ出力レンジだけ拡張したクラス</para>
    /// </summary>
    public class MethodWavelengthSettingAnalog : MethodWavelengthSettingBase
    {
        /// <summary>アナログ出力レンジを表す列挙型です。
        /// </summary>
        public enum EnumAnalogOutputRange
        {
            /// <summary>0.5Vをの表すフィールドです。
            /// </summary>
            Range0p5 = 1,
            /// <summary>1.0Vをの表すフィールドです。
            /// </summary>
            Range1p0 = 2,
            /// <summary>1.25Vをの表すフィールドです。
            /// </summary>
            Range1p25 = 5,
            /// <summary>2.0Vをの表すフィールドです。
            /// </summary>
            Range2p0 = 3,
            /// <summary>2.5Vをの表すフィールドです。
            /// </summary>
            Range2p5 = 6,
            /// <summary>4.0Vをの表すフィールドです。
            /// </summary>
            Range4p0 = 4,
        }

        /// <summary>
        /// Maps the chromatogram type to 0, 1 or 2 and back; an unknown type reads as 0, and
        /// setting any other number leaves the type unchanged, e.g. setting 5 keeps the current
        /// type.
        /// </summary>
        internal int ChromatogramMode
        {
            get
            {
                switch (ChromatogramType)
                {
                    case MethodData.EnumChromatogramType.Absorbance:
                        return 0;
                    case MethodData.EnumChromatogramType.MaxPlot:
                        return 1;
                    case MethodData.EnumChromatogramType.Average:
                        return 2;
                    default:
                        return 0;
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        ChromatogramType = MethodData.EnumChromatogramType.Absorbance;
                        break;
                    case 1:
                        ChromatogramType = MethodData.EnumChromatogramType.MaxPlot;
                        break;
                    case 2:
                        ChromatogramType = MethodData.EnumChromatogramType.Average;
                        break;
                    default:
                        break;
                }
            }
        }
        internal EnumAnalogOutputRange OutputRangeType
        {
            get
            {
                // The enum's numeric values equal the stored integers, so 1 to 6 map to
                // themselves; any other value, 0 included, reads as Range1p0 through the default
                // label.
                switch (OutputRange)
                {
                    case 1:
                        return EnumAnalogOutputRange.Range0p5;
                    default:
                    case 2:
                        return EnumAnalogOutputRange.Range1p0;
                    case 3:
                        return EnumAnalogOutputRange.Range2p0;
                    case 4:
                        return EnumAnalogOutputRange.Range4p0;
                    case 5:
                        return EnumAnalogOutputRange.Range1p25;
                    case 6:
                        return EnumAnalogOutputRange.Range2p5;
                }
            }
            set
            {
                // An enum value with no case leaves OutputRange unchanged.
                switch (value)
                {
                    case EnumAnalogOutputRange.Range0p5:
                        OutputRange = 1;
                        break;
                    case EnumAnalogOutputRange.Range1p0:
                        OutputRange = 2;
                        break;
                    case EnumAnalogOutputRange.Range1p25:
                        OutputRange = 5;
                        break;
                    case EnumAnalogOutputRange.Range2p0:
                        OutputRange = 3;
                        break;
                    case EnumAnalogOutputRange.Range2p5:
                        OutputRange = 6;
                        break;
                    case EnumAnalogOutputRange.Range4p0:
                        OutputRange = 4;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// アナログ出力レンジ
        /// </summary>
        public int OutputRange { get; set; }
        /// <summary>アナログ出力レンジの初期値を表す静的プロパティのフィールドです。
        /// </summary>
        public static readonly EnumAnalogOutputRange Init_OutputRange = EnumAnalogOutputRange.Range1p0;

        /// <summary>静的イニシャライザーです。
        /// </summary>
        static MethodWavelengthSettingAnalog()
        {
            // The property descriptions are loaded once for the type, before the first instance or
            // static member is used.
            var mpm = new MethodPropertyManager();
            mpm.LoadPropertyDescription();

            // init_OutputRange stays 0 when no default is found, and 0 is not a defined range, so
            // the check below then keeps the field initializer's Range1p0.
            int minValue = 0, maxValue = 0, init_OutputRange = 0;

            // Only the description with the id WavelengthSettingAnalog_Ch1 and its OutputRange
            // entry are consulted for the default.
            GetLimit(mpm, "WavelengthSettingAnalog_Ch1", "OutputRange", ref minValue, ref maxValue, ref init_OutputRange);

            // The static readonly field's initializer runs before this body, which may then
            // overwrite it; a value such as 7 fails this check and leaves Range1p0.
            if (Enum.IsDefined(typeof(EnumAnalogOutputRange), init_OutputRange))
            {
                Init_OutputRange = (EnumAnalogOutputRange)init_OutputRange;
            }
        }

        private static void GetLimit(MethodPropertyManager propertyManager, string id, string subId, ref int minValue, ref int maxValue, ref int initValue)
        {
            // Limits are read first through the overload below; the default value then comes from
            // the same description when it can create one.
            GetLimit(propertyManager, id, subId, ref minValue, ref maxValue);

            KeyValueIdentificationInterfaces.IUCKeyIdentification desc = null;

            desc = propertyManager.GetDescription(id);

            if (desc is KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault)
            {
                KeyValueInterfaces.IUCKeyValue defVal = ((KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault)desc).CreateDefaultValue();

                // An integer default is used as is, a double is truncated toward zero (2.9 becomes
                // 2), and a collection default is searched for the entry whose ID equals subId.
                if (defVal is KeyValueInterfaces.IUCKeyValueInt)
                {
                    initValue = ((KeyValueInterfaces.IUCKeyValueInt)defVal).Value;
                }
                else if (defVal is KeyValueInterfaces.IUCKeyValueDouble)
                {
                    initValue = (int)((KeyValueInterfaces.IUCKeyValueDouble)defVal).Value;
                }
                else if (defVal is KeyValueInterfaces.IUCKeyValueCollection)
                {
                    // First throws InvalidOperationException when no entry has that ID; raised
                    // inside the static constructor it surfaces as a TypeInitializationException.
                    KeyValueInterfaces.IUCKeyValue defChVal = ((KeyValueInterfaces.IUCKeyValueCollection)defVal).Entries
                                                              .First(m => m.ID == subId);

                    if (defChVal is KeyValueInterfaces.IUCKeyValueInt)
                    {
                        initValue = ((KeyValueInterfaces.IUCKeyValueInt)defChVal).Value;
                    }
                    else if (defChVal is KeyValueInterfaces.IUCKeyValueDouble)
                    {
                        initValue = (int)((KeyValueInterfaces.IUCKeyValueDouble)defChVal).Value;
                    }
                }
            }
        }

        private static void GetLimit(MethodPropertyManager propertyManager, string id, string subId, ref int minValue, ref int maxValue)
        {
            KeyValueIdentificationInterfaces.IUCKeyIdentification desc = null;

            // minValue and maxValue keep the caller's values when the description carries no
            // integer limits.
            desc = propertyManager.GetDescription(id);

            if (desc is KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitInt)
            {
                minValue = ((KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitInt)desc).MinValue;
                maxValue = ((KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitInt)desc).MaxValue;
            }

            // When the entry for subId has limits, they are read from that entry.
            if (desc is KeyValueIdentificationInterfaces.IUCKeyIdentificationCollection &&
                ((KeyValueIdentificationInterfaces.IUCKeyIdentificationCollection)desc).Entries
                .First(m => m.ID == subId) is KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitInt entryLimit)
            {
                // Because this check runs second, limits on the entry override any limits taken
                // from the description itself.
                minValue = entryLimit.MinValue;
                maxValue = entryLimit.MaxValue;
            }
        }

        /// <summary>初期値でインスタンスを作成します。
        /// </summary>
        public MethodWavelengthSettingAnalog()
            : base()
        {
            // The default constructor sets the 0.5 V range, stored as 1, and does not read
            // Init_OutputRange.
            OutputRangeType = EnumAnalogOutputRange.Range0p5;
        }

        /// <summary>ディープコピーを作成します。
        /// </summary>
        /// <param name="source">設定元</param>
        public MethodWavelengthSettingAnalog(MethodWavelengthSettingAnalog source)
            : base(source)
        {
            // Copying through OutputRangeType normalizes the value: a source OutputRange of 9
            // reads as Range1p0 and is stored here as 2.
            OutputRangeType = source.OutputRangeType;
        }

        /// <summary>データの文字列を取得します
        /// </summary>
        /// <returns>取得した文字列</returns>
        public override string GetMethodText()
        {
            // The range goes on a new line after the base text, formatted by the resource with the
            // label from GetOutputRangeText, e.g. "1.0" for Range1p0.
            return base.GetMethodText()
                + ",\r\n"
                + string.Format(Properties.Resources.MethodUI_OutputRange, GetOutputRangeText(OutputRangeType));
        }

        /// <summary>基底クラスのデータをコピーします。
        /// </summary>
        /// <param name="source">設定元</param>
        public override void CopyData(MethodWavelengthSettingBase source)
        {
            // A source with another channel number is ignored, leaving this instance unchanged.
            if (this.ChannelNumber != source.ChannelNumber)
            {
                return;
            }
            base.CopyData(source);

            var oldAnalog = source as MethodWavelengthSettingAnalog;
            if (oldAnalog != null)
            {
                // The raw integer is copied here, so unlike the copy constructor an out-of-range
                // value passes through unchanged.
                OutputRange = oldAnalog.OutputRange;
            }
            else
            {
                // A source that is not an analog setting resets the range to 2, the 1.0 V range.
                OutputRange = 2;
            }
        }

        /// <summary>アナログ出力レンジをテキストで取得します。
        /// </summary>
        /// <param name="outputRange">アナログ出力レンジ</param>
        /// <returns>アナログ出力レンジのテキスト</returns>
        public static string GetOutputRangeText(EnumAnalogOutputRange outputRange)
        {
            string lbl = "";
            // Labels are decimal strings formatted with the current culture; 0.5M keeps its scale
            // and prints as 0.5 without a format, the others use one or two fixed decimals, so
            // 1.25 prints as 1.25 and 4.0 as 4.0, and an undefined enum value returns an empty
            // string.
            switch (outputRange)
            {
                case EnumAnalogOutputRange.Range0p5:
                    lbl = (0.5M).ToString();
                    break;
                case EnumAnalogOutputRange.Range1p0:
                    lbl = (1.0M).ToString("F1");
                    break;
                case EnumAnalogOutputRange.Range1p25:
                    lbl = (1.25M).ToString("F2");
                    break;
                case EnumAnalogOutputRange.Range2p0:
                    lbl = (2.0M).ToString("F1");
                    break;
                case EnumAnalogOutputRange.Range2p5:
                    lbl = (2.5M).ToString("F1");
                    break;
                case EnumAnalogOutputRange.Range4p0:
                    lbl = (4.0M).ToString("F1");
                    break;
            }
            return lbl;
        }
    }
}
