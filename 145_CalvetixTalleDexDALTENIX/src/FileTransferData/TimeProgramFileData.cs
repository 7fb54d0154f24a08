namespace Calvetix.TalleDex.DALTENIX.FileTransferData
{
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// Time program in the binary transfer format: a 4-byte row count followed by one 16-byte record
  /// per row.
  /// </summary>
  internal class TimeProgramFileData : IFileReadData, IFileWriteData
  {
    private bool _valid;
    private byte[] _bytes;
    private uint _programRowCount;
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
      // The row count is kept equal to the list size after every append.
      this._programRowCount = (uint) this._list.Count;
      // The clear request is only set when the count is zero, which never happens after an Add.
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
    /// Resets all state first, so a null or failed parse leaves IsValid false and an empty list.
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
      // BitConverter uses machine byte order; GetBytes writes the same order, so the two
      // round-trip.
      this._programRowCount = BitConverter.ToUInt32(this._bytes, startIndex);
      int num1 = startIndex + 4;
      TimeProgramFileData.TimeProgramLineData.GetDataSize();
      // Reads past the buffer end throw if the count exceeds the records present, before IsValid
      // is set.
      for (uint index = 0; index < this._programRowCount; ++index)
      {
        // Each record is float Time, int Code, float Value and int LineNo, four bytes each.
        float num2 = BitConverter.ToSingle(this._bytes, num1);
        int num3 = num1 + 4;
        int num4 = BitConverter.ToInt32(this._bytes, num3);
        int num5 = num3 + 4;
        float num6 = BitConverter.ToSingle(this._bytes, num5);
        int num7 = num5 + 4;
        int num8 = BitConverter.ToInt32(this._bytes, num7);
        num1 = num7 + 4;
        // Enum.ToObject accepts codes with no named member, so unknown values are kept as raw
        // numbers.
        this._list.Add(new TimeProgramFileData.TimeProgramLineData()
        {
          Time = num2,
          Code = (TimeProgramFileData.TimeProgramFuncCode) Enum.ToObject(typeof (TimeProgramFileData.TimeProgramFuncCode), num4),
          Value = num6,
          LineNo = num8
        });
      }
      this._valid = true;
      return this._valid;
    }

    public byte[] GetBytes()
    {
      int num1 = TimeProgramFileData.TimeProgramLineData.GetDataSize();
      // An empty program is still sent as one placeholder record: count 0, then time 0, code 0,
      // value 0 and line number 1.
      if (this._programRowCount == 0U)
      {
        // 4 + 16 = 20 bytes, matching the five writes at offsets 0, 4, 8, 12 and 16.
        int length = 4 + num1;
        byte[] destinationArray = new byte[length];
        byte[] bytes1 = BitConverter.GetBytes(0);
        byte[] bytes2 = BitConverter.GetBytes(0.0f);
        byte[] bytes3 = BitConverter.GetBytes(0);
        byte[] bytes4 = BitConverter.GetBytes(0);
        byte[] bytes5 = BitConverter.GetBytes(1);
        Buffer.BlockCopy(bytes1, 0, destinationArray, 0, bytes1.Length);
        Buffer.BlockCopy(bytes2, 0, destinationArray, 4, bytes2.Length);
        Buffer.BlockCopy(bytes3, 0, destinationArray, 8, bytes3.Length);
        Buffer.BlockCopy(bytes4, 0, destinationArray, 12, bytes4.Length);
        Buffer.BlockCopy(bytes5, 0, destinationArray, 16, bytes5.Length);
        return destinationArray;
      }
      // For example 3 rows give 4 + 3 * 16 = 52 bytes.
      int length1 = 4 + (int) this._programRowCount * num1;
      // The result is cached in _bytes, so FileSize reflects the last encode or decode.
      this._bytes = new byte[length1];
      int dstOffset = 0;
      byte[] bytes6 = BitConverter.GetBytes(this._programRowCount);
      Buffer.BlockCopy(bytes6, 0, this._bytes, dstOffset, bytes6.Length);
      int num2 = dstOffset + 4;
      foreach (TimeProgramFileData.TimeProgramLineData data in this._list)
      {
        byte[] bytes1 = BitConverter.GetBytes(data.Time);
        Buffer.BlockCopy(bytes1, 0, this._bytes, num2, bytes1.Length);
        int num3 = num2 + bytes1.Length;
        byte[] bytes2 = BitConverter.GetBytes((int) data.Code);
        Buffer.BlockCopy(bytes2, 0, this._bytes, num3, bytes2.Length);
        int num4 = num3 + bytes2.Length;
        byte[] bytes3 = BitConverter.GetBytes(data.Value);
        Buffer.BlockCopy(bytes3, 0, this._bytes, num4, bytes3.Length);
        int num5 = num4 + bytes3.Length;
        byte[] bytes4 = BitConverter.GetBytes(data.LineNo);
        Buffer.BlockCopy(bytes4, 0, this._bytes, num5, bytes4.Length);
        num2 = num5 + bytes4.Length;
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
    /// Data is written when there are rows, or when an empty program must clear the instrument.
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
      /// Must match the four 4-byte fields read in SetBytes and written in GetBytes.
      /// </summary>
      public static int GetDataSize()
      {
        return 16;
      }
    }

    /// <summary>
    /// Numeric values are the codes sent in the binary records, so they must not be renumbered.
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
