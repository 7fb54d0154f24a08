/*
 * Reads and writes a rack file made of one count byte followed by fixed 67-byte RckDef records.
 * FromByteArray ignores the count byte and derives the record count from the buffer length, while
 * CreateFile writes the list size into that byte.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LCDriver.CbmNet {
    // LCRack.rckファイル
    public class LRCK {
        public int Count { get { return _rckDefList.Count; } }
        /// <summary>
        /// A new array each call, but holding the same RckDef objects, so edits to an element reach
        /// this rack.
        /// </summary>
        public RckDef[] Rack { get { return _rckDefList.ToArray(); } }

        public void AddRack(RckDef rack) {
            _rckDefList.Add(rack);
        }

        private List<RckDef> _rckDefList;
        public LRCK() {
            _rckDefList = new List<RckDef>();
        }

        public static LRCK FromByteArray(byte[] buffer) {
            var ins = new LRCK();

            if (buffer == null) { return ins; }

            var bufSize = buffer.Length;
            // Anything shorter than the count byte plus one full record yields an empty rack.
            if (bufSize < RckDef.UCKDEFSIZE + 1) { return ins; }

            // 一つ以上の場合対策
            int cnt = (bufSize - 1) / RckDef.UCKDEFSIZE;
            int pos = 1;

            for (int i = 0; i < cnt; i++) {
                if (pos + RckDef.UCKDEFSIZE > bufSize) { break; }
                ins._rckDefList.Add(RckDef.FromByteArray(buffer, pos));
                pos += RckDef.UCKDEFSIZE;
            }

            return ins;
        }

        public static byte[] CreateFile(List<RckDef> rackdefs) {
            byte[] buffer;
            // Null or empty input still produces a file: a single zero count byte.
            if (rackdefs == null || rackdefs.Count == 0) {
                buffer = new byte[1];
                buffer[0] = 0;
                return buffer;
            }

            var size = rackdefs.Count;

            buffer = new byte[1 + size * RckDef.UCKDEFSIZE];
            buffer[0] = (byte)size;
            int pos = 1;
            foreach (var def in rackdefs) {
                Array.Copy(def.ByteArray, 0, buffer, pos, RckDef.UCKDEFSIZE);
                pos += RckDef.UCKDEFSIZE;
            }
            return buffer;
        }

    }
}
