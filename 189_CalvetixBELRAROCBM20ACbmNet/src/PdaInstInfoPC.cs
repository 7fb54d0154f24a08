/*
 * Parses one 24-byte parameter record from a byte array. The parameter number, type and count are
 * single bytes at offsets 0 to 2, followed by 21 parameter bytes from offset 3. Input shorter than
 * 24 bytes leaves every field zero. Param hands out a copy of the 21 bytes. SerialNumber reads the
 * first 12 of them as a NUL-terminated ASCII string, but only when the parameter number is 1.
 */
using System;
using System.Text;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
  /// <summary>
  /// 固体情報
  /// </summary>
  public class PdaInstInfoPC
  {
    #region 固定値定義

    private const int BASIZE = 24;    // バイト数 
    /// <summary>
    /// The 3 single-byte fields plus these 21 bytes fill BASIZE exactly.
    /// </summary>
    private const int PARAMSIZE = 21; // paramサイズ

    private const int IDX_PARAMNO = 0;   // パラメータ番号オフセット
    private const int IDX_PARAMTYPE = IDX_PARAMNO + 1; // パラメータ型オフセット
    private const int IDX_PARAMNUM = IDX_PARAMTYPE + 1; // パラメータ数オフセット
    private const int IDX_PARAM = IDX_PARAMNUM + 1;   // パラメータオフセット
    #endregion

    #region メンバ変数

    private int _paramNo;
    private int _paramType;
    private int _paramNum;
    private byte[] _param;
    #endregion

    #region プロパティ

    /// <summary>
    /// パラメータ番号
    /// </summary>
    public int ParamNo
    {
      get
      {
        return _paramNo;
      }
    }

    /// <summary>
    /// パラメータ型
    /// </summary>
    public int ParamType
    {
      get
      {
        return _paramType;
      }
    }

    /// <summary>
    /// パラメータ数
    /// </summary>
    public int ParamNum
    {
      get
      {
        return _paramNum;
      }
    }

    /// <summary>
    /// パラメータ
    /// </summary>
    public byte[] Param
    {
      get
      {
        // Each call returns a fresh copy, so callers cannot change the stored bytes.
        byte[] paramList = new byte[PARAMSIZE];
        Array.Copy(_param, paramList, PARAMSIZE);
        return paramList;
      }
    }

    /// <summary>
    /// PCシリアル番号
    /// </summary>
    public string SerialNumber
    {
      get
      {
        // Records with any other parameter number carry no serial number and return null.
        if (_paramNo != 1)
          return null;

        // Only the first 12 of the 21 bytes hold the serial; text after the first NUL is dropped.
        string serial = Encoding.ASCII.GetString(_param, 0, 12);
        int index = serial.IndexOf('\0');
        if (index >= 0)
        {
          serial = serial.Remove(index);
        }
        return serial;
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
    public static PdaInstInfoPC FromByteArray(byte[] bytes, int index = 0)
    {
      PdaInstInfoPC instInfo = new PdaInstInfoPC();
      int remaining = 0;

      if (bytes != null)
      {
        remaining = bytes.Length - index;
      }
      if (remaining >= BASIZE)
      {
        instInfo._paramNo = bytes[index + IDX_PARAMNO];
        instInfo._paramType = bytes[index + IDX_PARAMTYPE];
        instInfo._paramNum = bytes[index + IDX_PARAMNUM];

        // The bytes are copied into the array the constructor allocated, so _param is never null.
        Array.Copy(bytes, index + IDX_PARAM, instInfo._param, 0, PARAMSIZE);
      }
      return instInfo;
    }
    #endregion

    #region プライベートメソッド

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public PdaInstInfoPC()
    {
      // The array is allocated zeroed up front, so Param and SerialNumber work on a record that
      // was never filled.
      _param = new byte[PARAMSIZE];
    }
    #endregion

  }
}
