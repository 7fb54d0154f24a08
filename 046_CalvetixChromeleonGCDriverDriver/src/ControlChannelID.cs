/*
 * Describes one control channel by seven values: interface ID, logical device set and device IDs,
 * signal type, UC signal ID, trace number and duplication index. The constructor sets them and
 * read-only properties expose them. AreSame compares all seven values. IsDuplication(other)
 * compares only the first six and then asks whether this instance's own duplication index marks it
 * as a duplicate. The two comparisons can therefore disagree, and only AreSame is symmetric.
 */
using Calvetix.ChromeleonGCDriver.AbstructConfig;

namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    /// <summary>
    /// コントロールドライバチャンネルクラス
    /// </summary>
    public class ControlChannelID : IChannelInfoID
    {
        private UCIFUniqueID _ifID;
        private string _logicalDevcieID = string.Empty;
        private string _logicalDeviceSetID = string.Empty;
        private SignalType _signalType;
        private string _ucSignalID = string.Empty;
        private int _ucTraceNo;
        /// <summary>
        /// Zero means the ID is not duplicated. IsDuplication treats any positive value as a
        /// duplicate, and zero or a negative value as not duplicated.
        /// </summary>
        private int _duplicationIndex; //ID重複の時のInstance番号

        #region プロパティ
        /// <summary>
        /// UCIF ID
        /// </summary>
        public UCIFUniqueID IfID
        {
            get { return _ifID; }
        }
        /// <summary>
        /// 論理デバイスID
        /// </summary>
        public string LogicalDevcieID
        {
            get { return _logicalDevcieID; }
        }
        /// <summary>
        /// 論理デバイスセットID
        /// </summary>
        public string LogicalDeviceSetID
        {
            get { return _logicalDeviceSetID; }
        }
        /// <summary>
        /// 信号タイプ
        /// </summary>
        public SignalType SignalType
        {
            get { return _signalType; }
        }
        /// <summary>
        /// UC信号ID
        /// </summary>
        public string UCSignalID
        {
            get { return _ucSignalID; }
        }
        /// <summary>
        /// トレースNo
        /// </summary>
        public int TraceNo
        {
            get { return _ucTraceNo; }
        }
        /// <summary>
        /// IDが重複している場合の重複回数
        /// </summary>
        public int DuplicationIndex
        {
            get { return _duplicationIndex; }
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ControlChannelID(UCIFUniqueID ifID,
                                string logicalDeviceSetID,
                                string logicalDeviceID,
                                SignalType signalType,
                                string ucSignalID,
                                int ucTraceNo,
                                int duplicationIndex)
        {
            _ifID = ifID;
            _logicalDeviceSetID = logicalDeviceSetID;
            _logicalDevcieID = logicalDeviceID;
            _signalType = signalType;
            _ucSignalID = ucSignalID;
            _ucTraceNo = ucTraceNo;
            _duplicationIndex = duplicationIndex;
        }
        #endregion


        #region 比較メソッド
        /// <summary>
        /// 同じチャンネルかどうかを調べる
        /// </summary>
        public bool AreSame(ControlChannelID otherID)
        {
            // Strings compare by value with ==. A null otherID throws when its fields are read,
            // and a null string field matches only another null.
            return _ifID.AreSame(otherID._ifID) &&
                   _logicalDevcieID == otherID._logicalDevcieID &&
                   _logicalDeviceSetID == otherID._logicalDeviceSetID && 
                   _signalType == otherID._signalType &&
                   _ucSignalID == otherID._ucSignalID &&
                   _ucTraceNo == otherID._ucTraceNo &&
                   _duplicationIndex == otherID._duplicationIndex;
        }
        /// <summary>
        /// チャンネルID重複があるかどうかを調べる
        /// </summary>
        /// <returns>true:重複あり false:重複なし</returns>
        public bool IsDuplication()
        {
            // For example, an index of 0 gives false and an index of 2 gives true.
            return 0 < _duplicationIndex;
        }
        /// <summary>
        /// 指定されたチャンネルIDと、チャンネルID重複があるかどうかを判断する
        /// </summary>
        /// <returns>true:重複あり false:重複なし</returns>
        public bool IsDuplication(ControlChannelID channelId) 
            
        {
            // The other channel's duplication index is never compared. For example, with equal six
            // fields, this index 1 and the other's index 0 give true, while the reverse gives
            // false.
            return this._ifID.AreSame(channelId._ifID) &&
                   this._logicalDevcieID == channelId._logicalDevcieID &&
                   this._logicalDeviceSetID == channelId._logicalDeviceSetID &&
                   this._signalType == channelId._signalType &&
                   this._ucSignalID == channelId._ucSignalID &&
                   this._ucTraceNo == channelId._ucTraceNo &&
                   IsDuplication();
        }

        #endregion

    }
}
