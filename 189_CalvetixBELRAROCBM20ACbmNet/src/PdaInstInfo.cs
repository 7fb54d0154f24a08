/*
 * Converts a 64-byte instrument information block to and from its fields: a 10-byte vendor ID, two
 * 16-byte product IDs, two 8-byte version strings and a one-byte product type. Strings are ASCII
 * and NUL-terminated inside fixed-size fields. FromByteArray trims each field at its first NUL,
 * and ToByteArray zero-fills each field and keeps its last byte zero. Input shorter than 64 bytes
 * yields the constructor defaults: empty strings and PRODUCTTYPE_LC.
 */
using System;
using System.Text;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
  /// <summary>
  /// 機器情報
  /// </summary>
  public class PdaInstInfo
  {
    #region 固定値定義

    /// <summary>
    /// 製品区分(LC LabSoultion製品)
    /// </summary>
    public const int PRODUCTTYPE_LC = 1;

    /// <summary>
    /// 製品区分(溶出試験 UniVis製品)
    /// </summary>
    public const int PRODUCTTYPE_UV = 2;

    /// <summary>
    /// The fields end at the product-type byte at offset 58, so ToByteArray leaves bytes 59 to 63
    /// zero and FromByteArray ignores them.
    /// </summary>
    private const int BASIZE = 64;    // バイト数
    private const int VENDORIDSIZE = 10; //ベンダーID　サイズ
    private const int PRODUCTIDSIZE = 16; // 製品ID　サイズ
    private const int VERSIONSIZE = 8; // バージョン サイズ

    private const int IDX_VENDORID = 0;   // ベンダーIDオフセット
    private const int IDX_PRODUCTIDLC = VENDORIDSIZE; // 製品IDLCオフセット
    private const int IDX_PRODUCTIDUV = IDX_PRODUCTIDLC + PRODUCTIDSIZE; // 製品IDUVオフセット
    private const int IDX_VERSIONLC = IDX_PRODUCTIDUV + PRODUCTIDSIZE; // バージョンLCオフセット
    private const int IDX_VERSIONUV = IDX_VERSIONLC + VERSIONSIZE; // バージョンUVオフセット
    /// <summary>
    /// The offsets chain from the field sizes: 0, 10, 26, 42 and 50 for the strings, and 58 for the
    /// product type.
    /// </summary>
    private const int IDX_PRODUCTTYPE = IDX_VERSIONUV + VERSIONSIZE;   // 製品区分オフセット
    #endregion

    #region メンバ変数

    private string _vendorID;     // ベンダーID(10byte)
    private string _productIdLC;     // 製品ID(16byte)
    private string _productIdUV;     // 製品ID(16byte)
    private string _versionLC;     // バージョン情報(BCD形式)(8byte)
    private string _versionUV;     // バージョン情報(BCD形式)(8byte)
    private int _productType;    // 製品区分(0:未使用、1:LC(Calvetixベンダー)、2:溶出試験システム（M3ZENGZDVD。※将来用))

    #endregion

    #region プロパティ

    /// <summary>
    /// ベンダーID(10byte)
    /// </summary>
    public string VendorID
    {
      get
      {
        return _vendorID;
      }
      set
      {
        _vendorID = value;
      }
    }

    /// <summary>
    /// 製品ID(16byte)
    /// </summary>
    public string ProductIdLC
    {
      get
      {
        return _productIdLC;
      }
      set
      {
        _productIdLC = value;
      }
    }

    /// <summary>
    /// 製品ID(16byte)
    /// </summary>
    public string ProductIdUV
    {
      get
      {
        return _productIdUV;
      }
      set
      {
        _productIdUV = value;
      }
    }

    /// <summary>
    /// バージョン情報(BCD形式)(8byte)
    /// </summary>
    public string VersionLC
    {
      get
      {
        return _versionLC;
      }
      set
      {
        _versionLC = value;
      }
    }

    /// <summary>
    /// バージョン情報(BCD形式)(8byte)
    /// </summary>
    public string VersionUV
    {
      get
      {
        return _versionUV;
      }
      set
      {
        _versionUV = value;
      }
    }

    /// <summary>
    /// 製品区分(0:未使用、1:LC(Calvetixベンダー)、2:溶出試験システム（M3ZENGZDVD。※将来用))
    /// </summary>
    public int ProductType
    {
      get
      {
        return _productType;
      }
      set
      {
        _productType = value;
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
    public static PdaInstInfo FromByteArray(byte[] bytes, int index = 0)
    {
      PdaInstInfo instInfo = new PdaInstInfo();
      int remaining = 0;

      if (bytes != null)
      {
        remaining = bytes.Length - index;
      }
      if (remaining >= BASIZE)
      {
        instInfo._vendorID = GetString(bytes, index + IDX_VENDORID, VENDORIDSIZE);
        instInfo._productIdLC = GetString(bytes, index + IDX_PRODUCTIDLC, PRODUCTIDSIZE);
        instInfo._productIdUV = GetString(bytes, index + IDX_PRODUCTIDUV, PRODUCTIDSIZE);
        instInfo._versionLC = GetString(bytes, index + IDX_VERSIONLC, VERSIONSIZE);
        instInfo._versionUV = GetString(bytes, index + IDX_VERSIONUV, VERSIONSIZE);
        // The product type is a single byte, so it reads as a value from 0 to 255.
        instInfo._productType = bytes[index + IDX_PRODUCTTYPE];
      }
      return instInfo;
    }

    /// <summary>
    /// バイトストリームに変換
    /// </summary>
    /// <returns>オブジェクトのバイトストリーム</returns>
    public byte[] ToByteArray()
    {
      byte[] bytes = new byte[BASIZE];

      SetString(_vendorID, bytes, IDX_VENDORID, VENDORIDSIZE);  // ベンダーID
      SetString(_productIdLC, bytes, IDX_PRODUCTIDLC, PRODUCTIDSIZE);  // 製品ID
      SetString(_productIdUV, bytes, IDX_PRODUCTIDUV, PRODUCTIDSIZE);  // 製品ID
      SetString(_versionLC, bytes, IDX_VERSIONLC, VERSIONSIZE);     // バージョン情報(BCD形式)
      SetString(_versionUV, bytes, IDX_VERSIONUV, VERSIONSIZE);     // バージョン情報(BCD形式)

      // Only the low byte of ProductType is written, so a value above 255 does not come back the
      // same after FromByteArray.
      bytes[IDX_PRODUCTTYPE] = (byte)_productType;  // 製品区分(0:未使用、1:LC(Calvetix	ベンダー)、2:溶出試験システム（M3ZENGZDVD。※将来用)

      return bytes;
    }
    #endregion


    #region プライベートメソッド

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public PdaInstInfo()
    {
      _vendorID = string.Empty;
      _productIdLC = string.Empty;
      _productIdUV = string.Empty;
      _versionLC = string.Empty;
      _versionUV = string.Empty;
      // These defaults remain when FromByteArray gets too little data; the product type starts as
      // LC, not 0.
      _productType = PRODUCTTYPE_LC;
    }

    /// <summary>
    /// 文字列取得用メソッド
    /// </summary>
    /// <param name="bytes"></param>
    /// <param name="index"></param>
    /// <param name="count"></param>
    /// <returns></returns>
    private static string GetString(byte[] bytes, int index, int count)
    {
      // Under ASCII, bytes above 0x7F decode as '?'; when there is no NUL, the whole field is
      // kept, trailing spaces included.
      string decoded = Encoding.ASCII.GetString(bytes, index, count);
      int i = decoded.IndexOf('\0');
      if (i >= 0)
      {
        decoded = decoded.Remove(i);
      }
      return decoded;
    }

    /// <summary>
    /// 文字列設定用メソッド
    /// </summary>
    /// <param name="s"></param>
    /// <param name="bytes"></param>
    /// <param name="index"></param>
    /// <param name="length"></param>
    private static void SetString(string s, byte[] bytes, int index, int length)
    {
      // 領域をクリアする。
      Array.Clear(bytes, index, length);

      // A null or empty string leaves the field all zero.
      if (!string.IsNullOrEmpty(s))
      {
        // Characters outside ASCII are encoded as '?', one byte each.
        byte[] dat = Encoding.ASCII.GetBytes(s);

        int len = dat.Length;
        // ヌル文字を含めて収まらない場合は切捨てる。
        if (len >= length)
        {
          // A string that fills the field is cut so its last byte stays NUL; e.g. a 10-character
          // vendor ID keeps only its first 9 characters.
          len = length - 1; // ヌル文字分を除く
        }

        Array.Copy(dat, 0, bytes, index, len);
      }
    }
    #endregion

  }
}
