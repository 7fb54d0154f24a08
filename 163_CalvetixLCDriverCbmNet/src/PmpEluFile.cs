/*
 * Converts fixed-layout binary images of electrode-unit and syringe-calibration settings to and
 * from objects. LELU reads a 1060-byte image field by field at fixed offsets into private fields,
 * and ToByteArray writes them back into a fresh zero-filled buffer. Its 50-byte name fields are
 * text in an encoding chosen from a code page stored inside the same image. LELU passes its three
 * R groups to and from SilElu through GetSilElu and SetSilElu, and SilElu and PumpElu are plain
 * holders whose integers default to -1. LEN2 works differently: it keeps a 497-byte array, and
 * each property or sampling-rate call reads or writes bytes in that array directly.
 */
using System;
using System.Text;

namespace Calvetix.LCDriver.CbmNet
{
	/// <summary>
	/// Pump Electrode Unit File Data Class.
	/// </summary>
	public class PumpElu
	{
		#region Property
		/// <summary>
		/// Set1A (Range: 0 - 7, -1: Not Available)
		/// </summary>
		public int SetA1
		{
			get;
			set;
		}

		/// <summary>
		/// Set2A (Range: 0 - 7, -1: Not Available)
		/// </summary>
		public int SetA2
		{
			get;
			set;
		}

		/// <summary>
		/// Set1B (Range: 0 - 7, -1: Not Available)
		/// </summary>
		public int SetB1
		{
			get;
			set;
		}

		/// <summary>
		/// Set2B (Range: 0 - 7, -1: Not Available)
		/// </summary>
		public int SetB2
		{
			get;
			set;
		}

		/// <summary>
		/// Set1C (Range: 0 - 7, -1: Not Available)
		/// </summary>
		public int SetC1
		{
			get;
			set;
		}

		/// <summary>
		/// Set2C (Range: 0 - 7, -1: Not Available)
		/// </summary>
		public int SetC2
		{
			get;
			set;
		}

		/// <summary>
		/// Set1D (Range: 0 - 7, -1: Not Available)
		/// </summary>
		public int SetD1
		{
			get;
			set;
		}

		/// <summary>
		/// Set2D (Range: 0 - 7, -1: Not Available)
		/// </summary>
		public int SetD2
		{
			get;
			set;
		}

		/// <summary>
		/// Alarm (Range: 0 - 255, -1: Not Available)
		/// </summary>
		public int Alarm
		{
			get;
			set;
		}

		/// <summary>
		/// Name A1
		/// </summary>
		public string NameA1
		{
			get;
			set;
		}

		/// <summary>
		/// Name A2
		/// </summary>
		public string NameA2
		{
			get;
			set;
		}

		/// <summary>
		/// Name B1
		/// </summary>
		public string NameB1
		{
			get;
			set;
		}

		/// <summary>
		/// Name B2
		/// </summary>
		public string NameB2
		{
			get;
			set;
		}

		/// <summary>
		/// Name C1
		/// </summary>
		public string NameC1
		{
			get;
			set;
		}

		/// <summary>
		/// Name C2
		/// </summary>
		public string NameC2
		{
			get;
			set;
		}

		/// <summary>
		/// Name D1
		/// </summary>
		public string NameD1
		{
			get;
			set;
		}

		/// <summary>
		/// Name D2
		/// </summary>
		public string NameD2
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public PumpElu()
		{
			// Every integer starts at -1, the value the property docs give for "not available", so
			// an unfilled instance cannot be mistaken for slot 0. The name properties are not set
			// and stay null.
			this.SetA1 = -1;
			this.SetA2 = -1;
			this.SetB1 = -1;
			this.SetB2 = -1;
			this.SetC1 = -1;
			this.SetC2 = -1;
			this.SetD1 = -1;
			this.SetD2 = -1;
			this.Alarm = -1;
		}
	}

	/// <summary>
	/// LC Electrode Unit File Data Class.
	/// </summary>
	public class LELU
	{
		#region Constants
		/// <summary>
		/// This is the exact size of the image that ToByteArray produces. FromByteArray reads as
		/// far as byte 1059 (name R2 at 1010 plus 50), so any input shorter than this makes a read
		/// throw before an instance is returned.
		/// </summary>
		private const int CBMFILESIZE_LELU = 1060;
		/// <summary>
		/// Every name field is exactly this many bytes. The field at offset n covers bytes n to
		/// n+49, so A1 spans 24 to 73 and B1 starts at 74.
		/// </summary>
		private const int NAMESIZE = 50;

		//キャリブレータチェック文字列格納位置
		private const int CHKSTRSIZE = 4;

		//ポンプ電極ユニット
		private const int IDX_SET_A1 = 0;
		/// <summary>
		/// Each set slot and alarm is a 4-byte integer, so the A/B/C/D slots of a unit sit 4 bytes
		/// apart. Unit 1 uses bytes 0 to 15, and its alarm at 20 follows SetR0 at 16.
		/// </summary>
		private const int IDX_SET_B1 = 4;
		private const int IDX_SET_C1 = 8;
		private const int IDX_SET_D1 = 12;
		/// <summary>
		/// Unit 2 repeats unit 1's shape starting at 280: set slots at 280 to 295, the alarm at
		/// 296, and four names at 300 to 499.
		/// </summary>
		private const int IDX_SET_A2 = 280;
		private const int IDX_SET_B2 = 284;
		private const int IDX_SET_C2 = 288;
		private const int IDX_SET_D2 = 292;
		/// <summary>
		/// Unit 3 starts at 500 and unit 4 at 720, each 220 bytes after the previous unit, with the
		/// same 16-byte slots, 4-byte alarm and 200 bytes of names.
		/// </summary>
		private const int IDX_SET_A3 = 500;
		private const int IDX_SET_B3 = 504;
		private const int IDX_SET_C3 = 508;
		private const int IDX_SET_D3 = 512;
		private const int IDX_SET_A4 = 720;
		private const int IDX_SET_B4 = 724;
		private const int IDX_SET_C4 = 728;
		private const int IDX_SET_D4 = 732;
		/// <summary>
		/// Each alarm directly follows its unit's four slot integers, and its four names start 4
		/// bytes after the alarm.
		/// </summary>
		private const int IDX_ALARM_1 = 20;
		private const int IDX_ALARM_2 = 296;
		private const int IDX_ALARM_3 = 516;
		private const int IDX_ALARM_4 = 736;
		/// <summary>
		/// The names of units 1 to 4 are contiguous 50-byte fields. D1 ends at 223, just before the
		/// code page at 224.
		/// </summary>
		private const int IDX_NAME_A1 = 24;
		private const int IDX_NAME_B1 = 74;
		private const int IDX_NAME_C1 = 124;
		private const int IDX_NAME_D1 = 174;
		private const int IDX_NAME_A2 = 300;
		private const int IDX_NAME_B2 = 350;
		private const int IDX_NAME_C2 = 400;
		private const int IDX_NAME_D2 = 450;
		private const int IDX_NAME_A3 = 520;
		private const int IDX_NAME_B3 = 570;
		private const int IDX_NAME_C3 = 620;
		private const int IDX_NAME_D3 = 670;
		private const int IDX_NAME_A4 = 740;
		private const int IDX_NAME_B4 = 790;
		private const int IDX_NAME_C4 = 840;
		private const int IDX_NAME_D4 = 890;

		//シリンジ校正ユニット
		private const int IDX_SET_R0 = 16;
		/// <summary>
		/// The R0 group is split across the start of the image (set at 16, alarm at 226, name at
		/// 230 to 279). R1 (944 to 1001) and R2 (1002 to 1059) each keep set, alarm and name
		/// together at the end of the image.
		/// </summary>
		private const int IDX_SET_R1 = 944;
		private const int IDX_SET_R2 = 1002;
		private const int IDX_ALARM_R0 = 226;
		private const int IDX_ALARM_R1 = 948;
		private const int IDX_ALARM_R2 = 1006;
		private const int IDX_NAME_R0 = 230;
		private const int IDX_NAME_R1 = 952;
		private const int IDX_NAME_R2 = 1010;

		//other
		private const int IDX_CODEPAGE = 224;
		/// <summary>
		/// The check string occupies bytes 940 to 943, between unit 4's last name (ending at 939)
		/// and SetR1 at 944. Only ToByteArray writes it, and FromByteArray never reads it.
		/// </summary>
		private const int IDX_CHKSTR = 940;

		/// <summary>
		/// This holds 50 space bytes that SetName uses as padding. It is built once in the static
		/// constructor and only read afterwards.
		/// </summary>
		private static readonly byte[] EMPTYNAME;
		#endregion

		#region Private Member
		// ポンプ電極ユニット
		private int _set1A;
		private int _set1B;
		private int _set1C;
		private int _set1D;
		private int _alarm1;
		private string _name1A;
		private string _name1B;
		private string _name1C;
		private string _name1D;
		private ushort _codePage;

		// シリンジ校正ユニット
		private int _setR0;
		private int _alarmR0;
		private string _nameR0;

		// ポンプ電極ユニット
		private int _set2A;
		private int _set2B;
		private int _set2C;
		private int _set2D;
		private int _alarm2;
		private string _name2A;
		private string _name2B;
		private string _name2C;
		private string _name2D;

		// ポンプ電極ユニット
		private int _set3A;
		private int _set3B;
		private int _set3C;
		private int _set3D;
		private int _alarm3;
		private string _name3A;
		private string _name3B;
		private string _name3C;
		private string _name3D;

		// ポンプ電極ユニット
		private int _set4A;
		private int _set4B;
		private int _set4C;
		private int _set4D;
		private int _alarm4;
		private string _name4A;
		private string _name4B;
		private string _name4C;
		private string _name4D;

		// other
		private string _chkStr;

		// シリンジ校正ユニット
		private int _setR1;
		private int _alarmR1;
		private string _nameR1;

		// シリンジ校正ユニット
		private int _setR2;
		private int _alarmR2;
		private string _nameR2;
		#endregion

		#region Property
		/// <summary>
		/// ポンプ電極ユニット1:A面 セット済みスロット番号
		/// </summary>
		public int Set1A
		{
			get
			{
				return this._set1A;
			}

			set
			{
				this._set1A = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット1:B面 セット済みスロット番号
		/// </summary>
		public int Set1B
		{
			get
			{
				return this._set1B;
			}

			set
			{
				this._set1B = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット1:C面 セット済みスロット番号
		/// </summary>
		public int Set1C
		{
			get
			{
				return this._set1C;
			}

			set
			{
				this._set1C = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット1:D面 セット済みスロット番号
		/// </summary>
		public int Set1D
		{
			get
			{
				return this._set1D;
			}

			set
			{
				this._set1D = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット1:アラーム
		/// </summary>
		public int Alarm1
		{
			get
			{
				return this._alarm1;
			}

			set
			{
				this._alarm1 = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット1:A面 アルゴリズム名称
		/// </summary>
		public string Name1A
		{
			get
			{
				return this._name1A;
			}

			set
			{
				this._name1A = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット1:B面 アルゴリズム名称
		/// </summary>
		public string Name1B
		{
			get
			{
				return this._name1B;
			}

			set
			{
				this._name1B = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット1:C面 アルゴリズム名称
		/// </summary>
		public string Name1C
		{
			get
			{
				return this._name1C;
			}

			set
			{
				this._name1C = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット1:D面 アルゴリズム名称
		/// </summary>
		public string Name1D
		{
			get
			{
				return this._name1D;
			}

			set
			{
				this._name1D = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット2:A面 セット済みスロット番号
		/// </summary>
		public int Set2A
		{
			get
			{
				return this._set2A;
			}

			set
			{
				this._set2A = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット2:B面 セット済みスロット番号
		/// </summary>
		public int Set2B
		{
			get
			{
				return this._set2B;
			}

			set
			{
				this._set2B = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット2:C面 セット済みスロット番号
		/// </summary>
		public int Set2C
		{
			get
			{
				return this._set2C;
			}

			set
			{
				this._set2C = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット2:D面 セット済みスロット番号
		/// </summary>
		public int Set2D
		{
			get
			{
				return this._set2D;
			}

			set
			{
				this._set2D = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット2:アラーム
		/// </summary>
		public int Alarm2
		{
			get
			{
				return this._alarm2;
			}

			set
			{
				this._alarm2 = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット2:A面 アルゴリズム名称
		/// </summary>
		public string Name2A
		{
			get
			{
				return this._name2A;
			}

			set
			{
				this._name2A = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット2:B面 アルゴリズム名称
		/// </summary>
		public string Name2B
		{
			get
			{
				return this._name2B;
			}

			set
			{
				this._name2B = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット2:C面 アルゴリズム名称
		/// </summary>
		public string Name2C
		{
			get
			{
				return this._name2C;
			}

			set
			{
				this._name2C = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット2:D面 アルゴリズム名称
		/// </summary>
		public string Name2D
		{
			get
			{
				return this._name2D;
			}

			set
			{
				this._name2D = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット3:A面 セット済みスロット番号
		/// </summary>
		public int Set3A
		{
			get
			{
				return this._set3A;
			}

			set
			{
				this._set3A = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット3:B面 セット済みスロット番号
		/// </summary>
		public int Set3B
		{
			get
			{
				return this._set3B;
			}

			set
			{
				this._set3B = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット3:C面 セット済みスロット番号
		/// </summary>
		public int Set3C
		{
			get
			{
				return this._set3C;
			}

			set
			{
				this._set3C = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット3:D面 セット済みスロット番号
		/// </summary>
		public int Set3D
		{
			get
			{
				return this._set3D;
			}

			set
			{
				this._set3D = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット3:アラーム
		/// </summary>
		public int Alarm3
		{
			get
			{
				return this._alarm3;
			}

			set
			{
				this._alarm3 = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット3:A面 アルゴリズム名称
		/// </summary>
		public string Name3A
		{
			get
			{
				return this._name3A;
			}

			set
			{
				this._name3A = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット3:B面 アルゴリズム名称
		/// </summary>
		public string Name3B
		{
			get
			{
				return this._name3B;
			}

			set
			{
				this._name3B = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット3:C面 アルゴリズム名称
		/// </summary>
		public string Name3C
		{
			get
			{
				return this._name3C;
			}

			set
			{
				this._name3C = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット3:D面 アルゴリズム名称
		/// </summary>
		public string Name3D
		{
			get
			{
				return this._name3D;
			}

			set
			{
				this._name3D = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット4:A面 セット済みスロット番号
		/// </summary>
		public int Set4A
		{
			get
			{
				return this._set4A;
			}

			set
			{
				this._set4A = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット4:B面 セット済みスロット番号
		/// </summary>
		public int Set4B
		{
			get
			{
				return this._set4B;
			}

			set
			{
				this._set4B = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット4:C面 セット済みスロット番号
		/// </summary>
		public int Set4C
		{
			get
			{
				return this._set4C;
			}

			set
			{
				this._set4C = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット4:D面 セット済みスロット番号
		/// </summary>
		public int Set4D
		{
			get
			{
				return this._set4D;
			}

			set
			{
				this._set4D = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット4:アラーム
		/// </summary>
		public int Alarm4
		{
			get
			{
				return this._alarm4;
			}

			set
			{
				this._alarm4 = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット4:A面 アルゴリズム名称
		/// </summary>
		public string Name4A
		{
			get
			{
				return this._name4A;
			}

			set
			{
				this._name4A = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット4:B面 アルゴリズム名称
		/// </summary>
		public string Name4B
		{
			get
			{
				return this._name4B;
			}

			set
			{
				this._name4B = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット4:C面 アルゴリズム名称
		/// </summary>
		public string Name4C
		{
			get
			{
				return this._name4C;
			}

			set
			{
				this._name4C = value;
			}
		}

		/// <summary>
		/// ポンプ電極ユニット4:D面 アルゴリズム名称
		/// </summary>
		public string Name4D
		{
			get
			{
				return this._name4D;
			}

			set
			{
				this._name4D = value;
			}
		}

		/// <summary>
		/// シリンジ校正ユニット0:セット済みスロット番号
		/// </summary>
		public int SetR0
		{
			get
			{
				return this._setR0;
			}

			set
			{
				this._setR0 = value;
			}
		}

		/// <summary>
		/// シリンジ校正ユニット0:アラーム
		/// </summary>
		public int AlarmR0
		{
			get
			{
				return this._alarmR0;
			}

			set
			{
				this._alarmR0 = value;
			}
		}

		/// <summary>
		/// シリンジ校正ユニット0:アルゴリズム名称
		/// </summary>
		public string NameR0
		{
			get
			{
				return this._nameR0;
			}

			set
			{
				this._nameR0 = value;
			}
		}

		/// <summary>
		/// シリンジ校正ユニット1:セット済みスロット番号
		/// </summary>
		public int SetR1
		{
			get
			{
				return this._setR1;
			}

			set
			{
				this._setR1 = value;
			}
		}

		/// <summary>
		/// シリンジ校正ユニット1:アラーム
		/// </summary>
		public int AlarmR1
		{
			get
			{
				return this._alarmR1;
			}

			set
			{
				this._alarmR1 = value;
			}
		}

		/// <summary>
		/// シリンジ校正ユニット1:アルゴリズム名称
		/// </summary>
		public string NameR1
		{
			get
			{
				return this._nameR1;
			}

			set
			{
				this._nameR1 = value;
			}
		}

		/// <summary>
		/// シリンジ校正ユニット2:セット済みスロット番号
		/// </summary>
		public int SetR2
		{
			get
			{
				return this._setR2;
			}

			set
			{
				this._setR2 = value;
			}
		}

		/// <summary>
		/// シリンジ校正ユニット2:アラーム
		/// </summary>
		public int AlarmR2
		{
			get
			{
				return this._alarmR2;
			}

			set
			{
				this._alarmR2 = value;
			}
		}

		/// <summary>
		/// シリンジ校正ユニット2:アルゴリズム名称
		/// </summary>
		public string NameR2
		{
			get
			{
				return this._nameR2;
			}

			set
			{
				this._nameR2 = value;
			}
		}

		/// <summary>
		/// コードページ(素通し)
		/// 名称が文字化けした場合、コードページを修正して書き戻してください。
		/// </summary>
		public ushort CodePage
		{
			get
			{
				return this._codePage;
			}

			set
			{
				this._codePage = value;
			}
		}

		/// <summary>
		/// チェック文字列
		/// </summary>
		public string ChkStr
		{
			// There is no setter, and FromByteArray does not read bytes 940 to 943, so this value
			// only ever comes from the instance constructor.
			get
			{
				return this._chkStr;
			}
		}
		#endregion

		#region static Constructor
		/// <summary>
		/// Fills the padding template with 0x20 (space) rather than leaving zeros. GetName's
		/// TrimEnd then removes this padding when the image is read back.
		/// </summary>
		static LELU()
		{
			EMPTYNAME = new byte[NAMESIZE];
			for (int i = 0; i < NAMESIZE; ++i)
			{
				EMPTYNAME[i] = 0x20;
			}
		}
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public LELU()
		{
			// These defaults apply to new instances. FromByteArray overwrites the code page with
			// the one in the buffer but leaves this check string in place.
			this._codePage = 65001;
			this._chkStr = "AF20";
		}

		/// <summary>
		/// バイト配列からインスタンスを生成します。
		/// </summary>
		/// <param name="buffer">バイト配列</param>
		/// <returns>インスタンス</returns>
		public static LELU FromByteArray(byte[] buffer)
		{
			// The buffer must be non-null and at least 1060 bytes long; otherwise BitConverter or
			// GetString throws. Nothing checks the content, so slot and alarm values outside their
			// documented ranges are copied as they are.
			LELU lelu = new LELU();

			// The code page must be read first, because every GetName call below decodes with the
			// encoding chosen from it. It is two bytes in the host byte order, as BitConverter
			// uses.
			ushort codePage = BitConverter.ToUInt16(buffer, LELU.IDX_CODEPAGE);
			// If the stored code page is unknown, the encoding falls back to UTF-8, but the raw
			// number is still kept below.
			System.Text.Encoding enc = LELU.GetEncoding(codePage);
			// The raw number is stored even when GetEncoding fell back to UTF-8. ToByteArray then
			// writes the same number back, while the names are encoded with whatever encoding that
			// number resolves to at that time.
			lelu._codePage = codePage; // 素通し

			//ポンプ電極ユニット1
			lelu._set1A = LELU.GetI4(buffer, LELU.IDX_SET_A1);
			// The slot and alarm values are taken as raw 4-byte signed integers, so a stored -1
			// comes back as -1.
			lelu._set1B = LELU.GetI4(buffer, LELU.IDX_SET_B1);
			lelu._set1C = LELU.GetI4(buffer, LELU.IDX_SET_C1);
			lelu._set1D = LELU.GetI4(buffer, LELU.IDX_SET_D1);
			lelu._alarm1 = LELU.GetI4(buffer, LELU.IDX_ALARM_1);
			lelu._name1A = LELU.GetName(buffer, LELU.IDX_NAME_A1, enc);
			lelu._name1B = LELU.GetName(buffer, LELU.IDX_NAME_B1, enc);
			lelu._name1C = LELU.GetName(buffer, LELU.IDX_NAME_C1, enc);
			lelu._name1D = LELU.GetName(buffer, LELU.IDX_NAME_D1, enc);

			//ポンプ電極ユニット2
			lelu._set2A = LELU.GetI4(buffer, LELU.IDX_SET_A2);
			lelu._set2B = LELU.GetI4(buffer, LELU.IDX_SET_B2);
			lelu._set2C = LELU.GetI4(buffer, LELU.IDX_SET_C2);
			lelu._set2D = LELU.GetI4(buffer, LELU.IDX_SET_D2);
			lelu._alarm2 = LELU.GetI4(buffer, LELU.IDX_ALARM_2);
			lelu._name2A = LELU.GetName(buffer, LELU.IDX_NAME_A2, enc);
			lelu._name2B = LELU.GetName(buffer, LELU.IDX_NAME_B2, enc);
			lelu._name2C = LELU.GetName(buffer, LELU.IDX_NAME_C2, enc);
			lelu._name2D = LELU.GetName(buffer, LELU.IDX_NAME_D2, enc);

			//ポンプ電極ユニット3
			lelu._set3A = LELU.GetI4(buffer, LELU.IDX_SET_A3);
			lelu._set3B = LELU.GetI4(buffer, LELU.IDX_SET_B3);
			lelu._set3C = LELU.GetI4(buffer, LELU.IDX_SET_C3);
			lelu._set3D = LELU.GetI4(buffer, LELU.IDX_SET_D3);
			lelu._alarm3 = LELU.GetI4(buffer, LELU.IDX_ALARM_3);
			lelu._name3A = LELU.GetName(buffer, LELU.IDX_NAME_A3, enc);
			lelu._name3B = LELU.GetName(buffer, LELU.IDX_NAME_B3, enc);
			lelu._name3C = LELU.GetName(buffer, LELU.IDX_NAME_C3, enc);
			lelu._name3D = LELU.GetName(buffer, LELU.IDX_NAME_D3, enc);

			//ポンプ電極ユニット4
			lelu._set4A = LELU.GetI4(buffer, LELU.IDX_SET_A4);
			lelu._set4B = LELU.GetI4(buffer, LELU.IDX_SET_B4);
			lelu._set4C = LELU.GetI4(buffer, LELU.IDX_SET_C4);
			lelu._set4D = LELU.GetI4(buffer, LELU.IDX_SET_D4);
			lelu._alarm4 = LELU.GetI4(buffer, LELU.IDX_ALARM_4);
			lelu._name4A = LELU.GetName(buffer, LELU.IDX_NAME_A4, enc);
			lelu._name4B = LELU.GetName(buffer, LELU.IDX_NAME_B4, enc);
			lelu._name4C = LELU.GetName(buffer, LELU.IDX_NAME_C4, enc);
			lelu._name4D = LELU.GetName(buffer, LELU.IDX_NAME_D4, enc);

			//シリンジ校正ユニット
			lelu._setR0 = LELU.GetI4(buffer, LELU.IDX_SET_R0);
			// R0's fields come from the front of the image (226 and 230), while R1 and R2 come
			// from the tail at 944 and 1002.
			lelu._alarmR0 = LELU.GetI4(buffer, LELU.IDX_ALARM_R0);
			lelu._nameR0 = LELU.GetName(buffer, LELU.IDX_NAME_R0, enc);
			lelu._setR1 = LELU.GetI4(buffer, LELU.IDX_SET_R1);
			lelu._alarmR1 = LELU.GetI4(buffer, LELU.IDX_ALARM_R1);
			lelu._nameR1 = LELU.GetName(buffer, LELU.IDX_NAME_R1, enc);
			lelu._setR2 = LELU.GetI4(buffer, LELU.IDX_SET_R2);
			lelu._alarmR2 = LELU.GetI4(buffer, LELU.IDX_ALARM_R2);
			lelu._nameR2 = LELU.GetName(buffer, LELU.IDX_NAME_R2, enc);

			// Names come back already stripped of NUL terminators and trailing whitespace, so they
			// can be shorter than what was originally written.
			return lelu;
		}

		/// <summary>
		/// インスタンスをバイト配列に変換します。
		/// </summary>
		/// <returns>バイト配列</returns>
		public byte[] ToByteArray()
		{
			// The new array is zero-filled. Any byte not covered by a field constant is therefore
			// written as zero, whatever the source image held there.
			byte[] buffer = new byte[LELU.CBMFILESIZE_LELU];

			//キャリブレータチェック文字列格納位置
			byte[] baChk = Encoding.ASCII.GetBytes(this._chkStr);
			// The check string is cut to 4 ASCII bytes. A shorter string leaves the rest of its
			// 4-byte area as zeros; for example, "AF" produces 'A', 'F', 0, 0.
			int len = baChk.Length;
			if (len > CHKSTRSIZE)
			{
				len = CHKSTRSIZE;
			}
			// This clears the check area before copying into it. In this fresh buffer the area is
			// already zero, so the step only matters if the order of steps changes.
			Array.Clear(buffer, LELU.IDX_CHKSTR, CHKSTRSIZE);
			Array.Copy(baChk, 0, buffer, LELU.IDX_CHKSTR, len);

			// The code page is stored as two bytes in the host byte order, matching how
			// FromByteArray reads it.
			byte[] baCodePage = BitConverter.GetBytes(_codePage);
			Array.Copy(baCodePage, 0, buffer, LELU.IDX_CODEPAGE, 2);
			// Names are encoded with the same lookup FromByteArray uses, so an unknown or 65001
			// code page means the names are written as UTF-8.
			System.Text.Encoding enc = LELU.GetEncoding(_codePage);

			//ポンプ電極ユニット1
			LELU.SetI4(buffer, LELU.IDX_SET_A1, this._set1A);
			// Each value is written as four bytes. Negative values such as -1 round-trip unchanged
			// through GetI4.
			LELU.SetI4(buffer, LELU.IDX_SET_B1, this._set1B);
			LELU.SetI4(buffer, LELU.IDX_SET_C1, this._set1C);
			LELU.SetI4(buffer, LELU.IDX_SET_D1, this._set1D);
			LELU.SetI4(buffer, LELU.IDX_ALARM_1, this._alarm1);
			LELU.SetName(buffer, LELU.IDX_NAME_A1, this._name1A, enc);
			LELU.SetName(buffer, LELU.IDX_NAME_B1, this._name1B, enc);
			LELU.SetName(buffer, LELU.IDX_NAME_C1, this._name1C, enc);
			LELU.SetName(buffer, LELU.IDX_NAME_D1, this._name1D, enc);

			//ポンプ電極ユニット2
			LELU.SetI4(buffer, LELU.IDX_SET_A2, this._set2A);
			LELU.SetI4(buffer, LELU.IDX_SET_B2, this._set2B);
			LELU.SetI4(buffer, LELU.IDX_SET_C2, this._set2C);
			LELU.SetI4(buffer, LELU.IDX_SET_D2, this._set2D);
			LELU.SetI4(buffer, LELU.IDX_ALARM_2, this._alarm2);
			LELU.SetName(buffer, LELU.IDX_NAME_A2, this._name2A, enc);
			LELU.SetName(buffer, LELU.IDX_NAME_B2, this._name2B, enc);
			LELU.SetName(buffer, LELU.IDX_NAME_C2, this._name2C, enc);
			LELU.SetName(buffer, LELU.IDX_NAME_D2, this._name2D, enc);

			//ポンプ電極ユニット3
			LELU.SetI4(buffer, LELU.IDX_SET_A3, this._set3A);
			LELU.SetI4(buffer, LELU.IDX_SET_B3, this._set3B);
			LELU.SetI4(buffer, LELU.IDX_SET_C3, this._set3C);
			LELU.SetI4(buffer, LELU.IDX_SET_D3, this._set3D);
			LELU.SetI4(buffer, LELU.IDX_ALARM_3, this._alarm3);
			LELU.SetName(buffer, LELU.IDX_NAME_A3, this._name3A, enc);
			LELU.SetName(buffer, LELU.IDX_NAME_B3, this._name3B, enc);
			LELU.SetName(buffer, LELU.IDX_NAME_C3, this._name3C, enc);
			LELU.SetName(buffer, LELU.IDX_NAME_D3, this._name3D, enc);

			//ポンプ電極ユニット4
			LELU.SetI4(buffer, LELU.IDX_SET_A4, this._set4A);
			LELU.SetI4(buffer, LELU.IDX_SET_B4, this._set4B);
			LELU.SetI4(buffer, LELU.IDX_SET_C4, this._set4C);
			LELU.SetI4(buffer, LELU.IDX_SET_D4, this._set4D);
			LELU.SetI4(buffer, LELU.IDX_ALARM_4, this._alarm4);
			LELU.SetName(buffer, LELU.IDX_NAME_A4, this._name4A, enc);
			LELU.SetName(buffer, LELU.IDX_NAME_B4, this._name4B, enc);
			LELU.SetName(buffer, LELU.IDX_NAME_C4, this._name4C, enc);
			LELU.SetName(buffer, LELU.IDX_NAME_D4, this._name4D, enc);

			//シリンジ校正ユニット
			LELU.SetI4(buffer, LELU.IDX_SET_R0, this._setR0);
			// The R0 alarm and name go into bytes 226 to 279, between the code page and unit 2's
			// first slot at 280.
			LELU.SetI4(buffer, LELU.IDX_ALARM_R0, this._alarmR0);
			LELU.SetName(buffer, LELU.IDX_NAME_R0, this._nameR0, enc);
			LELU.SetI4(buffer, LELU.IDX_SET_R1, this._setR1);
			LELU.SetI4(buffer, LELU.IDX_ALARM_R1, this._alarmR1);
			LELU.SetName(buffer, LELU.IDX_NAME_R1, this._nameR1, enc);
			LELU.SetI4(buffer, LELU.IDX_SET_R2, this._setR2);
			LELU.SetI4(buffer, LELU.IDX_ALARM_R2, this._alarmR2);
			LELU.SetName(buffer, LELU.IDX_NAME_R2, this._nameR2, enc);

			// Every byte from 0 to 1059 is written by exactly one field above, so the offsets tile
			// the buffer with no gaps or overlaps.
			return buffer;
		}

		/// <summary>
		/// インスタンスを複製します。
		/// </summary>
		/// <returns>インスタンス</returns>
		public LELU Clone()
		{
			// A shallow copy is enough here: every field is a value type or an immutable string,
			// so changing the clone does not affect the original.
			return (LELU)this.MemberwiseClone();
		}

		/// <summary>
		/// このオブジェクトに格納されたシリンジ校正ユニットの情報を新しく生成したインスタンスにコピーして返却します。
		/// </summary>
		/// <returns>新たに生成したインスタンス</returns>
		public SilElu GetSilElu()
		{
			// This copies only the nine R-group values; the pump units, code page and check string
			// are not included. Strings are shared references, which is harmless because strings
			// cannot be modified.
			SilElu o = new SilElu();

			o.SetR0 = this.SetR0;
			o.AlarmR0 = this.AlarmR0;
			o.NameR0 = this.NameR0;

			o.SetR1 = this.SetR1;
			o.AlarmR1 = this.AlarmR1;
			o.NameR1 = this.NameR1;

			o.SetR2 = this.SetR2;
			o.AlarmR2 = this.AlarmR2;
			o.NameR2 = this.NameR2;

			return o;
		}

		/// <summary>
		/// 指定したシリンジ校正ユニットの情報を複製して、このオブジェクトに格納します。
		/// </summary>
		/// <param name="silElu">シリンジ校正ユニットの情報が格納されているインスタンス</param>
		public void SetSilElu(SilElu silElu)
		{
			// A null argument throws on the first access. Names are taken as they are, and SetName
			// truncates them to 50 bytes only when ToByteArray runs.
			this.SetR0 = silElu.SetR0;
			this.AlarmR0 = silElu.AlarmR0;
			this.NameR0 = silElu.NameR0;

			this.SetR1 = silElu.SetR1;
			this.AlarmR1 = silElu.AlarmR1;
			this.NameR1 = silElu.NameR1;

			this.SetR2 = silElu.SetR2;
			this.AlarmR2 = silElu.AlarmR2;
			this.NameR2 = silElu.NameR2;
		}

		/// <summary>
		/// This maps a stored code page to an Encoding and never returns null. It returns UTF-8 for
		/// 65001 and for any code page the runtime cannot supply.
		/// </summary>
		private static System.Text.Encoding GetEncoding(int codepage)
		{
			Encoding enc = null;
			// 65001 skips the lookup and goes straight to the UTF-8 assignment below.
			if (codepage != 65001)
			{
				try
				{
					// Encoding.GetEncoding throws for code pages that are unknown or unavailable.
					// The catch turns that into the UTF-8 fallback instead of failing the whole
					// read or write.
					enc = System.Text.Encoding.GetEncoding(codepage);
				}
				catch (Exception)
				{
					// 不明なコードページ
					enc = null;
				}
			}
			// This point is reached with null either because the code page was 65001 or because
			// the lookup failed.
			if (enc == null)
			{
				enc = System.Text.Encoding.UTF8;
			}

			return enc;
		}

		/// <summary>
		/// Reads four bytes in the host byte order. An index closer than 4 bytes to the end of the
		/// array throws.
		/// </summary>
		private static int GetI4(byte[] data, int index)
		{
			return BitConverter.ToInt32(data, index);
		}

		/// <summary>
		/// This mirrors GetI4: the four bytes in host order overwrite exactly data[index] to
		/// data[index+3].
		/// </summary>
		private static void SetI4(byte[] data, int index, int value)
		{
			byte[] ba = BitConverter.GetBytes(value);
			Array.Copy(ba, 0, data, index, 4);
		}

		/// <summary>
		/// Decodes a fixed 50-byte field. For example, 'A','B','C' followed by a zero byte and
		/// leftover bytes gives "ABC", and "ABC" followed by 47 spaces also gives "ABC".
		/// </summary>
		private static string GetName(byte[] data, int index, System.Text.Encoding encoding)
		{
			// All 50 bytes are decoded, including any bytes after a terminator, so the cut below
			// works on decoded characters rather than bytes.
			string name = encoding.GetString(data, index, NAMESIZE);

			// 文字列終端が見つかった場合、EOF文字を削除します。
			int eofIndex = name.IndexOf('\0');
			// Everything from the first NUL character onward is dropped. This handles fields that
			// are zero-terminated rather than space-padded.
			if (eofIndex >= 0)
			{
				name = name.Remove(eofIndex);
			}
			// Removes the space padding that SetName writes. Any trailing whitespace in a stored
			// name is also lost on read.
			name = name.TrimEnd(); // 空白を除去

			return name;
		}

		/// <summary>
		/// Always writes exactly 50 bytes at the index: the encoded name first, then space padding.
		/// A null or empty value therefore becomes 50 spaces, which GetName reads back as "".
		/// </summary>
		private static void SetName(byte[] data, int index, string value, System.Text.Encoding encoding)
		{
			byte[] ba = null;
			int len = 0;

			// Null and empty values skip encoding, leaving len at 0 so only the padding step runs.
			if (string.IsNullOrEmpty(value) == false)
			{
				ba = encoding.GetBytes(value);
				len = ba.Length;
				// The cap counts encoded bytes, not characters. In UTF-8, for example, a name of
				// 30 three-byte characters is 90 bytes and keeps only its first 50.
				if (len > NAMESIZE)
				{
					len = NAMESIZE;
				}
			}

			// This copy is skipped for empty input, when ba is still null and the copy would
			// throw.
			if (len > 0)
			{
				// 文字列長さが1文字以上の場合、値を上書きします。
				Array.Copy(ba, 0, data, index, len);
			}

			// Padding fills from index+len to index+49. When the name fills all 50 bytes, no
			// padding is written.
			if (len < NAMESIZE)
			{
				// 値が不足している場合、空白で補完します。
				Array.Copy(EMPTYNAME, 0, data, index + len, NAMESIZE - len);
			}
		}
	}

	/// <summary>
	/// Syringe Calibration Unit File Data Class.
	/// </summary>
	public class SilElu
	{
		#region Property
		/// <summary>
		/// R0 Set Slot No (Range: 0 - 7, -1: Not Available)
		/// </summary>
		public int SetR0
		{
			get;
			set;
		}

		/// <summary>
		/// R0 Alarm (Range: 0 - 255, -1: Not Available)
		/// </summary>
		public int AlarmR0
		{
			get;
			set;
		}

		/// <summary>
		/// R0 Name
		/// </summary>
		public string NameR0
		{
			get;
			set;
		}

		/// <summary>
		/// R1 Set Slot No (Range: 0 - 7, -1: Not Available)
		/// </summary>
		public int SetR1
		{
			get;
			set;
		}

		/// <summary>
		/// R1 Alarm (Range: 0 - 255, -1: Not Available)
		/// </summary>
		public int AlarmR1
		{
			get;
			set;
		}

		/// <summary>
		/// R1 Name
		/// </summary>
		public string NameR1
		{
			get;
			set;
		}

		/// <summary>
		/// R2 Set Slot No (Range: 0 - 7, -1: Not Available)
		/// </summary>
		public int SetR2
		{
			get;
			set;
		}

		/// <summary>
		/// R2 Alarm (Range: 0 - 255, -1: Not Available)
		/// </summary>
		public int AlarmR2
		{
			get;
			set;
		}

		/// <summary>
		/// R2 Name
		/// </summary>
		public string NameR2
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public SilElu()
		{
			// As in PumpElu, every integer defaults to -1 and every name to null. These defaults
			// pass through LELU.SetSilElu unchanged.
			this.SetR0 = -1;
			this.AlarmR0 = -1;
			this.SetR1 = -1;
			this.AlarmR1 = -1;
			this.SetR2 = -1;
			this.AlarmR2 = -1;
		}
	}

	/// <summary>
	/// Holds the 497-byte image in a single array. Every property reads or writes fixed positions
	/// in that array, so bytes that no property maps are kept exactly as they were loaded.
	/// </summary>
	public class LEN2
	{
		#region Constants
		/// <summary>
		/// This is the length of every array this class creates, and the byte offsets below assume
		/// it. The last mapped byte is 216.
		/// </summary>
		private const int FILESIZE = 497;
		#endregion

		#region variable
		/// <summary>
		/// This array is the only state. Properties change it in place, and the Buffer property
		/// exposes it directly.
		/// </summary>
		private byte[] _baData;
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public LEN2()
		{
			// The array starts zero-filled, so every byte property reads 0, every float reads 0.0,
			// and ChkStr reads four NUL characters.
			this._baData = new byte[FILESIZE];
		}

		/// <summary>
		/// Adopts the given array without copying it. Callers here pass only a fresh copy, so no
		/// outside code keeps a reference to it.
		/// </summary>
		private LEN2(byte[] data)
		{
			this._baData = data;
		}
		#endregion

		#region FromByteArray(static)
		/// <summary>
		/// バイト配列からインスタンスを生成します。
		/// </summary>
		/// <param name="buffer">バイト配列</param>
		/// <returns>インスタンス LEN2</returns>
		public static LEN2 FromByteArray(byte[] buffer)
		{
			// Input is normalised to exactly 497 bytes. Longer input is cut off, and shorter input
			// leaves the remaining bytes zero; for example, a 100-byte buffer fills bytes 0 to 99.
			// A null buffer throws when its length is read.
			byte[] baData = new byte[FILESIZE];
			int len = buffer.Length;
			if (len > FILESIZE)
			{
				len = FILESIZE;
			}

			// The data is copied, so later changes to the caller's buffer do not reach this
			// instance.
			Array.Copy(buffer, baData, len);
			return new LEN2(baData);
		}
		#endregion

		#region ToByteArray
		/// <summary>
		/// ファイルデータをバイト配列に変換します。
		/// </summary>
		/// <returns>バイト配列</returns>
		public byte[] ToByteArray()
		{
			// Returns a copy, unlike the Buffer property, so changing the result does not affect
			// this object.
			return (byte[])this._baData.Clone();
		}
		#endregion

		#region Clone
		/// <summary>
		/// オブジェクトのコピーを返します。
		/// </summary>
		/// <returns>オブジェクトのコピー</returns>
		public LEN2 Clone()
		{
			// Copies the array, so the clone and the original can be changed independently.
			return new LEN2((byte[])this._baData.Clone());
		}
		#endregion

		#region GetSmpRate / SetSmpRate
		/// <summary>
		/// Channels 0 to 6 are stored as 2-byte values at 42 to 55, ending just before BufStrF at
		/// 56.
		/// </summary>
		private const int IDX_SMPRATE = 42;
		/// <summary>
		/// Channels 7 to 10 are stored at 71 to 78, just after AdUse2 at 70.
		/// </summary>
		private const int IDX_SMPRATE2 = 71;

		/// <summary>
		/// Valid channels are 0 to 10. Because out-of-range channels return 0, a stored rate of 0
		/// and an invalid channel look the same to callers.
		/// </summary>
		public ushort GetSmpRate(int chNo)
		{
			if (chNo < 0 || 10 < chNo)
			{
				return 0;
			}

			int index;
			// Worked examples: channel 3 gives 42 + 3 × 2 = 48, and channel 9 gives 71 + (9 − 7) ×
			// 2 = 75.
			if (chNo < 7)
			{
				index = LEN2.IDX_SMPRATE + chNo * 2;
			}
			else
			{
				index = LEN2.IDX_SMPRATE2 + (chNo - 7) * 2;
			}
			// Reads two bytes in the host byte order, matching what SetSmpRate writes.
			return BitConverter.ToUInt16(this._baData, index);
		}

		/// <summary>
		/// Uses the same channel-to-offset mapping as GetSmpRate, so a value set here reads back
		/// from the same two bytes.
		/// </summary>
		public void SetSmpRate(int chNo, ushort rate)
		{
			// Out-of-range channels are ignored without any error, and the array is left
			// unchanged.
			if (chNo < 0 || 10 < chNo)
			{
				return;
			}

			int index;
			if (chNo < 7)
			{
				index = LEN2.IDX_SMPRATE + chNo * 2;
			}
			else
			{
				index = LEN2.IDX_SMPRATE2 + (chNo - 7) * 2;
			}

			// Overwrites exactly the two bytes for the channel and nothing else.
			Array.Copy(BitConverter.GetBytes(rate), 0, this._baData, index, 2);
		}
		#endregion

		#region Properties

		/// <summary>
		/// バイト配列(長さ 497)
		/// </summary>
		public byte[] Buffer
		{
			// Returns the live array, not a copy. Writing to it changes this object just as the
			// property setters do.
			get
			{
				return this._baData;
			}
		}

		/// <summary>
		/// 定量部・送液部排出モード(0:OFF 1:ON)
		/// </summary>
		public byte Ainj
		{
			get
			{
				// Byte properties store the value as given. The 0/1 meanings in the docs are not
				// enforced, so any byte value can be stored.
				return this._baData[8];
			}

			set
			{
				this._baData[8] = value;
			}
		}

		/// <summary>
		/// 送液部排出時のフラッシュモード(0:OFF 1:ON)
		/// </summary>
		public byte Frac
		{
			get
			{
				return this._baData[10];
			}

			set
			{
				this._baData[10] = value;
			}
		}

		/// <summary>
		/// リレー1
		/// </summary>
		public byte Relay1
		{
			get
			{
				return this._baData[12];
			}

			set
			{
				this._baData[12] = value;
			}
		}

		/// <summary>
		/// リレー2
		/// </summary>
		public byte Relay2
		{
			get
			{
				return this._baData[13];
			}

			set
			{
				this._baData[13] = value;
			}
		}

		/// <summary>
		/// リレー3
		/// </summary>
		public byte Relay3
		{
			get
			{
				return this._baData[14];
			}

			set
			{
				this._baData[14] = value;
			}
		}

		/// <summary>
		/// 溶媒フロントセンサ(0:OFF 1:ON)
		/// </summary>
		public byte Sprot
		{
			get
			{
				return this._baData[15];
			}

			set
			{
				this._baData[15] = value;
			}
		}

		/// <summary>
		/// オートゼロモード(A1系)(0:AUTO 1:OFF 予備項あり)
		/// </summary>
		public byte AutozA
		{
			get
			{
				return this._baData[16];
			}

			set
			{
				this._baData[16] = value;
			}
		}

		/// <summary>
		/// オートゼロモード(A2系)(0:AUTO 1:OFF 予備項あり)
		/// </summary>
		public byte AutozB
		{
			get
			{
				return this._baData[17];
			}

			set
			{
				this._baData[17] = value;
			}
		}

		/// <summary>
		/// ロードフラット変換モード(0:OFF 1:ON)
		/// </summary>
		public byte ExtS
		{
			get
			{
				return this._baData[18];
			}

			set
			{
				this._baData[18] = value;
			}
		}

		/// <summary>
		/// 圧力モニタ(0:OFF 1:ON 予備項あり)
		/// </summary>
		public byte Press
		{
			get
			{
				return this._baData[19];
			}

			set
			{
				this._baData[19] = value;
			}
		}

		/// <summary>
		/// ポンプ異常要因(0:OFF 1:ON 予備項あり)
		/// </summary>
		public byte PdErr
		{
			get
			{
				return this._baData[21];
			}

			set
			{
				this._baData[21] = value;
			}
		}

		/// <summary>
		/// 終了要因(0:OFF 1:ON 予備項あり)
		/// </summary>
		public byte Alarm
		{
			get
			{
				return this._baData[27];
			}

			set
			{
				this._baData[27] = value;
			}
		}

		/// <summary>
		/// インジェクト入力(0:NO 1:NC 予備項あり)
		/// </summary>
		public byte InjIn
		{
			get
			{
				return this._baData[28];
			}

			set
			{
				this._baData[28] = value;
			}
		}

		/// <summary>
		/// リレー4
		/// </summary>
		public byte Relay4
		{
			get
			{
				return this._baData[29];
			}

			set
			{
				this._baData[29] = value;
			}
		}

		/// <summary>
		/// 校正用日付/時刻情報(0:NO 1:YES)
		/// </summary>
		public byte Date
		{
			get
			{
				return this._baData[32];
			}

			set
			{
				this._baData[32] = value;
			}
		}

		/// <summary>
		/// 高速LC時素通しチェック(0:OFF 1:ON 予備項あり)
		/// </summary>
		public byte FastLC
		{
			get
			{
				return this._baData[34];
			}

			set
			{
				this._baData[34] = value;
			}
		}

		/// <summary>
		/// セルリミット
		/// </summary>
		public byte CellLimit
		{
			get
			{
				return this._baData[35];
			}

			set
			{
				this._baData[35] = value;
			}
		}

		/// <summary>
		/// 高速LC時ADゲイン1設定(1:Gain1、2:Gain2)
		/// </summary>
		public byte ADGain1
		{
			get
			{
				return this._baData[36];
			}

			set
			{
				this._baData[36] = value;
			}
		}

		/// <summary>
		/// 高速LC時ADゲイン2設定(1:Gain2、2:Gain4)
		/// </summary>
		public byte ADGain2
		{
			get
			{
				return this._baData[37];
			}

			set
			{
				this._baData[37] = value;
			}
		}

		/// <summary>
		/// A/Dサンプリング機能使用有無 0:OFF,1:ON
		/// </summary>
		public byte AdUse
		{
			get
			{
				return this._baData[41];
			}

			set
			{
				this._baData[41] = value;
			}
		}

		/// <summary>
		/// 分析終了保持時間(0.0、20.0)
		/// </summary>
		public byte BufStrF
		{
			get
			{
				return this._baData[56];
			}

			set
			{
				this._baData[56] = value;
			}
		}

		/// <summary>
		/// チェック文字列
		/// </summary>
		public string ChkStr
		{
			get
			{
				// Decodes bytes 57 to 60 exactly as stored. Zero bytes become NUL characters, so
				// after setting "AB" this returns "AB" followed by two NUL characters.
				return Encoding.ASCII.GetString(this._baData, 57, 4);
			}

			set
			{
				// A null value makes GetBytes throw before the array is touched. Longer strings
				// are cut to their first 4 ASCII bytes.
				byte[] ba = Encoding.ASCII.GetBytes(value);
				int len = ba.Length;
				if (len > 4)
				{
					len = 4;
				}
				// Clearing first means a shorter new value does not leave bytes from an older,
				// longer one.
				Array.Clear(this._baData, 57, 4);
				Array.Copy(ba, 0, this._baData, 57, len);
			}
		}

		/// <summary>
		/// シリンジFLLミス判定フロー量(0:不使用 1:使用)
		/// </summary>
		public byte SpMxfl
		{
			get
			{
				return this._baData[61];
			}

			set
			{
				this._baData[61] = value;
			}
		}

		/// <summary>
		/// シリンジシーケンス中FLLキー値
		/// </summary>
		public float SpMxml
		{
			get
			{
				// The floats are 4-byte values in the host byte order at odd offsets; BitConverter
				// reads at any index. SpMxml fills 62 to 65, between SpMxfl at 61 and SpMxsl at
				// 66.
				return BitConverter.ToSingle(this._baData, 62);
			}

			set
			{
				Array.Copy(BitConverter.GetBytes(value), 0, this._baData, 62, 4);
			}
		}

		/// <summary>
		/// シリンジ針温度制御FLLキー値
		/// </summary>
		public float SpMxsl
		{
			get
			{
				return BitConverter.ToSingle(this._baData, 66);
			}

			set
			{
				Array.Copy(BitConverter.GetBytes(value), 0, this._baData, 66, 4);
			}
		}

		/// <summary>
		/// A/Dサンプリング機能使用有無2 0:使用しない、1:使用する
		/// </summary>
		public byte AdUse2
		{
			get
			{
				return this._baData[70];
			}

			set
			{
				this._baData[70] = value;
			}
		}

		/// <summary>
		/// シリンジA側圧力安定待ち時間
		/// </summary>
		public float ASfcWaitTm
		{
			get
			{
				// The pressure-wait floats fill bytes 121 to 140 with no gaps (121, 125, 129, 133,
				// 137).
				return BitConverter.ToSingle(this._baData, 121);
			}

			set
			{
				Array.Copy(BitConverter.GetBytes(value), 0, this._baData, 121, 4);
			}
		}

		/// <summary>
		/// シリンジB側圧力安定待ち時間
		/// </summary>
		public float BSfcWaitTm
		{
			get
			{
				return BitConverter.ToSingle(this._baData, 125);
			}

			set
			{
				Array.Copy(BitConverter.GetBytes(value), 0, this._baData, 125, 4);
			}
		}

		/// <summary>
		/// シリンジA側圧力安定待ち範囲
		/// </summary>
		public float ASfcPrsRng
		{
			get
			{
				return BitConverter.ToSingle(this._baData, 129);
			}

			set
			{
				Array.Copy(BitConverter.GetBytes(value), 0, this._baData, 129, 4);
			}
		}

		/// <summary>
		/// シリンジB側圧力安定待ち範囲
		/// </summary>
		public float BSfcPrsRng
		{
			get
			{
				return BitConverter.ToSingle(this._baData, 133);
			}

			set
			{
				Array.Copy(BitConverter.GetBytes(value), 0, this._baData, 133, 4);
			}
		}

		/// <summary>
		/// シリンジ仕様容量
		/// </summary>
		public float SyrVlm
		{
			get
			{
				return BitConverter.ToSingle(this._baData, 137);
			}

			set
			{
				Array.Copy(BitConverter.GetBytes(value), 0, this._baData, 137, 4);
			}
		}

		/// <summary>
		/// ポートA待ち時間
		/// </summary>
		public float AOWTime
		{
			get
			{
				// Each port float group steps 4 bytes per port A to D: wait times at 161 to 176,
				// ready values at 177 to 192, and flow values at 193 to 208.
				return BitConverter.ToSingle(this._baData, 161);
			}

			set
			{
				Array.Copy(BitConverter.GetBytes(value), 0, this._baData, 161, 4);
			}
		}

		/// <summary>
		/// ポートB待ち時間
		/// </summary>
		public float BOWTime
		{
			get
			{
				return BitConverter.ToSingle(this._baData, 165);
			}

			set
			{
				Array.Copy(BitConverter.GetBytes(value), 0, this._baData, 165, 4);
			}
		}

		/// <summary>
		/// ポートC待ち時間
		/// </summary>
		public float COWTime
		{
			get
			{
				return BitConverter.ToSingle(this._baData, 169);
			}

			set
			{
				Array.Copy(BitConverter.GetBytes(value), 0, this._baData, 169, 4);
			}
		}

		/// <summary>
		/// ポートD待ち時間
		/// </summary>
		public float DOWTime
		{
			get
			{
				return BitConverter.ToSingle(this._baData, 173);
			}

			set
			{
				Array.Copy(BitConverter.GetBytes(value), 0, this._baData, 173, 4);
			}
		}

		/// <summary>
		/// ポートA準備完了圧
		/// </summary>
		public float AORdyRng
		{
			get
			{
				return BitConverter.ToSingle(this._baData, 177);
			}

			set
			{
				Array.Copy(BitConverter.GetBytes(value), 0, this._baData, 177, 4);
			}
		}

		/// <summary>
		/// ポートB準備完了圧
		/// </summary>
		public float BORdyRng
		{
			get
			{
				return BitConverter.ToSingle(this._baData, 181);
			}

			set
			{
				Array.Copy(BitConverter.GetBytes(value), 0, this._baData, 181, 4);
			}
		}

		/// <summary>
		/// ポートC準備完了圧
		/// </summary>
		public float CORdyRng
		{
			get
			{
				return BitConverter.ToSingle(this._baData, 185);
			}

			set
			{
				Array.Copy(BitConverter.GetBytes(value), 0, this._baData, 185, 4);
			}
		}

		/// <summary>
		/// ポートD準備完了圧
		/// </summary>
		public float DORdyRng
		{
			get
			{
				return BitConverter.ToSingle(this._baData, 189);
			}

			set
			{
				Array.Copy(BitConverter.GetBytes(value), 0, this._baData, 189, 4);
			}
		}

		/// <summary>
		/// ポートA進行流速
		/// </summary>
		public float AOFan
		{
			get
			{
				return BitConverter.ToSingle(this._baData, 193);
			}

			set
			{
				Array.Copy(BitConverter.GetBytes(value), 0, this._baData, 193, 4);
			}
		}

		/// <summary>
		/// ポートB進行流速
		/// </summary>
		public float BOFan
		{
			get
			{
				return BitConverter.ToSingle(this._baData, 197);
			}

			set
			{
				Array.Copy(BitConverter.GetBytes(value), 0, this._baData, 197, 4);
			}
		}

		/// <summary>
		/// ポートC進行流速
		/// </summary>
		public float COFan
		{
			get
			{
				return BitConverter.ToSingle(this._baData, 201);
			}

			set
			{
				Array.Copy(BitConverter.GetBytes(value), 0, this._baData, 201, 4);
			}
		}

		/// <summary>
		/// ポートD進行流速
		/// </summary>
		public float DOFan
		{
			get
			{
				return BitConverter.ToSingle(this._baData, 205);
			}

			set
			{
				Array.Copy(BitConverter.GetBytes(value), 0, this._baData, 205, 4);
			}
		}

		/// <summary>
		/// III-PH-Aポートモード
		/// </summary>
		public byte AActPH
		{
			get
			{
				// The single-byte port modes sit at 209 to 212, directly after DOFan ends at 208.
				return this._baData[209];
			}

			set
			{
				this._baData[209] = value;
			}
		}

		/// <summary>
		/// III-PH-Bポートモード
		/// </summary>
		public byte BActPH
		{
			get
			{
				return this._baData[210];
			}

			set
			{
				this._baData[210] = value;
			}
		}

		/// <summary>
		/// III-PH-Cポートモード
		/// </summary>
		public byte CActPH
		{
			get
			{
				return this._baData[211];
			}

			set
			{
				this._baData[211] = value;
			}
		}

		/// <summary>
		/// III-PH-Dポートモード
		/// </summary>
		public byte DActPH
		{
			get
			{
				return this._baData[212];
			}

			set
			{
				this._baData[212] = value;
			}
		}

		/// <summary>
		/// III-PH-A使用フラグ(0:設定なし、1:設定あり)
		/// </summary>
		public byte AAPHUSE
		{
			get
			{
				// The port use flags at 213 to 216 are the last mapped bytes. Bytes 217 to 496 are
				// not mapped by any property but are kept through copying and cloning.
				return this._baData[213];
			}

			set
			{
				this._baData[213] = value;
			}
		}

		/// <summary>
		/// III-PH-B使用フラグ(0:設定なし、1:設定あり)
		/// </summary>
		public byte BAPHUSE
		{
			get
			{
				return this._baData[214];
			}

			set
			{
				this._baData[214] = value;
			}
		}

		/// <summary>
		/// III-PH-C使用フラグ(0:設定なし、1:設定あり)
		/// </summary>
		public byte CAPHUSE
		{
			get
			{
				return this._baData[215];
			}

			set
			{
				this._baData[215] = value;
			}
		}

		/// <summary>
		/// III-PH-D使用フラグ(0:設定なし、1:設定あり)
		/// </summary>
		public byte DAPHUSE
		{
			get
			{
				return this._baData[216];
			}

			set
			{
				this._baData[216] = value;
			}
		}
		#endregion
	}
}
