/*
 * Converts a 64-byte instrument information block to and from named ASCII fields: a vendor ID, LC
 * and UV product IDs, LC and UV versions and a one-byte product type. Field offsets are fixed and
 * contiguous: vendor at 0 to 9, product IDs at 10 and 26, versions at 42 and 50 and type at 58,
 * with the rest of the block zero. FromByteArray reads each field up to its first NUL, and
 * ToByteArray writes each field truncated and padded with NULs. A round trip therefore keeps ASCII
 * strings that are shorter than their field.
 */
using System;

namespace Calvetix.LCDriver.CbmNet
{
	/// <summary>
	/// M20A/M30A機器情報のラッパークラスです。
	/// </summary>
	public class PdaInstInfo
	{
		#region クラス定数
		
		/// <summary>LC連動データ</summary>
		public const int PRODUCTTYPE_LC = 1;

		/// <summary>UV単独データ</summary>
		public const int PRODUCTTYPE_UV = 2;

		/// <summary>機器情報バッファのサイズ</summary>
		private const int BASIZE = 64;

		/// <summary>ベンダー側情報の長さ</summary>
		private const int VENDORIDSIZE = 10;

		/// <summary>機器情報の長さ</summary>
		private const int PRODUCTIDSIZE = 16;

		/// <summary>バージョン情報の長さ</summary>
		private const int VERSIONSIZE = 8;

		/// <summary>ベンダー側情報の開始位置</summary>
		private const int IDX_VENDORID = 0;
		
		/// <summary>LC機器情報の開始位置</summary>
		private const int IDX_PRODUCTIDLC = 10;

		/// <summary>UV機器情報の開始位置</summary>
		private const int IDX_PRODUCTIDUV = 26;

		/// <summary>LCバージョン情報の開始位置</summary>
		private const int IDX_VERSIONLC = 42;

		/// <summary>UVバージョン情報の開始位置</summary>
		private const int IDX_VERSIONUV = 50;

		/// <summary>コントローラ種別の開始位置</summary>
		private const int IDX_PRODUCTTYPE = 58;
		#endregion

		#region メンバー変数
		/// <summary>ベンダー側情報</summary>
		private string _vendorID;

		/// <summary>LC機器情報</summary>
		private string _productIdLC;

		/// <summary>UV機器情報</summary>
		private string _productIdUV;

		/// <summary>LCバージョン情報</summary>
		private string _versionLC;

		/// <summary>UVバージョン情報</summary>
		private string _versionUV;

		/// <summary>PDAのタイプ情報</summary>
		private int _productType;
		#endregion

		#region プロパティ
		/// <summary>
		/// ベンダー側情報を返します。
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
		/// LC機器情報を返します。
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
		/// UV機器情報を返します。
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
		/// LCバージョン情報を返します。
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
		/// UVバージョン情報を返します。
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
		/// PDAのタイプ情報を返します。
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

		#region 外部メソッド
		/// <summary>
		/// byte配列を機器情報データに変換し、
		/// 機器情報のラッパークラスのインスタンスを作成して返します。
		/// </summary>
		/// <param name="bytes">機器情報</param>
		/// <param name="index">配列内の先頭位置</param>
		/// <returns>機器情報のラッパークラスのインスタンス</returns>
		public static PdaInstInfo FromByteArray(byte[] bytes, int index = 0)
		{
			// The object starts from the constructor defaults, so null or short input returns
			// empty strings and the LC type.
			PdaInstInfo obj = new PdaInstInfo();
			
			int length = 0;
			
			if (bytes != null)
			{
				length = bytes.Length - index;
			}

			// The whole 64-byte block must be present from index; no field is parsed from a
			// partial block.
			if (length >= BASIZE)
			{
				obj._vendorID = GetString(bytes, index + IDX_VENDORID, VENDORIDSIZE);
				obj._productIdLC = GetString(bytes, index + IDX_PRODUCTIDLC, PRODUCTIDSIZE);
				obj._productIdUV = GetString(bytes, index + IDX_PRODUCTIDUV, PRODUCTIDSIZE);
				obj._versionLC = GetString(bytes, index + IDX_VERSIONLC, VERSIONSIZE);
				obj._versionUV = GetString(bytes, index + IDX_VERSIONUV, VERSIONSIZE);
				// The type is the single byte at offset 58, kept as is even when it is neither 1
				// nor 2.
				obj._productType = bytes[index + IDX_PRODUCTTYPE];
			}

			return obj;
		}

		/// <summary>
		/// ラッパークラスのインスタンスが保持する機器情報を
		/// byte配列に変換して返します。
		/// </summary>
		/// <returns>byte配列にした機器情報</returns>
		public byte[] ToByteArray()
		{
			// A new array is zeroed, so unused field bytes and bytes 59 to 63 are written as zero.
			byte[] bytes = new byte[BASIZE];

			SetString(_vendorID, bytes, IDX_VENDORID, VENDORIDSIZE);
			SetString(_productIdLC, bytes, IDX_PRODUCTIDLC, PRODUCTIDSIZE);
			SetString(_productIdUV, bytes, IDX_PRODUCTIDUV, PRODUCTIDSIZE);
			SetString(_versionLC, bytes, IDX_VERSIONLC, VERSIONSIZE);
			SetString(_versionUV, bytes, IDX_VERSIONUV, VERSIONSIZE);
			// The cast to byte keeps only the low 8 bits of the type.
			bytes[IDX_PRODUCTTYPE] = (byte)_productType;

			return bytes;
		}

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public PdaInstInfo()
		{
			_vendorID = string.Empty;
			_productIdLC = string.Empty;
			_productIdUV = string.Empty;
			_versionLC = string.Empty;
			_versionUV = string.Empty;
			// Strings start empty rather than null, and the type defaults to PRODUCTTYPE_LC.
			_productType = PRODUCTTYPE_LC;
		}
		#endregion

		#region 内部メソッド
		/// <summary>
		/// byte配列からASCII文字列に変換して文字列を返します。
		/// </summary>
		/// <param name="bytes">文字列を含む配列</param>
		/// <param name="index">文字列の開始位置</param>
		/// <param name="count">文字列の最大長</param>
		/// <returns>ASCII文字列</returns>
		private static string GetString(byte[] bytes, int index, int count)
		{
			// Decodes all count bytes, then cuts at the first NUL; a field with no NUL keeps every
			// character, for example all 10 vendor bytes.
			string str = System.Text.Encoding.ASCII.GetString(bytes, index, count);
			int endIndex = str.IndexOf('\0');
			if (endIndex >= 0)
			{
				str = str.Remove(endIndex);
			}

			return str;
		}

		/// <summary>
		/// byte配列に文字列をASCIIに変換して代入します。
		/// </summary>
		/// <param name="s">ASCII文字列</param>
		/// <param name="bytes">代入先の配列</param>
		/// <param name="index">代入先の開始位置</param>
		/// <param name="length">代入先の最大長</param>
		private static void SetString(string s, byte[] bytes, int index, int length)
		{
			// The whole field is cleared first, so a shorter string leaves no bytes from earlier
			// contents.
			Array.Clear(bytes, index, length);

			if (!string.IsNullOrEmpty(s))
			{
				byte[] temp = System.Text.Encoding.ASCII.GetBytes(s);

				int count = temp.Length;
				// At most length - 1 bytes are copied, so each field ends in at least one NUL; a
				// 10-character vendor ID is stored as its first 9 characters.
				if (count >= length)
				{
					count = length - 1;
				}

				Array.Copy(temp, 0, bytes, index, count);
			}
		}
		#endregion
	}
}
