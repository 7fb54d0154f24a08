/*
 * Reads strings from the GenericData resource set. Each Eid member's name is the resource key, and
 * the caller picks either the invariant culture or the current culture.
 */
using System.Globalization;
using System.Resources;

namespace Calvetix.ChromeleonLCDriver.GenericData
{
    /// <summary>
    /// <para>汎用参照値リソースを暗黙的にアクセスできるようにする</para>
    /// <para>決められた取得方法（ID指定）とインライン化（インラインなプロパティをPublicにする）による利便さ向上</para>
    /// <para>プロピティグリッドで利用するメタ情報のみを代入</para>
    /// </summary>
    public class GenericDataResourceProvider
    { 
        /// <summary>リソースマネージャ。GenericDataのみのものにアクセスするように固定</summary>
        private ResourceManager _resourceManager = GenericDataResource.ResourceManager;

        /// <summary>リソースID</summary>
        public enum Eid
        {
            /// <summary>ブール値リモート入力・出力</summary>
            Range_BoolValue,

            /// <summary>長さ</summary>
            Range_Length,

            /// <summary>最小0 最大100 増減1</summary>
            Range_MinMaxIncrement,

            /// <summary>可能な値{0}</summary>
            Range_PossibleValue,

            /// <summary>型が不正</summary>
            ValidationError_InvalidType,

            /// <summary>値が不正</summary>
            ValidationError_InvalidValue,
        }

        /// <summary>リソースIDから汎用参照リソースを取得する</summary>
        /// <param name="id">リソースID</param>
        /// <param name="isInvaliant">不変カルチャで取得する指示</param>
        /// <returns>リソース文字列</returns>
        public string GetString(Eid id, bool isInvaliant)
        {
            // The invariant culture reads the neutral resources, so the text does not follow the
            // current culture's language.
            var culture = (isInvaliant) ? CultureInfo.InvariantCulture : CultureInfo.CurrentCulture;
            // The key is the member name itself, so renaming a member such as Range_Length changes
            // which resource is read; a missing key gives null.
            return _resourceManager.GetString(id.ToString(), culture);
        }
    }
}
