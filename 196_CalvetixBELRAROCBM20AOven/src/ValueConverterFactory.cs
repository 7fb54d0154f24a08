/*
 * Chooses the value converter for a key-value item from its ID alone. Only the two valve-model
 * keys get an enum converter backed by the NamedStrings resources; every other key, and a null
 * key, gets NoConvert.
 */
using Calvetix.BELRARO.CBM20A.Oven.Resources;
using Calvetix.BELRARO.DataHelper;
using CalvetixValueConverter = Calvetix.BELRARO.DataHelper.ValueConverter;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.CBM20A.Oven
{
    /// <summary>
    /// 値コンバータ クラスのインスタンスを生成する クラスを定義します。
    /// </summary>
    public class ValueConverterFactory
    {
        /// <summary>
        /// 引数のキーに対応した値コンバータ クラスのインスタンスを返します。
        /// </summary>
        /// <param name="value">キー情報</param>
        /// <returns>値コンバータ クラスのインスタンス</returns>
        public IValueConverter Create(IUCKeyValue value)
        {
            // 知らないキーなら何もしないコンバータ クラスを返す
            if (value == null)
            {
                return new CalvetixValueConverter.NoConvert();
            }

            // The match is exact and case-sensitive, so any other spelling falls through to
            // NoConvert.
            if (value.ID == "ValveR_Model" ||
                value.ID == "ValveL_Model")
            {
                return new CalvetixValueConverter.EnumConverter(NamedStrings.ResourceManager);
            }

            return new CalvetixValueConverter.NoConvert();
        }
    }
}
