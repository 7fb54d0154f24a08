/*
 * Converts the fixed 946-byte level switch record to and from an object. The object holds nine
 * upper-limit values, two alarm values, nine liquid names and a code page. FromByteArray reads the
 * code page first and picks the text encoding from it. It then reads each 4-byte integer and
 * 100-byte name at fixed offsets through GetI4 and GetName, and ToByteArray writes them back the
 * same way through SetI4 and SetName. A value of -1 or a null name marks an entry as unset, and
 * Set and SetSilElu use that to merge only the entries that are set.
 */
using System;
using System.Text;

namespace Calvetix.LCDriver.CbmNet
{
	/// <summary>
	/// LEL2C で設定されたレベルスイッチの設定値を扱います。
	/// </summary>
	public class LEL2
	{
		// レベルスイッチイベントタグ情報のバイト数
		private const int	CBMFILESIZE_LEL2	= 946;
		// 名称のバイト数
		private const int	NAMESIZE			= 100;
		// 空の名称バイト列
		private static readonly byte[]	EMPTYNAME = new byte[NAMESIZE];

		/// <summary>A1側リキッドの上限値インデックス</summary>
		private const int	IDX_SET_A1		=  0;
		/// <summary>A2側リキッドの上限値インデックス</summary>
		private const int	IDX_SET_A2		=  4;
		/// <summary>B1側リキッドの上限値インデックス</summary>
		private const int	IDX_SET_B1		=  8;
		/// <summary>B2側リキッドの上限値インデックス</summary>
		private const int	IDX_SET_B2		= 12;
		/// <summary>C1側リキッドの上限値インデックス</summary>
		private const int	IDX_SET_C1		= 16;
		/// <summary>C2側リキッドの上限値インデックス</summary>
		private const int	IDX_SET_C2		= 20;
		/// <summary>D1側リキッドの上限値インデックス</summary>
		private const int	IDX_SET_D1		= 24;
		/// <summary>D2側リキッドの上限値インデックス</summary>
		private const int	IDX_SET_D2		= 28;
		/// <summary>洗液リキッドの上限値インデックス</summary>
		private const int	IDX_SET_R0		= 32;
		/// <summary>警報表示インデックス</summary>
		private const int	IDX_ALARM_1	= 36;
		/// <summary>洗液警告表示インデックス</summary>
		private const int	IDX_ALARM_R0	= 40;
		/// <summary>A1リキッド名の文字列インデックス</summary>
		private const int	IDX_NAME_A1	= 44;
		/// <summary>A2リキッド名の文字列インデックス</summary>
		private const int	IDX_NAME_A2	= 144;
		/// <summary>B1リキッド名の文字列インデックス</summary>
		private const int	IDX_NAME_B1	= 244;
		/// <summary>B2リキッド名の文字列インデックス</summary>
		private const int	IDX_NAME_B2	= 344;
		/// <summary>C1リキッド名の文字列インデックス</summary>
		private const int	IDX_NAME_C1	= 444;
		/// <summary>C2リキッド名の文字列インデックス</summary>
		private const int	IDX_NAME_C2	= 544;
		/// <summary>D1リキッド名の文字列インデックス</summary>
		private const int	IDX_NAME_D1	= 644;
		/// <summary>D2リキッド名の文字列インデックス</summary>
		private const int	IDX_NAME_D2	= 744;
		/// <summary>洗液リキッド名の文字列インデックス</summary>
		private const int	IDX_NAME_R0	= 844;
		/// <summary>コードページのインデックス</summary>
		private const int IDX_CODEPAGE	= 944;

		/// <summary>
		/// 空の名称バイト列を Unicode の空白で初期化します。
		/// </summary>
		static LEL2()
		{
			// Each 2-byte slot gets 0x20 0x00, a space in UTF-16 little-endian, so the array holds
			// 50 spaces. SetName copies from it to pad short names, and GetName trims those spaces
			// back off.
			for (int i = 0; i < NAMESIZE; i += 2)
			{
				EMPTYNAME[i] = 0x20;
				EMPTYNAME[i + 1] = 0;
			}
		}

		/// <summary>
		/// 空の LEL2 情報で初期化した場合に使用されます。
		/// </summary>
		public LEL2()
		{
			// -1 in every integer and null in every name mark each entry as unset, so passing a
			// fresh instance to Set changes nothing in the target.
			_setA1 = -1;
			_setA2 = -1;
			_setB1 = -1;
			_setB2 = -1;
			_setC1 = -1;
			_setC2 = -1;
			_setD1 = -1;
			_setD2 = -1;
			_setR0 = -1;
			_alarmA1 = -1;
			_alarmR0 = -1;
			_nameA1 = null;
			_nameA2 = null;
			_nameB1 = null;
			_nameB2 = null;
			_nameC1 = null;
			_nameC2 = null;
			_nameD1 = null;
			_nameD2 = null;
			_nameR0 = null;
			// 0xFFFF is the default code page. GetEncoding ignores it, so the value is only
			// carried into offset 944 of the record.
			_codePage = 0xFFFF;
		}

		/// <summary>A1側リキッドの上限値を取得、または設定します。</summary>
		/// <remarks>
		/// -1 を設定した場合は未指定として扱われます。
		/// </remarks>
		public int SetA1
		{
			get { return _setA1; }
			set { _setA1 = value; }
		}
		/// <summary>A2側リキッドの上限値を取得、または設定します。</summary>
		/// <remarks>
		/// -1 を設定した場合は未指定として扱われます。
		/// </remarks>
		public int SetA2
		{
			get { return _setA2; }
			set { _setA2 = value; }
		}
		/// <summary>B1側リキッドの上限値を取得、または設定します。</summary>
		/// <remarks>
		/// -1 を設定した場合は未指定として扱われます。
		/// </remarks>
		public int SetB1
		{
			get { return _setB1; }
			set { _setB1 = value; }
		}
		/// <summary>B2側リキッドの上限値を取得、または設定します。</summary>
		/// <remarks>
		/// -1 を設定した場合は未指定として扱われます。
		/// </remarks>
		public int SetB2
		{
			get { return _setB2; }
			set { _setB2 = value; }
		}
		/// <summary>C1側リキッドの上限値を取得、または設定します。</summary>
		/// <remarks>
		/// -1 を設定した場合は未指定として扱われます。
		/// </remarks>
		public int SetC1
		{
			get { return _setC1; }
			set { _setC1 = value; }
		}
		/// <summary>C2側リキッドの上限値を取得、または設定します。</summary>
		/// <remarks>
		/// -1 を設定した場合は未指定として扱われます。
		/// </remarks>
		public int SetC2
		{
			get { return _setC2; }
			set { _setC2 = value; }
		}
		/// <summary>D1側リキッドの上限値を取得、または設定します。</summary>
		/// <remarks>
		/// -1 を設定した場合は未指定として扱われます。
		/// </remarks>
		public int SetD1
		{
			get { return _setD1; }
			set { _setD1 = value; }
		}
		/// <summary>D2側リキッドの上限値を取得、または設定します。</summary>
		/// <remarks>
		/// -1 を設定した場合は未指定として扱われます。
		/// </remarks>
		public int SetD2
		{
			get { return _setD2; }
			set { _setD2 = value; }
		}
		/// <summary>洗液リキッドの上限値を取得、または設定します。</summary>
		/// <remarks>
		/// -1 を設定した場合は未指定として扱われます。
		/// </remarks>
		public int SetR0
		{
			get { return _setR0; }
			set { _setR0 = value; }
		}
		/// <summary>警報表示を取得、または設定します。</summary>
		public int AlarmA1
		{
			// Set and SetSilElu treat -1 here as unset, as they do for the upper limits, so an
			// alarm value of -1 is never copied over by a merge.
			get { return _alarmA1; }
			set { _alarmA1 = value; }
		}
		/// <summary>洗液警告表示を取得、または設定します。</summary>
		public int AlarmR0
		{
			get { return _alarmR0; }
			set { _alarmR0 = value; }
		}
		/// <summary>A1リキッド名を取得、または設定します。</summary>
		public string NameA1
		{
			// GetName never returns null, so a name read by FromByteArray from a padding-only
			// field is an empty string. Set then copies that empty string over the target's name.
			get { return _nameA1; }
			set { _nameA1 = value; }
		}
		/// <summary>A2リキッド名を取得、または設定します。</summary>
		public string NameA2
		{
			get { return _nameA2; }
			set { _nameA2 = value; }
		}
		/// <summary>B1リキッド名を取得、または設定します。</summary>
		public string NameB1
		{
			get { return _nameB1; }
			set { _nameB1 = value; }
		}
		/// <summary>B2リキッド名を取得、または設定します。</summary>
		public string NameB2
		{
			get { return _nameB2; }
			set { _nameB2 = value; }
		}
		/// <summary>C1リキッド名を取得、または設定します。</summary>
		public string NameC1
		{
			get { return _nameC1; }
			set { _nameC1 = value; }
		}
		/// <summary>C2リキッド名を取得、または設定します。</summary>
		public string NameC2
		{
			get { return _nameC2; }
			set { _nameC2 = value; }
		}
		/// <summary>D1リキッド名を取得、または設定します。</summary>
		public string NameD1
		{
	  		get { return _nameD1; }
			set { _nameD1 = value; }
		}
		/// <summary>D2リキッド名を取得、または設定します。</summary>
		public string NameD2
		{
			get { return _nameD2; }
			set { _nameD2 = value; }
		}
		/// <summary>洗液リキッド名を取得、または設定します。</summary>
		public string NameR0
		{
			get { return _nameR0; }
			set { _nameR0 = value; }
		}
		/// <summary>コードページを取得、または設定します。</summary>
		public ushort CodePage
		{
			// Set does not copy this value, so merging another instance keeps this instance's code
			// page.
			get { return _codePage; }
			set { _codePage = value; }
		}

		/// <summary>
		/// バイト列を LEL2 情報に変換します。
		/// </summary>
		/// <param name="buffer">変換のもとになるバイト列を指定します。</param>
		/// <returns>変換された LEL2 情報を返します。</returns>
		public static LEL2 FromByteArray(byte[] buffer)
		{
			// Every field of this instance is overwritten below, so none of the -1 or null
			// defaults survive a read.
			LEL2 result = new LEL2();
			
			// コードページを取得
			ushort codePage;
			// The buffer must be at least 946 bytes. The code page at offset 944 is read first
			// because it selects the encoding, so a shorter or null buffer makes BitConverter
			// throw here before anything else is read.
			codePage = System.BitConverter.ToUInt16(buffer, IDX_CODEPAGE);

			// 変換方法を取得
			Encoding enc = GetEncoding(codePage);

			// Integers are read in the machine's byte order at 4-byte steps from offset 0 to 40. A
			// stored -1 comes back as -1 and so counts as unset for Set.
			result._setA1 = GetI4(buffer, IDX_SET_A1);
			result._setA2 = GetI4(buffer, IDX_SET_A2);
			result._setB1 = GetI4(buffer, IDX_SET_B1);
			result._setB2 = GetI4(buffer, IDX_SET_B2);
			result._setC1 = GetI4(buffer, IDX_SET_C1);
			result._setC2 = GetI4(buffer, IDX_SET_C2);
			result._setD1 = GetI4(buffer, IDX_SET_D1);
			result._setD2 = GetI4(buffer, IDX_SET_D2);
			result._setR0 = GetI4(buffer, IDX_SET_R0);
			result._alarmA1 = GetI4(buffer, IDX_ALARM_1);
			result._alarmR0 = GetI4(buffer, IDX_ALARM_R0);
			// Name fields start at 44 and advance by 100, so R0 at 844 ends at 943, right before
			// the code page.
			result._nameA1 = GetName(buffer, IDX_NAME_A1, enc);
			result._nameA2 = GetName(buffer, IDX_NAME_A2, enc);
			result._nameB1 = GetName(buffer, IDX_NAME_B1, enc);
			result._nameB2 = GetName(buffer, IDX_NAME_B2, enc);
			result._nameC1 = GetName(buffer, IDX_NAME_C1, enc);
			result._nameC2 = GetName(buffer, IDX_NAME_C2, enc);
			result._nameD1 = GetName(buffer, IDX_NAME_D1, enc);
			result._nameD2 = GetName(buffer, IDX_NAME_D2, enc);
			result._nameR0 = GetName(buffer, IDX_NAME_R0, enc);

			// This is the same value that selected the encoding above.
			result._codePage = codePage;

			return result;
		}

		/// <summary>
		/// LEL2 情報をバイト列に変換します。
		/// </summary>
		/// <returns>変換の結果を返します。</returns>
		public byte[] ToByteArray()
		{
			// テキストの符号化で必要になるので、一番最初に設定
			byte[] cp = System.BitConverter.GetBytes(_codePage);
			// The array starts zeroed, but the writes below cover all 946 bytes: integers 0 to 43,
			// names 44 to 943 and the code page 944 to 945.
			byte[] result = new byte[CBMFILESIZE_LEL2];
			// A ushort gives exactly 2 bytes, which fill offsets 944 and 945.
			System.Array.Copy(cp, 0, result, IDX_CODEPAGE, cp.Length);
			
			// 変換方法を取得
			Encoding enc = GetEncoding(_codePage);

			// Unset -1 values are written as they are, so they read back as -1.
			SetI4(result, IDX_SET_A1, _setA1);
			SetI4(result, IDX_SET_A2, _setA2);
			SetI4(result, IDX_SET_B1, _setB1);
			SetI4(result, IDX_SET_B2, _setB2);
			SetI4(result, IDX_SET_C1, _setC1);
			SetI4(result, IDX_SET_C2, _setC2);
			SetI4(result, IDX_SET_D1, _setD1);
			SetI4(result, IDX_SET_D2, _setD2);
			SetI4(result, IDX_SET_R0, _setR0);
			SetI4(result, IDX_ALARM_1, _alarmA1);
			SetI4(result, IDX_ALARM_R0, _alarmR0);

			// A null name and an empty name both become 100 bytes of space padding, which GetName
			// reads back as an empty string, so a null name comes back as empty after a round
			// trip.
			SetName(result, IDX_NAME_A1, _nameA1, enc);
			SetName(result, IDX_NAME_A2, _nameA2, enc);
			SetName(result, IDX_NAME_B1, _nameB1, enc);
			SetName(result, IDX_NAME_B2, _nameB2, enc);
			SetName(result, IDX_NAME_C1, _nameC1, enc);
			SetName(result, IDX_NAME_C2, _nameC2, enc);
			SetName(result, IDX_NAME_D1, _nameD1, enc);
			SetName(result, IDX_NAME_D2, _nameD2, enc);
			SetName(result, IDX_NAME_R0, _nameR0, enc);
			return result;
		}

		/// <summary>
		/// このインスタンスの複製を作成します。
		/// </summary>
		/// <returns>複製を返します。</returns>
		public LEL2 Clone()
		{
			// MemberwiseClone copies every field, and the name fields refer to the same string
			// objects as the source.
			return (LEL2) this.MemberwiseClone();
		}

		/// <summary>
		/// 指定された情報を組み込みます。
		/// </summary>
		/// <param name="lel2">組み込む情報を指定します。</param>
		public void Set(LEL2 lel2)
		{
			// A null argument leaves this instance unchanged.
			if (lel2 == null) return;
			
			// Each integer is copied only when it is not -1. For example, a source with SetA1 = 50
			// and SetA2 = -1 changes only SetA1 here.
			if (lel2._setA1 != -1) _setA1 = lel2._setA1;
			if (lel2._setA2 != -1) _setA2 = lel2._setA2;
			if (lel2._setB1 != -1) _setB1 = lel2._setB1;
			if (lel2._setB2 != -1) _setB2 = lel2._setB2;
			if (lel2._setC1 != -1) _setC1 = lel2._setC1;
			if (lel2._setC2 != -1) _setC2 = lel2._setC2;
			if (lel2._setD1 != -1) _setD1 = lel2._setD1;
			if (lel2._setD2 != -1) _setD2 = lel2._setD2;
			if (lel2._setR0 != -1) _setR0 = lel2._setR0;

			if (lel2._alarmA1 != -1) _alarmA1 = lel2._alarmA1;
			if (lel2._alarmR0 != -1) _alarmR0 = lel2._alarmR0;

			// Names are copied when they are not null, and an empty string counts as set, so it
			// overwrites the current name.
			if (lel2._nameA1 != null) _nameA1 = lel2._nameA1;
			if (lel2._nameA2 != null) _nameA2 = lel2._nameA2;
			if (lel2._nameB1 != null) _nameB1 = lel2._nameB1;
			if (lel2._nameB2 != null) _nameB2 = lel2._nameB2;
			if (lel2._nameC1 != null) _nameC1 = lel2._nameC1;
			if (lel2._nameC2 != null) _nameC2 = lel2._nameC2;
			if (lel2._nameD1 != null) _nameD1 = lel2._nameD1;
			if (lel2._nameD2 != null) _nameD2 = lel2._nameD2;
			if (lel2._nameR0 != null) _nameR0 = lel2._nameR0;
		}

		/// <summary>
		/// 洗液から洗液情報を作成して返します。
		/// </summary>
		/// <returns>生成された洗液情報を返します。</returns>
		public SilElu GetSilElu()
		{
			// Only the R0 values are carried over, and the new object's other members keep
			// whatever SilElu's constructor gives them.
			return new SilElu {SetR0 = SetR0, AlarmR0 = AlarmR0, NameR0 = NameR0};
		}

		/// <summary>
		/// 洗液に洗液情報を設定します。
		/// </summary>
		/// <param name="silElu">設定するデータを指定します。</param>
		public void SetSilElu(SilElu silElu)
		{
			// Uses the same merge rule as Set: -1 and null are skipped, so only the set R0 values
			// replace this instance's.
			if (silElu.SetR0 != -1) SetR0 = silElu.SetR0;
			if (silElu.AlarmR0 != -1) AlarmR0 = silElu.AlarmR0;
			if (silElu.NameR0 != null) NameR0 = silElu.NameR0;
		}

		/// <summary>
		/// コードページに対応する符号化を取得します。
		/// </summary>
		/// <param name="codepage">取得するコードページを指定します。</param>
		/// <returns>指定されたコードページに対応する符号化を返します。</returns>
		private static Encoding GetEncoding(int codepage)
		{
			// The codepage argument is not used, and every caller gets UTF-16 little-endian. This
			// matches the 0x20 0x00 padding in EMPTYNAME and makes a 100-byte field hold 50
			// characters.
			return Encoding.Unicode;
		}

		/// <summary>指定された配列から4バイトを取得して intに変換します。</summary>
		/// <param name="data">変換する4バイトが入っています。</param>
		/// <param name="index">取得する位置を指定します。</param>
		private static int GetI4(byte[] data, int index)
		{
			// BitConverter reads in the machine's byte order and throws when fewer than 4 bytes
			// remain from index.
			return System.BitConverter.ToInt32(data, index);
		}

		/// <summary>指定された配列に4バイトを書き込みます。</summary>
		/// <param name="data">結果を書き込む配列を指定します。</param>
		/// <param name="index">取得する位置を指定します。</param>
		/// <param name="value">書き込む値を指定します。</param>
		private static void SetI4(byte[] data, int index, int value)
		{
			// Copies exactly 4 bytes, overwriting index to index+3 of data.
			byte[] buf = BitConverter.GetBytes(value);
			System.Array.Copy(buf, 0, data, index, 4);
		}

		/// <summary>指定された配列から文字列を100バイト取得して文字列に復元します。</summary>
		/// <param name="data">変換する100バイトが入っています。</param>
		/// <param name="index">取得する位置を指定します。</param>
		/// <param name="encoding">文字列の復元に使用する符号化情報を指定します。</param>
		private static string GetName(byte[] data, int index, Encoding encoding)
		{
			// Decodes all 100 bytes as 50 UTF-16 characters, cuts at the first NUL and then trims
			// trailing white space. For example, 'AB' followed by 0x20 0x00 padding gives 'AB',
			// and a field that starts with a NUL gives an empty string.
			string result = encoding.GetString(data, index, NAMESIZE);
			int i = result.IndexOf('\0');
			if (i >= 0)
				result = result.Remove(i);
			// This also removes trailing spaces stored as part of the name itself, so 'AB ' comes
			// back as 'AB'.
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
			// len counts the name bytes written, and the rest of the field, NAMESIZE - len bytes,
			// is padded from the start of EMPTYNAME. With UTF-16, len is even, so the 0x20 0x00
			// pairs stay aligned: for 'ABC', 6 bytes are copied and 94 padding bytes follow.
			int len = 0;

			// Null or empty leaves len at 0, so the whole field is filled with padding.
			if (!String.IsNullOrEmpty(value))
			{
				// 指定された文字列をエンコード
				buf = encoding.GetBytes(value);
				// UTF-16 gives 2 bytes per character, so a name of more than 50 characters is cut
				// to its first 100 bytes. For example, 60 characters encode to 120 bytes, and only
				// the first 50 characters are kept.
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
		/// Upper limit values, with -1 meaning unset, mapped to offsets 0 to 32 of the record.
		/// </summary>
		private int		_setA1;
		private int		_setA2;
		private int		_setB1;
		private int		_setB2;
		private int		_setC1;
		private int		_setC2;
		private int		_setD1;
		private int		_setD2;
		private int		_setR0;
		/// <summary>
		/// Alarm values, mapped to offsets 36 and 40.
		/// </summary>
		private int		_alarmA1;
		private int		_alarmR0;
		/// <summary>
		/// Liquid names, with null meaning unset, each mapped to a 100-byte field.
		/// </summary>
		private string	_nameA1;
		private string	_nameA2;
		private string	_nameB1;
		private string	_nameB2;
		private string	_nameC1;
		private string	_nameC2;
		private string	_nameD1;
		private string	_nameD2;
		private string	_nameR0;
		/// <summary>
		/// Written as 2 bytes at offset 944, and only carried along, since GetEncoding ignores it.
		/// </summary>
		private ushort	_codePage;
	}
}
