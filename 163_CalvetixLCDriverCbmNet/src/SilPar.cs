/*
 * Wraps fixed-size byte images of parameter blocks and reads or writes typed fields at fixed byte
 * offsets through BitConverter, so values take the machine's byte order. SilPar1 (30 bytes) and
 * SilTbl (16 bytes) are filled from a slice of a buffer starting at an index, and SilPar2 (86
 * bytes) from a given offset and length. Each type hands its image back as a fresh copy from
 * ToByteArray. SetData on SilPar1 and SilPar2 patches one field from raw bytes given its byte
 * offset. SilPar pairs a parameter code with a 4-byte value for a single change.
 */
using System;

namespace Calvetix.LCDriver.CbmNet
{
	/// <summary>
	/// SilPar1
	/// </summary>
	public class SilPar1
	{
		/// <summary>
		/// The image is 15 two-byte words, and the offsets below are word numbers times two, so
		/// CLTEMP sits at bytes 16-17 and DIPTIME at 28-29, the last word. Words 0, 1, 7, 9, 11 and
		/// 12 have no property, but they are kept in the image and returned by ToByteArray.
		/// </summary>
		private const int SILPARSIZE = 30;
		private const int IDX_NDLSTK   = 2 * 2;
		private const int IDX_RNSVOL   = 3 * 2;
		private const int IDX_RNSSPD   = 4 * 2;
		private const int IDX_SMPSPD   = 5 * 2;
		private const int IDX_EVOL     = 6 * 2;
		private const int IDX_CLTEMP   = 8 * 2;
		private const int IDX_PMAXT   = 10 * 2;
		private const int IDX_RINSEMODE = 13 * 2;
		private const int IDX_DIPTIME   = 14 * 2;

		/// <summary>
		/// Every property reads and writes this array directly, so a value set through a property
		/// shows up at once in ToByteArray.
		/// </summary>
		private byte[] _baData;

		public int Size { get { return SILPARSIZE; } }
		public UInt16 NDLSTK  { get { return this.GetUI2(IDX_NDLSTK ); } set { this.SetUI2(IDX_NDLSTK , value); } }
		public UInt16 RNSVOL  { get { return this.GetUI2(IDX_RNSVOL ); } set { this.SetUI2(IDX_RNSVOL , value); } }
		public UInt16 RNSSPD  { get { return this.GetUI2(IDX_RNSSPD ); } set { this.SetUI2(IDX_RNSSPD , value); } }
		public UInt16 SMPSPD  { get { return this.GetUI2(IDX_SMPSPD ); } set { this.SetUI2(IDX_SMPSPD , value); } }
		public UInt16 EVOL    { get { return this.GetUI2(IDX_EVOL   ); } set { this.SetUI2(IDX_EVOL   , value); } }
		public UInt16 CLTEMP  { get { return this.GetUI2(IDX_CLTEMP ); } set { this.SetUI2(IDX_CLTEMP , value); } }
		public UInt16 PMAXT   { get { return this.GetUI2(IDX_PMAXT  ); } set { this.SetUI2(IDX_PMAXT  , value); } }
		public UInt16 RINSEMODE { get { return this.GetUI2(IDX_RINSEMODE); } set { this.SetUI2(IDX_RINSEMODE, value); } }
		public UInt16 DIPTIME { get { return this.GetUI2(IDX_DIPTIME); } set { this.SetUI2(IDX_DIPTIME, value); } }

		public SilPar1()
		{
			_baData = new byte[SILPARSIZE];
		}
		public static SilPar1 FromByteArray(byte[] buffer, int index = 0)
		{
			SilPar1 silPar1 = new SilPar1();
			// Copies at most 30 bytes from index. A shorter remainder leaves the tail zero: for
			// example, with 20 bytes left, bytes 0-19 are filled and bytes 20-29 stay 0. An index
			// past the buffer end gives a negative length, which Array.Copy rejects with an
			// exception.
			int len = buffer.Length - index;
			if (len > SILPARSIZE) len = SILPARSIZE;
			Array.Copy(buffer, index, silPar1._baData, 0, len);
			return silPar1;
		}
		public byte[] ToByteArray()
		{
			// Returns a copy, so changes to the returned array do not reach this object.
			return (byte[])_baData.Clone();
		}
		internal void SetData(int index, byte[] data)
		{
			// Overwrites exactly two bytes at a byte offset, matching the one-word fields, so data
			// must hold at least two bytes and index can be at most 28.
			Array.Copy(data, 0, _baData, index, 2);
		}

		private UInt16 GetUI2(int index) { return BitConverter.ToUInt16(_baData, index); }
		private void SetUI2(int index, UInt16 value) { Array.Copy(BitConverter.GetBytes(value), 0, _baData, index, 2); }
	}

	/// <summary>
	/// SilTbl
	/// </summary>
	public class SilTbl
	{
		/// <summary>
		/// In the 16-byte image, ISMP and FSMP are words at 0 and 2, and INJ is a single byte at 4.
		/// VOL is a 4-byte float at the odd offset 5 (bytes 5-8), and PFILE is a byte at 14. Bytes
		/// 9-13 and 15 have no property.
		/// </summary>
		private const int SILTBLSIZE = 16;
		private const int IDX_ISMP = 0;
		private const int IDX_FSMP = 2;
		private const int IDX_INJ  = 4;
		private const int IDX_VOL  = 5;
		private const int IDX_PFILE = 14;

		private byte[] _baData;

		public int Size { get { return SILTBLSIZE; } }
		public UInt16 ISMP { get { return this.GetUI2(IDX_ISMP); } set { this.SetUI2(IDX_ISMP, value); } }
		public UInt16 FSMP { get { return this.GetUI2(IDX_FSMP); } set { this.SetUI2(IDX_FSMP, value); } }
		public byte INJ { get { return _baData[IDX_INJ]; } set { _baData[IDX_INJ] = value; } }
		public float VOL { get { return this.GetR4(IDX_VOL); } set { this.SetR4(IDX_VOL, value); } }
		public byte PFILE { get { return _baData[IDX_PFILE]; } set { _baData[IDX_PFILE] = value; } }

		public SilTbl()
		{
			_baData = new byte[SILTBLSIZE];
		}
		public static SilTbl FromByteArray(byte[] buffer, int index = 0)
		{
			SilTbl silTbl = new SilTbl();
			int len = buffer.Length - index;
			// Same truncating copy as SilPar1.FromByteArray, capped at 16 bytes.
			if (len > SILTBLSIZE) len = SILTBLSIZE;
			Array.Copy(buffer, index, silTbl._baData, 0, len);
			return silTbl;
		}
		public byte[] ToByteArray()
		{
			return (byte[])_baData.Clone();
		}

		private UInt16 GetUI2(int index) { return BitConverter.ToUInt16(_baData, index); }
		private float GetR4(int index) { return BitConverter.ToSingle(_baData, index); }
		private void SetUI2(int index, UInt16 value) { Array.Copy(BitConverter.GetBytes(value), 0, _baData, index, 2); }
		private void SetR4(int index, float value) { Array.Copy(BitConverter.GetBytes(value), 0, _baData, index, 4); }
	}

	/// <summary>
	/// SilPar2
	/// </summary>
	public class SilPar2
	{
		/// <summary>
		/// The image is 43 two-byte words addressed by byte offset. OverLapTm, IRTM, LPSTM, LPHOLD
		/// and SOLSEQ take four bytes each, so offsets skip by four after them; for example, IRTM
		/// covers bytes 50-53 and SOLVOL starts at 54. Bytes 6-17 and 32-33 have no field.
		/// </summary>
		private const int SILPAR2SIZE = 43 * 2;

		private const int IDX_NDLSTK_S     =  0;// . NDLSTK_S     . NDLSTK_S         . 吸引ｽﾄ-ｸ         %
		private const int IDX_PUMPSW       =  2;// . PUMPSW       . PUMPSW           . ﾎﾟﾝﾌﾟON/OFF      %
		private const int IDX_PUMPTM       =  4;// . PUMPTM       . PUMPTM           . ﾎﾟﾝﾌﾟ稼動時間    s
		private const int IDX_OverLapSw    = 18;// . OverLapSw    . 使用しない(常に0) . ｵｰﾊﾞｰﾗｯﾌﾟ保管  0:ｵﾌ, 1:ｵﾝ
		private const int IDX_OverLapTm    = 20;// . OverLapTm    . 使用しない(常に0) . ｵｰﾊﾞｰﾗｯﾌﾟ時間  s
		private const int IDX_OverLapID    = 24;// . OverLapID    . 使用しない(常に0) . ｵｰﾊﾞｰﾗｯﾌﾟ針(注入針以外) 0:ﾛｯﾄｱｯﾌﾟ, 1:標準洗浄, 2:後洗浄1, 3:後洗浄2
		private const int IDX_MLPUGV       = 26;// . MLPUGV       . MLPUGV           . 吸引量(ULP)       uL
		private const int IDX_DISPSPD      = 28;// . DISPSPD      . DISPSPD          . 注入速度          %
		private const int IDX_AIR_GAP      = 30;// . AIR_GAP      . AIR_GAP          . AIR_GAP量         uL
		private const int IDX_LP_F_FCT     = 34;// . LP_F_FCT     . LP_F_FCT         . LP＾F機能用       0:無し, 以外:有り
		private const int IDX_PRGTRP       = 36;// . PRGTRP       . PRGTRP           . ﾌﾟﾛｸﾞﾗﾑﾄﾗｯﾌﾟ使用  0:しない, 以外:する
		private const int IDX_PRGTR0       = 38;// . PRGTR0       . 作成しない(0)    . ﾌﾟﾛｸﾞﾗﾑﾄﾗｯﾌﾟ      0:しない, 以外:する
		private const int IDX_PRGTML       = 40;// . PRGTML       . PRGTML           . ﾌﾟﾛｸﾞﾗﾑﾄﾗｯﾌﾟ吸引量 uL
		private const int IDX_PRGTR1       = 42;// . PRGTR1       . 作成しない(0)    . ﾌﾟﾛｸﾞﾗﾑﾄﾗｯﾌﾟ      0:しない, 以外:する
		private const int IDX_PRGTR2       = 44;// . PRGTR2       . 作成しない(0)    . ﾌﾟﾛｸﾞﾗﾑﾄﾗｯﾌﾟ      0:しない, 以外:する
		private const int IDX_RNSDSOL      = 46;// . RNSDSOL      . 固定0            . 上層リンス量      uL
		private const int IDX_RNSTYPE      = 48;// . RNSTYPE      . RNSTYPE          . ﾘﾝｽ実施方式       0:ﾛｯﾄｱｯﾌﾟ, 1:ﾍﾞｰｽ
		private const int IDX_IRTM         = 50;// . IRTM         . IRTM             . IRタイム          s
		private const int IDX_SOLVOL       = 54;// . SOLVOL       . SOLVOL           . SOL添加量         uL
		private const int IDX_LPSMOD       = 56; // . LPSMOD     . LPSMOD  . 0:(LP S7-Unit)_STD2:(LP S7-Unit)
		private const int IDX_LPSTM        = 58; // . LPSTM      . LPSTM   . STD2へのバルブON時間, 単位:s
		private const int IDX_LPHOLD       = 62; //. LPHOLD      . LPHOLD  . ﾗﾝﾌﾟﾍﾞﾝﾄﾞ保持時間[  s]
		/// <summary>
		/// SOLSEQ is a 4-byte field (one byte per SOL table), written whole by SetData.
		/// </summary>
		private const int IDX_SOLSEQ       = 66; // . CBM20A PGR_SOL9 : SOLシーケンスモード初期化ﾃﾞｰﾀ (LTBL)
		private const int IDX_LPITYPE      = 70; // . LPITYPE    . LPITYPE . 0:(LP S7-Unit)_STD2注入パターン
		private const int IDX_IRTMMOD      = 72; // . IRTMMOD    . IRTMMOD . 0:(LP S7-Unit)_STD2注入パターン
		private const int IDX_IJPRNS0      = 74; // . IJPRNS0    . IJPRNS0 . 14:高速洗浄 非注入
		private const int IDX_IJPRNS1      = 76; // . IJPRNS1    . IJPRNS1 . 0:高速洗浄で(IJPRNS0)を使用しない
		private const int IDX_IJPRNS2      = 78; // . IJPRNS2    . IJPRNS2 . 12:高速洗浄 注入
		private const int IDX_SILOVENL     = 80; // . SILOVENL   . SILOVENL . 注入域保持[℃]
		private const int IDX_SILOVENM     = 82; // . SILOVENM   . SILOVENM . 注入域保持[℃]
		private const int IDX_SILOVENR     = 84; // . SILOVENR   . SILOVENR . 注入域保持[℃]

		private byte[] _baData;
		/// <summary>
		/// This is the length Size reports and ToByteArray copies. The constructor sets it to 86,
		/// and FromByteArray leaves it there even when fewer bytes are copied.
		/// </summary>
		private int _length;

		public int Size { get { return _length; } }
		public UInt16 NDLSTK_S { get { return GetUI2(IDX_NDLSTK_S); } set { SetUI2(IDX_NDLSTK_S, value); } }
		public UInt16 PUMPSW { get { return GetUI2(IDX_PUMPSW); } set { SetUI2(IDX_PUMPSW, value); } }
		public UInt16 PUMPTM { get { return GetUI2(IDX_PUMPTM); } set { SetUI2(IDX_PUMPTM, value); } }
		public UInt16 OverLapSw { get { return GetUI2(IDX_OverLapSw); } set { SetUI2(IDX_OverLapSw, value); } }
		public UInt32 OverLapTm { get { return GetUI4(IDX_OverLapTm); } set { SetUI4(IDX_OverLapTm, value); } }
		public UInt16 OverLapID { get { return GetUI2(IDX_OverLapID); } set { SetUI2(IDX_OverLapID, value); } }
		public UInt16 MLPUGV { get { return GetUI2(IDX_MLPUGV); } set { SetUI2(IDX_MLPUGV, value); } }
		public UInt16 DISPSPD { get { return GetUI2(IDX_DISPSPD); } set { SetUI2(IDX_DISPSPD, value); } }
		public UInt16 AIR_GAP { get { return GetUI2(IDX_AIR_GAP); } set { SetUI2(IDX_AIR_GAP, value); } }
		public UInt16 LP_F_FCT { get { return GetUI2(IDX_LP_F_FCT); } set { SetUI2(IDX_LP_F_FCT, value); } }
		public UInt16 PRGTRP { get { return GetUI2(IDX_PRGTRP); } set { SetUI2(IDX_PRGTRP, value); } }
		public UInt16 PRGTR0 { get { return GetUI2(IDX_PRGTR0); } set { SetUI2(IDX_PRGTR0, value); } }
		public UInt16 PRGTML { get { return GetUI2(IDX_PRGTML); } set { SetUI2(IDX_PRGTML, value); } }
		public UInt16 PRGTR1 { get { return GetUI2(IDX_PRGTR1); } set { SetUI2(IDX_PRGTR1, value); } }
		public UInt16 PRGTR2 { get { return GetUI2(IDX_PRGTR2); } set { SetUI2(IDX_PRGTR2, value); } }
		public UInt16 RNSDSOL { get { return GetUI2(IDX_RNSDSOL); } set { SetUI2(IDX_RNSDSOL, value); } }
		public UInt16 RNSTYPE { get { return GetUI2(IDX_RNSTYPE); } set { SetUI2(IDX_RNSTYPE, value); } }
		public float IRTM { get { return GetR4(IDX_IRTM); } set { SetR4(IDX_IRTM, value); } }
		public UInt16 SOLVOL { get { return GetUI2(IDX_SOLVOL); } set { SetUI2(IDX_SOLVOL, value); } }
		public UInt16 LPSMOD { get { return GetUI2(IDX_LPSMOD); } set { SetUI2(IDX_LPSMOD, value); } }
		public float LPSTM { get { return GetR4(IDX_LPSTM); } set { SetR4(IDX_LPSTM, value); } }
		public float LPHOLD { get { return GetR4(IDX_LPHOLD); } set { SetR4(IDX_LPHOLD, value); } }
		public UInt16 LPITYPE { get { return GetUI2(IDX_LPITYPE); } set { SetUI2(IDX_LPITYPE, value); } }
		public UInt16 IRTMMOD { get { return GetUI2(IDX_IRTMMOD); } set { SetUI2(IDX_IRTMMOD, value); } }
		public UInt16 IJPRNS0 { get { return GetUI2(IDX_IJPRNS0); } set { SetUI2(IDX_IJPRNS0, value); } }
		public UInt16 IJPRNS1 { get { return GetUI2(IDX_IJPRNS1); } set { SetUI2(IDX_IJPRNS1, value); } }
		public UInt16 IJPRNS2 { get { return GetUI2(IDX_IJPRNS2); } set { SetUI2(IDX_IJPRNS2, value); } }
		public UInt16 SILOVENL { get { return GetUI2(IDX_SILOVENL); } set { SetUI2(IDX_SILOVENL, value); } }
		public UInt16 SILOVENM { get { return GetUI2(IDX_SILOVENM); } set { SetUI2(IDX_SILOVENM, value); } }
		public UInt16 SILOVENR { get { return GetUI2(IDX_SILOVENR); } set { SetUI2(IDX_SILOVENR, value); } }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SilPar2()
		{
			_baData = new byte[SILPAR2SIZE];
			_length = SILPAR2SIZE;
		}
		/// <summary>
		/// byte配列から
		/// </summary>
		/// <param name="buffer"></param>
		/// <param name="index"></param>
		/// <param name="length"></param>
		/// <returns></returns>
		public static SilPar2 FromByteArray(byte[] buffer, int index, int length)
		{
			SilPar2 silPar2 = new SilPar2();
			// Only length is capped, at 86, and bytes past length stay zero. A buffer holding
			// fewer than index + length bytes makes Array.Copy throw.
			if (length > SILPAR2SIZE) length = SILPAR2SIZE;
			Array.Copy(buffer, index, silPar2._baData, 0, length);
			return silPar2;
		}
		/// <summary>
		/// byte配列化
		/// </summary>
		/// <returns></returns>
		public byte[] ToByteArray()
		{
			byte[] buffer = new byte[_length];
			// Copies _length bytes into a new array, so the caller can change the result without
			// touching this object.
			Array.Copy(this._baData, buffer, _length);
			return buffer;
		}

		internal void SetData(int index, byte[] data)
		{
			// Offsets above 84, the offset of SILOVENR, are ignored without error.
			if (index > IDX_SILOVENR) return;

			switch (index)
			{
			// The five four-byte fields take four bytes from data; for example, SetData(58, d)
			// fills bytes 58-61 for LPSTM. Every other offset takes two bytes, so data must be at
			// least that long.
			case IDX_OverLapTm:
			case IDX_IRTM:
			case IDX_LPSTM:
			case IDX_LPHOLD:
			case IDX_SOLSEQ:
				Array.Copy(data, 0, _baData, index, 4);
				break;
			default:
				Array.Copy(data, 0, _baData, index, 2);
				break;
			}
		}

		#region privates
		private UInt16 GetUI2(int index) { return BitConverter.ToUInt16(_baData, index); }
		private UInt32 GetUI4(int index) { return BitConverter.ToUInt32(_baData, index); }
		private float GetR4(int index) { return BitConverter.ToSingle(_baData, index); }
		private void SetUI2(int index, UInt16 value) { Array.Copy(BitConverter.GetBytes(value), 0, _baData, index, 2); }
		private void SetUI4(int index, UInt32 value) { Array.Copy(BitConverter.GetBytes(value), 0, _baData, index, 4); }
		private void SetR4(int index, float value) { Array.Copy(BitConverter.GetBytes(value), 0, _baData, index, 4); }
		#endregion
	}	// クラス定義終了

	/// <summary>
	/// SilPar変更設定クラス
	/// </summary>
	public class SilPar
	{
		/// <summary>
		/// Code sent with the value; the default constructor starts it at LTBL.SILPAR_UNDEF.
		/// </summary>
		private short _code;
		private byte[] _baData;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SilPar()
		{
			_code = LTBL.SILPAR_UNDEF;
			// Four bytes fit the largest value kinds (UInt32 and float). The two-byte setter fills
			// only bytes 0-1 and leaves bytes 2-3 as they were.
			_baData = new byte[4];
		}
		public SilPar(Int16 code, UInt16 value)
			: this()
		{
			_code = code;
			// A new object has bytes 2-3 at zero, so on a little-endian machine GetUI4 after this
			// constructor reads the same number as GetUI2.
			SetUI2(value);
		}
		public SilPar(Int16 code, UInt32 value)
			: this()
		{
			_code = code;
			SetUI4(value);
		}
		public SilPar(Int16 code, float value)
			: this()
		{
			_code = code;
			SetR4(value);
		}

		public short Code { get { return _code; } set { _code = value; } }
		public UInt16 GetUI2() { return BitConverter.ToUInt16(this._baData, 0); }
		public UInt32 GetUI4() { return BitConverter.ToUInt32(this._baData, 0); }
		public float GetR4() { return BitConverter.ToSingle(this._baData, 0); }
		/// <summary>
		/// Array.Copy without offsets copies from the start of the value's bytes to byte 0 of the
		/// image. SetUI2 after SetUI4 keeps the old upper two bytes, so GetUI4 then mixes both
		/// values.
		/// </summary>
		public void SetUI2(UInt16 value) { Array.Copy(BitConverter.GetBytes(value), this._baData, 2); }
		public void SetUI4(UInt32 value) { Array.Copy(BitConverter.GetBytes(value), this._baData, 4); }
		public void SetR4(float value) { Array.Copy(BitConverter.GetBytes(value), this._baData, 4); }
		/// <summary>
		/// Returns the live array, not a copy, so writes through it change this object's value.
		/// </summary>
		internal byte[] ByteArray { get { return this._baData; } }
	}
}
