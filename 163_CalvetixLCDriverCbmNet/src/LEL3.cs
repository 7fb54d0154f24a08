/*
 * Converts the fixed 3670-byte level switch record for four pumps and the rinse liquids between
 * bytes and objects. For each pump, the record holds eight 4-byte upper limits, one alarm and
 * eight 100-byte names. It also holds three rinse limits, alarms and names, and ends with a 2-byte
 * code page. FromByteArray reads the code page first to get the encoding, then fills the four
 * PumpElu entries in _pump and the SilElu in _rinse through GetI4 and GetName. ToByteArray writes
 * the same offsets back through SetI4 and SetName.
 */
using System;
using System.Text;

namespace Calvetix.LCDriver.CbmNet
{
	/// <summary>
	/// LEL3C で設定されたレベルスイッチの設定値を扱います。
	/// </summary>
	public class LEL3
	{
		// レベルスイッチイベントタグ情報のバイト数
		private const int	FILESIZE		= 3670;
		// 名称のバイト数
		private const int	NAMESIZE		= 100;
		// 空の名称バイト列
		private static readonly byte[]	EMPTYNAME = new byte[NAMESIZE];

		/// <summary>A1側リキッドの上限値インデックス</summary>
		private const int	IDX_ASET_A1		=    0;		// Liquid-A
		/// <summary>
		/// The first pump block is split by the rinse entries. Its limits take 0 to 31, the rinse
		/// limits 32 to 43, its alarm 44, the rinse alarms 48 to 59, its names 60 to 859 and the
		/// rinse names 860 to 1159.
		/// </summary>
		private const int	IDX_ASET_A2		=    4;
		private const int	IDX_ASET_B1		=    8;		// Liquid-B
		private const int	IDX_ASET_B2		=   12;
		private const int	IDX_ASET_C1		=   16;		// Liquid-C
		private const int	IDX_ASET_C2		=   20;
		private const int	IDX_ASET_D1		=   24;		// Liquid-D
		private const int	IDX_ASET_D2		=   28;
		private const int	IDX_SET_R0		=   32;		// Rinse
		private const int	IDX_SET_R1		=   36;
		private const int	IDX_SET_R2		=   40;
		private const int	IDX_AALARM		=   44;		// 警報表示 Liquid-A
		private const int	IDX_ALARM_R0	=   48;		// Rinse
		private const int	IDX_ALARM_R1	=   52;
		private const int	IDX_ALARM_R2	=   56;
		private const int	IDX_ANAME_A1	=   60;		// リキッド名
		private const int	IDX_ANAME_A2	=  160;
		private const int	IDX_ANAME_B1	=  260;
		private const int	IDX_ANAME_B2	=  360;
		private const int	IDX_ANAME_C1	=  460;
		private const int	IDX_ANAME_C2	=  560;
		private const int	IDX_ANAME_D1	=  660;
		private const int	IDX_ANAME_D2	=  760;
		private const int	IDX_NAME_R0		=  860;
		private const int	IDX_NAME_R1		=  960;
		private const int	IDX_NAME_R2		= 1060;
		/// <summary>
		/// The second to fourth pumps each use one contiguous 836-byte block: 8 limits (32 bytes),
		/// one alarm (4) and 8 names (800). So the blocks start at 1160, 1996 and 2832.
		/// </summary>
		private const int	IDX_BSET_A1		= 1160;		// Liquid-E
		private const int	IDX_BSET_A2		= 1164;
		private const int	IDX_BSET_B1		= 1168;		// Liquid-F
		private const int	IDX_BSET_B2		= 1172;
		private const int	IDX_BSET_C1		= 1176;		// Liquid-G
		private const int	IDX_BSET_C2		= 1180;
		private const int	IDX_BSET_D1		= 1184;		// Liquid-H
		private const int	IDX_BSET_D2		= 1188;
		private const int	IDX_BALARM		= 1192;		// 警報表示 Liquid-E
		private const int	IDX_BNAME_A1	= 1196;		// リキッド名
		private const int	IDX_BNAME_A2	= 1296;
		private const int	IDX_BNAME_B1	= 1396;
		private const int	IDX_BNAME_B2	= 1496;
		private const int	IDX_BNAME_C1	= 1596;
		private const int	IDX_BNAME_C2	= 1696;
		private const int	IDX_BNAME_D1	= 1796;
		private const int	IDX_BNAME_D2	= 1896;
		/// <summary>
		/// 1160 + 836 = 1996, the start of the third pump's block.
		/// </summary>
		private const int	IDX_CSET_A1		= 1996;		// Liquid-I
		private const int	IDX_CSET_A2		= 2000;
		private const int	IDX_CSET_B1		= 2004;		// Liquid-J
		private const int	IDX_CSET_B2		= 2008;
		private const int	IDX_CSET_C1		= 2012;		// Liquid-K
		private const int	IDX_CSET_C2		= 2016;
		private const int	IDX_CSET_D1		= 2020;		// Liquid-L
		private const int	IDX_CSET_D2		= 2024;
		private const int	IDX_CALARM		= 2028;		// 警報表示 Liquid-I
		private const int	IDX_CNAME_A1	= 2032;		// リキッド名
		private const int	IDX_CNAME_A2	= 2132;
		private const int	IDX_CNAME_B1	= 2232;
		private const int	IDX_CNAME_B2	= 2332;
		private const int	IDX_CNAME_C1	= 2432;
		private const int	IDX_CNAME_C2	= 2532;
		private const int	IDX_CNAME_D1	= 2632;
		private const int	IDX_CNAME_D2	= 2732;
		/// <summary>
		/// 1996 + 836 = 2832, and this block's names end at 3667, just before the code page.
		/// </summary>
		private const int	IDX_DSET_A1		= 2832;		// Liquid-M
		private const int	IDX_DSET_A2		= 2836;
		private const int	IDX_DSET_B1		= 2840;		// Liquid-N
		private const int	IDX_DSET_B2		= 2844;
		private const int	IDX_DSET_C1		= 2848;		// Liquid-O
		private const int	IDX_DSET_C2		= 2852;
		private const int	IDX_DSET_D1		= 2856;		// Liquid-P
		private const int	IDX_DSET_D2		= 2860;
		private const int	IDX_DALARM		= 2864;		// 警報表示 Liquid-M
		private const int	IDX_DNAME_A1	= 2868;		// リキッド名
		private const int	IDX_DNAME_A2	= 2968;
		private const int	IDX_DNAME_B1	= 3068;
		private const int	IDX_DNAME_B2	= 3168;
		private const int	IDX_DNAME_C1	= 3268;
		private const int	IDX_DNAME_C2	= 3368;
		private const int	IDX_DNAME_D1	= 3468;
		private const int	IDX_DNAME_D2	= 3568;
		/// <summary>コードページのインデックス</summary>
		private const int	IDX_CODEPAGE	= 3668;

		/// <summary>
		/// 空の名称バイト列を Unicode の空白で初期化します。
		/// </summary>
		static LEL3()
		{
			// Each 2-byte slot gets 0x20 0x00, a space in UTF-16 little-endian, giving 50 spaces.
			// SetName copies these after short names, and GetName trims them off.
			for (int i = 0; i < NAMESIZE; i += 2)
			{
				EMPTYNAME[i] = 0x20;
				EMPTYNAME[i + 1] = 0;
			}
		}

		/// <summary>
		/// LEL3 情報で使われるポンプ情報を取得します。(読み出し専用)
		/// </summary>
		public PumpElu[] Pump
		{
	  		// Array.Clone gives a new array on each call, so replacing an element of the returned
	  		// array does not replace the entry in _pump. The array always has four entries,
	  		// indexed 0 to 3 for the A, B, C and D blocks.
	  		get { return (PumpElu[])_pump.Clone(); }
		}

		/// <summary>
		/// LEL3 情報で使われる洗液を取得します。(読み出し専用)
		/// </summary>
		public SilElu Rinse
		{
			// Returns the field itself rather than a copy.
			get { return _rinse; }
		}

		/// <summary>コードページを取得、または設定します。</summary>
		public ushort CodePage
		{
	  		// The field initializer sets 0xFFFF, which a new instance keeps until FromByteArray or
	  		// this setter changes it. GetEncoding ignores the value.
	  		get { return _codePage; }
			set { _codePage = value; }
		}

		/// <summary>
		/// バイト列を LEL3 情報に変換します。
		/// </summary>
		/// <param name="buffer">変換のもとになるバイト列を指定します。</param>
		/// <returns>変換された LEL3 情報を返します。</returns>
		public static LEL3 FromByteArray(byte[] buffer)
		{
			// The new instance starts with four default pumps and a default rinse, and every
			// member that the record holds is overwritten below.
			LEL3 result = new LEL3();

			// コードページ
			ushort codePage;
			// The buffer must be at least 3670 bytes. The code page at 3668 is the last field, so
			// a shorter or null buffer throws here before any other value is read.
			codePage = System.BitConverter.ToUInt16(buffer, IDX_CODEPAGE);

			// 変換方法を取得
			Encoding enc = GetEncoding(codePage);

			// ポンプ情報
			result._pump[0].SetA1		= GetI4(buffer, IDX_ASET_A1);
			// Pump 0 reads from the split first block, and its names start at 60 and advance by
			// 100.
			result._pump[0].SetA2		= GetI4(buffer, IDX_ASET_A2);
			result._pump[0].SetB1		= GetI4(buffer, IDX_ASET_B1);
			result._pump[0].SetB2		= GetI4(buffer, IDX_ASET_B2);
			result._pump[0].SetC1		= GetI4(buffer, IDX_ASET_C1);
			result._pump[0].SetC2		= GetI4(buffer, IDX_ASET_C2);
			result._pump[0].SetD1		= GetI4(buffer, IDX_ASET_D1);
			result._pump[0].SetD2		= GetI4(buffer, IDX_ASET_D2);
			result._pump[0].Alarm		= GetI4(buffer, IDX_AALARM);
			result._pump[0].NameA1	= GetName(buffer, IDX_ANAME_A1, enc);
			result._pump[0].NameA2	= GetName(buffer, IDX_ANAME_A2, enc);
			result._pump[0].NameB1	= GetName(buffer, IDX_ANAME_B1, enc);
			result._pump[0].NameB2	= GetName(buffer, IDX_ANAME_B2, enc);
			result._pump[0].NameC1	= GetName(buffer, IDX_ANAME_C1, enc);
			result._pump[0].NameC2	= GetName(buffer, IDX_ANAME_C2, enc);
			result._pump[0].NameD1	= GetName(buffer, IDX_ANAME_D1, enc);
			result._pump[0].NameD2	= GetName(buffer, IDX_ANAME_D2, enc);

			// Pump 1 uses the contiguous block starting at 1160.
			result._pump[1].SetA1		= GetI4(buffer, IDX_BSET_A1);
			result._pump[1].SetA2		= GetI4(buffer, IDX_BSET_A2);
			result._pump[1].SetB1		= GetI4(buffer, IDX_BSET_B1);
			result._pump[1].SetB2		= GetI4(buffer, IDX_BSET_B2);
			result._pump[1].SetC1		= GetI4(buffer, IDX_BSET_C1);
			result._pump[1].SetC2		= GetI4(buffer, IDX_BSET_C2);
			result._pump[1].SetD1		= GetI4(buffer, IDX_BSET_D1);
			result._pump[1].SetD2		= GetI4(buffer, IDX_BSET_D2);
			result._pump[1].Alarm		= GetI4(buffer, IDX_BALARM);
			result._pump[1].NameA1	= GetName(buffer, IDX_BNAME_A1, enc);
			result._pump[1].NameA2	= GetName(buffer, IDX_BNAME_A2, enc);
			result._pump[1].NameB1	= GetName(buffer, IDX_BNAME_B1, enc);
			result._pump[1].NameB2	= GetName(buffer, IDX_BNAME_B2, enc);
			result._pump[1].NameC1	= GetName(buffer, IDX_BNAME_C1, enc);
			result._pump[1].NameC2	= GetName(buffer, IDX_BNAME_C2, enc);
			result._pump[1].NameD1	= GetName(buffer, IDX_BNAME_D1, enc);
			result._pump[1].NameD2	= GetName(buffer, IDX_BNAME_D2, enc);

			// Pump 2 uses the block starting at 1996.
			result._pump[2].SetA1		= GetI4(buffer, IDX_CSET_A1);
			result._pump[2].SetA2		= GetI4(buffer, IDX_CSET_A2);
			result._pump[2].SetB1		= GetI4(buffer, IDX_CSET_B1);
			result._pump[2].SetB2		= GetI4(buffer, IDX_CSET_B2);
			result._pump[2].SetC1		= GetI4(buffer, IDX_CSET_C1);
			result._pump[2].SetC2		= GetI4(buffer, IDX_CSET_C2);
			result._pump[2].SetD1		= GetI4(buffer, IDX_CSET_D1);
			result._pump[2].SetD2		= GetI4(buffer, IDX_CSET_D2);
			result._pump[2].Alarm		= GetI4(buffer, IDX_CALARM);
			result._pump[2].NameA1	= GetName(buffer, IDX_CNAME_A1, enc);
			result._pump[2].NameA2	= GetName(buffer, IDX_CNAME_A2, enc);
			result._pump[2].NameB1	= GetName(buffer, IDX_CNAME_B1, enc);
			result._pump[2].NameB2	= GetName(buffer, IDX_CNAME_B2, enc);
			result._pump[2].NameC1	= GetName(buffer, IDX_CNAME_C1, enc);
			result._pump[2].NameC2	= GetName(buffer, IDX_CNAME_C2, enc);
			result._pump[2].NameD1	= GetName(buffer, IDX_CNAME_D1, enc);
			result._pump[2].NameD2	= GetName(buffer, IDX_CNAME_D2, enc);

			// Pump 3 uses the block starting at 2832.
			result._pump[3].SetA1		= GetI4(buffer, IDX_DSET_A1);
			result._pump[3].SetA2		= GetI4(buffer, IDX_DSET_A2);
			result._pump[3].SetB1		= GetI4(buffer, IDX_DSET_B1);
			result._pump[3].SetB2		= GetI4(buffer, IDX_DSET_B2);
			result._pump[3].SetC1		= GetI4(buffer, IDX_DSET_C1);
			result._pump[3].SetC2		= GetI4(buffer, IDX_DSET_C2);
			result._pump[3].SetD1		= GetI4(buffer, IDX_DSET_D1);
			result._pump[3].SetD2		= GetI4(buffer, IDX_DSET_D2);
			result._pump[3].Alarm		= GetI4(buffer, IDX_DALARM);
			result._pump[3].NameA1	= GetName(buffer, IDX_DNAME_A1, enc);
			result._pump[3].NameA2	= GetName(buffer, IDX_DNAME_A2, enc);
			result._pump[3].NameB1	= GetName(buffer, IDX_DNAME_B1, enc);
			result._pump[3].NameB2	= GetName(buffer, IDX_DNAME_B2, enc);
			result._pump[3].NameC1	= GetName(buffer, IDX_DNAME_C1, enc);
			result._pump[3].NameC2	= GetName(buffer, IDX_DNAME_C2, enc);
			result._pump[3].NameD1	= GetName(buffer, IDX_DNAME_D1, enc);
			result._pump[3].NameD2	= GetName(buffer, IDX_DNAME_D2, enc);

			// 洗液情報
			result._rinse.SetR0			= GetI4(buffer, IDX_SET_R0);
			// The rinse values sit inside the first block, between pump 0's limits and names, with
			// the R0 to R2 limits at 32, 36 and 40.
			result._rinse.SetR1			= GetI4(buffer, IDX_SET_R1);
			result._rinse.SetR2			= GetI4(buffer, IDX_SET_R2);
			result._rinse.AlarmR0		= GetI4(buffer, IDX_ALARM_R0);
			result._rinse.AlarmR1		= GetI4(buffer, IDX_ALARM_R1);
			result._rinse.AlarmR2		= GetI4(buffer, IDX_ALARM_R2);
			result._rinse.NameR0		= GetName(buffer, IDX_NAME_R0, enc);
			result._rinse.NameR1		= GetName(buffer, IDX_NAME_R1, enc);
			result._rinse.NameR2		= GetName(buffer, IDX_NAME_R2, enc);

			// This is the same value that selected the encoding above.
			result._codePage = codePage;

			return result;
		}

		/// <summary>
		/// LEL3 情報をバイト列に変換します。
		/// </summary>
		/// <returns>変換の結果を返します。</returns>
		public byte[] ToByteArray()
		{
			// テキストの符号化で必要になるので、一番最初に設定
			byte[] cp = System.BitConverter.GetBytes(_codePage);
			// The zeroed array is fully overwritten: pump and rinse entries cover 0 to 3667 and
			// the code page 3668 to 3669.
			byte[] result = new byte[FILESIZE];
			// Written first, and the 2 bytes of a ushort fill the last two offsets of the record.
			System.Array.Copy(cp, 0, result, IDX_CODEPAGE, cp.Length);

			// 変換方法を取得
			Encoding enc = GetEncoding(_codePage);

			// ポンプ情報
			SetI4(result, IDX_ASET_A1, _pump[0].SetA1);
			// Values are written as stored, with no -1 or null handling, and a null name is
			// written as padding just like an empty one.
			SetI4(result, IDX_ASET_A2, _pump[0].SetA2);
			SetI4(result, IDX_ASET_B1, _pump[0].SetB1);
			SetI4(result, IDX_ASET_B2, _pump[0].SetB2);
			SetI4(result, IDX_ASET_C1, _pump[0].SetC1);
			SetI4(result, IDX_ASET_C2, _pump[0].SetC2);
			SetI4(result, IDX_ASET_D1, _pump[0].SetD1);
			SetI4(result, IDX_ASET_D2, _pump[0].SetD2);
			SetI4(result, IDX_AALARM, _pump[0].Alarm);
			SetName(result, IDX_ANAME_A1, _pump[0].NameA1, enc);
			SetName(result, IDX_ANAME_A2, _pump[0].NameA2, enc);
			SetName(result, IDX_ANAME_B1, _pump[0].NameB1, enc);
			SetName(result, IDX_ANAME_B2, _pump[0].NameB2, enc);
			SetName(result, IDX_ANAME_C1, _pump[0].NameC1, enc);
			SetName(result, IDX_ANAME_C2, _pump[0].NameC2, enc);
			SetName(result, IDX_ANAME_D1, _pump[0].NameD1, enc);
			SetName(result, IDX_ANAME_D2, _pump[0].NameD2, enc);

			SetI4(result, IDX_BSET_A1, _pump[1].SetA1);
			SetI4(result, IDX_BSET_A2, _pump[1].SetA2);
			SetI4(result, IDX_BSET_B1, _pump[1].SetB1);
			SetI4(result, IDX_BSET_B2, _pump[1].SetB2);
			SetI4(result, IDX_BSET_C1, _pump[1].SetC1);
			SetI4(result, IDX_BSET_C2, _pump[1].SetC2);
			SetI4(result, IDX_BSET_D1, _pump[1].SetD1);
			SetI4(result, IDX_BSET_D2, _pump[1].SetD2);
			SetI4(result, IDX_BALARM, _pump[1].Alarm);
			SetName(result, IDX_BNAME_A1, _pump[1].NameA1, enc);
			SetName(result, IDX_BNAME_A2, _pump[1].NameA2, enc);
			SetName(result, IDX_BNAME_B1, _pump[1].NameB1, enc);
			SetName(result, IDX_BNAME_B2, _pump[1].NameB2, enc);
			SetName(result, IDX_BNAME_C1, _pump[1].NameC1, enc);
			SetName(result, IDX_BNAME_C2, _pump[1].NameC2, enc);
			SetName(result, IDX_BNAME_D1, _pump[1].NameD1, enc);
			SetName(result, IDX_BNAME_D2, _pump[1].NameD2, enc);

			SetI4(result, IDX_CSET_A1, _pump[2].SetA1);
			SetI4(result, IDX_CSET_A2, _pump[2].SetA2);
			SetI4(result, IDX_CSET_B1, _pump[2].SetB1);
			SetI4(result, IDX_CSET_B2, _pump[2].SetB2);
			SetI4(result, IDX_CSET_C1, _pump[2].SetC1);
			SetI4(result, IDX_CSET_C2, _pump[2].SetC2);
			SetI4(result, IDX_CSET_D1, _pump[2].SetD1);
			SetI4(result, IDX_CSET_D2, _pump[2].SetD2);
			SetI4(result, IDX_CALARM, _pump[2].Alarm);
			SetName(result, IDX_CNAME_A1, _pump[2].NameA1, enc);
			SetName(result, IDX_CNAME_A2, _pump[2].NameA2, enc);
			SetName(result, IDX_CNAME_B1, _pump[2].NameB1, enc);
			SetName(result, IDX_CNAME_B2, _pump[2].NameB2, enc);
			SetName(result, IDX_CNAME_C1, _pump[2].NameC1, enc);
			SetName(result, IDX_CNAME_C2, _pump[2].NameC2, enc);
			SetName(result, IDX_CNAME_D1, _pump[2].NameD1, enc);
			SetName(result, IDX_CNAME_D2, _pump[2].NameD2, enc);

			SetI4(result, IDX_DSET_A1, _pump[3].SetA1);
			SetI4(result, IDX_DSET_A2, _pump[3].SetA2);
			SetI4(result, IDX_DSET_B1, _pump[3].SetB1);
			SetI4(result, IDX_DSET_B2, _pump[3].SetB2);
			SetI4(result, IDX_DSET_C1, _pump[3].SetC1);
			SetI4(result, IDX_DSET_C2, _pump[3].SetC2);
			SetI4(result, IDX_DSET_D1, _pump[3].SetD1);
			SetI4(result, IDX_DSET_D2, _pump[3].SetD2);
			SetI4(result, IDX_DALARM, _pump[3].Alarm);
			SetName(result, IDX_DNAME_A1, _pump[3].NameA1, enc);
			SetName(result, IDX_DNAME_A2, _pump[3].NameA2, enc);
			SetName(result, IDX_DNAME_B1, _pump[3].NameB1, enc);
			SetName(result, IDX_DNAME_B2, _pump[3].NameB2, enc);
			SetName(result, IDX_DNAME_C1, _pump[3].NameC1, enc);
			SetName(result, IDX_DNAME_C2, _pump[3].NameC2, enc);
			SetName(result, IDX_DNAME_D1, _pump[3].NameD1, enc);
			SetName(result, IDX_DNAME_D2, _pump[3].NameD2, enc);

			// 洗液情報
			SetI4(result, IDX_SET_R0, _rinse.SetR0);
			// The rinse entries are written after all pumps, but their offsets fall inside the
			// first block, between pump 0's alarm and names.
			SetI4(result, IDX_SET_R1, _rinse.SetR1);
			SetI4(result, IDX_SET_R2, _rinse.SetR2);
			SetI4(result, IDX_ALARM_R0, _rinse.AlarmR0);
			SetI4(result, IDX_ALARM_R1, _rinse.AlarmR1);
			SetI4(result, IDX_ALARM_R2, _rinse.AlarmR2);
			SetName(result, IDX_NAME_R0, _rinse.NameR0, enc);
			SetName(result, IDX_NAME_R1, _rinse.NameR1, enc);
			SetName(result, IDX_NAME_R2, _rinse.NameR2, enc);

			return result;
		}

		/// <summary>
		/// コードページに対応する符号化を取得します。
		/// </summary>
		/// <param name="codepage">取得するコードページを指定します。</param>
		/// <returns>指定されたコードページに対応する符号化を返します。</returns>
		private static Encoding GetEncoding(int codepage)
		{
			// The codepage argument is not used, and the result is UTF-16 little-endian for every
			// value. The 0x20 0x00 padding and the 100-byte, 50-character name fields depend on
			// that.
			return Encoding.Unicode;
		}

		/// <summary>指定された配列から4バイトを取得して intに変換します。</summary>
		/// <param name="data">変換する4バイトが入っています。</param>
		/// <param name="index">取得する位置を指定します。</param>
		private static int GetI4(byte[] data, int index)
		{
			// Reads 4 bytes in the machine's byte order and throws when fewer than 4 bytes remain
			// from index.
			return System.BitConverter.ToInt32(data, index);
		}

		/// <summary>指定された配列に4バイトを書き込みます。</summary>
		/// <param name="data">結果を書き込む配列を指定します。</param>
		/// <param name="index">取得する位置を指定します。</param>
		/// <param name="value">書き込む値を指定します。</param>
		private static void SetI4(byte[] data, int index, int value)
		{
			byte[] buf = BitConverter.GetBytes(value);
			// Copies exactly 4 bytes into index to index+3.
			System.Array.Copy(buf, 0, data, index, 4);
		}

		/// <summary>指定された配列から文字列を100バイト取得して文字列に復元します。</summary>
		/// <param name="data">変換する100バイトが入っています。</param>
		/// <param name="index">取得する位置を指定します。</param>
		/// <param name="encoding">文字列の復元に使用する符号化情報を指定します。</param>
		private static string GetName(byte[] data, int index, Encoding encoding)
		{
			// Decodes the whole 100-byte field as 50 characters.
			string result = encoding.GetString(data, index, NAMESIZE);
			// Text from the first NUL on is dropped, then trailing white space is trimmed. For
			// example, 'AB' followed by spaces becomes 'AB', and a padding-only field becomes an
			// empty string, never null.
			int i = result.IndexOf('\0');
			if (i >= 0)
				result = result.Remove(i);
			result = result.TrimEnd();
			return result;
		}

		/// <summary>指定された配列に文字列を書き込みます。</summary>
		/// <param name="data">結果を書き込む配列を指定します。</param>
		/// <param name="index">取得する位置を指定します。</param>
		/// <param name="value">書き込む値を指定します。</param>
		/// <param name="encoding">文字列の書き込みに使用する符号化情報を指定します。</param>
		private static void SetName(byte[] data, int index, string value, Encoding encoding)
		{
			byte[] buf = null;
			// len is the number of name bytes written. For 'ABC' it is 6, and the remaining 94
			// bytes are copied from the start of EMPTYNAME; an even len keeps the 0x20 0x00 pairs
			// aligned.
			int len = 0;

			// Null and empty strings skip encoding and leave len at 0, so the whole field gets
			// padding.
			if (!String.IsNullOrEmpty(value))
			{
				// 指定された文字列をエンコード
				buf = encoding.GetBytes(value);
				// Names longer than 50 UTF-16 characters exceed 100 bytes, so only their first 100
				// bytes are kept.
				len = buf.Length;
				// あふれてたら先頭部分だけ残す
				if (len > NAMESIZE) len = NAMESIZE;
			}

			// 書き込む
			if (len > 0)
				System.Array.Copy(buf, 0, data, index, len);

			// 余った部分は空の名称で埋める
			if (len < NAMESIZE)
				System.Array.Copy(EMPTYNAME, 0, data, index + len, NAMESIZE - len);
		}

		/// <summary>
		/// Holds four pump entries for blocks A to D. The Pump property hands out copies of this
		/// array, and FromByteArray and ToByteArray index it 0 to 3.
		/// </summary>
		private PumpElu[]	_pump = new PumpElu[] { new PumpElu(), new PumpElu(), new PumpElu(), new PumpElu() };
		/// <summary>
		/// Holds the three rinse entries R0 to R2, read from and written to the first block.
		/// </summary>
		private SilElu		_rinse = new SilElu();
		/// <summary>
		/// Default code page. FromByteArray replaces it with the value read, and ToByteArray writes
		/// it at offset 3668.
		/// </summary>
		private ushort		_codePage = 0xFFFF;
	}
}
