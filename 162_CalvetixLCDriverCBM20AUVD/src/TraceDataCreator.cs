/*
 * Describes the expected traces for the UV detector's two wavelength channels and builds their
 * predicted time and value series. CreateExpectedTraceInfo makes one trace description per entry
 * of AllChannels and pairs each index with the same index of WavelengthType. Of the three
 * CreateExpectedTraceData overloads, the MethodData one copies the wavelength mode, both
 * wavelengths and the time program into an ExpectedTraceParameter. The trace-type one rebuilds the
 * description list and looks up the matching entry. Both finish in the ExpectedTraceInfoHelper
 * overload, which builds a command list with CreateCommandList and passes it to
 * ExpectedTraceDataHelper. A null configData gives false with null arrays, while missing method
 * data, parameters or trace description give true with empty arrays.
 */
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.CommonData;
using System.Collections.Generic;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// メソッド可変関連の情報作成を行なうクラス
    /// </summary>
    internal partial class TraceDataCreator
    {
        #region [Declaration]

        /// <summary>
        /// Ch1 and Ch2 index both the Wavelength array and the parallel channel tables, so channel
        /// numbers shown to users are the index plus one.
        /// </summary>
        internal static readonly int Ch1 = 0;
        internal static readonly int Ch2 = 1;

        /// <summary>
        /// The order here must match WavelengthType, because CreateExpectedTraceInfo uses the same
        /// index into both arrays.
        /// </summary>
        internal static readonly int[] AllChannels = new int[] { Ch1, Ch2 };

        internal static readonly DataFactory.EnumExpectedTraceType[] WavelengthType
            = new DataFactory.EnumExpectedTraceType[] {
                DataFactory.EnumExpectedTraceType.UVD_Ch1Wavelength, 
                DataFactory.EnumExpectedTraceType.UVD_Ch2Wavelength
            };

        /// <summary>
        /// メソッド可変時の処理に使用するパラメータ情報クラス
        /// </summary>
        internal class ExpectedTraceParameter
        {
            /// <summary>
            /// 波長モード
            /// </summary>
            public int WavelengthMode { get; set; }

            /// <summary>
            /// 波長
            /// </summary>
            public double[] Wavelength { get; set; }

            /// <summary>
            /// 時間プログラム
            /// </summary>
            public List<TimeProgramData> TimeProgram { get; set; }
        }

        #endregion

        #region [Method]

        /// <summary>
        /// XY予測波形情報オブジェクトの作成を行なう
        /// </summary>
        /// <param name="configData">ユニット構成情報</param>
        /// <returns>XY予測波形のベース情報オブジェクト</returns>
        internal static List<IUCExpectedTraceInfo> CreateExpectedTraceInfo(ConfigData configData)
        {
            // A new list is built on every call, so callers never share description objects.
            List<IUCExpectedTraceInfo> infoList = new List<IUCExpectedTraceInfo>();

            string modelName = configData.ModelName;
            string traceName = "";
            // A factor of 1 leaves trace values unscaled.
            double foactor = 1;     // スケールファクタを乗算しない

            // 接続されているDetectorのポート番号ごとに予想波形情報を作成
            string unit = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_nm;
            // One description per channel: index 0 gives channel number 1 and UVD_Ch1Wavelength,
            // and index 1 gives channel number 2 and UVD_Ch2Wavelength.
            for (int i = 0; i < TraceDataCreator.AllChannels.Length; i++)
            {
                // The name combines the configured module port with the channel number i + 1
                // through the resource format string.
                traceName = string.Format(Properties.Resources.ExpectedTraceInfo_Wavelength,
                                          configData.ModulePort, AllChannels[i] + 1);
                IUCExpectedTraceInfo info = DataFactory.CreateExpectedTraceInfo(
                                                modelName, traceName, foactor, unit,
                                                TraceDataCreator.WavelengthType[i]);
                infoList.Add(info);
            }
            return infoList;
        }

        /// <summary>
        /// XY予測波形情報が保持する、XY予測波形作成用のデータを作成する
        /// </summary>
        /// <param name="configData">ユニット構成情報</param>
        /// <param name="methodData">メソッドデータ情報</param>
        /// <param name="traceInfo">XY予測波形情報</param>
        /// <param name="time">作成したXY予測波形の時間軸データ</param>
        /// <param name="data">作成したXY予測波形のデータ</param>
        /// <returns>処理結果(成功時はTrue)</returns>
        internal static bool CreateExpectedTraceData(
                                ConfigData configData, 
                                MethodData methodData,
                                ExpectedTraceInfoHelper traceInfo,
                                out double[] time, 
                                out double[] data)
        {
            time = null;
            data = null;

            // Without configuration nothing can be built, so this is the failure case and both
            // arrays stay null.
            if (configData == null)
            {
                return false;
            }
            // Missing method data counts as success with empty arrays, which lets callers tell
            // "nothing to draw" apart from a failure.
            if (methodData == null)
            {
                time = new double[0];
                data = new double[0];
                return true;
            }

            ExpectedTraceParameter param = new ExpectedTraceParameter();
            param.WavelengthMode = methodData.WavelengthMode;
            // Element order follows Ch1 = 0 and Ch2 = 1, which is how CreateCommandList reads this
            // array.
            param.Wavelength = new double[] { methodData.Wavelength1, methodData.Wavelength2 };
            param.TimeProgram = methodData.TimeProgram;

            return CreateExpectedTraceData(configData, param, traceInfo, out time, out data);
        }

        /// <summary>
        /// XY予測波形情報が保持する、XY予測波形作成用のデータを作成する
        /// </summary>
        /// <param name="configData">ユニット構成情報</param>
        /// <param name="expectedTraceParameter">パラメータ情報</param>
        /// <param name="traceType">予想波形情報の種類</param>
        /// <param name="time">作成したXY予測波形の時間軸データ</param>
        /// <param name="data">作成したXY予測波形のデータ</param>
        /// <returns>処理結果(成功時はTrue)</returns>
        internal static bool CreateExpectedTraceData(
                                ConfigData configData,
                                ExpectedTraceParameter expectedTraceParameter, 
                                DataFactory.EnumExpectedTraceType traceType,
                                out double[] time, 
                                out double[] data)
        {
            time = null;
            data = null;

            if (configData == null)
            {
                return false;
            }

            // The descriptions are rebuilt from configData on every call, not cached.
            List<IUCExpectedTraceInfo> traceInfoList = TraceDataCreator.CreateExpectedTraceInfo(configData);

            // Find returns null if no entry is an ExpectedTraceInfoHelper of the requested type;
            // the overload called below treats null as a trace outside its scope and returns true
            // with empty arrays.
            IUCExpectedTraceInfo traceInfo = traceInfoList.Find(
                                                delegate(IUCExpectedTraceInfo m) 
                                                {
                                                    ExpectedTraceInfoHelper info = m as ExpectedTraceInfoHelper;
                                                    return (info != null && info.TraceType == traceType);
                                                });

            return CreateExpectedTraceData(configData, expectedTraceParameter, traceInfo as ExpectedTraceInfoHelper, out time, out data);
        }

        /// <summary>
        /// XY予測波形情報が保持する、XY予測波形作成用のデータを作成する
        /// </summary>
        /// <param name="configData">ユニット構成情報</param>
        /// <param name="expectedTraceParameter">パラメータ情報</param>
        /// <param name="traceInfo">XY予測波形情報</param>
        /// <param name="time">作成したXY予測波形の時間軸データ</param>
        /// <param name="data">作成したXY予測波形のデータ</param>
        /// <returns>処理結果(成功時はTrue)</returns>
        internal static bool CreateExpectedTraceData(
                                ConfigData configData,
                                ExpectedTraceParameter expectedTraceParameter, 
                                ExpectedTraceInfoHelper traceInfo, 
                                out double[] time,
                                out double[] data)
        {
            time = null;
            data = null;

            if (configData == null)
            {
                return false;
            }

            List<double> timeList = new List<double>();
            List<double> dataList = new List<double>();

            // Empty lists are turned into empty arrays rather than null, so success always comes
            // with non-null arrays on these early paths.
            if (expectedTraceParameter == null)
            {
                time = timeList.ToArray();
                data = dataList.ToArray();
                return true;
            }

            if (traceInfo == null)
            {
                // 作成対象外の予測波形
                time = timeList.ToArray();
                data = dataList.ToArray();
                return true;
            }

            // 予測波形情報からXY予測波形の種類を判断する
            DataFactory.EnumExpectedTraceType traceType = traceInfo.TraceType;

            // A channel 2 trace needs a wavelength mode of at least TwoWL; with a smaller mode,
            // such as one wavelength, there is no second wavelength, so the trace is skipped but
            // the call still succeeds.
            if (traceType == DataFactory.EnumExpectedTraceType.UVD_Ch2Wavelength &&
                expectedTraceParameter.WavelengthMode < InitialSettings.TwoWL)
            {
                // WL2のパラメータ情報がないので作成不可
                time = timeList.ToArray();
                data = dataList.ToArray();
                return true;
            }

            // For any type other than the two channel wavelengths this list is null, and it is
            // passed to the helper as it is.
            List<ExpectedTraceDataHelper.CommandData> commandList = CreateCommandList(expectedTraceParameter, traceType);

            bool retBool = ExpectedTraceDataHelper.CreateExpectedTraceData(traceType, commandList, out timeList, out dataList);

            // When the helper fails, time and data stay null and the helper's false is returned to
            // the caller.
            if (retBool)
            {
                time = timeList.ToArray();
                data = dataList.ToArray();
            }

            return retBool;
        }

        /// <summary>
        /// タイムプログラムコマンドを作成する
        /// </summary>
        /// <param name="expectedTraceParameter">XY予測波形に関連するパラメータ情報</param>
        /// <param name="traceType">予想波形情報の種類</param>
        /// <returns>タイムプログラムコマンドリスト</returns>
        internal static List<ExpectedTraceDataHelper.CommandData> CreateCommandList(
                                                        ExpectedTraceParameter expectedTraceParameter, 
                                                        DataFactory.EnumExpectedTraceType traceType)
        {
            List<ExpectedTraceDataHelper.CommandData> commandList = null;

            switch (traceType)
            {
                case DataFactory.EnumExpectedTraceType.UVD_Ch1Wavelength:
                    // The generic argument selects which time-program command class is followed
                    // for this channel, together with the method's wavelength for the same channel
                    // index.
                    commandList = CreateUVDCommandList<TimeProgramData.UVD_Command_Wavelength1>(
                                        expectedTraceParameter, expectedTraceParameter.Wavelength[Ch1]);
                    break;
                case DataFactory.EnumExpectedTraceType.UVD_Ch2Wavelength:
                    commandList = CreateUVDCommandList<TimeProgramData.UVD_Command_Wavelength2>(
                                        expectedTraceParameter, expectedTraceParameter.Wavelength[Ch2]);
                    break;
                // Unsupported trace types return null right away rather than an empty list.
                default:
                    // 作成対象外の予測波形
                    return null;
            }

            return commandList;
        }

        #endregion
    }
}
