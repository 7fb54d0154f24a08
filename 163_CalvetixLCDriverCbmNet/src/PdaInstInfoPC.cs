/*
 * Parses a 24-byte PC-side parameter record. Byte 0 is the parameter number, byte 1 its type, byte
 * 2 an element count and bytes 3 to 23 a 21-byte payload. For parameter number 1, the first 12
 * payload bytes are read as an ASCII serial number.
 */
using System;

namespace Calvetix.LCDriver.CbmNet
{
	/// <summary>
	/// M20A/BELRARO PC機器情報のラッパークラスです。
	/// </summary>
	public class PdaInstInfoPC
	{
		#region クラス変数
		/// <summary>機器情報バッファのサイズ</summary>
		private const int BASIZE = 24;

		/// <summary>機器情報の長さ</summary>
		private const int PARAMSIZE = 21;

		/// <summary>機器情報バッファのパラメータNoの開始位置</summary>
		private const int IDX_PARAMNO = 0;

		/// <summary>機器情報バッファのParam00の開始位置</summary>
		private const int IDX_PARAMTYPE = 1;

		/// <summary>機器情報バッファのParamNumの開始位置</summary>
		private const int IDX_PARAMNUM = 2;

		/// <summary>機器情報バッファのParamの開始位置</summary>
		private const int IDX_PARAM = 3;
		#endregion

		#region メンバー変数
		/// <summary>機器情報のパラメータ番号</summary>
		private int _paramNo;

		/// <summary>機器情報の種類</summary>
		private int _paramType;

		/// <summary>機器情報の要素数</summary>
		private int _paramNum;

		/// <summary>機器情報</summary>
		private byte[] _param;
		#endregion

		#region プロパティ
		/// <summary>
		/// 機器情報のパラメータ番号を返します。
		/// </summary>
		public int ParamNo
		{
			get
			{
				return _paramNo;
			}
		}

		/// <summary>
		/// 機器情報の種類を返します。
		/// </summary>
		public int ParamType
		{
			get
			{
				return _paramType;
			}
		}

		/// <summary>
		/// 機器情報の要素数を返します。
		/// </summary>
		public int ParamNum
		{
			get
			{
				return _paramNum;
			}
		}

		/// <summary>
		/// 機器情報を含むbyte配列です。
		/// </summary>
		public byte[] Param
		{
			get
			{
				// Returns a copy, so callers cannot change the stored payload.
				byte[] bytes = new byte[PARAMSIZE];
				Array.Copy(_param, bytes, PARAMSIZE);
				return bytes;
			}
		}

		/// <summary>
		/// シリアル番号をASCII文字列に変換し返します。
		/// </summary>
		public string SerialNumber
		{
			get
			{
				//パラメータNo1で使用
				if (_paramNo != 1)
				{
					// Any parameter number other than 1 gives null rather than an empty string.
					return null;
				}

				// Only the first 12 of the 21 payload bytes form the serial number, which is cut
				// at the first NUL.
				string str = System.Text.Encoding.ASCII.GetString(_param, 0, 12);
				int index = str.IndexOf('\0');
				if (index >= 0)
				{
					str = str.Remove(index);
				}

				return str;
			}
		}
		#endregion

		#region 外部メソッド
		/// <summary>
		/// byte配列を機器情報データに変換し、機器情報のラッパークラスの
		/// インスタンスを作成します。
		/// </summary>
		/// <param name="bytes">機器情報</param>
		/// <param name="index">配列内の先頭位置</param>
		/// <returns>機器情報のラッパークラスのインスタンス</returns>
		public static PdaInstInfoPC FromByteArray(byte[] bytes, int index = 0)
		{
			PdaInstInfoPC obj = new PdaInstInfoPC();

			int length = 0;

			if (bytes != null)
			{
				length = bytes.Length - index;
			}

			// For null or short input the number, type and count stay 0 and the payload stays all
			// zero.
			if (length >= BASIZE)
			{
				obj._paramNo = bytes[index + IDX_PARAMNO];
				obj._paramType = bytes[index + IDX_PARAMTYPE];
				obj._paramNum = bytes[index + IDX_PARAMNUM];
				Array.Copy(bytes, index + IDX_PARAM, obj._param, 0, PARAMSIZE);
			}

			return obj;
		}

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public PdaInstInfoPC()
		{
			// The payload array is created here and only copied into later, so Param and
			// SerialNumber never see null.
			_param = new byte[PARAMSIZE];
		}
		#endregion
	}
}
