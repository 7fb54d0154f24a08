/*
 * Converts the acquisition on and off events of a DDK time program for each 2D channel, the 3D
 * data and the reference into RC properties: one enable flag per channel and a single acquisition
 * stop time. The constructor registers the watched IDs with an RCtoDDK_Base helper in DDK-to-RC
 * mode: every "@Time." on-event and off-event, plus the run-stage duration. ConvertValues first
 * rejects the whole input if any item has an unwatched ID or the wrong type. It then pairs each
 * channel's on and off events, lets ConvertAcquire set that channel's flag and raise a shared
 * latest stop time, and finally writes that time, rounded up to hundredths, under the first RC
 * target ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.DataConverter;

namespace Calvetix.ChromeleonDriver.PDA.CustomConverters
{
    /// <summary>
    /// DDK to RC 取り込み停止時間のカスタムコンバーター
    /// </summary>
    public class DDKtoRC_PDAAcquisitionStopTime : IPropertyConverter
    {
        /// <summary>
        /// Converter ID used by the parameterless constructor.
        /// </summary>
        public static readonly string ID = "AcquisitionStopTime";
        /// <summary>
        /// ランプ発光継続時間
        /// </summary>
        public static readonly string RunStageDurationID = "RunStageDuration";
        /// <summary>
        /// Shared helper that holds the watched DDK IDs, runs the checks and formats DDK and RC
        /// IDs; every method here goes through it.
        /// </summary>
        private RCtoDDK_Base _default;

        /// <summary>
        /// コンストラクタ(デフォルトの生成に必要SystemType参照でエラー発生)
        /// </summary>
        public DDKtoRC_PDAAcquisitionStopTime()
            :this(null, ID)
        {
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DDKtoRC_PDAAcquisitionStopTime(ModuleUniqueID deviceUID, string id)
        {
            List<string> targetIDs = CreateTargetIDs();
            _default = new RCtoDDK_Base(deviceUID, id, targetIDs, isDDKtoRC: true);
            // The run-stage duration is registered apart from the time-program IDs; ConvertValues
            // accepts it only as a double and uses it as the stop time for a channel that is
            // switched on but never off.
            _default.AddSpecialTargetID(RunStageDurationID);
        }
        /// <summary>
        /// Builds the watched IDs in a fixed order: the on-event of each 2D channel numbered from
        /// 1, then 3D, then reference, followed by the off-events in the same order, so the list
        /// holds 2 * (SignalCount_2D + 2) IDs.
        /// </summary>
        private static List<string> CreateTargetIDs()
        {
            List<string> targetIDs = new List<string>();
            //signals 
            for (int i = 0; i < RCtoDDK_PDAAcquisitionStopTime.SignalCount_2D; i++)
            {
                targetIDs.Add(CreateDDKTimeProgramID(string.Format(RCtoDDK_PDAAcquisitionStopTime.DDK_ID_2DChAcqOn, i + 1)));
            }
            //3D
            targetIDs.Add(CreateDDKTimeProgramID(RCtoDDK_PDAAcquisitionStopTime.DDK_ID_3DAcqOn));
            //Reference
            targetIDs.Add(CreateDDKTimeProgramID(RCtoDDK_PDAAcquisitionStopTime.DDK_ID_ReferenceAcqOn));

            //signals 
            for (int i = 0; i < RCtoDDK_PDAAcquisitionStopTime.SignalCount_2D; i++)
            {
                targetIDs.Add(CreateDDKTimeProgramID(string.Format(RCtoDDK_PDAAcquisitionStopTime.DDK_ID_2DChAcqOff, i + 1)));
            }
            //3D
            targetIDs.Add(CreateDDKTimeProgramID(RCtoDDK_PDAAcquisitionStopTime.DDK_ID_3DAcqOff));
            //Reference
            targetIDs.Add(CreateDDKTimeProgramID(RCtoDDK_PDAAcquisitionStopTime.DDK_ID_ReferenceAcqOff));

            return targetIDs;
        }
        private static string CreateDDKTimeProgramID(string baseID)
        {
            return string.Format("@Time.{0}", baseID);
        }
        /// <summary>
        ///  DDK -> RC 値変換器ID
        /// </summary>
        public string ConverterID { get { return _default.ID; } }

        /// <summary>
        /// 制御対象のDDK側データ項目IDを取得する
        /// </summary>
        /// <returns>ID</returns>
        public List<string> GetTargetPropertyIDs()
        {
            return _default.GetTargetID();
        }

        /// <summary>
        /// DDKからRCへ変換する
        /// </summary>
        /// <param name="targetCollection">変換対象PropertyValue</param>
        /// <returns>変換結果</returns>
        public ConvertResult ConvertValues(List<IPropertyValue> targetCollection)
        {
            List<IPropertyValue> result = new List<IPropertyValue>();
            // Fallback stop time for a channel with an on-event but no off-event; it is replaced
            // when a run-stage duration is supplied.
            decimal rampLightDuration = 9999.99M;
            //RunStage
            foreach (IPropertyValue item in targetCollection)
            {
                // Validation pass: the run-stage duration must be a double, every other item an
                // int, and each must be a watched ID; one mismatch returns the invalid-value
                // result before any output is built.
                if (item.ID == RunStageDurationID)
                {
                    if (!GetTargetPropertyIDs().Exists(m => m == item.ID) ||
                        !(item is PropertyValue<double>))
                    {
                        return RCtoDDK_Base.CreateConvertResult_InvalidValue();
                    }
                    rampLightDuration = Convert.ToDecimal((item as PropertyValue<double>).Value);
                }
                else

                if (!GetTargetPropertyIDs().Exists(m => m == item.ID) ||
                    !(item is PropertyValue<int>))
                {
                    return RCtoDDK_Base.CreateConvertResult_InvalidValue();
                }

            }

            //Acquistion 
            List<IPropertyValue> acqOnList = null;
            List<IPropertyValue> acqOffList = null;
            // Running maximum shared by reference across all channels; if it is still 0 at the
            // end, no stop time is written.
            decimal latestStopTime = 0.00M;
            // The out parameters are declared (on, off) but are passed (acqOffList, acqOnList), so
            // acqOffList holds the on-events; ConvertAcquire's parameters are also (acqOn,
            // acqOff), so each call still gets the on-event first.
            GetAcquisitionPropertyList(targetCollection, out acqOffList, out acqOnList);

            IPropertyValue convertedValue = null;
            //row method
            for (int index = 0; index < acqOffList.Count; index++)
            {
                // Index i pairs the two events of the same channel because both lists are filled
                // in the same channel order; a missing event arrives as null.
                ConvertAcquire(index, acqOffList[index], acqOnList[index],
                               ref latestStopTime, out convertedValue, rampLightDuration);
                // convertedValue stays null only when the index has no RC ID, and such a channel
                // adds nothing to the result.
                if (convertedValue != null)
                {
                    result.Add(convertedValue);
                }
            }
            // Stays zero when no off-event later than 0 was seen and no channel fell back to a
            // non-zero default.
            if (latestStopTime != 0.0M)
            {
                // Rounds up to two decimals, for example 12.341 becomes 12.35, so the detector's data reach the AcqOff.
                latestStopTime = Math.Ceiling(latestStopTime * 100) / 100.0M; //小数点以下第二桁未満を切り上げ
                // TargetIDs[0] is the stop-time property; the indexes from 1 onward are the
                // per-channel flags chosen by CreateRCID.
                result.Add(new PropertyValue<double>(RCtoDDK_PDAAcquisitionStopTime.TargetIDs[0], Convert.ToDouble(latestStopTime)));
            }
            return new ConvertResult(result);
        }

        /// <summary>
        /// Fills the two lists in the same channel order as CreateTargetIDs, so they stay
        /// index-aligned; an absent event is added as null rather than skipped.
        /// </summary>
        private void GetAcquisitionPropertyList(List<IPropertyValue> targetCollection,
                                               out List<IPropertyValue> acqOnList, out List<IPropertyValue> acqOffList)
        {
            acqOnList = new List<IPropertyValue>();
            acqOffList = new List<IPropertyValue>();
            //signals 
            for (int i = 0; i < RCtoDDK_PDAAcquisitionStopTime.SignalCount_2D; i++)
            {
                acqOnList.Add(GetAcquisitionProperty(targetCollection, string.Format(RCtoDDK_PDAAcquisitionStopTime.DDK_ID_2DChAcqOn, i + 1)));
                acqOffList.Add(GetAcquisitionProperty(targetCollection, string.Format(RCtoDDK_PDAAcquisitionStopTime.DDK_ID_2DChAcqOff, i + 1)));
            }
            //3D
            acqOnList.Add(GetAcquisitionProperty(targetCollection, RCtoDDK_PDAAcquisitionStopTime.DDK_ID_3DAcqOn));
            acqOffList.Add(GetAcquisitionProperty(targetCollection, RCtoDDK_PDAAcquisitionStopTime.DDK_ID_3DAcqOff));

            //Reference
            acqOnList.Add(GetAcquisitionProperty(targetCollection, RCtoDDK_PDAAcquisitionStopTime.DDK_ID_ReferenceAcqOn));
            acqOffList.Add(GetAcquisitionProperty(targetCollection, RCtoDDK_PDAAcquisitionStopTime.DDK_ID_ReferenceAcqOff));
        }
        /// <summary>
        /// DDK項目から必要なIPropertyValueを取得します
        /// </summary>
        /// <param name="targetCollection">検索対象PropertyValue</param>
        /// <param name="ddkID">DDK項目ID</param>
        /// <returns>該当するPropertyValue</returns>
        private IPropertyValue GetAcquisitionProperty(List<IPropertyValue> targetCollection, string ddkID)
        {
            // Adds the same prefix as the registered IDs, then the helper's DDK formatting, before
            // matching; the first match wins and null means the event is missing.
            ddkID = _default.FormatDDKProperty(CreateDDKTimeProgramID(ddkID));
            return targetCollection.FirstOrDefault(m => m.ID == ddkID);
        }


        /// <summary>
        /// Sets one channel's flag and may raise latestStopTime. The cases, in order: no RC ID
        /// gives null; no events gives false; an off-event without an on-event gives false with a
        /// message; an on-event not at time 0 gives true with a message and leaves the stop time
        /// alone; an on-event without an off-event gives true and sets defaultTime; otherwise true,
        /// and the stop time becomes the larger of itself and the off time, so off-events at 3.2
        /// and 5.0 leave 5.0.
        /// </summary>
        private ConvertResult ConvertAcquire(int index, IPropertyValue acqOn, IPropertyValue acqOff,
                                             ref decimal latestStopTime, out IPropertyValue convertedValue, decimal defaultTime = 9999.99M)
        {
            string acquitisionStopTimeID = CreateRCID(index);
            convertedValue = null;
            if (string.IsNullOrEmpty(acquitisionStopTimeID))
            {
                return null;
            }
            double value = 0.0;
            decimal start = 0.0M;
            if (acqOn == null && acqOff == null)
            {
                //取り込みOnのプログラムが無い場合Falseにして処理しない
                convertedValue = new PropertyValue<bool>(_default.FormatRCNetProperty(acquitisionStopTimeID), false);
                return new ConvertResult(new List<IPropertyValue>() { convertedValue });
            }
            if (acqOn == null)
            {
                //取り込みOnのない取り込みOffは無視する
                convertedValue = new PropertyValue<bool>(_default.FormatRCNetProperty(acquitisionStopTimeID), false);
                return new ConvertResult(true, new List<IPropertyValue>() { convertedValue },
                Calvetix.ChromeleonDriver.PDA.CustomConverters.Properties.Resources.AcqOffWithoutPreviousAcqOn);
            }
            acqOn.TryGetTime(out value);
            // Compared as a decimal, so only an exact 0 passes: 0.0 continues, while 0.5 returns
            // true with the start-run-stage message.
            decimal dvalue = Convert.ToDecimal(value);
            if (dvalue != 0.0M)
            {
                //取り込みOn時間がスタートランプ待機時間以外の場合Trueにして処理中断
                convertedValue = new PropertyValue<bool>(_default.FormatRCNetProperty(acquitisionStopTimeID), true);
                return new ConvertResult(
                Calvetix.ChromeleonDriver.PDA.CustomConverters.Properties.Resources.AcqOnMustBeInStartRunStage);
            }
            if (acqOff == null)
            {
                //取り込みOffがない場合(ずっと取り込みOn)Trueを設定し、処理を継続
                convertedValue = new PropertyValue<bool>(_default.FormatRCNetProperty(acquitisionStopTimeID), true);
                // This is assigned rather than maximised, so it replaces any larger off time from
                // earlier channels; later channels can still raise it.
                latestStopTime = defaultTime;
                return new ConvertResult(
                Calvetix.ChromeleonDriver.PDA.CustomConverters.Properties.Resources.AcquisitionIsStillOnAtInstrumentMethodEnd);
            }
            acqOff.TryGetTime(out value);
            dvalue = Convert.ToDecimal(value);
            if (latestStopTime < dvalue)
            {
                latestStopTime = dvalue;
            }
            convertedValue = new PropertyValue<bool>(_default.FormatRCNetProperty(acquitisionStopTimeID), true);
            return new ConvertResult(new List<IPropertyValue>() { convertedValue });
        }

        /// <summary>
        /// Maps channel index i to TargetIDs[i + 1], which skips the stop-time entry at 0; a
        /// negative index, or i = Length - 1 or more, gives an empty string.
        /// </summary>
        private string CreateRCID(int index)
        {
            if (index < 0 || RCtoDDK_PDAAcquisitionStopTime.TargetIDs.Length <= index + 1)
            {
                return "";
            }
            return RCtoDDK_PDAAcquisitionStopTime.TargetIDs[index + 1];
        }
    }
}
