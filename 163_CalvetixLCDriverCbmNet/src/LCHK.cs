/*
 * Holds a 232-byte record as one byte array and exposes 32 of its 4-byte words as unsigned
 * counters. Each property getter and setter goes straight through GetUI4 and SetUI4 at a fixed
 * offset, so the array is the only state. Buffer hands out that same array, and Set merges another
 * instance into it word by word, taking only the words that are nonzero.
 */
using System;
using System.Text;

namespace Calvetix.LCDriver.CbmNet
{
	/// <summary>
	/// A fixed 232-byte block of 58 unsigned 32-bit counters at 4-byte steps, in the machine's byte
	/// order as BitConverter uses it. Counters that no caller reads have no property, but are held and copied.
	/// </summary>
	public class LCHK
	{
		/// <summary>
		/// Fixed array length set at construction. Set steps through it in 4-byte words, so it must
		/// stay a multiple of 4.
		/// </summary>
		private const int CBMFILESIZE_LCHK = 232;

		/// <summary>
		/// Offsets are byte positions, each a multiple of 4. The words at 0 to 12, at 88, from 100
		/// to 144 and from 156 to 188 have no property, but they are still kept in the array and
		/// merged by Set. The last offset, 228, plus 4 reaches exactly the 232-byte end.
		/// </summary>
		private const int IDX_ATDLVL = 16;
		private const int IDX_BTDLVL = 20;
		private const int IDX_CTDLVL = 24;
		private const int IDX_DTDLVL = 28;
		private const int IDX_ASPDD2OT = 32;
		private const int IDX_ASPDD2LE = 36;
		private const int IDX_ASPDWOT = 40;
		private const int IDX_ASPDWLE = 44;
		private const int IDX_ARFXeOT = 48;
		private const int IDX_ARIDWOT = 52;
		private const int IDX_ARIDWLE = 56;
		private const int IDX_BSPDD2OT = 60;
		private const int IDX_BSPDD2LE = 64;
		private const int IDX_BSPDWOT = 68;
		private const int IDX_BSPDWLE = 72;
		private const int IDX_BRFXeOT = 76;
		private const int IDX_BRIDWOT = 80;
		private const int IDX_BRIDWLE = 84;
		private const int IDX_SILNINJ = 92;
		private const int IDX_SILNVLR = 96;
		private const int IDX_SILNLPV = 148;
		private const int IDX_SILNRNS = 152;
		private const int IDX_SILNVLRST = 192;
		private const int IDX_SILNLPVST = 196;
		private const int IDX_ACTOLVLV = 200;
		private const int IDX_BCTOLVLV = 204;
		private const int IDX_CCTOLVLV = 208;
		private const int IDX_DCTOLVLV = 212;
		private const int IDX_ACTORVLV = 216;
		private const int IDX_BCTORVLV = 220;
		private const int IDX_CCTORVLV = 224;
		private const int IDX_DCTORVLV = 228;

		public uint ATDLVL
		{
			get { return (GetUI4(IDX_ATDLVL)); }
			set { SetUI4(IDX_ATDLVL, value); }
		}

		public uint BTDLVL
		{
			get { return (GetUI4(IDX_BTDLVL)); }
			set { SetUI4(IDX_BTDLVL, value); }
		}

		public uint CTDLVL
		{
			get { return (GetUI4(IDX_CTDLVL)); }
			set { SetUI4(IDX_CTDLVL, value); }
		}

		public uint DTDLVL
		{
			get { return (GetUI4(IDX_DTDLVL)); }
			set { SetUI4(IDX_DTDLVL, value); }
		}

		public uint ASPDD2OT
		{
			get { return (GetUI4(IDX_ASPDD2OT)); }
			set { SetUI4(IDX_ASPDD2OT, value); }
		}

		public uint ASPDD2LE
		{
			get { return (GetUI4(IDX_ASPDD2LE)); }
			set { SetUI4(IDX_ASPDD2LE, value); }
		}

		public uint ASPDWOT
		{
			get { return (GetUI4(IDX_ASPDWOT)); }
			set { SetUI4(IDX_ASPDWOT, value); }
		}

		public uint ASPDWLE
		{
			get { return (GetUI4(IDX_ASPDWLE)); }
			set { SetUI4(IDX_ASPDWLE, value); }
		}

		public uint ARFXeOT
		{
			get { return (GetUI4(IDX_ARFXeOT)); }
			set { SetUI4(IDX_ARFXeOT, value); }
		}

		public uint ARIDWOT
		{
			get { return (GetUI4(IDX_ARIDWOT)); }
			set { SetUI4(IDX_ARIDWOT, value); }
		}

		public uint ARIDWLE
		{
			get { return (GetUI4(IDX_ARIDWLE)); }
			set { SetUI4(IDX_ARIDWLE, value); }
		}

		public uint BSPDD2OT
		{
			get { return (GetUI4(IDX_BSPDD2OT)); }
			set { SetUI4(IDX_BSPDD2OT, value); }
		}

		public uint BSPDD2LE
		{
			get { return (GetUI4(IDX_BSPDD2LE)); }
			set { SetUI4(IDX_BSPDD2LE, value); }
		}

		public uint BSPDWOT
		{
			get { return (GetUI4(IDX_BSPDWOT)); }
			set { SetUI4(IDX_BSPDWOT, value); }
		}

		public uint BSPDWLE
		{
			get { return (GetUI4(IDX_BSPDWLE)); }
			set { SetUI4(IDX_BSPDWLE, value); }
		}

		public uint BRFXeOT
		{
			get { return (GetUI4(IDX_BRFXeOT)); }
			set { SetUI4(IDX_BRFXeOT, value); }
		}

		public uint BRIDWOT
		{
			get { return (GetUI4(IDX_BRIDWOT)); }
			set { SetUI4(IDX_BRIDWOT, value); }
		}

		public uint BRIDWLE
		{
			get { return (GetUI4(IDX_BRIDWLE)); }
			set { SetUI4(IDX_BRIDWLE, value); }
		}

		public uint SILNINJ
		{
			get { return (GetUI4(IDX_SILNINJ)); }
			set { SetUI4(IDX_SILNINJ, value); }
		}

		public uint SILNVLR
		{
			get { return (GetUI4(IDX_SILNVLR)); }
			set { SetUI4(IDX_SILNVLR, value); }
		}

		public uint SILNLPV
		{
			get { return (GetUI4(IDX_SILNLPV)); }
			set { SetUI4(IDX_SILNLPV, value); }
		}

		public uint SILNRNS
		{
			get { return (GetUI4(IDX_SILNRNS)); }
			set { SetUI4(IDX_SILNRNS, value); }
		}

		public uint SILNVLRST
		{
			get { return (GetUI4(IDX_SILNVLRST)); }
			set { SetUI4(IDX_SILNVLRST, value); }
		}

		public uint SILNLPVST
		{
			get { return (GetUI4(IDX_SILNLPVST)); }
			set { SetUI4(IDX_SILNLPVST, value); }
		}

		public uint ACTOLVLV
		{
			get { return (GetUI4(IDX_ACTOLVLV)); }
			set { SetUI4(IDX_ACTOLVLV, value); }
		}

		public uint BCTOLVLV
		{
			get { return (GetUI4(IDX_BCTOLVLV)); }
			set { SetUI4(IDX_BCTOLVLV, value); }
		}

		public uint CCTOLVLV
		{
			get { return (GetUI4(IDX_CCTOLVLV)); }
			set { SetUI4(IDX_CCTOLVLV, value); }
		}

		public uint DCTOLVLV
		{
			get { return (GetUI4(IDX_DCTOLVLV)); }
			set { SetUI4(IDX_DCTOLVLV, value); }
		}

		public uint ACTORVLV
		{
			get { return (GetUI4(IDX_ACTORVLV)); }
			set { SetUI4(IDX_ACTORVLV, value); }
		}

		public uint BCTORVLV
		{
			get { return (GetUI4(IDX_BCTORVLV)); }
			set { SetUI4(IDX_BCTORVLV, value); }
		}

		public uint CCTORVLV
		{
			get { return (GetUI4(IDX_CCTORVLV)); }
			set { SetUI4(IDX_CCTORVLV, value); }
		}

		public uint DCTORVLV
		{
			get { return (GetUI4(IDX_DCTORVLV)); }
			set { SetUI4(IDX_DCTORVLV, value); }
		}

		/// <summary>
		/// Created once in the constructor and never replaced, so every property and any holder of
		/// Buffer share this one array.
		/// </summary>
		private byte[]						_baData;

		/// <summary>
		/// Returns the live array, not a copy, so bytes written through it show up in the
		/// properties. For example, writing bytes 5,0,0,0 at offset 16 on a little-endian machine
		/// makes ATDLVL read 5.
		/// </summary>
		public byte[] Buffer
		{
			get { return _baData; }
		}

		public LCHK()
		{
			this._baData = new byte[CBMFILESIZE_LCHK];
		}

		/// <summary>
		/// A null src leaves this instance unchanged.
		/// </summary>
		public void Set(LCHK src)
		{
			if (src == null) { return; }

			for (int i = 0; i < CBMFILESIZE_LCHK; i += 4)
			{
				uint srcValue = BitConverter.ToUInt32(src._baData, i);
				// A word that is zero in src never overwrites. If this holds 5 at offset 16 and
				// src holds 0 there, it keeps 5; if src holds 7, it becomes 7. A counter therefore
				// can't be set back to zero through Set, only through its setter or through
				// Buffer.
				if (srcValue != 0)
				{
					Array.Copy(src._baData, i, _baData, i, 4);
				}
			}
		}

		/// <summary>
		/// Reads four bytes at index in the machine's byte order. BitConverter throws for an index
		/// above 228, which the fixed offsets never reach.
		/// </summary>
		private uint GetUI4(int index)
		{
			return BitConverter.ToUInt32(_baData, index);
		}

		/// <summary>
		/// GetBytes yields the same byte order that GetUI4 reads, so a value set and then read back
		/// on one machine comes back unchanged.
		/// </summary>
		private void SetUI4(int index, uint value)
		{
			Array.Copy(BitConverter.GetBytes(value), 0, _baData, index, 4);
		}
	}
}
