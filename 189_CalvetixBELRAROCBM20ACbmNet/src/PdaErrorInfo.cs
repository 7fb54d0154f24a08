/*
 * Reads an error record from a byte array: a 16-bit error code at the given index and a 16-bit
 * error level two bytes later, both in machine byte order.
 */
using System;
using Calvetix.BELRARO.CBM20A.CommonData;


namespace Calvetix.BELRARO.CBM20A.CbmNet
{
  public class PdaErrorInfo
  {
    #region 固定値定義

    /// <summary>
    /// A full 16-byte record must remain after index, even though only its first four bytes are
    /// read.
    /// </summary>
    private const int BASIZE = 16;    // バイト数

    #endregion

    #region メンバ変数

    private ushort _code;
    private ushort _errLevel;
    #endregion

    #region プロパティ

    /// <summary>
    /// Error Code
    /// </summary>
    public ushort Code
    {
      get
      {
        return _code;
      }
    }

    /// <summary>
    /// エラーレベル
    /// </summary>
    public ushort ErrLevel
    {
      get
      {
        return _errLevel;
      }
    }
    #endregion

    #region メソッド

    /// <summary>
    /// バイトストリームから変換
    /// </summary>
    /// <param name="bytes">オブジェクトのバイトストリーム</param>
    /// <param name="index">オフセット</param>
    /// <returns>オブジェクト</returns>
    public static PdaErrorInfo FromByteArray(byte[] bytes, int index = 0)
    {
      PdaErrorInfo errorInfo = new PdaErrorInfo();
      ConvertFromByteArray(errorInfo, bytes, index);
      return errorInfo;
    }

    /// <summary>
    /// バイトストリームから変換
    /// </summary>
    /// <param name="bytes">オブジェクトのバイトストリーム</param>
    /// <param name="index">オフセット</param>
    private static void ConvertFromByteArray(PdaErrorInfo errorInfo, byte[] bytes, int index = 0)
    {
      int remaining = 0;

      if (bytes != null)
      {
        remaining = bytes.Length - index;
      }
      // With fewer bytes, or null input, Code and ErrLevel both stay 0.
      if (remaining >= BASIZE)
      {
        errorInfo._code = BitConverter.ToUInt16(bytes, index);
        errorInfo._errLevel = BitConverter.ToUInt16(bytes, index + 2);
      }
    }

    #endregion

  }
}
