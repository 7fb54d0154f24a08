/*
 * Builds the Chromeleon double types for a PDA channel's wavelength and bunch-width properties and
 * seeds those properties with defaults from the UC resource descriptions. Wavelength limits and
 * decimal places come from the description under the From-wavelength key, with fallbacks when it
 * lacks limit or formatting data. The bunch-width type is fixed. The three UpdateDefault methods
 * look up the From, To and Step keys, leave the property unchanged when no default description
 * exists, and otherwise push the default value with Update.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class PDAChPropertyTypeFactory : IPDAChannelPropertyTypeFactory
    {
        /// <summary>
        /// DDK
        /// </summary>
        private Dionex.Chromeleon.DDK.IDDK _ddk;

        /// <summary>
        /// リソース説明情報
        /// </summary>
        private IUCResourceDescriptions _resourceDescriptions;

        /// <summary>
        /// 開始波長UCID
        /// </summary>
        private readonly string _minWavelengthUCID = "FromWavelength3D";

        /// <summary>
        /// 終了波長UCID
        /// </summary>
        private readonly string _maxWavelengthUCID = "ToWavelength3D";

        /// <summary>
        /// バンド幅UCID
        /// </summary>
        private readonly string _bunchwidthUCID = "Step";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ddk">DDK</param>
        /// <param name="resourceDescriptions">リソース記述</param>
        /// <param name="minWavelengthUCID">最小波長キー</param>
        /// <param name="maxWavelengthUCID">最大波長キー</param>
        /// <param name="bunchwidthUCID">バンド幅キー</param>
        public PDAChPropertyTypeFactory(Dionex.Chromeleon.DDK.IDDK ddk, IUCResourceDescriptions resourceDescriptions, string minWavelengthUCID, string maxWavelengthUCID, string bunchwidthUCID)
        {
            // The constructor arguments replace the field initializers, so the key strings passed
            // here are the ones every lookup uses.
            _ddk = ddk;
            _resourceDescriptions = resourceDescriptions;
            _minWavelengthUCID = minWavelengthUCID;
            _maxWavelengthUCID = maxWavelengthUCID;
            _bunchwidthUCID = bunchwidthUCID;
        }

        /// <summary>
        /// 波長 Typeを作成する。
        /// </summary>
        public Dionex.Chromeleon.Symbols.ITypeDouble CreateWavelengthType()
        {
            // Both bounds and the decimal places are read from the From-wavelength description
            // only; the To key is not consulted for the type.
            var limitDouble = _resourceDescriptions.GetResourceDescription(_minWavelengthUCID);

            // プロパティの下限値設定
            var limitMinDoubleRes = limitDouble as IUCKeyIdentificationLimitDouble;
            // Without limit data the type falls back to 0 as minimum and float.MaxValue as
            // maximum.
            double minValue = limitMinDoubleRes != null ? limitMinDoubleRes.MinValue : 0;

            // プロパティの上限値設定
            double maxValue = limitMinDoubleRes != null ? limitMinDoubleRes.MaxValue : float.MaxValue;

            // プロパティの小数点以下桁数取得
            var limitMinFormatDoubleRes = limitDouble as IUCKeyIdentificationFormattingDouble;
            // Without formatting data one decimal place is used.
            int decimalPlaces = limitMinFormatDoubleRes != null ? limitMinFormatDoubleRes.DecimalPlaces : 1;

            // プロパティのタイプを作成
            // プロパティの表示形式はＱＡ向けに通常形式
            var wavelengthType = _ddk.CreateDouble(minValue, maxValue, decimalPlaces);
            wavelengthType.Unit = "nm";

            return wavelengthType;
        }

        /// <summary>
        /// バンド幅 Typeを作成を作成する。
        /// </summary>
        public Dionex.Chromeleon.Symbols.ITypeDouble CreateBunchWidthType()
        {
            // プロパティの下限値設定
            double minValue = 0.5;
            // プロパティの上限値設定
            double maxValue = 8;
            // プロパティの小数点以下桁数
            int decimalPlaces = 1;

            // Fixed range of 0.5 to 8 with one decimal place, independent of the resource
            // descriptions.
            var bunchWidthType = _ddk.CreateDouble(minValue, maxValue, decimalPlaces);
            // The named values give nine selectable widths, 0.5 and 1 through 8; the name for 0.5
            // uses p in place of the decimal point.
            bunchWidthType.AddNamedValue("0p5nm", 0.5);
            bunchWidthType.AddNamedValue("1nm", 1);
            bunchWidthType.AddNamedValue("2nm", 2);
            bunchWidthType.AddNamedValue("3nm", 3);
            bunchWidthType.AddNamedValue("4nm", 4);
            bunchWidthType.AddNamedValue("5nm", 5);
            bunchWidthType.AddNamedValue("6nm", 6);
            bunchWidthType.AddNamedValue("7nm", 7);
            bunchWidthType.AddNamedValue("8nm", 8);
            return bunchWidthType;
        }


        /// <summary>
        /// プロパティの初期値を設定する。
        /// <para>UCMethodコンポーネントにプロパティの初期値を要求する。</para>
        /// <para>プロパティの初期値は分析メソッドファイルが無い時に参照する。</para>
        /// </summary>
        /// <param name="property">プロパティ</param>
        public void UpdateDefaultValueFromWavelength(Dionex.Chromeleon.Symbols.IDoubleProperty property)
        {
            // プロパティの初期値設定
            var outIdentificationDefFrom = _resourceDescriptions.GetResourceDescription(_minWavelengthUCID);
            var identificationFrom = outIdentificationDefFrom as IUCKeyIdentificationDefault;

            // No default description means the property keeps whatever value it already has.
            if (identificationFrom == null)
            {
                return;
            }

            // ユニパネルから取得したプロパティの初期値設定
            var defaultFromValue = identificationFrom.CreateDefaultValue() as IUCKeyValueDouble;

            property.Update(defaultFromValue.Value);
        }

        /// <summary>
        /// プロパティの初期値を設定する。
        /// <para>UCMethodコンポーネントにプロパティの初期値を要求する。</para>
        /// <para>プロパティの初期値は分析メソッドファイルが無い時に参照する。</para>
        /// </summary>
        /// <param name="property">プロパティ</param>
        public void UpdateDefaultValueToWavelength(Dionex.Chromeleon.Symbols.IDoubleProperty property)
        {
            // Same as the From case, but with the To-wavelength key.
            var outIdentificationDefTo = _resourceDescriptions.GetResourceDescription(_maxWavelengthUCID);
            var identificationTo = outIdentificationDefTo as IUCKeyIdentificationDefault;

            if (identificationTo == null)
            {
                return;
            }

            // ユニパネルから取得したプロパティの初期値設定
            var defaultToValue = identificationTo.CreateDefaultValue() as IUCKeyValueDouble;

            property.Update(defaultToValue.Value);
        }

        /// <summary>
        /// Stepを更新する。
        /// </summary>
        /// <param name="property">Symbols.IDoubleProperty</param>
        public void UpdateDefaultValueStep(Dionex.Chromeleon.Symbols.IDoubleProperty property)
        {
            // Same lookup with the Step key.
            var outIdentificationDef = _resourceDescriptions.GetResourceDescription(_bunchwidthUCID);
            var identificationDef = outIdentificationDef as IUCKeyIdentificationDefault;

            if (identificationDef == null)
            {
                return;
            }

            // ユニパネルから取得したプロパティの初期値設定
            var defaultValue = identificationDef.CreateDefaultValue() as IUCKeyValueInt;

            // The Step default is read as an int key value, and that integer is passed to the
            // double property's Update, so a default of 2 becomes 2.0.
            property.Update(defaultValue.Value);
        }
    }
}
