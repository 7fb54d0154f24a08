/*
 * Formats pump values for method reports. Flow uses the decimal count chosen by PumpProperty, and
 * the upper and lower pressure limits use one decimal for MPa and none for any other unit. Every
 * other item is passed to a DefaultStringValueProvider. The pressure unit is read from the method
 * once, in the constructor, so later unit changes in that method are not picked up.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;


namespace Calvetix.BELRARO.CBM20A.Pump.Report
{
    /// <summary>
    /// レポート印刷時に数値を特定の桁数・単位に合わせるクラス
    /// </summary>
    public class PumpStringValueProvider : IReportStringValueProvider
    {
        private PumpProperty _property;
        /// <summary>
        /// メソッドで使われている単位
        /// </summary>
        private EnumPressureUnitType _pressureUnitType;
        private IReportStringValueProvider _defaultStringValueProvider;
       
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="namedValueResourceHelper">文字列リソースヘルパー</param>
        /// <param name="property">各項目の設定値</param>
        /// <param name="method">Methodのメソッド</param>
        public PumpStringValueProvider(
            NamedValueResoucreHelper namedValueResourceHelper,
            PumpProperty property,
            MethodData method)
        {
            this._property = property;
            this._defaultStringValueProvider = new DefaultStringValueProvider(namedValueResourceHelper);
            this._pressureUnitType = method.PressureUnit;
        }

        /// <summary>
        /// RCKeyValue値から値、単位等の文字列情報を取得する
        /// </summary>
        /// <param name="identification">ID情報</param>
        /// <param name="rcValue">値及び単位情報</param>
        /// <returns>
        /// string：variable-Name_ColumnName_Valueには<br></br>
        /// この値が入ります。<br></br>
        /// </returns>
        public string GetStringValueByRCValue(Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification identification,
            Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue rcValue)
        {

            if (identification.ID == "Flow")
            {
                //フローの桁は、ポンプのプロパティクラスで決める
                IUCKeyValueDouble keyValue = rcValue as IUCKeyValueDouble;
                // A flow value that is not a double key value prints as an empty string;
                // otherwise, e.g. 0.25 prints as "0.2500" with "f4".
                if (keyValue == null)
                {
                    return string.Empty;
                }
                return keyValue.Value.ToString(this._property.GetFlowStringFormat());
            }
            else if (identification.ID == "MaximumPressureLimit" ||
                identification.ID == "MinimumPressureLimit")
            {
                //上下限値の小数点を圧力単位に合わせる
                IUCKeyValueDouble keyValue = rcValue as IUCKeyValueDouble;
                if (keyValue == null)
                {
                    return string.Empty;
                }

                // Example: 12.34 prints as "12.3" for MPa and "12" for any other unit.
                string stringFormat = this._pressureUnitType == EnumPressureUnitType.Unit_MPa ?
                    "f1" : "f0";
                return keyValue.Value.ToString(stringFormat);
            }
            else
            {
                // Any other ID is formatted by the default provider.
                return this._defaultStringValueProvider.GetStringValueByRCValue(identification, rcValue);
            }
        }

        /// <summary>
        /// 単位の付かない値から値、単位等の文字列情報を取得する
        /// </summary>
        /// <param name="identification">ID情報</param>
        /// <param name="value">値</param>
        /// <returns>
        /// string：variable-Name_ColumnName_Valueには<br></br>
        /// この値が入ります。
        /// </returns>
        public string GetStringValue(
            Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification identification, object value)
        {
            if (identification.ID == "Flow")
            {
                // A non-double flow value is printed with its own ToString, without the flow
                // format.
                if (!(value is double))
                {
                    return value.ToString();
                }
                return ((double)value).ToString(this._property.GetFlowStringFormat());
            }
            else
            {
                return this._defaultStringValueProvider.GetStringValue(identification, value);
            }
        }
    }
}
