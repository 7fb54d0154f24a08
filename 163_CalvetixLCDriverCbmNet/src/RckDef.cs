/*
 * Wraps one 67-byte rack record: ID, CODE and NDLSTK bytes at offsets 0 to 2 and a 64-byte UTF-8
 * memo from offset 3. The properties read and write the backing array in place, which LRCK copies
 * into files and fills from them.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Calvetix.LCDriver.CbmNet {
    // LCRack.rckファイル内の1要素
    public class RckDef {
        public const byte RACKID_RACKA = 20;
        public const byte RACKID_RACKB = 21;
        public const byte RACKID_RACKC = 22;
        public const byte RACKID_RACKD = 23;
        public const byte RACKID_RACKE = 24;
        public const byte RACKID_RACKF = 25;

        public const byte RACKID_CONTROL = 0;

        internal const int UCKDEFSIZE = 67;
        private const int MEMOSIZE = 64;

        private const int IDX_ID = 0;
        private const int IDX_CODE = 1;
        private const int IDX_NDLSTK = 2;
        private const int IDX_MEMO = 3;

        private byte[] _baData;
        public byte ID { get { return _baData[IDX_ID]; } set { _baData[IDX_ID] = value; } }
        public byte CODE { get { return _baData[IDX_CODE]; } set { _baData[IDX_CODE] = value; } }
        public byte NDLSTK { get { return _baData[IDX_NDLSTK]; } set { _baData[IDX_NDLSTK] = value; } }
        public string MEMO {
            get {
                // Decodes all 64 bytes and cuts at the first NUL, so a memo that fills the field
                // needs no terminator.
                var str = Encoding.UTF8.GetString(_baData, IDX_MEMO, MEMOSIZE);
                var pos = str.IndexOf('\0');
                if (pos >= 0) { str = str.Remove(pos); }
                return str;
            }
            set {
                // Clears the field first so a shorter memo leaves no old bytes behind; encoded
                // text past 64 bytes is cut off.
                var buf = Encoding.UTF8.GetBytes(value);
                var size = buf.Length;
                if (size > MEMOSIZE) { size = MEMOSIZE; }
                Array.Clear(_baData, IDX_MEMO, MEMOSIZE);
                Array.Copy(buf, 0, _baData, IDX_MEMO, size);
            }
        }
        public byte[] ByteArray {
            // The getter hands out the live backing array, so writes through it change this
            // record, while ToByteArray returns a copy. The setter needs at least 67 source bytes.
            get { return _baData; } set { Array.Copy(value, 0, _baData, 0, UCKDEFSIZE); }
        }

        public RckDef() {
            _baData = new byte[UCKDEFSIZE];
        }

        /// <summary>
        /// Copies up to 67 bytes starting at index; a shorter remainder leaves the rest of the
        /// record zero.
        /// </summary>
        public static RckDef FromByteArray(byte[] buffer, int index = 0) {
            var ins = new RckDef();
            var size = buffer.Length - index;
            if (size > UCKDEFSIZE) { size = UCKDEFSIZE; }
            Array.Copy(buffer, index, ins._baData, 0, size);
            return ins;
        }

        public byte[] ToByteArray() {
            return (byte[])_baData.Clone();
        }
    }
}
