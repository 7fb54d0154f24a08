/*
 * Picks a converter for one key: only the "Valve_Model" key gets an enum converter, and its
 * resource table depends on the pump model held in Model; any other key, and null, gets NoConvert.
 * Model starts as Unknown, so set it before calling Create or the standard table is used.
 */
namespace Calvetix.LCDriver.CBM20A.Pump.ValueConverter
{
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.DataHelper;
    using Calvetix.LCDriver.DataHelper.ValueConverter;
    using Calvetix.UniversalControl.KeyValueInterfaces;

    public class ValueConverterFactory
    {
        private EnumPumpType _model;

        public ValueConverterFactory()
        {
            _model = EnumPumpType.Unknown;
        }

        /// <summary>
        ///     ファクトリファンクション。
        ///     各ドライバの CommonUIFactory より呼ばれます。
        ///     指定された <c>Key</c> のConverterをインスタンス化します。
        /// </summary>
        /// <param name="value">インスタンス化する Converter を持つ <see cref="IUCKeyValue" />。nullも受け付けます。</param>
        public IValueConverter Create(IUCKeyValue value)
        {
            if (value == null)
            {
                return new NoConvert();
            }

            if (value.ID == "Valve_Model")
            {
                switch (_model)
                {
                    // These three models share the OEM2 string table; every other model, Unknown
                    // included, uses the standard one.
                    case EnumPumpType.LC30AD_OEM2:
                    case EnumPumpType.LC20AD_OEM2:
                    case EnumPumpType.LC20ADXR_OEM2:
                        return new EnumConverter(Resources.NamedStrings_OEM2.ResourceManager);
                    default:
                        return new EnumConverter(Resources.NamedStrings.ResourceManager);
                }
            }

            return new NoConvert();
        }

        public EnumPumpType Model
        {
            get { return _model; }
            set { _model = value; }
        }
    }
}
