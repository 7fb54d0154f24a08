/*
 * Builds a pre-program file record: two 0xff bytes, the file number, a length byte counting the
 * whole record, then the program bytes. Without a program it yields a 5-byte record whose only
 * body byte is 0xe4, the byte PreProg emits for end.
 */
using System;

namespace Calvetix.LCDriver.CbmNet {
    public class LPRP {
        public const int MAXPREFILE = 20;
        public const int MAXPREPROG = 251;

        private byte _fileNo;
        private byte _size;
        private byte[] _baProg;

        public byte FileNo {
            get { return _fileNo; }
            set { _fileNo = value; }
        }

        public LPRP() {
            _fileNo = 0;
            _size = 0;
            _baProg = null;
        }

        public byte[] ToByteArray() {
            if (_baProg == null) {
                return new byte[]{0xff, 0xff, _fileNo, 5, 0xe4};
            }

            byte[] buffer;
            buffer = new byte[_size + 4];
            buffer[0] = 0xff;
            buffer[1] = 0xff;
            buffer[2] = _fileNo;
            buffer[3] = (byte)(_size + 4);
            Array.Copy(_baProg, 0, buffer, 4, _size);

            return buffer;
        }

        public void SetProgram(byte[] program, int size) {
            // The size is kept as a byte and the record adds 4; e.g. 20 program bytes give a
            // 24-byte record with length byte 24.
            _size = (byte)size;
            _baProg = new byte[_size];
            Array.Copy(program, _baProg, _size);
        }
    }
}
