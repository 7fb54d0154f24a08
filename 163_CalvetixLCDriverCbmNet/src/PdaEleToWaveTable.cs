/*
 * Holds a table of integers decoded from a byte block: two bytes give the element count, and that
 * many four-byte values follow. The public constructor builds a zeroed table of a given size,
 * while FromByteArray fills a table only when the whole block is present.
 */
using System;

namespace Calvetix.LCDriver.CbmNet
{
	/// <summary>
	/// 応答用テーブルのラッパークラスです。
	/// </summary>
	public class PdaEleToWaveTable
	{
		#region メンバー変数
		/// <summary>応答用テーブルのサイズ（要素数）</summary>
		private int _element;

		/// <summary>応答用テーブル</summary>
		private int[] _wave;
		#endregion

		#region プロパティ
		/// <summary>
		/// 応答用テーブルのサイズ（要素数）を返します。
		/// </summary>
		public int Element
		{
			get
			{
				return _element;
			}
		}

		/// <summary>
		/// 応答用テーブルを返します。
		/// </summary>
		public int[] Wave
		{
			get
			{
				return _wave;
			}
		}
		#endregion

		#region 外部メソッド
		/// <summary>
		/// プライベートコンストラクタです。
		/// </summary>
		private PdaEleToWaveTable()
		{
		}

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="element">応答用テーブルのサイズ</param>
		public PdaEleToWaveTable(int element)
		{
			_element = element;
			_wave = new int[_element];
		}

		/// <summary>
		/// byte配列を応答用テーブルに変換し、
		/// 応答用テーブルのラッパークラスのインスタンスを作成して返します。
		/// </summary>
		/// <param name="bytes">応答用テーブルのサイズ＋応答用テーブルのデータ</param>
		/// <param name="index">元となるデータ配列内の、応答用テーブルのサイズを格納する位置</param>
		/// <returns>応答用テーブルのラッパークラスのインスタンス</returns>
		public static PdaEleToWaveTable FromByteArray(byte[] bytes, int index = 0)
		{
			// The private constructor leaves Element 0 and Wave null, and that is what is returned
			// for null, short or zero-count input.
			PdaEleToWaveTable obj = new PdaEleToWaveTable();
			
			int length = 0;
			int element = 0;

			if (bytes != null)
			{
				length = bytes.Length - index;
			}

			if (length >= sizeof(ushort))
			{
				element = BitConverter.ToUInt16(bytes, index);
			}

			// Example: a count of 3 needs 2 + 3 * 4 = 14 bytes from index; with only 13 bytes the
			// table stays empty.
			if (element > 0 && length >= sizeof(ushort) + element * sizeof(int))
			{
				int[] wave = new int[element];
				index += sizeof(ushort);
				for (int loop = 0; loop < element; loop++)
				{
					// Each value is read as unsigned and then cast, so values above int.MaxValue
					// become negative.
					wave[loop] = (int)BitConverter.ToUInt32(bytes, index + loop * sizeof(int));
				}
				obj._element = element;
				obj._wave = wave;
			}

			return obj;
		}
		#endregion
	}
}
