/*
 * Builds and takes apart the dotted ID strings used for device properties. A DDK symbol ID is the
 * unit ID joined to the device number, then optionally "@Time" and "@Signal#" with a signal, then
 * the DDK name, as in "Pump1.@Time.@Signal#A.100". The instance overloads fill in the unit ID and
 * device number given to the constructor. CreatePropertyName reverses this layout through
 * GetPathStartindex, while CreatePropertyNameWithTime and CreateTimeInsertedIfNeed strip the unit
 * part or insert the time marker. Universal Control IDs mark time-program entries with an
 * "@UCTime." prefix instead, which CreateUCID adds and CreateKeyValueID removes.
 */
namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    using System;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// プロパティのIDを作成するクラス
    /// </summary>
    /// <remarks>
    /// プロパティのID操作をできるだけいに閉じ込める。
    /// スレッドセーフではない。
    /// </remarks>
    public class PropertyIDCreator
    {
        /// <summary>
        /// Unit ID.
        /// </summary>
        private readonly string _unitID;

        /// <summary>
        /// Unit Number
        /// </summary>
        private readonly int _deviceNumber;

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyIDCreator"/> class.
        /// </summary>
        /// <param name="unitID">Unit ID.</param>
        /// <param name="deviceNumber">Device Number.</param>
        public PropertyIDCreator(string unitID, int deviceNumber)
        {
            this._unitID = unitID;
            this._deviceNumber = deviceNumber;
        }

        /// <summary>
        /// DDKのシンボル番号を作成します。
        /// </summary>
        /// <param name="ddkName">DDKの名前</param>
        /// <param name="isTimeStep">タイムプログラム</param>
        /// <returns>DDKのシンボル番号</returns>
        /// <remarks>
        /// 信号はサポートしていないデバイスなのでいれる余裕がない。
        /// </remarks>
        public string CreateDDKID(string ddkName,bool isTimeStep = false)
        {
            // The signal is empty, so no @Signal# part is written.
            return CreateDDKID(this._unitID, this._deviceNumber, string.Empty, ddkName, isTimeStep);
        }

        /// <summary>
        /// DDKのシンボル番号を作成します。
        /// </summary>
        /// <param name="signalID">信号ID</param>
        /// <param name="ddkName">DDKの名前</param>
        /// <param name="isTimeStep">タイムプログラム</param>
        /// <returns>DDKのシンボル番号</returns>
        public string CreateDDKIDWithSignal(string signalID, string ddkName, bool isTimeStep = false)
        {
            return CreateDDKID(this._unitID, this._deviceNumber, signalID, ddkName, isTimeStep);
        }

        private static readonly string DDK_TIMEPROGRAM = "@Time";

        private static readonly string DDK_SIGNAL = "@Signal#";

        /// <summary>
        /// ユニットID と　DDK名からDDKのシンボルIDを作成します。
        /// </summary>
        /// <param name="unitID">ユニットID</param>
        /// <param name="deviceNumber">　デバイスの番号</param>
        /// <param name="signalID">信号番号</param>
        /// <param name="ddkName">ドライバ開発キットの名前である。 ドライバ開発キットの名前は意味のある名前ではなく、一意な数字のパスである。</param>
        /// <param name="isTimeStep">DDK マップからのDDK名の取得したときに、デバイスの番号を省略するために、ようのフラグ</param>
        /// <returns>DDKのシンボル番号</returns>
        public static string CreateDDKID(string unitID, int deviceNumber,string signalID, string ddkName, bool isTimeStep)
        {
            // The device number follows the unit ID with no separator: unit "Pump" and device 1
            // give "Pump1.".
            StringBuilder sb = new StringBuilder(unitID);
            sb.Append(deviceNumber.ToString());
            sb.Append(".");

            // The order is fixed, with the time marker before the signal and both before the DDK
            // name. GetPathStartindex relies on this order when parsing.
            if (isTimeStep)
            {
                sb.Append(DDK_TIMEPROGRAM);
                sb.Append(".");
            }

            // A null or empty signal adds nothing, which is how the overload without a signal
            // reuses this method.
            if (string.IsNullOrEmpty(signalID) == false)
            {
                sb.Append(DDK_SIGNAL);
                sb.Append(signalID);
                sb.Append(".");
            }

            sb.Append(ddkName);

            return sb.ToString();
        }



        /// <summary>
        /// ユニットID と　DDK名からDDKのシンボルIDを作成します。
        /// </summary>
        /// <param name="unitID">ユニットID</param>
        /// <param name="deviceNumber">　デバイスの番号</param>
        /// <param name="ddkNameInMapFile">ドライバ開発キットの名前である。 ドライバ開発キットの名前は意味のある名前ではなく、一意な数字のパスである。</param>
        /// <returns>DDKのシンボル番号</returns>
        public static string CreateDDKID(string unitID, int deviceNumber, string ddkNameInMapFile)
        {
            // Same layout as the other overload, without a time marker or signal: "Pump", 1 and
            // "100" give "Pump1.100".
            return string.Format("{0}{1}.{2}", unitID, deviceNumber, ddkNameInMapFile);
        }


        /// <summary>
        /// DDKのシンボルIDから プロパティ名をUnitIDを外して作成します。
        /// </summary>
        /// <param name="ddkSymbolID">DDKのシンボルID</param>
        /// <returns>DDKのシンボルIDからプロパティ名をUnitIDを外して作成した結果</returns>
        public static string CreatePropertyNameWithTime(string ddkSymbolID)
        {
            string[] dataPath = ddkSymbolID.Split('.');
            // 2行以上ない場合は、データパスが存在しない場合。
            if (dataPath.Count() <= 1)
            {
                return null;
            }

            string unitID = dataPath.First();
            int unitLength = unitID.Length + 1;

            string propertyName = ddkSymbolID.Substring(unitLength);
            return propertyName;

        }


        /// <summary>
        /// Time inserted if need.
        /// </summary>
        /// <param name="ddkSymbolID">Symbol id.</param>
        /// <returns>Inserted DDK.</returns>
        public static string CreateTimeInsertedIfNeed(string ddkSymbolID)
        {
            string[] dataPath = ddkSymbolID.Split('.');
            // 2行以上ない場合は、データパスが存在しない場合。
            if (dataPath.Count() <= 1)
            {
                return null;
            }

            // Contains compares whole path parts, so only an exact "@Time" segment counts as
            // already marked.
            if (dataPath.Contains(DDK_TIMEPROGRAM))
            {
                return ddkSymbolID;
            }

            string unitID = dataPath.First();
            int unitLength = unitID.Length + 1;

            string propertyName = ddkSymbolID.Substring(unitLength);

            return string.Format("{0}.{1}.{2}", unitID, DDK_TIMEPROGRAM, propertyName);
        }


        /// <summary>
        /// Returns where the property name starts in ddkSymbolID and outputs the unit part and
        /// signal found before it. An ID without a dot gives 0 with an empty unit and signal, so
        /// the whole ID becomes the property name.
        /// </summary>
        private static int GetPathStartindex(string ddkSymbolID, out string unitID, out string signalID)
        {
            string[] dataPath = ddkSymbolID.Split('.');

            // 2行以上ない場合は、データパスが存在しない場合。
            if (dataPath.Count() <= 1)
            {
                unitID = string.Empty;
                signalID = string.Empty;
                return 0;
            }

            unitID = dataPath.First();

            if (dataPath[1] == DDK_TIMEPROGRAM)
            {
                if ((3 <= dataPath.Count()) && dataPath[2].StartsWith(DDK_SIGNAL))
                {
                    signalID = dataPath[2].Substring(DDK_SIGNAL.Length);
                    // The offset counts each skipped part plus its dot. For
                    // "Pump1.@Time.@Signal#A.100" that is 6 + 6 + 10 = 22, the index of "100".
                    return unitID.Length + 1 + DDK_TIMEPROGRAM.Length + 1 + dataPath[2].Length + 1;
                }
                else
                {
                    signalID = string.Empty;
                    return unitID.Length + 1 + DDK_TIMEPROGRAM.Length + 1;
                }
            }

            if (dataPath[1].StartsWith(DDK_SIGNAL))
            {
                signalID = dataPath[1].Substring(DDK_SIGNAL.Length);
                // A signal without the time marker: "Pump1.@Signal#A.100" gives signal "A" and a
                // start of 6 + 10 = 16.
                return unitID.Length + 1 + dataPath[1].Length + 1;

            }

            signalID = string.Empty;
            // Only positions 1 and 2 are checked for markers; otherwise just the unit part is
            // skipped.
            return unitID.Length + 1;
        }

        /// <summary>
        /// DDKのシンボルIDから プロパティ名、Unit名、信号番号を　作成します。
        /// </summary>
        /// <param name="ddkSymbolID">DDKのシンボルID</param>
        /// <param name="unitID">ユニット名</param>
        /// <param name="signalID">信号ＩＤ</param>
        /// <param name="propertyName">プロパティ名</param>
        public static void CreatePropertyName(string ddkSymbolID, out string unitID, out string signalID, out string propertyName)
        {
            int startIndex = GetPathStartindex(ddkSymbolID, out unitID, out signalID);

            // For "Pump1.@Signal#A" the computed start, 16, is past the end of the 15-character
            // ID. This check returns an empty name there instead of letting Substring throw.
            if (ddkSymbolID.Length <= startIndex)
            {
                propertyName = string.Empty;
                return;
            }

            propertyName = ddkSymbolID.Substring(startIndex);

        }


        /// <summary>
        /// Universal Control IDs use their own time marker, placed before the whole ID rather than
        /// after the unit part.
        /// </summary>
        static private readonly string UC_TIMEPROGRAM = "@UCTime";

        /// <summary>
        /// UCのIDを作成します。
        /// </summary>
        /// <param name="keyValueID">KeyValueのID</param>
        /// <param name="isTimeStep">タイムプログラムフラグが設定されているかどうか</param>
        /// <returns>ユニバーサルコントロールのID</returns>
        public static string CreateUCID(string keyValueID, bool isTimeStep)
        {
            if (isTimeStep == false)
            {
                return keyValueID;
            }

            // For example, "Oven.Temp" becomes "@UCTime.Oven.Temp".
            return string.Format("{0}.{1}", UC_TIMEPROGRAM, keyValueID);
        }

        /// <summary>
        /// プロパティのIDを作成します。
        /// </summary>
        /// <param name="ucID">ユニバーサルコントロールのID</param>
        /// <returns>プロパティのＩＤ</returns>
        public static string CreateKeyValueID(string ucID)
        {
            if (IsTimeProgramUCID(ucID) == false)
            {
                return ucID;
            }


            // Skips the marker and its dot, which reverses CreateUCID; IDs without the prefix pass
            // through unchanged.
            return ucID.Substring(UC_TIMEPROGRAM.Length + 1);
        }



        /// <summary>
        /// ユニバーサルコントロールのＩＤがタイムプログラムのＩＤかどうかを取得します。
        /// </summary>
        /// <param name="ucKeyValueID">ユニバーサルコントロールのＩＤ</param>
        /// <returns>ユニバーサルコントロールのＩＤがタイムプログラムのＩＤかどうか。</returns>
        public static bool IsTimeProgramUCID(string ucKeyValueID)
        {
            // The dot is part of the test, so an ID that merely begins with "@UCTime" followed by
            // other text is not treated as a time-program ID.
            return ucKeyValueID.StartsWith(UC_TIMEPROGRAM + ".");
        }
    }
}
