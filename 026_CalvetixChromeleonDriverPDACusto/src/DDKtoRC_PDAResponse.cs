/*
 * Turns the DDK response and data collection rate into three RC properties: time constant, time
 * constant mode and a no-filter flag. ConvertValues checks the input through the shared helper,
 * finds both values by their watched IDs, floors them to integers and passes them to
 * CreateConvertedValue. That method range-checks the response and combines the mode, flag and
 * time-constant helpers. The named responses (no filter, fast, standard, slow) select a mode and
 * derive the time constant from the sampling rate; any other response in range becomes the time
 * constant itself, with mode 3.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.DataConverter;

namespace Calvetix.ChromeleonDriver.PDA.CustomConverters
{
    /// <summary>
    /// DDK to RC レスポンスのカスタムコンバーター
    /// </summary>
    public class DDKtoRC_PDAResponse : IPropertyConverter
    {
        public static readonly string ID = RCtoDDK_PDAResponse.ID;
        /// <summary>
        /// Order matters: index 0 is the response and index 1 the data collection rate, and
        /// ConvertValues reads them back by these positions through GetTargetID.
        /// </summary>
        private static readonly string[] TargetIDs = new string[]
                { RCtoDDK_PDAResponse.DDK_ID, "Data_Collection_Rate" };
        /// <summary>
        /// RC output IDs shared with the RC-to-DDK converter; CreateTimeConstantValues writes the
        /// time constant, mode and no-filter flag to indexes 0, 1 and 2.
        /// </summary>
        private static readonly string[] RCID = RCtoDDK_PDAResponse.TargetIDs;
        /// <summary>
        /// 最小レスポンス
        /// </summary>
        public static readonly int MinResponse = 1;
        /// <summary>
        /// 最大レスポンス
        /// </summary>
        public static readonly int MaxResponse = 2000;

        private RCtoDDK_Base _default;

        /// <summary>
        /// コンストラクタ(デフォルトの生成に必要SystemType参照でエラー発生)
        /// </summary>
        public DDKtoRC_PDAResponse()
            : this(null, ID)
        {
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DDKtoRC_PDAResponse(ModuleUniqueID deviceUID, string id)
        {
            _default = new RCtoDDK_Base(deviceUID, id, TargetIDs, isDDKtoRC: true);
        }

        /// <summary>
        /// DDK -> RC 値変換器ID
        /// </summary>
        public string ConverterID
        {
            get
            {
                return _default.ID;
            }
        }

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
            ConvertResult errorResult = null;
            if (!_default.CheckConvertValue(targetCollection, out errorResult))
            {
                return errorResult;
            }
            // A missing item, or one that is not a double, becomes null and is rejected below.
            PropertyValue<double> responseTarget = targetCollection.FirstOrDefault(
                m => m.ID == _default.GetTargetID()[0]) as PropertyValue<double>;
            PropertyValue<double> samplingRateTarget = targetCollection.FirstOrDefault(
                m => m.ID == _default.GetTargetID()[1]) as PropertyValue<double>;

            if (responseTarget == null || samplingRateTarget == null)
            {
                return RCtoDDK_Base.CreateConvertResult_InvalidValue();
            }
            //小数点以下を切り捨てた値を使う
            int response = Convert.ToInt32(Math.Floor(responseTarget.Value));
            // Floors before converting, so 12.9 becomes 12, where Convert.ToInt32 alone would
            // round it to 13.
            int samplingRate = Convert.ToInt32(Math.Floor(samplingRateTarget.Value));

            return CreateConvertedValue(response, samplingRate);
        }
        /// <summary>
        /// 時定数関連のプロパティーのリストを作成する
        /// </summary>
        /// <param name="response">レスポンス</param>
        /// <param name="samplingRate">サンプリングレート</param>
        /// <returns>変換結果</returns>
        private ConvertResult CreateConvertedValue(int response, int samplingRate)
        {
            // Accepts 1 to 2000 inclusive, so 0 or 2001 return the invalid-value result; the
            // sampling rate has no range check.
            if (response < MinResponse || MaxResponse < response)
                {
                    return RCtoDDK_Base.CreateConvertResult_InvalidValue();
                }

            List<IPropertyValue> convertedValues = new List<IPropertyValue>();
            bool isNoFilter = ConvertTimeConstantNoFilter(response);
            int timeConstantMode = ConvertTimeConstantMode(response);

            // The no-filter flag is computed first because it forces the time constant to 0.
            int timeConstant = ConvertTimeConstant(response, samplingRate, timeConstantMode, isNoFilter);
            convertedValues.AddRange(CreateTimeConstantValues(timeConstant, timeConstantMode, isNoFilter));

            return new ConvertResult(convertedValues);
        }

        /// <summary>
        /// 時定数に設定するプロパティーを作成する
        /// </summary>
        /// <param name="timeConstant">時定数</param>
        /// <param name="timeConstantMode">時定数モード</param>
        /// <param name="isNoFilter">ノンフィルターフラグ</param>
        /// <returns>プロパティーコレクション</returns>
        private IEnumerable<IPropertyValue> CreateTimeConstantValues(int timeConstant, int timeConstantMode, bool isNoFilter)
        {
            // The output order follows RCID, and the no-filter flag is a bool while the other two
            // are ints.
            return new List<IPropertyValue>()
                   {
                        new PropertyValue<int>(_default.FormatRCNetProperty(RCID[0]), timeConstant),
                        new PropertyValue<int>(_default.FormatRCNetProperty(RCID[1]), timeConstantMode),
                        new PropertyValue<bool>(_default.FormatRCNetProperty(RCID[2]), isNoFilter),
                   };
        }

        /// <summary>
        /// 時定数モードの変換
        /// </summary>
        /// <param name="response">レスポンス</param>
        /// <returns>時定数モード</returns>
        private int ConvertTimeConstantMode(int response)
        {
            // Mode 3 covers both the no-filter response and any response that is not one of the
            // named values; only isNoFilter tells these two apart.
            int timeConstantMode = 3;
            if (response == RCtoDDK_PDAResponse.ResponseNoFilter)
            {
                timeConstantMode = 3;
            }
            else if (response == RCtoDDK_PDAResponse.ResponseFast)
            {
                timeConstantMode = 0;
            }
            else if (response == RCtoDDK_PDAResponse.ResponseStandard)
            {
                timeConstantMode = 1;
            }
            else if (response == RCtoDDK_PDAResponse.ResponseSlow)
            {
                timeConstantMode = 2;
            }
            else
            {
                timeConstantMode = 3;
            }
            return timeConstantMode;
        }

        /// <summary>
        /// 時定数ノンフィルタ有無の判定
        /// </summary>
        /// <param name="response">レスポンズ</param>
        /// <returns>処理結果</returns>
        private bool ConvertTimeConstantNoFilter(int response)
        {
            return response == RCtoDDK_PDAResponse.ResponseNoFilter;
        }

        /// <summary>
        /// 時定数の変換
        /// </summary>
        /// <param name="response">レスポンス</param>
        /// <param name="samplingRate">サンプリングレート</param>
        /// <param name="timeConstantMode">時定数モード</param>
        /// <param name="isNoFilter">ノンフィルターフラグ</param>
        /// <returns>時定数</returns>
        private int ConvertTimeConstant(int response, int samplingRate, int timeConstantMode, bool isNoFilter)
        {
            // Examples: fast at 20 Hz gives 20; standard gives twice the rate, so 40 at 20 Hz, but
            // 25 at 10 Hz; slow gives five times the rate below 25 Hz (100 at 20 Hz) and four
            // times from 25 up (100 at 25 Hz); a custom response of 150 gives 150.
            int timeConstant = 0;
            if (isNoFilter)
            {
                return timeConstant;
            }
            //時定数モード毎に変更
            if (response == RCtoDDK_PDAResponse.ResponseFast)
            {
                timeConstant = samplingRate;
            }
            else if (response == RCtoDDK_PDAResponse.ResponseStandard)
            {
                if (samplingRate == 10) //サンプリングレートが10Hzの場合、時定数2.5の代わりに2.33(=25ms)設定
                {
                    timeConstant = 25;
                }
                else
                {
                    timeConstant = samplingRate * 2;
                }
            }
            else if (response == RCtoDDK_PDAResponse.ResponseSlow)
            {
                if (samplingRate < 25)
                {
                    timeConstant = samplingRate * 5;
                }
                else
                {
                    timeConstant = samplingRate * 4;
                }
            }
            else
            {
                timeConstant = response;
            }

            //最大値超過
            if (2000 < timeConstant)
            {
                // Anything above 2000 is capped, so slow at 600 Hz gives 2400 and is stored as
                // 2000.
                timeConstant = MaxResponse;
            }
            return timeConstant;
        }
    }
}
