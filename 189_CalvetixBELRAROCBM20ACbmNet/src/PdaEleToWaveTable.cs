/*
 * Parses an element-to-wavelength table from a byte array: a 16-bit count followed by that many
 * 32-bit values, read in machine byte order. If the input is null, shorter than the count
 * requires, or has a count of zero, the table comes back with Element 0 and Wave null.
 */
using System;
using Calvetix.BELRARO.CBM20A.CommonData;


namespace Calvetix.BELRARO.CBM20A.CbmNet
{
  public class PdaEleToWaveTable
  {
    #region メンバ変数

    private int _element;   // エレメント数
    private int[] _wave;   // 波長配列

    #endregion

    #region プロパティ

    /// <summary>
    /// エレメント数
    /// </summary>
    public int Element
    {
      get
      {
        return _element;
      }
    }
    /// <summary>
    /// 波長配列
    /// </summary>
    public int[] Wave
    {
      get
      {
        return _wave;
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
    public static PdaEleToWaveTable FromByteArray(byte[] bytes, int index = 0)
    {
      PdaEleToWaveTable table = new PdaEleToWaveTable();

      int remaining = 0;
      int length = 0;

      if (bytes != null)
      {
        remaining = bytes.Length - index;
      }
      if (remaining >= 2)
      {
        length = BitConverter.ToUInt16(bytes, index);
      }
      // A count of 3 needs 2 + 3 * 4 = 14 bytes from index; if fewer remain, nothing is parsed.
      if (length > 0 && remaining >= 2 + (length * 4))
      {
        int[] tmpWave = new int[length];
        index += 2;

        for (int i = 0; i < length; ++i)
        {
          // Each value is read as an unsigned 32-bit number and then cast to int.
          tmpWave[i] = (int)BitConverter.ToUInt32(bytes, index + i * 4);
        }
        table._element = length;
        table._wave = tmpWave;
      }

      return table;
    }
    #endregion

  }


  
}
