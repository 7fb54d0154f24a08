/*
 * Converts a time program between a list of line records and a flat byte block. SetBytes parses a
 * block into the list, GetBytes serializes the list back, and Append adds lines before writing.
 * The block is a 4-byte unsigned row count followed by that many 16-byte records, each holding a
 * float time, an int function code, a float value and an int line number, in BitConverter's
 * machine byte order. HasWriteData and ClearData let a writer check for pending output and reset
 * it.
 */
namespace Calvetix.TalleDex.DALTENIX.FileTransferData
{
  using System;
  using System.Collections.Generic;

  internal class TimeProgramFileData : IFileReadData, IFileWriteData
  {
    private bool _valid;
    private byte[] _bytes;
    /// <summary>
    /// Row count for the block header; Append and a completed SetBytes keep it equal to the list
    /// length.
    /// </summary>
    private uint _programRowCount;
    /// <summary>
    /// Lets HasWriteData report pending output even with zero rows; only ClearData sets it back to
    /// false.
    /// </summary>
    private bool _requestHWClearProgram;
    private List<TimeProgramFileData.TimeProgramLineData> _list = new List<TimeProgramFileData.TimeProgramLineData>();

    public uint ProgramRowCount
    {
      get
      {
        return this._programRowCount;
      }
    }

    public bool RequestHWClearProgram
    {
      get
      {
        return this._requestHWClearProgram;
      }
    }

    /// <summary>
    /// Returns a new list on each call, so adding or removing items in it leaves the stored lines
    /// unchanged; the line objects themselves are shared.
    /// </summary>
    public List<TimeProgramFileData.TimeProgramLineData> List
    {
      get
      {
        return new List<TimeProgramFileData.TimeProgramLineData>(this._list);
      }
    }

    public bool IsValid
    {
      get
      {
        return this._valid;
      }
    }

    /// <summary>
    /// Length of the block last parsed by SetBytes or built by GetBytes for a non-empty program; 0
    /// before either.
    /// </summary>
    public int FileSize
    {
      get
      {
        if (this._bytes != null)
          return this._bytes.Length;
        return 0;
      }
    }

    public void Append(TimeProgramFileData.TimeProgramLineData data)
    {
      if (this._list == null)
        this._list = new List<TimeProgramFileData.TimeProgramLineData>();
      this._list.Add(data);
      this._programRowCount = (uint) this._list.Count;
      if (this._programRowCount != 0U)
        return;
      this._requestHWClearProgram = true;
    }

    public void Append(List<TimeProgramFileData.TimeProgramLineData> listData)
    {
      this._list.AddRange(listData);
      this._programRowCount = (uint) this._list.Count;
      if (this._programRowCount != 0U)
        return;
      this._requestHWClearProgram = true;
    }

    /// <summary>
    /// Clears all parsed state first, so null input leaves the object empty and returns false. For
    /// a block with count 2 the loop reads records at offsets 4 and 20, needing at least 36 bytes;
    /// a shorter array makes BitConverter throw.
    /// </summary>
    public bool SetBytes(byte[] bytes)
    {
      this._valid = false;
      this._bytes = null;
      this._programRowCount = 0U;
      this._list.Clear();
      if (bytes == null)
        return this._valid;
      this._bytes = bytes;
      int startIndex = 0;
      this._programRowCount = BitConverter.ToUInt32(this._bytes, startIndex);
      int offset = startIndex + 4;
      TimeProgramFileData.TimeProgramLineData.GetDataSize();
      for (uint index = 0; index < this._programRowCount; ++index)
      {
        float time = BitConverter.ToSingle(this._bytes, offset);
        int codeOffset = offset + 4;
        int code = BitConverter.ToInt32(this._bytes, codeOffset);
        int valueOffset = codeOffset + 4;
        float value = BitConverter.ToSingle(this._bytes, valueOffset);
        int lineNoOffset = valueOffset + 4;
        int lineNo = BitConverter.ToInt32(this._bytes, lineNoOffset);
        offset = lineNoOffset + 4;
        // Enum.ToObject accepts codes that no TimeProgramFuncCode member names, so unknown codes
        // are kept as raw values.
        this._list.Add(new TimeProgramFileData.TimeProgramLineData()
        {
          Time = time,
          Code = (TimeProgramFileData.TimeProgramFuncCode) Enum.ToObject(typeof (TimeProgramFileData.TimeProgramFuncCode), code),
          Value = value,
          LineNo = lineNo
        });
      }
      this._valid = true;
      return this._valid;
    }

    public byte[] GetBytes()
    {
      int recordSize = TimeProgramFileData.TimeProgramLineData.GetDataSize();
      // With no rows the result is still 20 bytes: count 0 plus one placeholder record with zero
      // time, code and value and line number 1. This array is not stored, so FileSize is
      // unchanged.
      if (this._programRowCount == 0U)
      {
        int length = 4 + recordSize;
        byte[] destinationArray = new byte[length];
        byte[] countBytes = BitConverter.GetBytes(0);
        byte[] timeBytes = BitConverter.GetBytes(0.0f);
        byte[] codeBytes = BitConverter.GetBytes(0);
        byte[] valueBytes = BitConverter.GetBytes(0);
        byte[] lineNoBytes = BitConverter.GetBytes(1);
        Buffer.BlockCopy(countBytes, 0, destinationArray, 0, countBytes.Length);
        Buffer.BlockCopy(timeBytes, 0, destinationArray, 4, timeBytes.Length);
        Buffer.BlockCopy(codeBytes, 0, destinationArray, 8, codeBytes.Length);
        Buffer.BlockCopy(valueBytes, 0, destinationArray, 12, valueBytes.Length);
        Buffer.BlockCopy(lineNoBytes, 0, destinationArray, 16, lineNoBytes.Length);
        return destinationArray;
      }
      // For 3 rows the block is 4 + 3 * 16 = 52 bytes; it replaces _bytes, so FileSize then
      // reports 52.
      int fileLength = 4 + (int) this._programRowCount * recordSize;
      this._bytes = new byte[fileLength];
      int dstOffset = 0;
      byte[] rowCountBytes = BitConverter.GetBytes(this._programRowCount);
      Buffer.BlockCopy(rowCountBytes, 0, this._bytes, dstOffset, rowCountBytes.Length);
      int offset = dstOffset + 4;
      // Each record's fields go at consecutive 4-byte offsets, in the order SetBytes decodes them.
      foreach (TimeProgramFileData.TimeProgramLineData data in this._list)
      {
        byte[] timeBytes = BitConverter.GetBytes(data.Time);
        Buffer.BlockCopy(timeBytes, 0, this._bytes, offset, timeBytes.Length);
        int codeOffset = offset + timeBytes.Length;
        byte[] codeBytes = BitConverter.GetBytes((int) data.Code);
        Buffer.BlockCopy(codeBytes, 0, this._bytes, codeOffset, codeBytes.Length);
        int valueOffset = codeOffset + codeBytes.Length;
        byte[] valueBytes = BitConverter.GetBytes(data.Value);
        Buffer.BlockCopy(valueBytes, 0, this._bytes, valueOffset, valueBytes.Length);
        int lineNoOffset = valueOffset + valueBytes.Length;
        byte[] lineNoBytes = BitConverter.GetBytes(data.LineNo);
        Buffer.BlockCopy(lineNoBytes, 0, this._bytes, lineNoOffset, lineNoBytes.Length);
        offset = lineNoOffset + lineNoBytes.Length;
      }
      return this._bytes;
    }

    public void ClearData()
    {
      this._programRowCount = 0U;
      this._list.Clear();
      this._requestHWClearProgram = false;
    }

    /// <summary>
    /// True when rows exist; with zero rows, true only if a clear request is pending.
    /// </summary>
    public bool HasWriteData()
    {
      if (this._programRowCount == 0U)
        return this._requestHWClearProgram;
      return true;
    }

    public class TimeProgramLineData
    {
      private float _time;
      private TimeProgramFileData.TimeProgramFuncCode _code;
      private float _value;
      private int _lineNo;

      public float Time
      {
        get
        {
          return this._time;
        }
        set
        {
          this._time = value;
        }
      }

      public TimeProgramFileData.TimeProgramFuncCode Code
      {
        get
        {
          return this._code;
        }
        set
        {
          this._code = value;
        }
      }

      public float Value
      {
        get
        {
          return this._value;
        }
        set
        {
          this._value = value;
        }
      }

      public int LineNo
      {
        get
        {
          return this._lineNo;
        }
        set
        {
          this._lineNo = value;
        }
      }

      /// <summary>
      /// Four 4-byte fields: time, code, value and line number.
      /// </summary>
      public static int GetDataSize()
      {
        return 16;
      }
    }

    /// <summary>
    /// Codes are stored in the block as 32-bit integers; the values are not contiguous, so an
    /// arbitrary integer may match no member.
    /// </summary>
    public enum TimeProgramFuncCode
    {
      NotDefined = 0,
      Stop = 3,
      Start = 4,
      ExecEvent = 22,
      Det1SignalRange = 64,
      Det1SignalPolarity = 65,
      Det1Current = 66,
      Det2SignalRange = 67,
      Det2SignalPolarity = 68,
      Det2Current = 69,
      Det3SignalRange = 70,
      Det3SignalPolarity = 71,
      Det3Current = 72,
      Det4SignalRange = 73,
      Det4SignalPolarity = 74,
      Det4Current = 75,
      INJ1Temperature = 76,
      DET1Temperature = 77,
      DET2Temperature = 78,
      AUX3Temperature = 79,
      INJ2Temperature = 102,
      AUX4Temperature = 191,
      AUX5Temperature = 192,
      SATETemperature = 193,
    }
  }
}
