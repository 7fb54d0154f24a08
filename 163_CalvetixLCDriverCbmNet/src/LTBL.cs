/*
 * Converts a parameter-and-table block between an object and its byte form. The byte form is Par1,
 * a 16-bit count with that many 16-byte tables, a second count with its tables, then a count of
 * 16-bit words followed by Par2's bytes. FromByteArray walks the counts in that order to find each
 * next offset, and ToByteArray writes the same sequence, so Clone is a round trip through bytes.
 * SetSilPar routes a parameter code into Par1 or Par2.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.LCDriver.CbmNet
{
	public class LTBL
	{
		/// <summary>
		/// Codes 0..14 (to SILPAR_DIPTIME) address Par1 by word (code * 2); codes from 15
		/// (SILPAR_NDLSTK_S) up address Par2 at (code - 15) * 2.
		/// </summary>
		public const int SILPAR_UNDEF = -1;
		public const int SILPAR_DIPTIME = 14;

		public const int SILPAR_NDLSTK_S = 15;

		private const int MIN_LTBLSIZE = 36; // SilPar1 + テーブル数16ビット(0) + バッファー数16ビット(0)
		private const int SILTBLSIZE = 16;
		private const int IDX_N1 = 30; // テーブル数に対するインデックス共通値

		private SilPar1 _par1;
		private List<SilTbl> _tbl;
		private List<SilTbl> _repTbl;
		private SilPar2 _par2;

		/// <summary>
		/// Par1 and the three 16-bit counts make up the fixed 36 bytes. For example, two tables,
		/// one rep table and an 8-byte Par2 give 36 + 3 × 16 + 8 = 92.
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
			// Each count's offset depends on the count before it. With 2 tables and 1 rep table,
			// the counts sit at 30, 64 and 82, and Par2 starts at 84. A count that lies past the
			// buffer's end is read as 0.
			int nsilOffset = IDX_N1;
			if (nsilOffset + 2 <= buffer.Length) nsil = BitConverter.ToUInt16(buffer, nsilOffset);
			int nrepOffset = nsilOffset + 2 + nsil * SILTBLSIZE;
			if (nrepOffset + 2 <= buffer.Length) nrep = BitConverter.ToUInt16(buffer, nrepOffset);
			int nbufOffset = nrepOffset + 2 + nrep * SILTBLSIZE;
			// After the counts are read, a buffer shorter than nbufOffset + 2 + nbuf × 2 bytes
			// makes the method return null instead of an LTBL.
			if (nbufOffset + 2 <= buffer.Length) nbuf = BitConverter.ToUInt16(buffer, nbufOffset);

			// Par1, Par2
			if (buffer.Length < nbufOffset + 2 + nbuf * 2) return null;

			SilPar1 par1 = SilPar1.FromByteArray(buffer);
			// Par2 takes exactly nbuf × 2 bytes after its count, and any bytes beyond that are
			// ignored.
			SilPar2 par2 = SilPar2.FromByteArray(buffer, nbufOffset + 2, nbuf * 2);
			LTBL ltbl = new LTBL(par1, par2);

			// SilTable取得
			for (int i = 0; i < nsil; i++)
			{
				// Table bodies follow their counts in order, and both lists are filled through the
				// same Add methods that callers use.
				SilTbl tbl = SilTbl.FromByteArray(buffer, nsilOffset + 2 + i * SILTBLSIZE);
				ltbl.AddSilTbl(tbl);
			}
			for (int i = 0; i < nrep; i++)
			{
				SilTbl tbl = SilTbl.FromByteArray(buffer, nrepOffset + 2 + i * SILTBLSIZE);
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
			// Size is computed from the current lists and Par2, so the array fits exactly what is
			// written below.
			byte[] buffer = new byte[Size];
			int index = 0;
			int n;

			// Par1
			n = _par1.Size;
			Array.Copy(_par1.ToByteArray(), 0, buffer, index, n);
			index += n;

			// SilTable
			UInt16 ntbl = (UInt16)_tbl.Count;
			// Counts are written as 16-bit values in machine order, the same form in which
			// FromByteArray reads them.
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
			// Par2 is counted in 16-bit words, so a 6-byte Par2 writes 3. Its bytes are written
			// only when that count is nonzero.
			Array.Copy(BitConverter.GetBytes(nbuf), 0, buffer, index, 2);
			index += 2;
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
			// Relies on ToByteArray and FromByteArray sharing one layout. The copy gets its own
			// new table lists.
			return LTBL.FromByteArray(this.ToByteArray());
		}

		public void AddSilTbl(SilTbl tbl)
		{
			_tbl.Add(tbl);
		}
		public void ClearSilTbl()
		{
			_tbl.Clear();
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
			// SILPAR_UNDEF (-1), like any other negative code, matches neither branch and changes
			// nothing. For example, code 16 writes silPar's bytes at Par2 offset 2.
			if (0 <= silPar.Code && silPar.Code <= SILPAR_DIPTIME)
			{
				_par1.SetData(silPar.Code * 2, silPar.ByteArray);
			}
			else if (SILPAR_NDLSTK_S <= silPar.Code)
			{
				_par2.SetData((silPar.Code - SILPAR_NDLSTK_S) * 2, silPar.ByteArray);
			}
		}
	}
}
