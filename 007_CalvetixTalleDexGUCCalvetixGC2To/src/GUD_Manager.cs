/*
 * Provides in-process time program data objects that COM callers create through GUD_Manager.New by
 * interface id. A GUD_TimeProgram holds an ordered list of lines, and each line holds an ordered
 * list of data entries (parameter name, unit, value). Every index on these interfaces is 1-based
 * and converted with lIndex - 1, so index 0 or one past the count throws
 * ArgumentOutOfRangeException from List. The program-level time, comment and value methods forward
 * to the line at the given index. Clone copies both list levels, so a copy can be edited without
 * changing its source.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Calvetix.TalleDex.GUC.CalvetixGC2.Tool
{
    /// <summary>GUD オブジェクト（タイムプログラム、ライン情報、データ）を作成するクラス</summary>
    public class GUD_Manager : IGUD_Manager
    {
        /// <summary>riid のインタフェースを持つ新しい空のオブジェクトを作成し、そのインタフェースポインタを返す</summary>
        public void New(ref Guid riid, ref IntPtr ppvObject)
        {
            // riid is matched against the GUIDs declared on the three managed interfaces; any
            // other id fails.
            object newObject;
            if (riid == typeof(IGUD_TimeProgram).GUID)
            {
                newObject = new GUD_TimeProgram();
            }
            else if (riid == typeof(IGUD_TimeProgramLineData).GUID)
            {
                newObject = new GUD_TimeProgramLineData();
            }
            else if (riid == typeof(IGUD_TimeProgramData).GUID)
            {
                newObject = new GUD_TimeProgramData();
            }
            else
            {
                // E_NOINTERFACE
                ppvObject = IntPtr.Zero;
                // Throws the managed exception for this HRESULT, which a COM caller receives back
                // as the failure code; the out pointer has already been cleared.
                Marshal.ThrowExceptionForHR(unchecked((int)0x80004002));
                return;
            }
            // GetIUnknownForObject returns an IUnknown pointer that already carries an added
            // reference, which the receiver must release.
            ppvObject = Marshal.GetIUnknownForObject(newObject);
        }
    }

    /// <summary>タイムプログラム。ライン番号、ライン内のデータ番号はどちらも1から始まる</summary>
    public class GUD_TimeProgram : IGUD_TimeProgram
    {
        private string _name = "";
        private string _unitName = "";
        private string _programName = "";
        private short _lineIndex;
        private short _unitIndex;
        private List<IGUD_TimeProgramLineData> _lines = new List<IGUD_TimeProgramLineData>();

        /// <summary>
        /// The count is narrowed to short, so above 32767 lines it wraps to a negative number.
        /// </summary>
        public short GetCount() { return (short)_lines.Count; }
        public string GetName() { return _name; }
        public void SetName(string bstrName) { _name = bstrName; }
        public void Clear() { _lines.Clear(); }
        /// <summary>
        /// Hands out the stored line itself, not a copy, so changes made through it alter this
        /// program.
        /// </summary>
        public void GetItem(int lIndex, ref IGUD_TimeProgramLineData ppIGUD_TimeProgramLineData) { ppIGUD_TimeProgramLineData = _lines[lIndex - 1]; }
        public void Add(IGUD_TimeProgramLineData pIGUD_TimeProgramLineData) { _lines.Add(pIGUD_TimeProgramLineData); }
        public string GetUnitName() { return _unitName; }
        public void SetUnitName(string bstrName) { _unitName = bstrName; }
        public string GetProgramName() { return _programName; }
        public void SetProgramName(string bstrProgramName) { _programName = bstrProgramName; }
        public short GetLineIndex() { return _lineIndex; }
        public void SetLineIndex(short nLineIndex) { _lineIndex = nLineIndex; }
        public short GetUnitIndex() { return _unitIndex; }
        public void SetUnitIndex(short nUnitIndex) { _unitIndex = nUnitIndex; }
        public void RemoveItem(int lIndex) { _lines.RemoveAt(lIndex - 1); }

        public void Clone(ref IGUD_TimeProgram ppIGUD_TimeProgram)
        {
            // MemberwiseClone copies the names and indexes but would share the line list. That
            // list is replaced with a new list of cloned lines, so the copy owns its lines.
            GUD_TimeProgram copy = (GUD_TimeProgram)MemberwiseClone();
            copy._lines = new List<IGUD_TimeProgramLineData>();
            foreach (IGUD_TimeProgramLineData line in _lines)
            {
                IGUD_TimeProgramLineData lineCopy = null;
                line.Clone(ref lineCopy);
                copy._lines.Add(lineCopy);
            }
            ppIGUD_TimeProgram = copy;
        }

        /// <summary>空のラインを末尾に追加し、追加後のライン数（＝追加したラインの番号）を返す</summary>
        public void AddLine(ref int plCount)
        {
            // Example: with 2 lines, the new empty line becomes number 3 and plCount returns 3.
            _lines.Add(new GUD_TimeProgramLineData());
            plCount = _lines.Count;
        }

        /// <summary>
        /// These forwarders require line lIndex to exist; they never create a line.
        /// </summary>
        public void GetTime(int lIndex, ref float pfTime) { pfTime = _lines[lIndex - 1].GetTime(); }
        public void SetTime(int lIndex, float fTime) { _lines[lIndex - 1].SetTime(fTime); }
        public void GetComment(int lIndex, ref string pbstrComment) { pbstrComment = _lines[lIndex - 1].GetComment(); }
        public void SetComment(int lIndex, string bstrComment) { _lines[lIndex - 1].SetComment(bstrComment); }
        public void GetLineDataCount(int lIndex, ref int plDataCount) { plDataCount = _lines[lIndex - 1].GetCount(); }
        public void AddValue(int lIndex, string bstrParamName, string bstrUnit, object vtValue) { _lines[lIndex - 1].AddValue(bstrParamName, bstrUnit, vtValue); }
        public void GetValue(int lIndex, int lDataIndex, ref string pbstrParamName, ref string pbstrUnit, ref object pvtValue) { _lines[lIndex - 1].GetValue(lDataIndex, ref pbstrParamName, ref pbstrUnit, ref pvtValue); }

        public void SetValue(int lIndex, int lDataIndex, string bstrParamName, string bstrUnit, object vtValue)
        {
            IGUD_TimeProgramData data;
            // Overwrites the existing entry at lDataIndex of line lIndex in place, while AddValue
            // appends a new entry.
            _lines[lIndex - 1].GetItem(lDataIndex, out data);
            data.SetParamID(bstrParamName);
            data.SetUnit(bstrUnit);
            data.SetValue(vtValue);
        }

        /// <summary>
        /// Replaces an existing line and cannot append, so lIndex must be between 1 and the count.
        /// </summary>
        public void SetItem(int lIndex, IGUD_TimeProgramLineData pIGUD_TimeProgramLineData) { _lines[lIndex - 1] = pIGUD_TimeProgramLineData; }
    }

    /// <summary>タイムプログラムの1ライン（時間、コメントとデータの並び）</summary>
    public class GUD_TimeProgramLineData : IGUD_TimeProgramLineData
    {
        private string _name = "";
        private string _programName = "";
        private string _comment = "";
        private float _time;
        private short _lineIndex;
        private short _unitIndex;
        private List<IGUD_TimeProgramData> _items = new List<IGUD_TimeProgramData>();

        /// <summary>
        /// The count is narrowed to short in the same way as for lines.
        /// </summary>
        public short GetCount() { return (short)_items.Count; }
        public string GetName() { return _name; }
        public void SetName(string bstrName) { _name = bstrName; }
        public string GetProgramName() { return _programName; }
        public void SetProgramName(string bstrProgramName) { _programName = bstrProgramName; }
        public float GetTime() { return _time; }
        public void SetTime(float fTime) { _time = fTime; }
        public short GetLineIndex() { return _lineIndex; }
        public void SetLineIndex(short nLineIndex) { _lineIndex = nLineIndex; }
        public short GetUnitIndex() { return _unitIndex; }
        public void SetUnitIndex(short nUnitIndex) { _unitIndex = nUnitIndex; }
        public string GetComment() { return _comment; }
        public void SetComment(string bstrComment) { _comment = bstrComment; }
        public void Clear() { _items.Clear(); }
        /// <summary>
        /// Hands out the stored entry itself, so edits made through it change this line.
        /// </summary>
        public void GetItem(int lIndex, out IGUD_TimeProgramData ppIGUD_TimeProgramData) { ppIGUD_TimeProgramData = _items[lIndex - 1]; }
        public void Add(IGUD_TimeProgramData pIGUD_TimeProgramData) { _items.Add(pIGUD_TimeProgramData); }

        public void Clone(ref IGUD_TimeProgramLineData ppIGUD_TimeProgramLineData)
        {
            // Same deep copy as the program-level Clone, one level down: each data entry is cloned
            // into a new list.
            GUD_TimeProgramLineData copy = (GUD_TimeProgramLineData)MemberwiseClone();
            copy._items = new List<IGUD_TimeProgramData>();
            foreach (IGUD_TimeProgramData item in _items)
            {
                IGUD_TimeProgramData itemCopy = null;
                item.Clone(ref itemCopy);
                copy._items.Add(itemCopy);
            }
            ppIGUD_TimeProgramLineData = copy;
        }

        public void GetValue(int lIndex, ref string pbstrParamName, ref string pbstrUnit, ref object pvtValue)
        {
            IGUD_TimeProgramData item = _items[lIndex - 1];
            pbstrParamName = item.GetParamID();
            pbstrUnit = item.GetUnit();
            pvtValue = item.GetValue();
        }

        public void AddValue(string bstrParamName, string bstrUnit, object vtValue)
        {
            // New entries keep type 0, because the type is not set here.
            GUD_TimeProgramData item = new GUD_TimeProgramData();
            item.SetParamID(bstrParamName);
            item.SetUnit(bstrUnit);
            item.SetValue(vtValue);
            _items.Add(item);
        }
    }

    /// <summary>タイムプログラムのデータ（パラメータ名、単位、値）</summary>
    public class GUD_TimeProgramData : IGUD_TimeProgramData
    {
        private string _paramID = "";
        private string _unit = "";
        private object _value;
        private int _type;

        public string GetParamID() { return _paramID; }
        public void SetParamID(string bstrParamID) { _paramID = bstrParamID; }
        public object GetValue() { return _value; }
        public void SetValue(object vtValue) { _value = vtValue; }
        public string GetUnit() { return _unit; }
        public void SetUnit(string bstrUnit) { _unit = bstrUnit; }
        /// <summary>
        /// Explicit implementation so it does not clash with object.GetType(); it can be called
        /// only through IGUD_TimeProgramData.
        /// </summary>
        int IGUD_TimeProgramData.GetType() { return _type; }
        public void SetType(int lType) { _type = lType; }
        /// <summary>
        /// Shallow copy: the name, unit and type are copied, but the object held in _value is
        /// shared with the source.
        /// </summary>
        public void Clone(ref IGUD_TimeProgramData ppIGUD_TimeProgramData) { ppIGUD_TimeProgramData = (GUD_TimeProgramData)MemberwiseClone(); }
    }
}
