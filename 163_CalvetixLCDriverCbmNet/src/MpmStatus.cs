namespace Calvetix.LCDriver.CbmNet
{

    /// <summary>
    /// MPMX state info. <para/>
    /// MPMX現況情報.
    /// </summary>
    public class MpmStatus
    {

        #region private field.

        /// <summary>
        /// Number of bytes.[byte]. <para/>
        /// バイト数.[byte].
        /// </summary>
        private const int BASIZE = 5616;

        /// <summary>
        /// Buffer of information. <para/>
        /// 情報バッファ.
        /// </summary>
        private byte[] _baData;

        /// <summary>
        /// MPMX sensor state information array. <para/>
        /// MPMXセンサ状態情報配列.
        /// </summary>
        private MpmSensorStatus[] _sensorStatus;

        /// <summary>
        /// Number of sensor. <para/>
        /// センサ数.
        /// </summary>
        private const int SENSORNUM = 12;

        #endregion

        #region constructor 

        /// <summary>
        /// Private constructor. <para/>
        /// 非公開コンストラクタ.
        /// </summary>
        /// <param name="data">
        /// Byte array for building. <para/>
        /// 構築に使用するバイト配列.
        /// </param>
        private MpmStatus(byte[] data)
        {
            // Holds the buffer as given, so only FromByteArray should call this, after it has made
            // a private copy of exactly BASIZE bytes.
            _baData = data;
        }

        /// <summary>
        /// Get a new object created from byte array. <para/>
        /// バイト配列から構築した新規オブジェクトを取得します.
        /// </summary>
        /// <param name="buffer">
        /// Original byte array. <para/>
        /// 元となるバイト配列.
        /// </param>
        /// <param name="index">
        /// Index of starting construction by buffer. <para/>
        /// bufferを構築を始める位置のインデックス.
        /// </param>
        /// <returns>
        /// Object created for the argument, or null when the arguments are invalid. <para/>
        /// 引数をもとに構築したオブジェクト.
        /// </returns>
        public static MpmStatus FromByteArray(byte[] buffer, int index = 0)
        {

            //No buffer or byte array of invalid design value.
            //バッファなしか、または、不正な設計値のバイト配列.
            if ((buffer == null) || (index < 0))
            {
                // Returns null rather than throwing, so every caller must check the result before
                // using it.
                return null;
            }

            //Enough array size is not secured.
            //配列サイズの確保が足りていない.
            if ((buffer.Length - index) < BASIZE)
            {
                // The record has a fixed size, so a short buffer is refused outright instead of
                // being read in part. For example, a 5616-byte buffer only works with index 0.
                return null;
            }

            //Copy because it can not be changed externally more.
            //これ以上、外部から変更が出来ないようにするためコピー.
            byte[] baBuf = new byte[BASIZE];
            // Takes only BASIZE bytes from index, so any bytes after the record are left out of
            // the copy.
            System.Array.Copy(buffer, index, baBuf, 0, BASIZE);

            // Every property reads from this private copy, so later changes to the caller's buffer
            // never show up here.
            return new MpmStatus(baBuf);
        }

        #endregion

        #region public property

        /// <summary>
        /// Get vendor ID. <para/>
        /// ベンダID取得.
        /// </summary>
        public string VendorID
        {
            get
            {
                // The first 16 bytes hold ASCII text. A NUL byte ends the value early, and a field
                // that fills all 16 bytes has no NUL at all.
                string ret = System.Text.Encoding.ASCII.GetString(_baData, 0, 16);

                // Cuts the string at the first NUL, so any padding after it is dropped. With no
                // NUL, the full 16 characters are kept.
                int idx = ret.IndexOf('\0');
                if (idx >= 0)
                {
                    ret = ret.Remove(idx);
                }
                return ret;
            }
        }

        /// <summary>
        /// Get product name acquisition. <para/>
        /// 商品名称取得.
        /// </summary>
        public string ProductName
        {
            get
            {
                // Same 16-byte, NUL-ended ASCII layout as VendorID, starting at offset 16.
                string ret = System.Text.Encoding.ASCII.GetString(_baData, 16, 16);
                int idx = ret.IndexOf('\0');
                if (idx >= 0)
                {
                    ret = ret.Remove(idx);
                }
                return ret;
            }
        }

        /// <summary>
        /// Get version information. <para/>
        /// バージョン情報取得.
        /// </summary>
        public string VersionNo
        {
            get
            {
                // Same 16-byte, NUL-ended ASCII layout, starting at offset 32.
                string ret = System.Text.Encoding.ASCII.GetString(_baData, 32, 16);
                int idx = ret.IndexOf('\0');
                if (idx >= 0)
                {
                    ret = ret.Remove(idx);
                }
                return ret;
            }
        }

        /// <summary>
        /// Get lot number. <para/>
        /// ロット番号取得.
        /// </summary>
        public string SerialNo
        {
            get
            {
                // Same 16-byte, NUL-ended ASCII layout, starting at offset 48.
                string ret = System.Text.Encoding.ASCII.GetString(_baData, 48, 16);
                int idx = ret.IndexOf('\0');
                if (idx >= 0)
                {
                    ret = ret.Remove(idx);
                }
                return ret;
            }
        }

        /// <summary>
        /// Manufacturing date time get. <para/>
        /// 製造日時取得.
        /// </summary>
        public uint ManufacturedDate
        {
            get
            {
                // The raw 32-bit value is returned without converting it to a date. BitConverter
                // reads it in the host's byte order.
                return System.BitConverter.ToUInt32(_baData, 64);
            }
        }

        /// <summary>
        /// Time get. <para/>
        /// 経過時間取得.
        /// </summary>
        public uint ElapsedTime
        {
            get
            {
                return System.BitConverter.ToUInt32(_baData, 68);
            }
        }

        /// <summary>
        /// Local date time (date) date acquisition. <para/>
        /// ローカル日時(日付)日付取得.
        /// </summary>
        public uint Date
        {
            get
            {
                return System.BitConverter.ToUInt32(_baData, 72);
            }
        }

        /// <summary>
        /// Local date time (time) time get. <para/>
        /// ローカル日時(時刻)時刻取得.
        /// </summary>
        public uint Time
        {
            get
            {
                return System.BitConverter.ToUInt32(_baData, 76);
            }
        }

        /// <summary>
        /// Get identification number. <para/>
        /// 識別番号取得.
        /// </summary>
        public ushort Id
        {
            get
            {
                // Bytes 82 to 95 come after this field and before Status, and no property reads
                // them.
                return System.BitConverter.ToUInt16(_baData, 80);
            }
        }

        /// <summary>
        /// Get state. <para/>
        /// 状態取得.
        /// </summary>
        public short Status
        {
            get
            {
                return System.BitConverter.ToInt16(_baData, 96);
            }
        }

        /// <summary>
        /// Sensor ready acquisition. <para/>
        /// センサレディ取得.
        /// </summary>
        public ushort SensorReady
        {
            get
            {
                return System.BitConverter.ToUInt16(_baData, 98);
            }
        }

        /// <summary>
        /// Board recognition state acquisition. <para/>
        /// Board認識状態取得.
        /// </summary>
        public ushort BoardRecognized
        {
            get
            {
                return System.BitConverter.ToUInt16(_baData, 110);
            }
        }

        /// <summary>
        /// Sensor use acquisition. <para/>
        /// センサ使用状態取得.
        /// </summary>
        public uint SensorUse
        {
            get
            {
                return System.BitConverter.ToUInt32(_baData, 112);
            }
        }

        /// <summary>
        /// Get MPMX sensor status. <para/>
        /// センサ状態オブジェクト配列取得.
        /// </summary>
        public MpmSensorStatus[] SensorStatus
        {
            get
            {
                if (_sensorStatus == null)
                {
                    // The sensor objects are built on first use and then cached, so they always
                    // refer to the same private copy of the data.
                    _sensorStatus = new MpmSensorStatus[SENSORNUM];
                    for (int idx = 0; idx < SENSORNUM; idx++)
                    {
                        //As required to create an object
                        _sensorStatus[idx] = new MpmSensorStatus(_baData, 116 + (456 * idx));
                    }
                }

                //Since it is read-only, I do a Clone

                return (MpmSensorStatus[])_sensorStatus.Clone();
            }
        }

        public short Privilege
        {
            get
            {
                // This is the last field read. Its two bytes end at 5602, inside the 5616-byte
                // record.
                return System.BitConverter.ToInt16(_baData, 5600);
            }
        }

        #endregion

    }
}
