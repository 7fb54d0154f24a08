/*
 * Holds a status or error pair of code and level. It is built either from a 16-byte record whose
 * first two ushorts are the code and the level, or from a single M20A code mapped through a fixed
 * table. Both factories create a zeroed object and let a private converter fill its fields.
 */
using System;

namespace Calvetix.LCDriver.CbmNet
{
	/// <summary>
	/// ステータス、エラー情報のラッパークラスです。
	/// </summary>
	public class PdaErrorInfo
	{
		#region クラス定義

		/// <summary>機器情報バッファのサイズ</summary>
		private const int BASIZE = 16;
		#endregion

		#region メンバー変数
		/// <summary>コード情報</summary>
		private ushort _code;

		/// <summary>レベル情報</summary>
		private ushort _errLevel;
		#endregion

		#region プロパティ
		/// <summary>
		/// コード情報を返します。
		/// </summary>
		public ushort Code
		{
			get
			{
				return _code;
			}
		}

		/// <summary>
		///  レベル情報を返します。
		/// </summary>
		public ushort ErrLevel
		{
			get
			{
				return _errLevel;
			}
		}
		#endregion

		#region 追加メソッド
		/// <summary>
		/// Null or short input does not throw; it returns an object whose Code and ErrLevel are 0.
		/// </summary>
		public static PdaErrorInfo FromByteArray(byte[] bytes, int index = 0)
		{
			PdaErrorInfo obj = new PdaErrorInfo();
			ConvertFromByteArray(obj, bytes, index);
			return obj;
		}

		/// <summary>
		/// Every M20A code gives a result; codes not in the table fall through to the default
		/// entry.
		/// </summary>
		public static PdaErrorInfo FromM20ACode(ushort code)
		{
			PdaErrorInfo obj = new PdaErrorInfo();
			ConvertFromM20ACode(obj, code);
			return obj;
		}

		private static void ConvertFromByteArray(PdaErrorInfo obj, byte[] bytes, int index = 0)
		{
			int length = 0;

			if (bytes != null)
			{
				length = bytes.Length - index;
			}

			// All BASIZE bytes must be present from index, even though only the first four are
			// read.
			if (length >= BASIZE)
			{
				// Both values follow the host byte order; the level sits two bytes after the code.
				obj._code = BitConverter.ToUInt16(bytes, index);
				obj._errLevel = BitConverter.ToUInt16(bytes, index + 2);
			}
		}

		private static void ConvertFromM20ACode(PdaErrorInfo obj, ushort code)
		{	
			// These defaults equal the default case, so the switch only has to override them for
			// listed codes.
			ushort resultCode = 35326;
			ushort resultLevel = 4;

			// Each listed M20A code maps to its own code and a level from 1 to 5; for example,
			// 0x5002 gives code 35154 at level 1.
			switch (code)
			{
				case 0x5002:
					resultCode = 35154;
					resultLevel = 1;
					break;

				case 0x5004:
					resultCode = 35156;
					resultLevel = 1;
					break;

				case 0x2001:
					resultCode = 35105;
					resultLevel = 3;
					break;

				case 0x6001:
					resultCode = 35169;
					resultLevel = 3;
					break;

				case 0xc002:
					resultCode = 35266;
					resultLevel = 3;
					break;

				case 0xc003:
					resultCode = 35267;
					resultLevel = 3;
					break;

				case 0xc006:
					resultCode = 35268;
					resultLevel = 3;
					break;

				case 0xc00d:
					resultCode = 35271;
					resultLevel = 3;
					break;

				case 0xc00f:
					resultCode = 35273;
					resultLevel = 3;
					break;

				case 0xc010:
					resultCode = 35274;
					resultLevel = 3;
					break;

				case 0xc014:
					resultCode = 35277;
					resultLevel = 3;
					break;

				case 0x0013:
					resultCode = 35076;
					resultLevel = 4;
					break;

				case 0x2012:
					resultCode = 35159;
					resultLevel = 4;
					break;

				case 0x4001:
					resultCode = 35137;
					resultLevel = 4;
					break;

				case 0x4003:
					resultCode = 35140;
					resultLevel = 4;
					break;

				case 0x5001:
					resultCode = 35153;
					resultLevel = 4;
					break;

				case 0x5005:
					resultCode = 35157;
					resultLevel = 4;
					break;

				case 0x7101:
					resultCode = 35185;
					resultLevel = 4;
					break;

				case 0x7102:
					resultCode = 35186;
					resultLevel = 4;
					break;

				case 0x7103:
					resultCode = 35187;
					resultLevel = 4;
					break;

				case 0x7104:
					resultCode = 35188;
					resultLevel = 4;
					break;

				case 0x7105:
					resultCode = 35189;
					resultLevel = 4;
					break;

				case 0x7106:
					resultCode = 35190;
					resultLevel = 4;
					break;

				case 0x7107:
					resultCode = 35191;
					resultLevel = 4;
					break;

				case 0xc00c:
					resultCode = 35270;
					resultLevel = 4;
					break;

				case 0xc012:
					resultCode = 35275;
					resultLevel = 4;
					break;

				case 0xc013:
					resultCode = 35276;
					resultLevel = 4;
					break;

				case 0x7803:
					resultCode = 35298;
					resultLevel = 4;
					break;

				case 0x7810:
					resultCode = 35299;
					resultLevel = 4;
					break;

				case 0xc00e:
					resultCode = 35272;
					resultLevel = 5;
					break;

				case 0x7883:
					resultCode = 35194;
					resultLevel = 5;
					break;

				case 0x7881:
					resultCode = 35192;
					resultLevel = 5;
					break;

				case 0x7882:
					resultCode = 35193;
					resultLevel = 5;
					break;

				case 0xd002:
					resultCode = 35281;
					resultLevel = 5;
					break;

				default:
					resultCode = 35326;
					resultLevel = 4;
					break;
			}

			// Both fields are always set, so the table decides the whole result.
			obj._code = resultCode;
			obj._errLevel = resultLevel;
		}
		#endregion

	}

}
