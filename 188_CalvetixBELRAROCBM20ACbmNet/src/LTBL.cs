/*
 * Converts a complete parameter set to one byte image and back. The image is laid out in this
 * order: SilPar1 (30 bytes), a UInt16 count followed by that many 16-byte SilTbl records, a second
 * UInt16 count followed by its 16-byte records, then a UInt16 word count followed by that many
 * words of SilPar2. FromByteArray walks the counts in this order to find each offset, ToByteArray
 * writes them in the same order, and Clone chains the two. SetSilPar routes one coded value into
 * SilPar1 or SilPar2, choosing by its code.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	public class LTBL
	{
		/// <summary>
		/// These are the codes a SilPar carries, read by SetSilPar. Codes 0 to 14 name the SilPar1
		/// words in order. SILPAR_UNDEF matches neither range, so SetSilPar ignores a SilPar that
		/// still holds it.
		/// </summary>
		public const int SILPAR_UNDEF = -1;
		public const int SILPAR_IRACK = 0;
		public const int SILPAR_SYRVLM = 1;
		public const int SILPAR_NDLSTK = 2;
		public const int SILPAR_RNSVOL = 3;
		public const int SILPAR_RNSSPD = 4;
		public const int SILPAR_SMPSPD = 5;
		public const int SILPAR_EVOL = 6;
		public const int SILPAR_KVOL = 7;
		public const int SILPAR_CLTEMP = 8;
		public const int SILPAR_MTPTRAY = 9;
		public const int SILPAR_PMAXT = 10;
		public const int SILPAR_PRMODE = 11;
		public const int SILPAR_INTINJ = 12;
		public const int SILPAR_RINSEMODE = 13;
		public const int SILPAR_DIPTIME = 14;

		/// <summary>
		/// Codes from 15 up address SilPar2 at byte (code - 15) * 2. The missing numbers (26, 41,
		/// 45, 47, 49) fall where the previous field is four bytes wide: SILPAR_OverLapTm 25 maps
		/// to bytes 20-23, so the next field, SILPAR_OverLapID 27, maps to byte 24.
		/// </summary>
		public const int SILPAR_NDLSTK_S = 15;
		public const int SILPAR_PUMPSW = 16;
		public const int SILPAR_PUMPTM = 17;
		public const int SILPAR_NDLSTK_CHG1 = 18;
		public const int SILPAR_NDLSTK_CHG2 = 19;
		public const int SILPAR_NDLSTK_CHG3 = 20;
		public const int SILPAR_NDLSTK_CHG4 = 21;
		public const int SILPAR_SelRinseLiq = 22;
		public const int SILPAR_DelayVolume = 23;
		public const int SILPAR_OverLapSw = 24;
		public const int SILPAR_OverLapTm = 25;
		public const int SILPAR_OverLapID = 27;
		public const int SILPAR_MLPUGV = 28;

		public const int SILPAR_DISPSPD = 29;
		public const int SILPAR_AIR_GAP = 30;
		public const int SILPAR_LTBLDMY1 = 31;
		public const int SILPAR_LP_F_FCT = 32;
		public const int SILPAR_PRGTRP = 33;
		public const int SILPAR_PRGTR0 = 34;
		public const int SILPAR_PRGTML = 35;
		public const int SILPAR_PRGTR1 = 36;
		public const int SILPAR_PRGTR2 = 37;

		public const int SILPAR_RNSDSOL = 38;
		public const int SILPAR_RNSTYPE = 39;
		public const int SILPAR_IRTM = 40;
		public const int SILPAR_SOLVOL = 42;
		public const int SILPAR_LPSMOD = 43;
		public const int SILPAR_LPSTM = 44;
		public const int SILPAR_LPHOLD = 46;
		public const int SILPAR_SOLSEQ = 48;
		public const int SILPAR_LPITYPE = 50;
		public const int SILPAR_IRTMMOD = 51;
		public const int SILPAR_IJPRNS0 = 52;
		public const int SILPAR_IJPRNS1 = 53;
		public const int SILPAR_IJPRNS2 = 54;
		public const int SILPAR_SILOVENL = 55;
		public const int SILPAR_SILOVENM = 56;
		public const int SILPAR_SILOVENR = 57;

		/// <summary>
		/// This is the smallest image: 30 bytes of SilPar1 plus three 2-byte counts, all zero. The
		/// counts are for the SilTbl list, the rep list and the SilPar2 words.
		/// </summary>
		private const int MIN_LTBLSIZE = 36; // SilPar1 + テーブル数16ビット(0) + バッファー数16ビット(0)
		private const int SILTBLSIZE = 16;
		/// <summary>
		/// Offset of the first count, which comes directly after the 30-byte SilPar1.
		/// </summary>
		private const int IDX_N1 = 30; // テーブル数に対するインデックス共通値

		private SilPar1 _par1;
		private List<SilTbl> _tbl;
		private List<SilTbl> _repTbl;
		private SilPar2 _par2;

		/// <summary>
		/// Example: two SilTbl records, one rep record and an 86-byte SilPar2 give 36 + 3 * 16 + 86
		/// = 170 bytes, the exact length ToByteArray allocates.
		/// </summary>
		public int Size { get { return MIN_LTBLSIZE + (_tbl.Count + _repTbl.Count) * SILTBLSIZE + _par2.Size; } }
		public SilPar1 Par1 { get { return _par1; } }
		public SilPar2 Par2 { get { return _par2; } }

		/// <summary>
		///  Constructor
		/// </summary>
		public LTBL()
		{
			_par1 = new SilPar1();
			_tbl = new List<SilTbl>();
			_repTbl = new List<SilTbl>();
			_par2 = new SilPar2();
		}
		/// <summary>
		/// FromByteArray uses this constructor to adopt the parsed parts directly; it adds the
		/// records afterwards.
		/// </summary>
		private LTBL(SilPar1 par1, SilPar2 par2)
		{
			_par1 = par1;
			_tbl = new List<SilTbl>();
			_repTbl = new List<SilTbl>();
			_par2 = par2;
		}
		/// <summary>
		/// (Static)byte配列からのオブジェクト生成
		/// </summary>
		/// <param name="buffer">オブジェクト構成byte配列</param>
		/// <returns>生成したオブジェクト</returns>
		public static LTBL FromByteArray(byte[] buffer)
		{
			// テーブル数の取得
			int nsil = 0;
			int nrep = 0;
			int nbuf = 0;
			int n = IDX_N1;
			// Each count is read only if its two bytes lie inside the buffer; otherwise it stays
			// 0. Each later offset depends on the earlier counts, so they must be read in this
			// order.
			if (n + 2 <= buffer.Length) nsil = BitConverter.ToUInt16(buffer, n);
			int n2 = n + 2 + nsil * SILTBLSIZE;
			if (n2 + 2 <= buffer.Length) nrep = BitConverter.ToUInt16(buffer, n2);
			int n3 = n2 + 2 + nrep * SILTBLSIZE;
			// nbuf counts 2-byte words. The next check returns null unless every declared record
			// and word fits. So a buffer shorter than 36 bytes always gives null, and no read
			// below can run past the end.
			if (n3 + 2 <= buffer.Length) nbuf = BitConverter.ToUInt16(buffer, n3);

			// Par1, Par2
			if (buffer.Length < n3 + 2 + nbuf * 2) return null;

			SilPar1 par1 = SilPar1.FromByteArray(buffer);
			// SilPar2 keeps at most 86 bytes of this slice and zero-fills any shortfall, so an
			// nbuf of 0 yields a SilPar2 of zeros.
			SilPar2 par2 = SilPar2.FromByteArray(buffer, n3 + 2, nbuf * 2);
			LTBL ltbl = new LTBL(par1, par2);

			// SilTable取得
			for (int i = 0; i < nsil; i++)
			{
				// Records sit back to back from n + 2. With nsil 2 they occupy bytes 32-63, and
				// the rep count sits at 64.
				SilTbl tbl = SilTbl.FromByteArray(buffer, n + 2 + i * SILTBLSIZE);
				ltbl.AddSilTbl(tbl);
			}
			for (int i = 0; i < nrep; i++)
			{
				SilTbl tbl = SilTbl.FromByteArray(buffer, n2 + 2 + i * SILTBLSIZE);
				ltbl.AddRepTbl(tbl);
			}
			
			return ltbl;
		}
		/// <summary>
		/// byte配列化
		/// </summary>
		/// <returns></returns>
		public byte[] ToByteArray()
		{
			// Size already counts every part, so the copies below fill the buffer exactly with no
			// slack.
			byte[] buffer = new byte[Size];
			int index = 0;
			int n;

			// Par1
			n = _par1.Size;
			Array.Copy(_par1.ToByteArray(), 0, buffer, index, n);
			index += n;

			// SilTable
			UInt16 ntbl = (UInt16)_tbl.Count;
			// Counts are written as UInt16 in BitConverter byte order, the same form FromByteArray
			// reads.
			Array.Copy(BitConverter.GetBytes(ntbl), 0, buffer, index, 2);
			index += 2;
			for (int i = 0; i < ntbl; i++)
			{
				Array.Copy(_tbl[i].ToByteArray(), 0, buffer, index, SILTBLSIZE);
				index += SILTBLSIZE;
			}
			UInt16 nrep = (UInt16)_repTbl.Count;
			Array.Copy(BitConverter.GetBytes(nrep), 0, buffer, index, 2);
			index += 2;
			for (int i = 0; i < nrep; i++)
			{
				Array.Copy(_repTbl[i].ToByteArray(), 0, buffer, index, SILTBLSIZE);
				index += SILTBLSIZE;
			}

			// Par2
			UInt16 nbuf = (UInt16)(_par2.Size / 2);
			// The count is in 2-byte words, so an 86-byte SilPar2 is written as 43.
			Array.Copy(BitConverter.GetBytes(nbuf), 0, buffer, index, 2);
			index += 2;
			// With a word count of zero, nothing follows the count.
			if (nbuf > 0)
			{
				n = _par2.Size;
				Array.Copy(_par2.ToByteArray(), 0, buffer, index, n);
			}

			return buffer;
		}
		/// <summary>
		/// このオブジェクトのコピーを生成する
		/// </summary>
		/// <returns></returns>
		public LTBL Clone()
		{
			// Clone round-trips through the byte image, so the copy shares no byte arrays or
			// SilTbl objects with this instance.
			return LTBL.FromByteArray(this.ToByteArray());
		}

		/// <summary>
		/// すべてのサンプリングテーブルを配列化して返す
		/// </summary>
		/// <returns></returns>
		public SilTbl[] GetSilTbl()
		{
			// The array is new, but its elements are the stored SilTbl objects, so editing them
			// changes this LTBL. The same holds for GetRepTbl.
			return _tbl.ToArray();
		}
		public void AddSilTbl(SilTbl tbl)
		{
			_tbl.Add(tbl);
		}
		public void ClearSilTbl()
		{
			_tbl.Clear();
		}
		/// <summary>
		/// すべての洗浄テーブルを配列化して返す
		/// </summary>
		/// <returns></returns>
		public SilTbl[] GetRepTbl()
		{
			return _repTbl.ToArray();
		}
		public void AddRepTbl(SilTbl tbl)
		{
			_repTbl.Add(tbl);
		}
		public void ClearRepTbl()
		{
			_repTbl.Clear();
		}
		/// <summary>
		/// SilParの修正
		/// </summary>
		/// <param name="silPar">設定対象のSilPar</param>
		public void SetSilPar(SilPar silPar)
		{
			// Codes 0-14 become SilPar1 offsets at code * 2; for example, SILPAR_CLTEMP 8 writes
			// two bytes at offset 16.
			if (0 <= silPar.Code && silPar.Code <= SILPAR_DIPTIME)
			{
				_par1.SetData(silPar.Code * 2, silPar.ByteArray);
			}
			else if (SILPAR_NDLSTK_S <= silPar.Code)
			{
				// Codes from 15 up are rebased to SilPar2 offsets: SILPAR_IRTM 40 gives (40 - 15)
				// * 2 = 50, where SilPar2.SetData copies four bytes. Negative codes, including
				// SILPAR_UNDEF, match neither branch and change nothing.
				_par2.SetData((silPar.Code - SILPAR_NDLSTK_S) * 2, silPar.ByteArray);
			}
		}
	}
}
