/*
 * Builds the binary payload of a schedule file. It starts with a header of two shorts, the row
 * count and a connection value, followed by one fixed 20-byte record per row. Rows come from
 * samples through AddInjectionInfo or are added directly, and GetBytes lays them out in insertion
 * order. HasWriteData and ClearData let the file-transfer side skip empty schedules and reuse the
 * builder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Calvetix.TalleDex.DALTENIX.DataClass;

namespace Calvetix.TalleDex.DALTENIX.Schedule
{
    class Schedule2FileData : FileTransferData.IFileWriteData
    {
        /// <summary>
        /// Sentinel vial numbers; of these, only VIALNO_NOTINJECT is written by this class, for
        /// blank samples.
        /// </summary>
        public static short VIALNO_NOTINJECT = -1;
        public static short VIALNO_AOCNOTEXECUTE = 0;
        public static short VIALNO_AOCNOUSE = -2;

        /// <summary>
        /// Written as the second header short; nothing here changes it, so the header always
        /// carries 1.
        /// </summary>
        private short _connection = 1;
        private List<RowData> _listRowData = new List<RowData>();

        public int RowCount
        {
            get { return _listRowData.Count; }
        }

        public void AddInjectionInfo(SampleInfo injectionInfo)
        {
            short vialNo = VIALNO_NOTINJECT;
            // A blank sample is still given a row, but its vial is -1 so nothing is injected; the
            // sample's tag is kept either way.
            if (injectionInfo.IsBlank == false)
            {
                vialNo = injectionInfo.VialNo;
            }
            else
            {
                vialNo = VIALNO_NOTINJECT;  // not injection!
            }

            RowData row = new RowData(vialNo, injectionInfo.Tag);
            _listRowData.Add(row);
        }

        public void AddRow(RowData rowData)
        {
            _listRowData.Add(rowData);
        }
        #region IFileWriteData メンバー

        public byte[] GetBytes()
        {
            // Two header shorts plus one record per row, e.g. 3 rows gives 2*2 + 20*3 = 64 bytes;
            // with no rows the result is just the 4-byte header.
            int totalbyte = sizeof(short) * 2 + RowData.WriteByteSize * _listRowData.Count;

            byte[] setdata = new byte[totalbyte];
            byte[] writedata = null;
            int pos = 0;

            pos = 0;
            {
                // The count is narrowed to short, so a list longer than 32767 rows would write a
                // wrapped value.
                short rowCount = (short)_listRowData.Count;
                // BitConverter uses the machine's byte order, which is little-endian on typical
                // Windows hardware.
                writedata = BitConverter.GetBytes(rowCount);
                Buffer.BlockCopy(writedata, 0, setdata, pos, writedata.Length);
            }

            pos = sizeof(short);
            {
                writedata = BitConverter.GetBytes(_connection);
                Buffer.BlockCopy(writedata, 0, setdata, pos, writedata.Length);
            }

            for (int i = 0; i < _listRowData.Count; i++)
            {
                // Row i starts after the 4-byte header, e.g. row 2 starts at 4 + 2*20 = 44.
                pos = (sizeof(short) * 2) + i * RowData.WriteByteSize;
                writedata = _listRowData[i].GetBytes();
                Buffer.BlockCopy(writedata, 0, setdata, pos, writedata.Length);
            }
            return setdata;
        }

        public void ClearData()
        {
            _listRowData.Clear();
        }

        #endregion

        #region IFileWriteData メンバー


        public bool HasWriteData()
        {
            if (_listRowData.Count > 0) return true;
            return false;
        }

        #endregion

        #region Logger
        /// <summary>
        /// Any exception while formatting is swallowed, and the finally block still returns
        /// whatever text was built up to that point.
        /// </summary>
        internal string GetLogMessage()
        {
            string buffer = string.Empty;
            StringBuilder strb = new StringBuilder();
            try
            {
                strb.AppendLine(string.Format("Schedule2FileData RowCount:{0}", _listRowData.Count));

                for (int i = 0; i < _listRowData.Count; i++)
                {
                    strb.AppendLine("Row# " + (i + 1).ToString());
                    strb.AppendLine(_listRowData[i].GetLogMessage());
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                buffer = strb.ToString();
            }

            return buffer;
        }

        #endregion

        #region RowData
        internal class RowData
        {
            /// <summary>
            /// Record layout: seven shorts at offsets 0 through 12, then the tag at 16; bytes 14
            /// and 15 stay zero.
            /// </summary>
            public static int WriteByteSize = 20;

            #region members

            private short _startVialNo;
            private short _endVialNo;
            public short VialNo
            {
                get { return _startVialNo; }
                // Setting VialNo sets both the start and end vial, so each row covers a single
                // vial.
                set
                {
                    _startVialNo = value;
                    _endVialNo = value;
                }
            }

            private short _fileNo;
            /// <summary>
            /// These defaults are never reassigned inside RowData, so every record carries 10,
            /// injection count 1, and zero for file number, sample type and command.
            /// </summary>
            private short _dataProcChNo_FileNo = 10;
            private short _injectionCount = 1;
            private short _sampleType;
            private short _command;

            private uint _tag;
            public uint Tag
            {
                get { return _tag; }
                set { _tag = value; }
            }

            #endregion

            #region Constructor
            public RowData()
            {
            }

            public RowData(short vialNo, uint tag)
            {
                VialNo = vialNo;
                Tag = tag;
            }
            #endregion

            public byte[] GetBytes()
            {
                byte[] buff = new byte[WriteByteSize];
                byte[] writedata = null;
                int pos = 0;

                pos = 0;
                writedata = BitConverter.GetBytes(_startVialNo);
                Buffer.BlockCopy(writedata, 0, buff, pos, writedata.Length);

                pos = 2;
                writedata = BitConverter.GetBytes(_endVialNo);
                Buffer.BlockCopy(writedata, 0, buff, pos, writedata.Length);

                pos = 4;
                writedata = BitConverter.GetBytes(_fileNo);
                Buffer.BlockCopy(writedata, 0, buff, pos, writedata.Length);

                pos = 6;
                writedata = BitConverter.GetBytes(_dataProcChNo_FileNo);
                Buffer.BlockCopy(writedata, 0, buff, pos, writedata.Length);

                pos = 8;
                writedata = BitConverter.GetBytes(_injectionCount);
                Buffer.BlockCopy(writedata, 0, buff, pos, writedata.Length);

                pos = 10;
                writedata = BitConverter.GetBytes(_sampleType);
                Buffer.BlockCopy(writedata, 0, buff, pos, writedata.Length);

                pos = 12;
                writedata = BitConverter.GetBytes(_command);
                Buffer.BlockCopy(writedata, 0, buff, pos, writedata.Length);

                // Offset 16 leaves bytes 14 and 15 at zero; the 4-byte tag fills bytes 16 through
                // 19.
                pos = 16;
                writedata = BitConverter.GetBytes(_tag);
                Buffer.BlockCopy(writedata, 0, buff, pos, writedata.Length);

                return buff;
            }

            #region Logger
            /// <summary>
            /// There is no catch here, so a formatting exception passes up after the finally block;
            /// the caller's catch in Schedule2FileData absorbs it.
            /// </summary>
            public string GetLogMessage()
            {
                string buffer = string.Empty;
                StringBuilder strb = new StringBuilder();

                try
                {
                    strb.AppendLine(string.Format("VialNo:{0}-{1}", _startVialNo, _endVialNo));
                    strb.AppendLine(string.Format("InjectionCount:{0}", _injectionCount));
                    strb.AppendLine(string.Format("Tag:{0}", _tag));
                }
                finally
                {
                    buffer = strb.ToString();
                }

                return buffer;
            }
            #endregion
        }
        #endregion
    }
}
