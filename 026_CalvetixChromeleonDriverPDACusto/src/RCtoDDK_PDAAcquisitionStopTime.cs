/*
 * Turns the acquisition stop time and the on/off flags of eight 2D channels, the 3D data and the
 * reference channel into twenty integer-valued DDK method properties. ConvertValues first lets the
 * shared base reject an empty input. It then looks up each of the eleven accepted IDs and rejects
 * the whole set if any one is missing or has another value type. Finally it writes an On entry at
 * 0 and an Off entry at the stop time for every signal. The RCtoDDK_Base instance built in the
 * constructor supplies the accepted IDs and the device prefix for the output IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.ChromeleonDriver.DataConverter;

using Calvetix.ChromeleonDriver.AbstructInstrument;

namespace Calvetix.ChromeleonDriver.PDA.CustomConverters
{
    /// <summary>
	/// AcquisitonStopTimeを基にDDKメソッドプロパティ(時間プログラム関係)に値を割り当てて返す
    /// </summary>
    public class RCtoDDK_PDAAcquisitionStopTime : IPropertyConverter
    {
        /// <summary>
        /// This holds the converter ID, the unprefixed TargetIDs and the device prefix; it is
        /// assigned only in the constructor.
        /// </summary>
        private RCtoDDK_Base _default;

        #region .ctor

        /// <summary>
        /// インスタンスを初期化する。
        /// </summary>
        public RCtoDDK_PDAAcquisitionStopTime()
            : this(null, ID)
        { }

        /// <summary>
        /// インスタンスを初期化する。
        /// </summary>
        /// <param name="id">コンパレータのID</param>
        /// <param name="deviceUID">機器固有情報</param>
        public RCtoDDK_PDAAcquisitionStopTime(ModuleUniqueID deviceUID, string id)
        {
            // TargetIDs is passed without isDDKtoRC, so incoming IDs are matched unprefixed and
            // only the output IDs get the device prefix. The parameterless constructor passes a
            // null deviceUID, which gives the default prefix.
            _default = new RCtoDDK_Base(deviceUID, id, TargetIDs);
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

        /// <summary>
        /// このコンバータが取り扱うプロパティID取得する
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
            // A null or empty collection returns the base's "No properties" result here.
            if (!_default.CheckConvertValue(targetCollection, out convertResult))
            {
                return convertResult;
            }

            //▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽
            // 本項のプロパティを取得し整合性を検証する
            //△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△
            PropertyValue<double> acquisitionStopTime
                = targetCollection.FirstOrDefault(m => m.ID == TargetIDs[0]) as PropertyValue<double>;
            // Element k of this list is the flag for TargetIDs[k + 1], so index 0 is channel 1 and
            // index 7 is channel 8. A missing ID, or a value that is not PropertyValue<bool>,
            // leaves a null entry, which the check below rejects.
            List<PropertyValue<bool>> wavelength2DAcquire = new List<PropertyValue<bool>>();
            for (int i = 0; i < RCtoDDK_PDAAcquisitionStopTime.SignalCount_2D; ++i)
            {
                wavelength2DAcquire.Add(
                    targetCollection.FirstOrDefault(m => m.ID == TargetIDs[i + 1])
                    as PropertyValue<bool>);
            }
            // TargetIDs[9] is "Acquire3D"; its flag later drives the Spectrum entries, not the
            // Reference ones.
            PropertyValue<bool> referenceAcquire
                = targetCollection.FirstOrDefault(m => m.ID == TargetIDs[9])
                as PropertyValue<bool>;
            // TargetIDs[10] is "OutputReferenceChannel"; its flag drives the Reference entries.
            PropertyValue<bool> outputReferenceChannel
                = targetCollection.FirstOrDefault(m => m.ID == TargetIDs[10])
                as PropertyValue<bool>;
            // All eleven properties must be present with the expected value type: a double stop
            // time and bool flags. If any one fails, no entries are produced and the "Invalid
            // values" result is returned, so a partial set is never passed on.
            if (acquisitionStopTime == null
                || !_default.GetTargetID().Contains(acquisitionStopTime.ID)
                || wavelength2DAcquire[0] == null
                || !_default.GetTargetID().Contains(wavelength2DAcquire[0].ID)
                || wavelength2DAcquire[1] == null
                || !_default.GetTargetID().Contains(wavelength2DAcquire[1].ID)
                || wavelength2DAcquire[2] == null
                || !_default.GetTargetID().Contains(wavelength2DAcquire[2].ID)
                || wavelength2DAcquire[3] == null
                || !_default.GetTargetID().Contains(wavelength2DAcquire[3].ID)
                || wavelength2DAcquire[4] == null
                || !_default.GetTargetID().Contains(wavelength2DAcquire[4].ID)
                || wavelength2DAcquire[5] == null
                || !_default.GetTargetID().Contains(wavelength2DAcquire[5].ID)
                || wavelength2DAcquire[6] == null
                || !_default.GetTargetID().Contains(wavelength2DAcquire[6].ID)
                || wavelength2DAcquire[7] == null
                || !_default.GetTargetID().Contains(wavelength2DAcquire[7].ID)
                || outputReferenceChannel == null
                || !_default.GetTargetID().Contains(outputReferenceChannel.ID)
                || referenceAcquire == null
                || !_default.GetTargetID().Contains(referenceAcquire.ID)
                 )
            {
                return RCtoDDK_Base.CreateConvertResult_InvalidValue();
            }
            //▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽▽
            // 変換に失敗しないならメソッドプロパティを作成する
            //△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△△
            List<IPropertyValue> replaceToCollection = new List<IPropertyValue>();
            // The On entries come first, with 0 as the second argument, while the Off entries
            // below carry the stop time. Convert.ToInt32 turns true into 1 and false into 0. For
            // example, with channel 3 enabled and the default prefix, the third entry is
            // "PDA1.@Signal#Signal3.AcqOn" with value 1.
            for (int i = 0; i < RCtoDDK_PDAAcquisitionStopTime.SignalCount_2D; ++i)
            {
                string AcqOn = string.Format(RCtoDDK_PDAAcquisitionStopTime.DDK_ID_2DChAcqOn, i + 1);
                replaceToCollection.Add(
                    new PropertyValue<int>(
                    _default.FormatDDKProperty(AcqOn), 0d,
                    Convert.ToInt32(wavelength2DAcquire[i].Value)
                    ));
            }
            // The Reference On entry takes the OutputReferenceChannel flag.
            replaceToCollection.Add(
                new PropertyValue<int>(
                _default.FormatDDKProperty(RCtoDDK_PDAAcquisitionStopTime.DDK_ID_ReferenceAcqOn), 0d,
                Convert.ToInt32(outputReferenceChannel.Value)
                ));
            // The Spectrum On entry takes the Acquire3D flag.
            replaceToCollection.Add(
                new PropertyValue<int>(
                _default.FormatDDKProperty(RCtoDDK_PDAAcquisitionStopTime.DDK_ID_3DAcqOn), 0d,
                Convert.ToInt32(referenceAcquire.Value)
                ));

            // The Off entries repeat the same flags in the same order but carry
            // acquisitionStopTime.Value. A stop time of 10.0 gives "PDA1.@Signal#Signal1.AcqOff"
            // at 10.0, with channel 1's value of 0 or 1.
            for (int i = 0; i < RCtoDDK_PDAAcquisitionStopTime.SignalCount_2D; ++i)
            {
                string AcqOff = string.Format(RCtoDDK_PDAAcquisitionStopTime.DDK_ID_2DChAcqOff, i + 1);
                replaceToCollection.Add(
                    new PropertyValue<int>(
                    _default.FormatDDKProperty(AcqOff), acquisitionStopTime.Value,
                    Convert.ToInt32(wavelength2DAcquire[i].Value)
                    ));
            }
            replaceToCollection.Add(
                new PropertyValue<int>(
                _default.FormatDDKProperty(RCtoDDK_PDAAcquisitionStopTime.DDK_ID_ReferenceAcqOff), acquisitionStopTime.Value,
                Convert.ToInt32(outputReferenceChannel.Value)
                ));
            replaceToCollection.Add(
                new PropertyValue<int>(
                _default.FormatDDKProperty(RCtoDDK_PDAAcquisitionStopTime.DDK_ID_3DAcqOff), acquisitionStopTime.Value,
                Convert.ToInt32(referenceAcquire.Value)
                ));
            // The result holds twenty entries: eight signal On, Reference On and Spectrum On, then
            // the same ten as Off.
            return new ConvertResult(replaceToCollection);
        }
        #endregion // IDAD カスタムコンバータIF 実装

        /// <summary>このコンバータの固有ID</summary>
		public static readonly string ID = "AcquisitionStopTime";
        #region メンバ

        //
        // Properties
        //
        internal static readonly string[] TargetIDs
            = new string[] {
                // Acquisition時間の終了時の時間
                "AcquisitionStopTime",
                // 2Dチャネルの有効無効
                "WavelengthSetting2D_Ch1.Acquire",
                "WavelengthSetting2D_Ch2.Acquire",
                "WavelengthSetting2D_Ch3.Acquire",
                "WavelengthSetting2D_Ch4.Acquire",
                "WavelengthSetting2D_Ch5.Acquire",
                "WavelengthSetting2D_Ch6.Acquire",
                "WavelengthSetting2D_Ch7.Acquire",
                "WavelengthSetting2D_Ch8.Acquire",
                // 3Dチャネルの有効無効
                "Acquire3D",
                // 参照チャネルの有効無効
                "OutputReferenceChannel",
            };

        /// <summary>DDKの2DチャンネルOffプロパティ名</summary>
        internal static readonly string DDK_ID_2DChAcqOff = "@Signal#Signal{0}.AcqOff";
        /// <summary>DDKの参照チャンネルOffプロパティ名</summary>
        internal static readonly string DDK_ID_ReferenceAcqOff = "@Signal#Reference.AcqOff";
        /// <summary>DDKの3DチャンネルOffプロパティ名</summary>
        internal static readonly string DDK_ID_3DAcqOff = "@Signal#Spectrum.AcqOff";
        /// <summary>DDKの2DチャンネルOnプロパティ名</summary>
        internal static readonly string DDK_ID_2DChAcqOn = "@Signal#Signal{0}.AcqOn";
        /// <summary>DDKの参照チャンネルOnプロパティ名</summary>
        internal static readonly string DDK_ID_ReferenceAcqOn = "@Signal#Reference.AcqOn";
        /// <summary>DDKの3DチャンネルOnプロパティ名</summary>
        internal static readonly string DDK_ID_3DAcqOn = "@Signal#Spectrum.AcqOn";
        /// <summary>機器の2Dチャンネル数</summary>
        internal static readonly int SignalCount_2D = 8;
        #endregion // メンバ
    }
}
