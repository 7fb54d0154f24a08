/*
 * Collects parameters for a file write, keyed by 16-bit IDs, as two separate lists: float values
 * and short strings. Each Append replaces an entry with the same ID in its own list. GetBytes
 * serializes both lists into one section: a size header, the string IDs and 8-byte string slots
 * padded to a 4-byte boundary, then a count and ID/float pairs. HasValue and GetValue look entries
 * up by ID. ClearData empties both lists so the same instance can collect the next batch.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Calvetix.TalleDex.DALTENIX.FileTransferData
{
    class FileWithHeaderWriteData : IFileWriteData
    {
        // <ParamID> <Value>
        private List<ValueParameter> _listParameters = new List<ValueParameter>();

        // <ParamID> <StrLen(8)> <Value>
        private List<StringParameter> _listStrings = new List<StringParameter>();

        /// <summary>
        /// Hands out the live list. Adding to it directly skips the ID check Append does, so a
        /// duplicate ID can appear.
        /// </summary>
        public List<StringParameter> Strings
        {
            get
            {
                return _listStrings;
            }
        }

        public List<ValueParameter> Values
        {
            get
            {
                return _listParameters;
            }
        }

        public void Append(UInt16 id, float value)
        {
            int index = GetValueIndex(id);
            // Same ID in the value list: only the value is replaced and the entry keeps its
            // original position in the output order. The string list is not checked, so one ID may
            // exist in both lists.
            if (index != -1)
            {
                _listParameters[index].Value = value;
                return;
            }

            _listParameters.Add(new ValueParameter(id, value));
        }

        public void Append(UInt16 id, string s)
        {
            int index = GetStringIndex(id);
            if (index != -1)
            {
                _listStrings[index].Value = s;
                return;
            }
            _listStrings.Add(new StringParameter(id, s));
        }

        /// <summary>
        /// Merges item by item through the single-item Append, so IDs already present take the
        /// incoming value rather than duplicating.
        /// </summary>
        public void Append(List<ValueParameter> values)
        {
            foreach (var item in values)
            {
                Append(item.ParamID, item.Value);
            }
        }

        public void Append(List<StringParameter> strings)
        {
            foreach (var item in strings)
            {
                Append(item.ParamID, item.Value);
            }
        }

        private int GetValueIndex(UInt16 id)
        {
            for (int i = 0; i < _listParameters.Count; i++)
            {
                if (_listParameters[i].ParamID == id)
                    return i;
            }

            return -1;
        }

        private int GetStringIndex(UInt16 id)
        {
            for (int i = 0; i < _listStrings.Count; i++)
            {
                if (_listStrings[i].ParamID == id)
                    return i;
            }
            return -1;
        }

        private int GetIndex(UInt16 id)
        {
            // The returned index refers to whichever list matched, with the value list searched
            // first, so the caller cannot tell which list it belongs to.
            int index = -1;

            index = GetValueIndex(id);
            if (index != -1)
                return index;

            index = GetStringIndex(id);

            return index;
        }

        public bool HasValue(UInt16 id)
        {
            if (GetValueIndex(id) != -1)
                return true;

            if (GetStringIndex(id) != -1)
                return true;

            return false;
        }

        public void GetValue(UInt16 id, out float value)
        {
            value = 0;
            foreach (ValueParameter p in _listParameters)
            {
                if (p.ParamID == id)
                {
                    value = p.Value;
                    return;
                }
            }

            // A missing ID throws instead of returning the zero set above. Callers that are unsure
            // check HasValue first.
            throw new ArgumentException();
        }

        public void GetValue(UInt16 id, out string value)
        {
            value = string.Empty;
            foreach (StringParameter p in _listStrings)
            {
                if (p.ParamID == id)
                {
                    value = p.Value;
                    return;
                }
            }

            throw new ArgumentException();
        }

        /// <summary>
        /// An ID and string pair. GetBytes writes it as the ID plus an 8-byte zero-padded ASCII
        /// slot.
        /// </summary>
        internal class StringParameter
        {
            private UInt16 _paramID;
            private string _value = string.Empty;

            public StringParameter() { }

            public StringParameter(UInt16 paramID, string s)
            {
                _paramID = paramID;
                _value = s;
            }

            public UInt16 ParamID
            {
                get
                {
                    return _paramID;
                }
                set
                {
                    _paramID = value;
                }
            }

            public string Value
            {
                get
                {
                    return _value;
                }
                set
                {
                    _value = value;
                }
            }
        } // StringParameter

        internal class ValueParameter
        {
            private UInt16 _paramID;
            private float _value;

            public ValueParameter() { }

            public ValueParameter(UInt16 paramID, float val)
            {
                _paramID = paramID;
                _value = val;
            }

            public UInt16 ParamID
            {
                get
                {
                    return _paramID;
                }
                set
                {
                    _paramID = value;
                }
            }

            public float Value
            {
                get
                {
                    return _value;
                }
                set
                {
                    _value = value;
                }
            }

            /// <summary>
            /// Produces 6 bytes: the 2-byte ID followed by the 4-byte float, in the machine's byte
            /// order.
            /// </summary>
            public byte[] GetBytes()
            {
                byte[] idBytes = BitConverter.GetBytes(_paramID);
                byte[] valueBytes = BitConverter.GetBytes(_value);

                int len = idBytes.Length + valueBytes.Length;
                byte[] retVal = new byte[len];

                Buffer.BlockCopy(idBytes, 0, retVal, 0, idBytes.Length);
                Buffer.BlockCopy(valueBytes, 0, retVal, idBytes.Length, valueBytes.Length);

                return retVal;
            }
        } // ValueParameter

        public byte[] GetBytes()
        {
            UInt16 strNum = (UInt16)_listStrings.Count;

            List<byte> listStrID = new List<byte>();
            List<byte> listStrValue = new List<byte>();
            foreach (StringParameter p in _listStrings)
            {
                listStrID.AddRange(BitConverter.GetBytes(p.ParamID));

                // Each string takes a fixed 8-byte slot, zero-filled after its ASCII bytes. A
                // string that encodes to more than 8 bytes makes the BlockCopy throw.
                byte[] val = new byte[8];
                byte[] pVal = System.Text.Encoding.ASCII.GetBytes(p.Value);
                System.Buffer.BlockCopy(pVal, 0, val, 0, pVal.Length);

                listStrValue.AddRange(val);
            }

            UInt16 valNum = (UInt16)_listParameters.Count;

            List<byte> listVal = new List<byte>();
            foreach (ValueParameter p in _listParameters)
            {
                listVal.AddRange(p.GetBytes());
            }

            //Header
            int headerByteLen = 6 + listStrID.Count + listStrValue.Count;
            if (headerByteLen % 4 > 0)
            {
                // The padding bytes stay zero because new arrays start zeroed.
                headerByteLen += 4 - (headerByteLen % 4);
            }

            //section
            int sectionByte = headerByteLen + 2 + listVal.Count;

            byte[] header = new byte[headerByteLen];
            int index = 0;
            // The section and header lengths are written as 16-bit values, so the section size
            // field counts every byte of the returned array.
            byte[] valSection = BitConverter.GetBytes((UInt16)sectionByte);
            System.Buffer.BlockCopy(valSection, 0, header, 0, valSection.Length);

            index += valSection.Length;
            byte[] valSize = BitConverter.GetBytes((UInt16)headerByteLen);
            System.Buffer.BlockCopy(valSize, 0, header, index, valSize.Length);

            index += valSize.Length;
            byte[] valStrNum = BitConverter.GetBytes(strNum);
            System.Buffer.BlockCopy(valStrNum, 0, header, index, valStrNum.Length);

            index += valStrNum.Length;
            System.Buffer.BlockCopy(listStrID.ToArray(), 0, header, index, listStrID.Count);
            index += listStrID.Count;

            System.Buffer.BlockCopy(listStrValue.ToArray(), 0, header, index, listStrValue.Count);
            index += listStrValue.Count;

            byte[] retVal = new byte[sectionByte];

            // The value part starts right after the padded header, not after the last string byte,
            // so the padding sits between the two parts.
            System.Buffer.BlockCopy(header, 0, retVal, 0, header.Length);
            index = header.Length;
            byte[] valValNum = BitConverter.GetBytes(valNum);
            System.Buffer.BlockCopy(valValNum, 0, retVal, index, valValNum.Length);
            index += valValNum.Length;
            System.Buffer.BlockCopy(listVal.ToArray(), 0, retVal, index, listVal.Count);
            index += listVal.Count;

            return retVal;
        }

        public void ClearData()
        {
            this._listParameters.Clear();
            this._listStrings.Clear();
        }

        /// <summary>
        /// False only when both lists are empty. A single string or value is enough to make a write
        /// worth sending.
        /// </summary>
        public bool HasWriteData()
        {
            if (_listParameters.Count == 0 && _listStrings.Count == 0)
                return false;

            return true;
        }
    }
}
