using System;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// Cell memory control information. <para/>
    /// セルメモリ制御情報.
    /// </summary>
    public class PdaCellMemory
    {
        #region private member

        /// <summary>
        /// Number of bytes. <para/>
        /// バイト数.
        /// </summary>
        private const int BASIZE = 256;

        /// <summary>
        /// Information version information. <para/>
        /// 情報バージョン情報.
        /// </summary>
        private int _infoVersion;

        /// <summary>
        /// Cell identification number. <para/>
        /// セル識別番号.
        /// </summary>
        private string _id;

        /// <summary>
        /// Parts number. <para/>
        /// 部品番号.
        /// </summary>
        private string _partsNumber;

        /// <summary>
        /// Model name. <para/>
        /// 型式名.
        /// </summary>
        private string _modelName;

        /// <summary>
        /// cell type. <para/>
        /// セル種別.
        /// </summary>
        private string _type;
        /// <summary>
        /// cell function. <para/>
        /// セル機能.
        /// </summary>
        private uint _function;

        /// <summary>
        /// Cell volume. <para/>
        /// セル内部容積.
        /// </summary>
        private uint _volume;

        /// <summary>
        /// Optical path length. <para/>
        /// 光路長.
        /// </summary>
        private uint _optLength;

        /// <summary>
        /// Pressure capacity. <para/>
        /// 混入耐圧.
        /// </summary>
        private uint _pressureCapacity;

        /// <summary>
        /// Inlet capacity. <para/>
        /// 入口側流路容積.
        /// </summary>
        private uint _entranceVolume;

        /// <summary>
        /// Outlet capacity. <para/>
        /// 出口側流路容積.
        /// </summary>
        private uint _exitVolume;

        /// <summary>
        /// Operating time. <para/>
        /// 稼動時間.
        /// </summary>
        private int _opComp;

        /// <summary>
        /// Last used date. <para/>
        /// 最終使用日付.
        /// </summary>
        private uint _opCompDate;

        #endregion

        #region public member

        /// <summary>
        /// Get information version. <para/>
        /// 情報バージョン取得.
        /// </summary>
        public int InfoVersion
        {
            get { return _infoVersion; }
        }

        /// <summary>
        /// Get cell serial number. <para/>
        /// セル製造番号取得.
        /// </summary>
        public string ID
        {
            get { return _id; }
        }

        /// <summary>
        /// Part number acquisition. <para/>
        /// 部品番号取得.
        /// </summary>
        public string PartsNumber
        {
            get { return _partsNumber; }
        }

        /// <summary>
        /// Model acquisition. <para/>
        /// 型式取得.
        /// </summary>
        public string ModelName
        {
            get { return _modelName; }
        }

        /// <summary>
        /// Type acquisition. <para/>
        /// 種別取得.
        /// </summary>
        public string Type
        {
            get { return _type; }
        }

        /// <summary>
        /// Acquisition function. <para/>
        /// 機能取得.
        /// </summary>
        public uint Function
        {
            get { return _function; }
        }

        /// <summary>
        /// Internal volume acquisition. <para/>
        /// 内部容積取得.
        /// </summary>
        public uint Volume
        {
            get { return _volume; }
        }

        /// <summary>
        /// Optical path length acquisition. <para/>
        /// 光路長取得.
        /// </summary>
        public uint OptLength
        {
            get { return _optLength; }
        }

        /// <summary>
        /// [To get pressure capacity. <para/>
        /// 混入耐圧取得.
        /// </summary>
        public uint PressureCapacity
        {
            get { return _pressureCapacity; }
        }

        /// <summary>
        /// The acquisition capacity of the inlet side. <para/>
        /// 入口側流路容積取得.
        /// </summary>
        public uint EntranceVolume
        {
            get { return _entranceVolume; }
        }

        /// <summary>
        /// Flow path volume on the outlet side acqisition. <para/>
        /// 出口側流路容積取得.
        /// </summary>
        public uint ExitVolume
        {
            get { return _exitVolume; }
        }

        /// <summary>
        /// Get operation time. <para/>
        /// 稼働時間取得.
        /// </summary>
        public int OpComp
        {
            get { return _opComp; }
        }

        /// <summary>
        /// Last used date acquisition. <para/>
        /// 最終使用日付取得.
        /// </summary>
        public uint OpCompDate
        {
            get { return _opCompDate; }
        }

        /// <summary>
        /// Get cell control information from byte array. <para/>
        /// バイト配列からセル制御情報を取得します.
        /// </summary>
        /// <param name="bytes">
        /// Byte array. <para/>
        /// バイト配列.
        /// </param>
        /// <param name="index">
        /// Start point. <para/>
        /// 開始位置.
        /// </param>
        /// <returns>Generated information. <para/>生成した情報.</returns>
        public static PdaCellMemory FromByteArray(byte[] bytes, int index = 0)
        {
            // If the input is null or too short, the strings stay null, not empty. Clear sets them
            // to empty instead.
            PdaCellMemory obj = new PdaCellMemory();
            ConvertFromByteArray(obj, bytes, index);

            return obj;
        }

        /// <summary>
        /// Generate information itself from byte array. <para/>
        /// 自身をバイト配列から生成します.
        /// </summary>
        /// <param name="bytes">
        /// Byte array. <para/>
        /// バイト配列.
        /// </param>
        /// <param name="index">
        /// Start point. <para/>
        /// 開始位置.
        /// </param>
        public void SetByteArray(byte[] bytes, int index = 0)
        {
            // If the input is null or too short, the earlier values are kept. Call Clear first for
            // a known empty state.
            ConvertFromByteArray(this, bytes, index);
        }
        #endregion

        #region public method

        /// <summary>
        /// Cell control information initialization. <para/>
        /// セル制御情報の初期化.
        /// </summary>
        public void Clear()
        {
            // After this, every string is empty, never null, and every number is 0.
            this._infoVersion = 0;
            this._id = String.Empty;
            this._partsNumber = String.Empty;
            this._modelName = String.Empty;
            this._type = String.Empty;
            this._function = 0;
            this._volume = 0;
            this._optLength = 0;
            this._pressureCapacity = 0;
            this._entranceVolume = 0;
            this._exitVolume = 0;
            this._opComp = 0;
            this._opCompDate = 0;
            
        }
        #endregion

        #region private method

        /// <summary>
        /// Share processing that generates information itself from byte array. <para/>
        /// 自身をバイト配列から生成する共有処理.
        /// </summary>
        /// <param name="obj">
        /// Save destination. <para/>
        /// 格納先.
        /// </param>
        /// <param name="bytes">
        /// Byte array. <para/>
        /// バイト配列.
        /// </param>
        /// <param name="index">
        /// Start point. <para/>
        /// 開始位置.
        /// </param>
        private static void ConvertFromByteArray(PdaCellMemory obj, byte[] bytes, int index = 0)
        {
            int len = 0;
            if (bytes != null)
            {
                // A null array counts as length 0, so it fails the size check.
                len = bytes.Length - index;
            }

            // Needs 256 bytes, although the fields read end at byte 108.
            if (len >= BASIZE)
            {
                //information version
                obj._infoVersion = bytes[index];

                //cell identification number
                obj._id = GetString(bytes, index + 4, 16);

                //part number
                obj._partsNumber = GetString(bytes, index + 20, 16);

                //model name
                obj._modelName = GetString(bytes, index + 36, 32);

                //cell type
                obj._type = GetString(bytes, index + 68, 8);

                //cell function
                obj._function = BitConverter.ToUInt32(bytes, index + 76);

                //cell volume
                obj._volume = BitConverter.ToUInt32(bytes, index + 80);

                //Optical path length
                obj._optLength = BitConverter.ToUInt32(bytes, index + 84);

                //pressure capacity
                obj._pressureCapacity = BitConverter.ToUInt32(bytes, index + 88);

                //inlet capacity
                obj._entranceVolume = BitConverter.ToUInt32(bytes, index + 92);

                //outlet capacity
                obj._exitVolume = BitConverter.ToUInt32(bytes, index + 96);

                //operating time
                obj._opComp = BitConverter.ToUInt16(bytes, index + 100);

                //last used date
                obj._opCompDate = BitConverter.ToUInt32(bytes, index + 104);
            }
        }

        /// <summary>
        /// Get string. <para/>
        /// 文字列を取得します.
        /// </summary>
        /// <param name="bytes">
        /// Byte array. <para/>
        /// バイト配列.
        /// </param>
        /// <param name="index">
        /// Start point. <para/>
        /// 開始位置.
        /// </param>
        /// <param name="count">
        /// Number of bytes. <para/>
        /// バイト数.
        /// </param>
        /// <returns>String. <para/>文字列.</returns>
        private static string GetString(byte[] bytes, int index, int count)
        {
            // ASCII decoding of the fixed-width field. A field with no NUL byte gives exactly
            // count characters.
            string str = System.Text.Encoding.ASCII.GetString(bytes, index, count);

            // Cuts at the first NUL, so text after it is ignored.
            int tmpidx = str.IndexOf('\0');
            if (tmpidx >= 0)
            {
                str = str.Remove(tmpidx);
            }

            return str;
        }
        #endregion
    }
}
