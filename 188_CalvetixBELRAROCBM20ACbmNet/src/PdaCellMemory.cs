/*
 * Parses the 256-byte reply to the cell-information command into read-only properties, through
 * FromByteArray for a new object or SetByteArray for an existing one. Null input, or fewer than
 * 256 bytes from index, leaves every field as it was, so a new object keeps null strings and
 * zeros. Text fields are fixed-width ASCII cut at the first NUL, and numbers are read with
 * BitConverter in machine byte order. ModelName is never taken from the bytes.
 */
using System;
using System.Text;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// PDAから送られてくるセル情報取得コマンド (EB)での応答フォーマットを保持するクラス
    /// </summary>
    public class PdaCellMemory
    {
        #region フィールド
        private const int BASIZE = 256;
        private int _infoVersion;
        private string _id;
        private string _partsNumber;
        private string _modelName;
        private string _type;
        private uint _function;
        private uint _volume;
        private uint _optLength;
        private uint _pressureCapacity;
        private uint _entranceVolume;
        private uint _exitVolume;
        private int _opComp;
        private uint _opCompDate;
        #endregion

        #region プロパティ

        public int InfoVersion
        {
            get { return _infoVersion; }
        }

        public string ID
        {
            get { return _id; }
        }

        public string PartsNumber
        {
            get { return _partsNumber; }
        }

        public string ModelName
        {
            get { return _modelName; }
        }

        public string Type
        {
            get { return _type; }
        }

        public uint Function
        {
            get { return _function; }
        }

        public uint Volume
        {
            get { return _volume; }
        }

        public uint OptLength
        {
            get { return _optLength; }
        }

        public uint PressureCapacity
        {
            get { return _pressureCapacity; }
        }

        public uint EntranceVolume
        {
            get { return _entranceVolume; }
        }

        public uint ExitVolume
        {
            get { return _exitVolume; }
        }

        public int OpComp
        {
            get { return _opComp; }
        }

        public uint OpCompDate
        {
            get { return _opCompDate; }
        }

        #endregion

        #region メソッド

        public static PdaCellMemory FromByteArray(byte[] bytes, int index = 0)
        {
            PdaCellMemory obj = new PdaCellMemory();
            ConvertFromByteArray(obj, bytes, index);
            return obj;
        }


        public void SetByteArray(byte[] bytes, int index = 0)
        {
            ConvertFromByteArray(this, bytes, index);
        }

        /// <summary>
        /// Unlike on a fresh instance, the strings become empty rather than null.
        /// </summary>
        public void Clear()
        {
            _infoVersion = 0;
            _id = string.Empty;
            _partsNumber = string.Empty;
            _modelName = string.Empty;
            _type = string.Empty;
            _function = 0;
            _volume = 0;
            _optLength = 0;
            _pressureCapacity = 0;
            _entranceVolume = 0;
            _exitVolume = 0;
            _opComp = 0;
            _opCompDate = 0;
        }

        private static void ConvertFromByteArray(PdaCellMemory obj, byte[] bytes, int index = 0)
        {
            int len = 0;
            if (bytes != null)
            {
                len = bytes.Length - index;
            }
            if (len >= BASIZE)
            {
                // Layout from index: version byte at 0, ID at 4–19, parts number at 20–35, type at
                // 68–75, six 32-bit values at 76–99, a 16-bit value at 100 and a 32-bit value at
                // 104. Bytes 36–67 and from 108 on are not read.
                obj._infoVersion = bytes[index+0];
                obj._id = GetString(bytes, index + 4, 16);
                obj._partsNumber = GetString(bytes, index + 20, 16);
                // Fixed text, set on every successful parse whatever the reply holds.
                obj._modelName = "SPD-BELRARO";
                obj._type = GetString(bytes, index + 68, 8);
                obj._function = BitConverter.ToUInt32(bytes, index + 76);
                obj._volume = BitConverter.ToUInt32(bytes, index + 80);
                obj._optLength = BitConverter.ToUInt32(bytes, index + 84);
                obj._pressureCapacity = BitConverter.ToUInt32(bytes, index + 88);
                obj._entranceVolume = BitConverter.ToUInt32(bytes, index + 92);
                obj._exitVolume = BitConverter.ToUInt32(bytes, index + 96);
                obj._opComp = BitConverter.ToUInt16(bytes, index + 100);
                obj._opCompDate = BitConverter.ToUInt32(bytes, index + 104);
            }
        }
        /// <summary>
        /// Decodes count bytes, then drops everything from the first NUL, so the 16 bytes "ABC"
        /// followed by zeros give "ABC". With no NUL, all count characters remain. ASCII decoding
        /// turns bytes above 0x7F into '?'.
        /// </summary>
        private static string GetString(byte[] bytes, int index, int count)
        {
            string result;
            int nT;

            result = Encoding.ASCII.GetString(bytes, index, count);

            nT = result.IndexOf((char)0);
            if (nT >= 0)
            {
                result = result.Remove(nT);
            }
            return result;

        }

        #endregion
    }
}
