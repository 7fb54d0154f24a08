/*
 * Derives a PDA's UC time-constant settings from the DDK response value and the data collection
 * rate. After the shared input check, both values must be present as ints, and the response must
 * lie between 1 and 2000. The response picks a mode name and a no-filter flag, and together with
 * the rate it gives a time constant. These three values are written to the three UC IDs of
 * UCtoDDK_PDAResponse, in that order.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    /// <summary>
    /// PDA用：応答速度と２Ｄデータ採取速度→時定数、時定数ステップ用NoFilterを変換する
    /// </summary>
    public class DDKtoUC_PDAResponse : IPropertyConverter
    {
        public static readonly string ID = UCtoDDK_PDAResponse.ID;

        /// <summary>
        /// Order matters: ConvertValues reads index 0 as the response and index 1 as the sampling
        /// rate.
        /// </summary>
        private static readonly string[] TargetIDs = 
        {
            UCtoDDK_PDAResponse.DDK_ID,
            "Data_Collection_Rate"
        };
        /// <summary>
        /// Read by index in CreateTimeConstantValues: 0 is the time constant, 1 the mode and 2 the
        /// no-filter flag.
        /// </summary>
        private static readonly string[] UCID = UCtoDDK_PDAResponse.TargetIDs;
        public static readonly int MinResponse = 1;                                 // 応答速度最小値
        public static readonly int MaxResponse = 2000;       //応答速度最大値

        private UCtoDDK_Base _default;

        public DDKtoUC_PDAResponse() : this(null, ID) { }

        public DDKtoUC_PDAResponse(ModuleUniqueID deviceUID, string id)
        {
            _default = new UCtoDDK_Base(deviceUID, id, TargetIDs, true);
        }

        public string ConverterID
        {
            get
            {
                return _default.ID;
            }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return _default.GetTargetID();
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            ConvertResult fatelResult = null;

            if (!_default.CheckConvertValue(targetCollection, out fatelResult))
            {
                return fatelResult;
            }

            // Matches against the base's formatted IDs, whose positions follow TargetIDs.
            IPropertyValueInternal response = targetCollection.FirstOrDefault(m => m.ID == _default.GetTargetID()[0]);
            IPropertyValueInternal smpRate = targetCollection.FirstOrDefault(m => m.ID == _default.GetTargetID()[1]);
            int responseValue, smpRateValue;
            if (response == null || smpRate == null ||
                !response.TryGetValue<int>(out responseValue) || !smpRate.TryGetValue(out smpRateValue))
            {
                return UCtoDDK_Base.CreateConvertResult_InvalidValue();
            }

            return CreateConvertedValue(responseValue, smpRateValue);
        }

        private ConvertResult CreateConvertedValue(int response, int samplingRate)
        {
            // Only the response is range-checked here; the sampling rate has no limit of its own.
            if (response < MinResponse || MaxResponse < response)
            {
                return UCtoDDK_Base.CreateConvertResult_InvalidValue();
            }
            List<IPropertyValueInternal> result = new List<IPropertyValueInternal>();

            // The no-filter flag is computed first because ConvertTimeConstant returns 0 whenever
            // it is set.
            bool isNoFilter = ConvertTimeConstantNoFilter(response);
            string mode = ConvertTimeConstantMode(response);
            int tb_val = ConvertTimeConstant(response, samplingRate, isNoFilter);

            result.AddRange(CreateTimeConstantValues(tb_val, mode, isNoFilter));
            return new ConvertResult(result);
        }

        private IEnumerable<IPropertyValueInternal> CreateTimeConstantValues(int timeConstant, string timeConstantMode, bool isNoFilter)
        {
            return new List<IPropertyValueInternal>
            {
                new PropertyValue<int>(_default.FormatUCNetProperty(UCID[0]), timeConstant),
                new PropertyValue<string>(_default.FormatUCNetProperty(UCID[1]), timeConstantMode),
                new PropertyValue<bool>(_default.FormatUCNetProperty(UCID[2]), isNoFilter)
            };
        }

        /// <summary>
        /// Preset responses map to their names; both the no-filter response and any other value
        /// give "Other".
        /// </summary>
        private string ConvertTimeConstantMode(int response)
        {
            if (response == UCtoDDK_PDAResponse.ResponseNoFilter)
            {
                return "Other";
            }
            else if (response == UCtoDDK_PDAResponse.ResponseFast)
            {
                return "Fast";
            }
            else if (response == UCtoDDK_PDAResponse.ResponseStandard)
            {
                return "Standard";
            }
            else if (response == UCtoDDK_PDAResponse.ResponseSlow)
            {
                return "Slow";
            }
            return "Other";
        }

        private bool ConvertTimeConstantNoFilter(int response)
        {
            return (response == UCtoDDK_PDAResponse.ResponseNoFilter);
        }

        /// <summary>
        /// Fast uses the rate itself and Standard uses twice the rate, except that a rate of 10
        /// gives 25 rather than 20. Slow uses five times the rate below 25 and four times from 25
        /// up. Any other response is used as the constant directly.
        /// </summary>
        private int ConvertTimeConstant(int response, int samplingRate, bool isNoFilter)
        {
            int result = 0;

            if (isNoFilter) { return result; }
            
            if (response == UCtoDDK_PDAResponse.ResponseFast)
            {
                result = samplingRate;
            }
            else if (response == UCtoDDK_PDAResponse.ResponseStandard)
            {//標準の場合
                if(samplingRate == 10)
                {
                    result = 25;
                }
                else
                {
                    result = samplingRate * 2;
                }
            }
            else if (response == UCtoDDK_PDAResponse.ResponseSlow)
            {
                if (samplingRate < 25)
                {
                    // Example: a rate of 20 gives 100, and a rate of 25 also gives 100 through the
                    // times-four branch.
                    result = samplingRate * 5;
                }
                else
                {
                    result = samplingRate * 4;
                }
            }
            else
            {
                result = response;
            }

            // Caps the result at MaxResponse: Slow with a rate of 600 gives 2400, which is cut to
            // 2000.
            if (2000 < result)
            {
                result = MaxResponse;
            }
            return result;
        }
    }
}
