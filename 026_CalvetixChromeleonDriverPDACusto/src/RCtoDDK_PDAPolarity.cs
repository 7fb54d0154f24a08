/*
 * Maps the RapidControl Polarity text onto a numeric DDK Polarity property. ConvertValues lets the
 * shared RCtoDDK_Base reject an empty input and then checks the first element. It emits one
 * PropertyValue<double> named with the device prefix: 1 for "Positive" and 0 for "Reversed". Any
 * other input gives the "Invalid values" result.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.ChromeleonDriver.DataConverter;

using Calvetix.ChromeleonDriver.AbstructInstrument;

namespace Calvetix.ChromeleonDriver.PDA.CustomConverters
{
    /// <summary>
    /// DADメソッドプロパティ(装置関係)のPolarityにRCNetの値を割り当てて返す
    /// </summary>
    public class RCtoDDK_PDAPolarity : IPropertyConverter
    {
        /// <summary>
        /// This is created in the constructor with the single unprefixed target "Polarity". It
        /// supplies the converter ID, the accepted ID and the prefix for the output ID.
        /// </summary>
        private RCtoDDK_Base _default;

        #region .ctor

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        public RCtoDDK_PDAPolarity()
            : this(null, ID)
        { }

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        /// <param name="id">コンパレータのID</param>
		/// <param name="deviceUID">機器固有情報クラス</param>
		public RCtoDDK_PDAPolarity(ModuleUniqueID deviceUID, string id)
        {
            // The parameterless constructor reaches here with a null deviceUID, so the output ID
            // becomes "PDA1.Polarity".
            _default = new RCtoDDK_Base(deviceUID, id, TargetID);
        }
        #endregion // .ctor

        #region IDAD カスタムコンバータIF 実装

        /// <summary>
        /// ConverterIDを取得する
        /// </summary>
        public string ConverterID
        {
            get { return _default.ID; }
        }

        /// <summary>このコンバータが取り扱うプロパティID取得する
        /// </summary>
        /// <returns>プロパティID</returns>
        public List<string> GetTargetPropertyIDs()
        {
            return _default.GetTargetID();
        }

        /// <summary>
        /// 値の変換、変換の成否に関する情報を伴う変換後の結果を返す
        /// </summary>
        /// <returns>
        /// 通信を成立させるため
        /// DDKにはIntを利用しているものがある。<br />
        /// そのため、変換処理を完結するためにIntを利用する。<br />
        /// これにより、双方向への変換処理を成立させられる。
        /// </returns>
        public ConvertResult ConvertValues(List<IPropertyValue> targetCollection)
        {
            ConvertResult convertResult = null;
            // A null or empty collection returns the base's "No properties" result.
            if (!_default.CheckConvertValue(targetCollection, out convertResult))
            {
                return convertResult;
            }
            //▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽
            // 本項のプロパティを取得し整合性を検証する
            // Polarity
            //△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△
            PropertyValue<string> polarity
                = targetCollection.FirstOrDefault() as PropertyValue<string>;
            // Only the first element is read. It must be a PropertyValue<string> whose ID is
            // "Polarity", so a collection whose first entry is another property is rejected even
            // if Polarity comes later.
            if ( polarity == null
                || !_default.GetTargetID().Contains(polarity.ID))
            {
                return RCtoDDK_Base.CreateConvertResult_InvalidValue();
            }
            //▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽
            // 変換に失敗しないならメソッドプロパティを作成する
            //△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△
            List<IPropertyValue> replaceToCollection = new List<IPropertyValue>();
            if (polarity.Value == RCtoDDK_PDAPolarity.Polarity_Positive)
            {
                replaceToCollection.Add(
                    new PropertyValue<double>(
                    _default.FormatDDKProperty(DDK_ID),
                    Convert.ToDouble(true)
                    ));
            }
            else if (polarity.Value == RCtoDDK_PDAPolarity.Polarity_Reversed)
            {
                replaceToCollection.Add(
                    new PropertyValue<double>(
                     _default.FormatDDKProperty(DDK_ID),
                    Convert.ToDouble(false)
                    ));
            }
            else
            {
                return RCtoDDK_Base.CreateConvertResult_InvalidValue();
            }
            // On success the result holds exactly one entry.
            return new ConvertResult(replaceToCollection);
        }
        #endregion // IDAD カスタムコンバータIF 実装

        /// <summary>このコンバータの固有ID</summary>
		public static readonly string ID = "Polarity";
        #region メンバ
        /// <summary>参照対象のプロパティ名</summary>
        private static readonly string TargetID = "Polarity";
        /// <summary>Polarityを特定するためのID</summary>
        private static readonly string DDK_ID = "Polarity";
        /// <summary>ポジティブ極性</summary>
		public static readonly string Polarity_Positive = "Positive";
        /// <summary>リバース極性</summary>
		public static readonly string Polarity_Reversed = "Reversed";
        #endregion // メンバ
    }
}
