/*
 * Parses a binary error log made of fixed 20-byte records into ErrorLogData entries. SetBytes on
 * the outer class keeps a copy of the file bytes, rejects a length that is not a multiple of 20,
 * and then decodes the records in order. It stops at the first record that fails to decode or has
 * error code 0, and that point is the end of the log. Each record carries six 16-bit local
 * date-time fields, a 16-bit code, 16 bits of padding and a 32-bit float, and the date is
 * converted to UTC. ErrorLogDataList returns a copy of the list of decoded records.
 */
using Calvetix.TalleDex.DALTENIX.DataClass;
using System;
using System.Collections.Generic;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.TalleDex.DALTENIX.FileTransferData
{
    /// <summary>
    ///  Data file of the Error log
    /// </summary>
    class ErrorLogReadData: IFileReadData
    {        
        #region Inner Class
        /// <summary>
        ///  One error log data class
        /// </summary>
        internal class ErrorLogData
        {
			private ushort _errorCode = 0;
            private float _errorValue = 0;
            /// <summary>
            /// Set at construction, so a record whose date fields do not form a valid date keeps
            /// the time at which it was constructed.
            /// </summary>
            private System.DateTime _utcDateTime = DateTime.UtcNow;
            
            /// <summary>
            /// ＵＴＣ日時 (Error generating time, UTC based)
            /// </summary>
            public System.DateTime UtcDateTime
            {
                get { return this._utcDateTime; }
            }

            /// <summary>
            /// Error Code
            /// </summary>
            public ushort ErrorCode
            {
                get { return this._errorCode; }
            }

            /// <summary>
            /// Error value (Ex: Flow value, Pressure value etc)
            /// </summary>
            public float ErrorValue
            {
                get { return this._errorValue; }
            }

            #region Methods
            /// <summary>
            /// Get one data structure size.
            /// </summary>
            public static int GetDataSize()
            {
                int totalSize = 0;
                // The total is 12 + 2 + 2 + 4 = 20 bytes per record, which both SetBytes overloads
                // and the outer file-size check depend on.
                totalSize += 12; //年月日時分秒(2 byte * 6 = 12)
                // This is the error code at offset 12.
                totalSize += 2;
                // These are the two padding bytes at offset 14.
                totalSize += 2;
                // This is the float value at offset 16.
                totalSize += 4;
                return totalSize;
            }

            /// <summary>
            /// バイト配列からの値設定
            /// </summary>
            public bool SetBytes(byte[] bytes)
            {
                // Only a buffer of exactly 20 bytes is accepted; any other length returns false
                // and leaves the fields untouched.
                if (bytes.Length != ErrorLogData.GetDataSize())
                {
                    return false;
                }

                try
                {                    
                    // BitConverter uses the machine's byte order, so on a little-endian machine
                    // the bytes 0x0C 0x00 read as 12.
                    short year = BitConverter.ToInt16(bytes, 0);             //記録日時(年)
                    short mon = BitConverter.ToInt16(bytes, 2);              //記録日時(月)
                    short day = BitConverter.ToInt16(bytes, 4);              //記録日時(日)
                    short hour = BitConverter.ToInt16(bytes, 6);             //記録日時(時)
                    short min = BitConverter.ToInt16(bytes, 8);              //記録日時(分)
                    short sec = BitConverter.ToInt16(bytes, 10);             //記録日時(秒)

                    this._errorCode = BitConverter.ToUInt16(bytes, 12);      //エラーコード
                    UInt16 dummy = BitConverter.ToUInt16(bytes, 14);         //アライン調整用(予備)
                    this._errorValue = BitConverter.ToSingle(bytes, 16);     //エラー発生時の監視値（流量／圧力／温度等）

                    try
                    {
                        // Invalid parts such as month 0 throw here and are ignored. The record
                        // still returns true, and ToUniversalTime uses the local machine's time
                        // zone.
                        DateTime localDateTime = new DateTime(year, mon, day, hour, min, sec, DateTimeKind.Local);
                        this._utcDateTime = localDateTime.ToUniversalTime();
                    }
                    catch (Exception)
                    {
                        // Nothing to do.
                    }
                }
                catch (Exception)
                {
                    // Reached only if a decode step itself throws; the date-time failure has
                    // already been handled by the inner catch.
                    return false;
                }

                return true;
            }

            /// <summary>
            /// バイト配列の指定位置からの値設定
            /// </summary>
            /// <param name="bytes">読み込み元のバイト配列</param>
            /// <param name="startIndex">読み込み開始位置</param>
            public bool SetBytes(byte[] bytes, int startIndex)
            {
                bool retValue = false;
                try
                {
                    // BlockCopy throws when fewer than 20 bytes remain after startIndex, and that
                    // exception is turned into false.
                    byte[] byData = new byte[ErrorLogData.GetDataSize()];
                    Buffer.BlockCopy(bytes, startIndex, byData, 0, ErrorLogData.GetDataSize());
                    retValue = this.SetBytes(byData);
                }
                catch (Exception)
                {
                    return false;
                }
                return retValue;
            }
            #endregion 
        }

        #endregion

        #region Private field
        /// <summary>
        /// This list is never cleared, so a second call to SetBytes appends its records after those
        /// from the first.
        /// </summary>
        private List<ErrorLogData> _list = new List<ErrorLogData>();
        private bool _valid = false;
        private byte[] _bytes = null;
        #endregion        

        #region Public property
        public List<ErrorLogData> ErrorLogDataList
        {
            // A new list is returned, but it holds the same ErrorLogData objects.
            get { return new List<ErrorLogData>(this._list); }
        }
        #endregion

        #region Interface : IFileReadData
        /// <summary>
        /// IFileReadData.IsValid
        /// </summary>
        public bool IsValid
        {
          get { return this._valid; }
        }
        /// <summary>
        /// IFileReadData.FileSize
        /// </summary>
        public int FileSize
        {
            // This is 0 before SetBytes. Once SetBytes has run, it is the full input length even
            // when that call returned false.
            get { return this._bytes == null ? 0 : this._bytes.Length; }
        }
        /// <summary>
        /// IFileReadData.SetBytes
        /// </summary>        
        /// <param name="bytes">ファイルの内容</param>
        public bool SetBytes(byte[] bytes)
        {
            // The copy is made before the size check, so a rejected buffer still sets FileSize
            // while _valid keeps its earlier value.
            this._bytes = new byte[bytes.Length];
            Buffer.BlockCopy(bytes, 0, this._bytes, 0, bytes.Length);
			
            // ファイルサイズチェック
            int dataSize = ErrorLogData.GetDataSize();
            if ((bytes.Length % dataSize) != 0)
            {
                return false;
            }

            // For example, 60 bytes give 3 records. If the second record has code 0, only the
            // first is added.
            int dataCount = bytes.Length/dataSize;
            for (int i = 0; i < dataCount; i++)
            {
                ErrorLogData data = new ErrorLogData();
                bool bRet = data.SetBytes(this._bytes, i * dataSize);
				// If error code == 0, it represents the end of error log data.
                if (!bRet || data.ErrorCode == 0)
                {
					// Records after the first one that fails or has code 0 are never read.
					break;
                }
				this._list.Add(data);
            }

            // check is ok
            this._valid = true;
            // The data is marked valid whenever the length check passed, even if no record was
            // added.
            return true;
        }
        #endregion                                                                                                                                                                                        
	}
}
