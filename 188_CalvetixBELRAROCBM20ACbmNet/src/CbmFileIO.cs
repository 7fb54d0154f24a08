using System;
using Calvetix.BELRARO.CBM20A.CommonData;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// 分析条件ファイル
    /// </summary>
    public class LELU
    {
        #region Constants

        /// <summary>
        /// 分析条件ファイルサイズ
        /// </summary>
        private const int CBMFILESIZE_LELU = 1060;                      // L_ELU.CBM file size (not include Sprot set-up area) 

        /// <summary>名称格納エリア サイズ (バイト単位)</summary>
        private const int NAMESIZE = 50;

        /// <summary>
        /// The offsets below are byte positions in a 1060-byte image. Each temperature or alarm
        /// field takes 4 bytes, and each name takes 50. Each group of four names fills 200 bytes,
        /// for example 24 to 224.
        /// </summary>
        private const int CHKSTRSIZE = 4;                               // CHEKC string size
        private const int IDX_SET_A1 = 0;                               // Oven A Temperature Setting value 1 index in Byte Array
        private const int IDX_SET_B1 = 4;                               // Oven B Temperature Setting value 1 index in Byte Array
        private const int IDX_SET_C1 = 8;                               // Oven C Temperature Setting value 1 index in Byte Array
        private const int IDX_SET_D1 = 12;                              // Oven D Temperature Setting value 1 index in Byte Array
        private const int IDX_SET_A2 = 280;                             // Oven A Temperature Setting value 2 index in Byte Array
        private const int IDX_SET_B2 = 284;                             // Oven B Temperature Setting value 2 index in Byte Array
        private const int IDX_SET_C2 = 288;                             // Oven C Temperature Setting value 2 index in Byte Array
        private const int IDX_SET_D2 = 292;                             // Oven D Temperature Setting value 2 index in Byte Array
        private const int IDX_SET_A3 = 500;                             // Oven A Temperature Setting value 3 index in Byte Array
        private const int IDX_SET_B3 = 504;                             // Oven B Temperature Setting value 3 index in Byte Array
        private const int IDX_SET_C3 = 508;                             // Oven C Temperature Setting value 3 index in Byte Array
        private const int IDX_SET_D3 = 512;                             // Oven D Temperature Setting value 3 index in Byte Array
        private const int IDX_SET_A4 = 720;                             // Oven A Temperature Setting value 4 index in Byte Array
        private const int IDX_SET_B4 = 724;                             // Oven B Temperature Setting value 4 index in Byte Array
        private const int IDX_SET_C4 = 728;                             // Oven C Temperature Setting value 4 index in Byte Array
        private const int IDX_SET_D4 = 732;                             // Oven D Temperature Setting value 4 index in Byte Array
        private const int IDX_SET_R0 = 16;                              // Injector Temperature Setting value index in Byte Array
        private const int IDX_SET_R1 = 944;                             // Injector Temperature Setting value index in Byte Array
        private const int IDX_SET_R2 = 1002;                            // Injector Temperature Setting value index in Byte Array
        private const int IDX_ALARM_1 = 20;                             // Oven Upper Limit Setting Value(Alarm Value) 1 index in Byte array
        private const int IDX_ALARM_2 = 296;                            // Oven Upper Limit Setting Value(Alarm Value) 2 index in Byte array
        private const int IDX_ALARM_3 = 516;                            // Oven Upper Limit Setting Value(Alarm Value) 3 index in Byte array
        private const int IDX_ALARM_4 = 736;                            // Oven Upper Limit Setting Value(Alarm Value) 4 index in Byte array
        private const int IDX_ALARM_R0 = 226;                           // Injector port Upper Limit Setting Value(Alarm Value) index in Byte array
        private const int IDX_ALARM_R1 = 948;                           // Injector port Upper Limit Setting Value(Alarm Value) index in Byte array
        private const int IDX_ALARM_R2 = 1006;                          // Injector port Upper Limit Setting Value(Alarm Value) index in Byte array
        private const int IDX_NAME_A1 = 24;                             // Oven A Name 1 index in Byte array
        private const int IDX_NAME_B1 = 74;                             // Oven B Name 1 index in Byte array
        private const int IDX_NAME_C1 = 124;                            // Oven C Name 1 index in Byte array
        private const int IDX_NAME_D1 = 174;                            // Oven D Name 1 index in Byte array
        private const int IDX_NAME_A2 = 300;                            // Oven A Name 2 index in Byte array
        private const int IDX_NAME_B2 = 350;                            // Oven B Name 2 index in Byte array
        private const int IDX_NAME_C2 = 400;                            // Oven C Name 2 index in Byte array
        private const int IDX_NAME_D2 = 450;                            // Oven D Name 2 index in Byte array
        private const int IDX_NAME_A3 = 520;                            // Oven A Name 3 index in Byte array
        private const int IDX_NAME_B3 = 570;                            // Oven B Name 3 index in Byte array
        private const int IDX_NAME_C3 = 620;                            // Oven C Name 3 index in Byte array
        private const int IDX_NAME_D3 = 670;                            // Oven D Name 3 index in Byte array
        private const int IDX_NAME_A4 = 740;                            // Oven A Name 4 index in Byte array
        private const int IDX_NAME_B4 = 790;                            // Oven B Name 4 index in Byte array
        private const int IDX_NAME_C4 = 840;                            // Oven C Name 4 index in Byte array
        private const int IDX_NAME_D4 = 890;                            // Oven D Name 4 index in Byte array
        private const int IDX_NAME_R0 = 230;                            // Injector port Name index in Byte array
        private const int IDX_NAME_R1 = 952;                            // Injector port Name index in Byte array
        private const int IDX_NAME_R2 = 1010;                           // Injector port Name index in Byte array
        /// <summary>
        /// The code page takes the 2 bytes just before the R0 alarm at 226, in the gap left after
        /// name D1 ends at 224.
        /// </summary>
        private const int IDX_CODEPAGE = 224;                           // CodePage set-up area index in Byte array
        /// <summary>
        /// The check string fills offsets 940-943, between name D4, which ends at 940, and SetR1,
        /// which starts at 944.
        /// </summary>
        private const int IDX_CHKSTR = 940;                             // CHECK String index in Byte array

        #endregion

        #region Empty Name buffer

        /// <summary>空の名称を表す文字列</summary>
        private static readonly byte[] EMPTYNAME;

        #endregion

        #region Constructor

        /// <summary>
        /// クラスの static フィールドを初期化します。
        /// </summary>
        static LELU()
        {
            // This is the space-filled pattern used to pad unused name bytes. It is shared, so it
            // must never be written to.
            EMPTYNAME = new byte[NAMESIZE];

            for (int i = 0; i < NAMESIZE; ++i)
            {
                EMPTYNAME[i] = 0x20;
            }
        }

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public LELU()
        {
            // コードページのデフォルト値は UTF-8 とする
            this._codePage = (ushort)System.Text.Encoding.UTF8.CodePage;            //UTF-8 = 65001

            // ChkStr has no setter, so this default is the value always written at IDX_CHKSTR.
            this._chkStr = "AF20";
        }

        #endregion

        #region Convert method

        /// <summary>
        /// バイト配列から LELU クラスのインスタンスを初期化します。
        /// バイト配列は有効な lu_cbm ファイルの内容でなければなりません。
        /// </summary>
        /// <param name="buffer">初期化に用いるバイト配列</param>
        /// <returns>初期化された LELU クラスのインスタンス</returns>
        public static LELU FromByteArray(byte[] buffer)
        {
            // The check string is not read from the buffer. It always stays at the constructor's
            // default value.
            LELU cbm = new LELU();

            // The code page is read before any name, because every name field is decoded with the
            // encoding it selects. The buffer must be at least 1060 bytes long, or the reads of
            // the later fields throw.
            ushort codePage = BitConverter.ToUInt16(buffer, IDX_CODEPAGE);

            // コードページを取得します
            System.Text.Encoding encoding = GetEncoding(codePage);

            cbm._codePage = codePage;

            // Oven A,B,C,D Temperature Setting value 1
            cbm._set1A = GetI4(buffer, IDX_SET_A1);
            cbm._set1B = GetI4(buffer, IDX_SET_B1);
            cbm._set1C = GetI4(buffer, IDX_SET_C1);
            cbm._set1D = GetI4(buffer, IDX_SET_D1);

            // Oven Upper Limit Setting Value 1
            cbm._alarm1 = GetI4(buffer, IDX_ALARM_1);


            // Oven A,B,C,D Name 1
            cbm._name1A = GetName(buffer, IDX_NAME_A1, encoding);
            cbm._name1B = GetName(buffer, IDX_NAME_B1, encoding);
            cbm._name1C = GetName(buffer, IDX_NAME_C1, encoding);
            cbm._name1D = GetName(buffer, IDX_NAME_D1, encoding);

            // Oven A,B,C,D Temperature Setting value 2
            cbm._set2A = GetI4(buffer, IDX_SET_A2);
            cbm._set2B = GetI4(buffer, IDX_SET_B2);
            cbm._set2C = GetI4(buffer, IDX_SET_C2);
            cbm._set2D = GetI4(buffer, IDX_SET_D2);

            // Oven Upper Limit Setting Value 2
            cbm._alarm2 = GetI4(buffer, IDX_ALARM_2);

            // Oven A,B,C,D Name 2
            cbm._name2A = GetName(buffer, IDX_NAME_A2, encoding);
            cbm._name2B = GetName(buffer, IDX_NAME_B2, encoding);
            cbm._name2C = GetName(buffer, IDX_NAME_C2, encoding);
            cbm._name2D = GetName(buffer, IDX_NAME_D2, encoding);

            // Oven A,B,C,D Temperature Setting value 3
            cbm._set3A = GetI4(buffer, IDX_SET_A3);
            cbm._set3B = GetI4(buffer, IDX_SET_B3);
            cbm._set3C = GetI4(buffer, IDX_SET_C3);
            cbm._set3D = GetI4(buffer, IDX_SET_D3);

            // Oven Upper Limit Setting Value 3
            cbm._alarm3 = GetI4(buffer, IDX_ALARM_3);

            // Oven A,B,C,D Name 3
            cbm._name3A = GetName(buffer, IDX_NAME_A3, encoding);
            cbm._name3B = GetName(buffer, IDX_NAME_B3, encoding);
            cbm._name3C = GetName(buffer, IDX_NAME_C3, encoding);
            cbm._name3D = GetName(buffer, IDX_NAME_D3, encoding);

            // Oven A,B,C,D Temperature Setting value 4
            cbm._set4A = GetI4(buffer, IDX_SET_A4);
            cbm._set4B = GetI4(buffer, IDX_SET_B4);
            cbm._set4C = GetI4(buffer, IDX_SET_C4);
            cbm._set4D = GetI4(buffer, IDX_SET_D4);

            // Oven Upper Limit Setting Value 4
            cbm._alarm4 = GetI4(buffer, IDX_ALARM_4);

            // Oven A,B,C,D Name 4
            cbm._name4A = GetName(buffer, IDX_NAME_A4, encoding);
            cbm._name4B = GetName(buffer, IDX_NAME_B4, encoding);
            cbm._name4C = GetName(buffer, IDX_NAME_C4, encoding);
            cbm._name4D = GetName(buffer, IDX_NAME_D4, encoding);

            // Injector Port Temperature Setting Value 0
            cbm._setR0 = GetI4(buffer, IDX_SET_R0);

            // Injector port Upper Limit Setting Value 0
            cbm._alarmR0 = GetI4(buffer, IDX_ALARM_R0);

            // Injector port Name 0
            cbm._nameR0 = GetName(buffer, IDX_NAME_R0, encoding);

            // Injector Port Temperature Setting Value 1
            cbm._setR1 = GetI4(buffer, IDX_SET_R1);

            // Injector port Upper Limit Setting Value 1
            cbm._alarmR1 = GetI4(buffer, IDX_ALARM_R1);

            // Injector port Name 1
            cbm._nameR1 = GetName(buffer, IDX_NAME_R1, encoding);

            // Injector Port Temperature Setting Value 2
            cbm._setR2 = GetI4(buffer, IDX_SET_R2);

            // Injector port Upper Limit Setting Value 2
            cbm._alarmR2 = GetI4(buffer, IDX_ALARM_R2);

            // Injector port Name 2
            cbm._nameR2 = GetName(buffer, IDX_NAME_R2, encoding);

            return cbm;
        }

        /// <summary>
        /// LELU クラスの値を表すバイト配列を返します。
        /// </summary>
        /// <returns>LELU クラスの値を表すバイト配列</returns>
        public byte[] ToByteArray()
        {
            // バッファ確保, 初期化
            byte[] buffer = new byte[CBMFILESIZE_LELU];

            // 接続先装置機種名
            byte[] chkBytes = System.Text.Encoding.ASCII.GetBytes(this._chkStr);

            // The check string is cut to 4 bytes. If it is shorter, the cleared area leaves zero
            // padding.
            int chkLen = chkBytes.Length;
            if (chkLen > CHKSTRSIZE)
            {
                chkLen = CHKSTRSIZE;
            }

            Array.Clear(buffer, IDX_CHKSTR, CHKSTRSIZE);
            Array.Copy(chkBytes, 0, buffer, IDX_CHKSTR, chkLen);

            //---------- Codepageの設定（Start）

            Array.Copy(BitConverter.GetBytes(this._codePage), 0, buffer, IDX_CODEPAGE, 2);

            // Names are encoded with the same encoding resolution as on read, so that a round trip
            // keeps the text unchanged whenever the code page is supported.
            System.Text.Encoding encoding = GetEncoding(this._codePage);

            //---------- Codepageの設定（End）

            //---------- Oven系の設定値

            // Oven A,B,C,D Temperature Setting value 1
            SetI4(buffer, IDX_SET_A1, this._set1A);
            SetI4(buffer, IDX_SET_B1, this._set1B);
            SetI4(buffer, IDX_SET_C1, this._set1C);
            SetI4(buffer, IDX_SET_D1, this._set1D);

            // Oven Upper Limit Setting Value 1
            SetI4(buffer, IDX_ALARM_1, this._alarm1);

            // Oven A,B,C,D Name 1
            SetName(buffer, IDX_NAME_A1, this._name1A, encoding);
            SetName(buffer, IDX_NAME_B1, this._name1B, encoding);
            SetName(buffer, IDX_NAME_C1, this._name1C, encoding);
            SetName(buffer, IDX_NAME_D1, this._name1D, encoding);

            // Oven A,B,C,D Temperature Setting value 2
            SetI4(buffer, IDX_SET_A2, this._set2A);
            SetI4(buffer, IDX_SET_B2, this._set2B);
            SetI4(buffer, IDX_SET_C2, this._set2C);
            SetI4(buffer, IDX_SET_D2, this._set2D);

            // Oven Upper Limit Setting Value 2
            SetI4(buffer, IDX_ALARM_2, this._alarm2);
            // Oven A,B,C,D Name 2
            SetName(buffer, IDX_NAME_A2, this._name2A, encoding);
            SetName(buffer, IDX_NAME_B2, this._name2B, encoding);
            SetName(buffer, IDX_NAME_C2, this._name2C, encoding);
            SetName(buffer, IDX_NAME_D2, this._name2D, encoding);

            // Oven A,B,C,D Temperature Setting value 3
            SetI4(buffer, IDX_SET_A3, this._set3A);
            SetI4(buffer, IDX_SET_B3, this._set3B);
            SetI4(buffer, IDX_SET_C3, this._set3C);
            SetI4(buffer, IDX_SET_D3, this._set3D);

            // Oven Upper Limit Setting Value 3
            SetI4(buffer, IDX_ALARM_3, this._alarm3);
            // Oven A,B,C,D Name 3
            SetName(buffer, IDX_NAME_A3, this._name3A, encoding);
            SetName(buffer, IDX_NAME_B3, this._name3B, encoding);
            SetName(buffer, IDX_NAME_C3, this._name3C, encoding);
            SetName(buffer, IDX_NAME_D3, this._name3D, encoding);

            // Oven A,B,C,D Temperature Setting value 4
            SetI4(buffer, IDX_SET_A4, this._set4A);
            SetI4(buffer, IDX_SET_B4, this._set4B);
            SetI4(buffer, IDX_SET_C4, this._set4C);
            SetI4(buffer, IDX_SET_D4, this._set4D);

            // Oven Upper Limit Setting Value 4
            SetI4(buffer, IDX_ALARM_4, this._alarm4);
            // Oven A,B,C,D Name 4
            SetName(buffer, IDX_NAME_A4, this._name4A, encoding);
            SetName(buffer, IDX_NAME_B4, this._name4B, encoding);
            SetName(buffer, IDX_NAME_C4, this._name4C, encoding);
            SetName(buffer, IDX_NAME_D4, this._name4D, encoding);

            //---------- 注入口系の設定値

            // Injector Port Temperature Setting Value 0
            SetI4(buffer, IDX_SET_R0, this._setR0);

            // Injector port Upper Limit Setting Value 0
            SetI4(buffer, IDX_ALARM_R0, this._alarmR0);

            // Injector port Name 0
            SetName(buffer, IDX_NAME_R0, this._nameR0, encoding);

            // Injector Port Temperature Setting Value 1
            SetI4(buffer, IDX_SET_R1, this._setR1);

            // Injector port Upper Limit Setting Value 1
            SetI4(buffer, IDX_ALARM_R1, this._alarmR1);

            // Injector port Name 1
            SetName(buffer, IDX_NAME_R1, this._nameR1, encoding);

            // Injector Port Temperature Setting Value 2
            SetI4(buffer, IDX_SET_R2, this._setR2);

            // Injector port Upper Limit Setting Value 2
            SetI4(buffer, IDX_ALARM_R2, this._alarmR2);

            // Injector port Name 2
            SetName(buffer, IDX_NAME_R2, this._nameR2, encoding);

            return buffer;
        }

        /// <summary>
        /// 現在のインスタンスのコピーを生成します。
        /// </summary>
        /// <returns>現在のインスタンスのコピー</returns>
        public LELU Clone()
        {
            // This is a shallow copy, but every field is either a value type or an immutable
            // string, so the copy shares no mutable state with the original.
            return (LELU)this.MemberwiseClone();
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// コードページに対応するエンコーディングを取得します。
        /// 取得できない場合は UTF-8 を返します。
        /// </summary>
        /// <param name="codepage">コードページ</param>
        /// <returns>エンコーディング</returns>
        private static System.Text.Encoding GetEncoding(int codepage)
        {
            System.Text.Encoding encoding = null;

            // UTF-8 skips the lookup, and any failure from GetEncoding, such as an unsupported
            // code page, also ends at UTF-8.
            if (codepage != System.Text.Encoding.UTF8.CodePage)
            {
                try
                {
                    encoding = System.Text.Encoding.GetEncoding(codepage);
                }
                catch (Exception)
                {
                    encoding = null;
                }
            }

            if (encoding == null)
            {
                encoding = System.Text.Encoding.UTF8;
            }

            return encoding;
        }

        /// <summary>
        /// バイト配列の指定位置から 4 バイト整数を取得します。
        /// </summary>
        private static int GetI4(byte[] data, int index)
        {
            return BitConverter.ToInt32(data, index);
        }

        /// <summary>
        /// バイト配列の指定位置へ 4 バイト整数を設定します。
        /// </summary>
        private static void SetI4(byte[] data, int index, int value)
        {
            Array.Copy(BitConverter.GetBytes(value), 0, data, index, 4);
        }

        /// <summary>
        /// バイト配列の指定位置から名称を取得します。
        /// </summary>
        private static string GetName(byte[] data, int index, System.Text.Encoding encoding)
        {
            // All 50 bytes are decoded before the text is trimmed. With a multi-byte encoding, a
            // character cut at byte 50 decodes as a replacement character.
            string name = encoding.GetString(data, index, NAMESIZE);

            // 終端文字以降を取り除く
            int pos = name.IndexOf('\0');
            if (pos >= 0)
            {
                name = name.Remove(pos);
            }

            name = name.TrimEnd();

            return name;
        }

        /// <summary>
        /// バイト配列の指定位置へ名称を設定します。残りは空白で埋めます。
        /// </summary>
        private static void SetName(byte[] data, int index, string value, System.Text.Encoding encoding)
        {
            byte[] bytes = null;
            int len = 0;

            if (!string.IsNullOrEmpty(value))
            {
                // Encoded bytes beyond 50 are dropped. With a multi-byte encoding this can split a
                // character, and the next read then shows a replacement character at the end.
                bytes = encoding.GetBytes(value);
                len = bytes.Length;
                if (len > NAMESIZE)
                {
                    len = NAMESIZE;
                }
            }

            if (len > 0)
            {
                Array.Copy(bytes, 0, data, index, len);
            }

            // The rest of the field is filled with spaces rather than zeros, and GetName trims
            // those spaces off again. A null or empty name becomes 50 spaces.
            if (len < NAMESIZE)
            {
                Array.Copy(EMPTYNAME, 0, data, index + len, NAMESIZE - len);
            }
        }

        #endregion

        #region プロパティ (class member values)
        /// <summary>Oven A Temperature Setting value 1. (unit: degreeC)</summary>  
        public int Set1A
        {
            get { return this._set1A; }
            set { this._set1A = value; }
        }
        /// <summary>Oven B Temperature Setting value 1. (unit: degreeC)</summary>  
        public int Set1B
        {
            get { return this._set1B; }
            set { this._set1B = value; }
        }
        /// <summary>Oven C Temperature Setting value 1. (unit: degreeC)</summary>  
        public int Set1C
        {
            get { return this._set1C; }
            set { this._set1C = value; }
        }
        /// <summary>Oven D Temperature Setting value 1. (unit: degreeC)</summary>  
        public int Set1D
        {
            get { return this._set1D; }
            set { this._set1D = value; }
        }
        /// <summary>Oven Upper Limit Setting Value(Alarm Value) 1 (unit: degreeC)</summary>   
        public int Alarm1
        {
            get { return this._alarm1; }
            set { this._alarm1 = value; }
        }
        /// <summary>Oven A Name 1. ASCII String terminated by null.</summary>  
        public string Name1A
        {
            get { return this._name1A; }
            set { this._name1A = value; }
        }
        /// <summary>Oven B Name 1. ASCII String terminated by null.</summary>  
        public string Name1B
        {
            get { return this._name1B; }
            set { this._name1B = value; }
        }
        /// <summary>Oven C Name 1. ASCII String terminated by null.</summary>  
        public string Name1C
        {
            get { return this._name1C; }
            set { this._name1C = value; }
        }
        /// <summary>Oven D Name 1. ASCII String terminated by null.</summary>  
        public string Name1D
        {
            get { return this._name1D; }
            set { this._name1D = value; }
        }
        /// <summary>Oven A Temperature Setting value 2. (unit: degreeC)</summary>  
        public int Set2A
        {
            get { return this._set2A; }
            set { this._set2A = value; }
        }
        /// <summary>Oven B Temperature Setting value 2. (unit: degreeC)</summary>  
        public int Set2B
        {
            get { return this._set2B; }
            set { this._set2B = value; }
        }
        /// <summary>Oven C Temperature Setting value 2. (unit: degreeC)</summary>  
        public int Set2C
        {
            get { return this._set2C; }
            set { this._set2C = value; }
        }
        /// <summary>Oven D Temperature Setting value 2. (unit: degreeC)</summary>  
        public int Set2D
        {
            get { return this._set2D; }
            set { this._set2D = value; }
        }
        /// <summary>Oven Upper Limit Setting Value(Alarm Value) 2 (unit: degreeC)</summary>   
        public int Alarm2
        {
            get { return this._alarm2; }
            set { this._alarm2 = value; }
        }
        /// <summary>Oven A Name 2. ASCII String terminated by null.</summary>  
        public string Name2A
        {
            get { return this._name2A; }
            set { this._name2A = value; }
        }
        /// <summary>Oven B Name 2. ASCII String terminated by null.</summary>  
        public string Name2B
        {
            get { return this._name2B; }
            set { this._name2B = value; }
        }
        /// <summary>Oven C Name 2. ASCII String terminated by null.</summary>  
        public string Name2C
        {
            get { return this._name2C; }
            set { this._name2C = value; }
        }
        /// <summary>Oven D Name 2. ASCII String terminated by null.</summary>  
        public string Name2D
        {
            get { return this._name2D; }
            set { this._name2D = value; }
        }
        /// <summary>Oven A Temperature Setting value 3. (unit: degreeC)</summary>  
        public int Set3A
        {
            get { return this._set3A; }
            set { this._set3A = value; }
        }
        /// <summary>Oven B Temperature Setting value 3. (unit: degreeC)</summary>  
        public int Set3B
        {
            get { return this._set3B; }
            set { this._set3B = value; }
        }
        /// <summary>Oven C Temperature Setting value 3. (unit: degreeC)</summary>  
        public int Set3C
        {
            get { return this._set3C; }
            set { this._set3C = value; }
        }
        /// <summary>Oven D Temperature Setting value 3. (unit: degreeC)</summary>  
        public int Set3D
        {
            get { return this._set3D; }
            set { this._set3D = value; }
        }
        /// <summary>Oven Upper Limit Setting Value(Alarm Value) 3 (unit: degreeC)</summary>   
        public int Alarm3
        {
            get { return this._alarm3; }
            set { this._alarm3 = value; }
        }
        /// <summary>Oven A Name 3. ASCII String terminated by null.</summary>  
        public string Name3A
        {
            get { return this._name3A; }
            set { this._name3A = value; }
        }
        /// <summary>Oven B Name 3. ASCII String terminated by null.</summary>  
        public string Name3B
        {
            get { return this._name3B; }
            set { this._name3B = value; }
        }
        /// <summary>Oven C Name 3. ASCII String terminated by null.</summary>  
        public string Name3C
        {
            get { return this._name3C; }
            set { this._name3C = value; }
        }
        /// <summary>Oven D Name 3. ASCII String terminated by null.</summary>  
        public string Name3D
        {
            get { return this._name3D; }
            set { this._name3D = value; }
        }
        /// <summary>Oven A Temperature Setting value 4. (unit: degreeC)</summary>  
        public int Set4A
        {
            get { return this._set4A; }
            set { this._set4A = value; }
        }
        /// <summary>Oven B Temperature Setting value 4. (unit: degreeC)</summary>  
        public int Set4B
        {
            get { return this._set4B; }
            set { this._set4B = value; }
        }
        /// <summary>Oven C Temperature Setting value 4. (unit: degreeC)</summary>  
        public int Set4C
        {
            get { return this._set4C; }
            set { this._set4C = value; }
        }
        /// <summary>Oven D Temperature Setting value 4. (unit: degreeC)</summary>  
        public int Set4D
        {
            get { return this._set4D; }

            set { this._set4D = value; }
        }
        /// <summary>Oven Upper Limit Setting Value(Alarm Value) 4 (unit: degreeC)</summary>   
        public int Alarm4
        {
            get { return this._alarm4; }
            set { this._alarm4 = value; }
        }
        /// <summary>Oven A Name 4. ASCII String terminated by null.</summary>  
        public string Name4A
        {
            get { return this._name4A; }
            set { this._name4A = value; }
        }
        /// <summary>Oven B Name 4. ASCII String terminated by null.</summary>  
        public string Name4B
        {
            get { return this._name4B; }
            set { this._name4B = value; }
        }
        /// <summary>Oven C Name 4. ASCII String terminated by null.</summary>  
        public string Name4C
        {
            get { return this._name4C; }
            set { this._name4C = value; }
        }
        /// <summary>Oven D Name 4. ASCII String terminated by null.</summary>  
        public string Name4D
        {
            get { return this._name4D; }
            set { this._name4D = value; }
        }
        /// <summary>Injector Port Temperature Setting Value 0 (unit: degreeC)</summary>  
        public int SetR0
        {
            get { return this._setR0; }
            set { this._setR0 = value; }
        }
        /// <summary>Injector port Upper Limit Setting Value(Alarm Value) 0 (unit: degreeC)</summary>   
        public int AlarmR0
        {
            get { return this._alarmR0; }
            set { this._alarmR0 = value; }
        }
        /// <summary>Injector port Name 0. ASCII String terminated by null.</summary>  
        public string NameR0
        {
            get { return this._nameR0; }
            set { this._nameR0 = value; }
        }
        /// <summary>Injector Port Temperature Setting Value 1 (unit: degreeC)</summary>  
        public int SetR1
        {
            get { return this._setR1; }
            set { this._setR1 = value; }
        }
        /// <summary>Injector port Upper Limit Setting Value(Alarm Value) 1 (unit: degreeC)</summary>   
        public int AlarmR1
        {
            get { return this._alarmR1; }
            set { this._alarmR1 = value; }
        }
        /// <summary>Injector port Name 1. ASCII String terminated by null.</summary>  
        public string NameR1
        {
            get { return this._nameR1; }
            set { this._nameR1 = value; }
        }
        /// <summary>Injector Port Temperature Setting Value 2 (unit: degreeC)</summary>  
        public int SetR2
        {
            get { return this._setR2; }
            set { this._setR2 = value; }
        }
        /// <summary>Injector port Upper Limit Setting Value(Alarm Value) 2 (unit: degreeC)</summary>   
        public int AlarmR2
        {
            get { return this._alarmR2; }
            set { this._alarmR2 = value; }
        }
        /// <summary>Injector port Name 2. ASCII String terminated by null.</summary>  
        public string NameR2
        {
            get { return this._nameR2; }
            set { this._nameR2 = value; }
        }
        /// <summary>CodePage</summary>
        public ushort CodePage
        {
            get { return this._codePage; }
            set { this._codePage = value; }
        }
        /// <summary>(for conformation of L_ELU.CBM saveed data. (该数据的确认用)</summary>  
        public string ChkStr
        {
            get { return this._chkStr; }
        }
        #endregion

        #region メンバ変数 (class member variables) 
        /// <summary>Oven A Temperature Setting value 1. (unit: degreeC)</summary>  
        private int _set1A;
        /// <summary>Oven B Temperature Setting value 1. (unit: degreeC)</summary>  
        private int _set1B;
        /// <summary>Oven C Temperature Setting value 1. (unit: degreeC)</summary>  
        private int _set1C;
        /// <summary>Oven D Temperature Setting value 1. (unit: degreeC)</summary>  
        private int _set1D;
        /// <summary>Injector Port Temperature Setting Value 0 (unit: degreeC)</summary>  
        private int _setR0;
        /// <summary>Oven Upper Limit Setting Value(Alarm Value) 1 (unit: degreeC)</summary>  
        private int _alarm1;
        /// <summary>Oven A Name 1. ASCII String terminated by null.</summary>  
        private string _name1A;
        /// <summary>Oven B Name 1. ASCII String terminated by null.</summary>  
        private string _name1B;
        /// <summary>Oven C Name 1. ASCII String terminated by null.</summary>  
        private string _name1C;
        /// <summary>Oven D Name 1. ASCII String terminated by null.</summary>  
        private string _name1D;
        /// <summary>CodePage</summary>
        private ushort _codePage;
        /// <summary>Injector port Upper Limit Setting Value(Alarm Value) 0 (unit: degreeC)</summary>   
        private int _alarmR0;
        /// <summary>Injector port Name 0. ASCII String terminated by null.</summary>   
        private string _nameR0;
        /// <summary>Oven A Temperature Setting value 2. (unit: degreeC)</summary>  
        private int _set2A;
        /// <summary>Oven B Temperature Setting value 2. (unit: degreeC)</summary>  
        private int _set2B;
        /// <summary>Oven C Temperature Setting value 2. (unit: degreeC)</summary>  
        private int _set2C;
        /// <summary>Oven D Temperature Setting value 2. (unit: degreeC)</summary>  
        private int _set2D;
        /// <summary>Oven Upper Limit Setting Value(Alarm Value) 2 (unit: degreeC)</summary>  
        private int _alarm2;
        /// <summary>Oven A Name 2. ASCII String terminated by null.</summary>  
        private string _name2A;
        /// <summary>Oven B Name 2. ASCII String terminated by null.</summary>  
        private string _name2B;
        /// <summary>Oven C Name 2. ASCII String terminated by null.</summary>  
        private string _name2C;
        /// <summary>Oven D Name 2. ASCII String terminated by null.</summary>  
        private string _name2D;
        /// <summary>Oven A Temperature Setting value 3. (unit: degreeC)</summary>  
        private int _set3A;
        /// <summary>Oven B Temperature Setting value 3. (unit: degreeC)</summary>  
        private int _set3B;
        /// <summary>Oven C Temperature Setting value 3. (unit: degreeC)</summary>  
        private int _set3C;
        /// <summary>Oven D Temperature Setting value 3. (unit: degreeC)</summary>  
        private int _set3D;
        /// <summary>Oven Upper Limit Setting Value(Alarm Value) 3 (unit: degreeC)</summary>  
        private int _alarm3;
        /// <summary>Oven A Name 3. ASCII String terminated by null.</summary>  
        private string _name3A;
        /// <summary>Oven B Name 3. ASCII String terminated by null.</summary>  
        private string _name3B;
        /// <summary>Oven C Name 3. ASCII String terminated by null.</summary>  
        private string _name3C;
        /// <summary>Oven D Name 3. ASCII String terminated by null.</summary>  
        private string _name3D;
        /// <summary>Oven A Temperature Setting value 4. (unit: degreeC)</summary>  
        private int _set4A;
        /// <summary>Oven B Temperature Setting value 4. (unit: degreeC)</summary>  
        private int _set4B;
        /// <summary>Oven C Temperature Setting value 4. (unit: degreeC)</summary>  
        private int _set4C;
        /// <summary>Oven D Temperature Setting value 4. (unit: degreeC)</summary>  
        private int _set4D;
        /// <summary>Oven Upper Limit Setting Value(Alarm Value) 4 (unit: degreeC)</summary>  
        private int _alarm4;
        /// <summary>Oven A Name 4. ASCII String terminated by null.</summary>  
        private string _name4A;
        /// <summary>Oven B Name 4. ASCII String terminated by null.</summary>  
        private string _name4B;
        /// <summary>Oven C Name 4. ASCII String terminated by null.</summary>  
        private string _name4C;
        /// <summary>Oven D Name 4. ASCII String terminated by null.</summary>  
        private string _name4D;
        /// <summary>(for conformation of L_ELU.CBM saveed data. (该数据的确认用)</summary>  
        private string _chkStr;
        /// <summary>Injector Port Temperature Setting Value 1 (unit: degreeC)</summary>  
        private int _setR1;
        /// <summary>Injector port Upper Limit Setting Value(Alarm Value) 1 (unit: degreeC)</summary>   
        private int _alarmR1;
        /// <summary>Injector port Name 1. ASCII String terminated by null.</summary>   
        private string _nameR1;
        /// <summary>Injector Port Temperature Setting Value 2 (unit: degreeC)</summary>  
        private int _setR2;
        /// <summary>Injector port Upper Limit Setting Value(Alarm Value) 2 (unit: degreeC)</summary>   
        private int _alarmR2;
        /// <summary>Injector port Name 2. ASCII String terminated by null.</summary>   
        private string _nameR2;

        #endregion
    }

    /// <summary>
    /// 環境設定ファイルのクラス
    /// </summary>
    public class LENV
    {
        #region Constants

        /// <summary>
        /// 環境設定ファイルサイズ
        /// </summary>
        private const int CBMFILESIZE_LENV = 90;                        // L_ENV.CBM file size

        /** @name バッファ内のインデックス (byte単位, リトルエンディアン) */
        ///@{
        private const int CHKSTRSIZE = 4;                               // CHECK string size

        #region サイズ差分あり  

        /// <summary>
        /// These are byte positions in the 90-byte image. The single-byte flags are read and
        /// written directly.
        /// </summary>
        private const int IDX_AINJ = 8;                                 // Aux No.
        private const int IDX_FRAC = 10;                                // AUX Frac
        private const int IDX_RELAY1 = 12;                              // Relay 1 output
        private const int IDX_RELAY2 = 13;                              // Relay 2 output
        private const int IDX_RELAY3 = 14;                              // Relay 3 output
        private const int IDX_SPROT = 15;                               // Sprot set-up
        private const int IDX_AUTOZA = 16;                              // Automatic Zero point correction Flag-A
        private const int IDX_AUTOZB = 17;                              // Automatic Zero point correction Flag-B
        private const int IDX_EXTS = 18;                        // External Start signal, External Stop signal input enabling Flag.
        private const int IDX_PRESS = 19;                       // Abnormal warning of flow path pressure
        private const int IDX_PDERR = 21;                       // Abnormal warning of progress stopped
        private const int IDX_INJIN = 28;                       // INJ_IN signal input enabling, common in all units
        private const int IDX_RELAY4 = 29;                      // Relay 4 output
        private const int IDX_DATE = 32;                        // Acquisition Data print your Flag
        private const int IDX_FASTLC = 34;                      // High-speed LC monitor execution
        private const int IDX_ADUSE = 41;                       // Ch1-7 AD acquiring
        private const int IDX_SMPRATE = 42;                     // Ch1-7 Sampling rate
        private const int IDX_BUFSTRF = 56;              // Target File name addition flag instrument side of data file
        /// <summary>
        /// The check string uses bytes 57-60, between BufStrF and SpMxfl.
        /// </summary>
        private const int IDX_CHKSTR = 57;                      // CHECK String
        private const int IDX_SPMXFL = 61;                      // Spmx upper limit setting Flag
        private const int IDX_SPMXML = 62;                      // Spmx Monitoring upper limit
        private const int IDX_SPMXSL = 66;                      // Spmx Stop upper limit

        #endregion

        #region サイズ新旧互換対応

        /// <summary>AD収録使用フラグ(CH8-14)</summary>
        private const int IDX_ADUSE2 = 70;

        /// <summary>サンプリング間隔(CH8-14)</summary>
        private const int IDX_SMPRATE2 = 71;

        #endregion

        #endregion

        #region Member

        /// <summary>環境設定ファイルの内容（バイト配列）</summary>
        private byte[] _baData;

        #endregion

        #region Constructor and factory

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public LENV()
        {
            // A new file image is all zeros, including the check string and the rate fields.
            this._baData = new byte[CBMFILESIZE_LENV];
        }

        /// <summary>
        /// This constructor takes ownership of the array without copying it. Callers must pass an
        /// array that nothing else holds, and its length must be at least 90 or property access can
        /// go out of range.
        /// </summary>
        private LENV(byte[] data)
        {
            this._baData = data;
        }

        /// <summary>
        /// バイト配列から LENV クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="buffer">初期化に用いるバイト配列</param>
        /// <returns>初期化された LENV クラスのインスタンス</returns>
        public static LENV FromByteArray(byte[] buffer)
        {
            // Input is copied into a fresh 90-byte array. A shorter buffer leaves its tail zeroed,
            // and a longer buffer is cut off at 90 bytes, so any data past that offset is dropped.
            // A null buffer throws when its Length is read.
            byte[] data = new byte[CBMFILESIZE_LENV];

            int len = buffer.Length;
            if (len > CBMFILESIZE_LENV)
            {
                len = CBMFILESIZE_LENV;
            }

            // Because of the copy, the instance never shares storage with the caller's array.
            // Later edits on either side do not affect the other.
            Array.Copy(buffer, data, len);

            return new LENV(data);
        }

        /// <summary>
        /// LENV クラスの値を表すバイト配列を返します。
        /// </summary>
        /// <returns>LENV クラスの値を表すバイト配列</returns>
        public byte[] ToByteArray()
        {
            // A copy is returned so that a caller who edits the result cannot change this
            // instance.
            return (byte[])_baData.Clone();
        }

        /// <summary>
        /// 現在のインスタンスのコピーを生成します。
        /// </summary>
        /// <returns>現在のインスタンスのコピー</returns>
        public LENV Clone()
        {
            return new LENV((byte[])_baData.Clone());
        }

        public ushort GetSmpRate(int chNo)
        {
            // Channel numbers run from 0 to 13 here, covering CH1-14. Any number outside that
            // range reads as 0 and is ignored on write.
            if (chNo < 0 || 13 < chNo)
            {
                return 0;
            }

            int idx;

            // Channels 0-6 are stored as 2-byte rates from IDX_SMPRATE, so channel 6 is at offset
            // 42 + 12 = 54. Channels 7 and up are stored from IDX_SMPRATE2, so channel 7 is at 71
            // and channel 13 is at 83, which is still inside the 90-byte buffer.
            if (chNo < 7)
            {
                // CH1-7
                idx = IDX_SMPRATE + chNo * 2;
            }
            else
            {
                // CH8-14
                idx = IDX_SMPRATE2 + (chNo - 7) * 2;
            }

            return BitConverter.ToUInt16(_baData, idx);
        }

        /// <summary>
        /// Rates are written as 2 bytes in machine byte order.
        /// </summary>
        public void SetSmpRate(int chNo, ushort rate)
        {
            if (chNo < 0 || 13 < chNo)
            {
                return;
            }

            int idx;

            // This uses the same channel-to-offset mapping as GetSmpRate, and the two methods must
            // stay in step or a write and a later read will not meet. Example: chNo 8 maps to 71 +
            // 2 = 73.
            if (chNo < 7)
            {
                // CH1-7
                idx = IDX_SMPRATE + chNo * 2;
            }
            else
            {
                // CH8-14
                idx = IDX_SMPRATE2 + (chNo - 7) * 2;
            }

            Array.Copy(BitConverter.GetBytes(rate), 0, _baData, idx, 2);
        }

        #endregion

        #region Properties

        /// <summary>
        /// LENVファイルの内容（Byte配列）
        /// </summary>
        public byte[] Buffer
        {
            // This returns the live backing array rather than a copy, so writes made through it
            // change this instance. ToByteArray returns a copy instead.
            get { return this._baData;}
        }

        /// <summary>
        /// CH(各AUX)
        /// </summary>
        public byte Ainj
        {
            get { return this._baData[IDX_AINJ]; }
            set { this._baData[IDX_AINJ] = value; }
        }

        /// <summary>
        /// AUX Frac
        /// </summary>
        public byte Frac
        {
            get { return this._baData[IDX_FRAC]; }
            set { this._baData[IDX_FRAC] = value; }
        }

        /// <summary>
        /// リレー出力１
        /// </summary>
        public byte Relay1
        {
            get { return this._baData[IDX_RELAY1]; }
            set { this._baData[IDX_RELAY1] = value; }
        }

        /// <summary>
        /// リレー出力２
        /// </summary>
        public byte Relay2
        {
            get { return this._baData[IDX_RELAY2]; }
            set { this._baData[IDX_RELAY2] = value; }
        }

        /// <summary>
        /// リレー出力３
        /// </summary>
        public byte Relay3
        {
            get { return this._baData[IDX_RELAY3]; }
            set { this._baData[IDX_RELAY3] = value; }
        }

        /// <summary>
        /// リレー出力４
        /// </summary>
        public byte Relay4
        {
            get { return _baData[IDX_RELAY4]; }
            set { _baData[IDX_RELAY4] = value; }
        }

        /// <summary>
        /// Sprot set-up
        /// </summary>
        public byte Sprot
        {
            get { return this._baData[IDX_SPROT]; }
            set { this._baData[IDX_SPROT] = value; }
        }

        /// <summary>
        /// Automatic Zero point correction Flag-A
        /// </summary>
        public byte AutozA
        {
            get { return this._baData[IDX_AUTOZA]; }
            set { this._baData[IDX_AUTOZA] = value; }
        }

        /// <summary>
        /// Automatic Zero point correction Flag-B
        /// </summary>
        public byte AutozB
        {
            get { return this._baData[IDX_AUTOZB]; }
            set { this._baData[IDX_AUTOZB] = value; }
        }

        /// <summary>
        /// External Start signal, External Stop signal input enabling Flag.
        /// </summary>
        public byte ExtS
        {
            get { return this._baData[IDX_EXTS]; }
            set { this._baData[IDX_EXTS] = value; }
        }

        /// <summary>
        /// Abnormal warning of flow path pressure
        /// </summary>
        public byte Press
        {
            get { return this._baData[IDX_PRESS]; }
            set { this._baData[IDX_PRESS] = value; }
        }

        /// <summary>
        /// Abnormal warning of progress stopped
        /// </summary>
        public byte PdErr
        {
            get { return this._baData[IDX_PDERR]; }
            set { this._baData[IDX_PDERR] = value; }
        }

        /// <summary>
        /// INJ_IN signal input enabling, common in all units
        /// </summary>
        public byte InjIn
        {
            get { return this._baData[IDX_INJIN]; }
            set { this._baData[IDX_INJIN] = value; }
        }

        /// <summary>
        /// Acquisition Data print your Flag
        /// </summary>
        public byte Date
        {
            get { return this._baData[IDX_DATE]; }
            set { this._baData[IDX_DATE] = value; }
        }

        /// <summary>
        /// High-speed LC monitor execution
        /// </summary>
        public byte FastLC
        {
            get { return this._baData[IDX_FASTLC]; }
            set { this._baData[IDX_FASTLC] = value; }
        }

        /// <summary>
        /// AD収録使用フラグ(CH1-7)
        /// </summary>
        public byte AdUse
        {
            get { return this._baData[IDX_ADUSE]; }
            set { this._baData[IDX_ADUSE] = value; }
        }

        /// <summary>
        /// AD収録使用フラグ(CH8-14)
        /// </summary>
        public byte AdUse2
        {
            get { return this._baData[IDX_ADUSE2]; }
            set { this._baData[IDX_ADUSE2] = value; }
        }

        /// <summary>
        /// Target File name addition flag instrument side of data file
        /// </summary>
        public byte BufStrF
        {
            get { return this._baData[IDX_BUFSTRF]; }
            set { this._baData[IDX_BUFSTRF] = value; }
        }

        /// <summary>
        /// CHECK String
        /// </summary>
        public string ChkStr
        {
            // The four bytes are decoded as they are stored, so when the stored string is shorter
            // than four, trailing '\0' characters stay in the result.
            get { return System.Text.Encoding.ASCII.GetString(this._baData, IDX_CHKSTR, CHKSTRSIZE); }
            set
            {
                byte[] bytes = System.Text.Encoding.ASCII.GetBytes(value);
                int len = bytes.Length;
                if( len > CHKSTRSIZE )
                {
                    len = CHKSTRSIZE;
                }

                // The field is cleared first so that a value shorter than four bytes leaves zeros
                // rather than old characters. Longer values are cut to four bytes, and a null
                // value throws from GetBytes.
                Array.Clear(this._baData, IDX_CHKSTR, CHKSTRSIZE);
                Array.Copy(bytes, 0, this._baData, IDX_CHKSTR, len);
            }
        }

        /// <summary>
        /// Spmx upper limit setting Flag
        /// </summary>
        public byte SpMxfl
        {
            get { return this._baData[IDX_SPMXFL]; }
            set { this._baData[IDX_SPMXFL] = value; }
        }

        /// <summary>
        /// Spmx Monitoring upper limit
        /// </summary>
        public float SpMxml
        {
            get { return BitConverter.ToSingle(this._baData, IDX_SPMXML); }
            // The float is written as its 4 raw IEEE bytes at offsets 62-65 in machine byte order.
            // SpMxsl follows at 66, so these two ranges must not overlap.
            set { Array.Copy(BitConverter.GetBytes(value), 0, this._baData, IDX_SPMXML, 4); }
        }

        /// <summary>
        /// Spmx Stop upper limit
        /// </summary>
        public float SpMxsl
        {
            get { return BitConverter.ToSingle(this._baData, IDX_SPMXSL); }
            set { Array.Copy(BitConverter.GetBytes(value), 0, this._baData, IDX_SPMXSL, 4); }
        }

        #endregion
    }

    /// <summary>
    /// 異常情報ファイルのクラス
    /// </summary>
    public class LERR
    {
        #region Constants

        /// <summary>
        /// 異常情報ファイルサイズ
        /// </summary>
        private const int CBMFILESIZE_LERR = 33;                       // L_ERR.CBM file size

        /** @name バッファ内のインデックス (byte単位, リトルエンディアン) */
        //@{
        /// <summary>エラーコード</summary>
        private const int IDX_CODE = 0;

        /// <summary>時刻</summary>
        private const int IDX_TIME = 2;

        /// <summary>日付</summary>
        private const int IDX_DATE = 4;

        /// <summary>装置ユニットNo</summary>
        private const int IDX_CH = 6;

        /// <summary>装置ユニットID</summary>
        private const int IDX_ID = 7;

        /// <summary>装置ユニットPort番号</summary>
        private const int IDX_DEVICE = 8;

        /// <summary>アラームを発生させたプログラム名</summary>
        private const int IDX_PFILE = 9;

        /// <summary>アラームを発生させたプログラム行番号</summary>
        private const int IDX_PLINE = 10;

        /// <summary>シリンジ情報</summary>
        private const int IDX_SIL = 11;

        /// <summary>フラッシュヘッド情報</summary>
        private const int IDX_FRC = 22;

        //@}
        #endregion

        #region Member

        /// <summary>異常情報ファイルの内容（バイト配列）</summary>
        private byte[] _baData;

        #endregion

        #region Constructor

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public LERR()
        {
            // Every field starts at zero until it is set. The buffer stays fixed at 33 bytes and
            // is exposed through Buffer.
            this._baData = new byte[CBMFILESIZE_LERR];
        }

        #endregion

        #region Properties

        /// <summary>
        /// バイト配列にエラー情報を保持します
        /// </summary>
        public byte[] Buffer
        {
            get { return this._baData;}
        }

        /// <summary>
        /// エラーコード
        /// </summary>
        public ushort Code
        {
            // The error code is stored as 2 bytes in machine byte order at offset 0. Time and Date
            // follow at offsets 2 and 4, so none of these fields overlap.
            get { return BitConverter.ToUInt16(_baData, IDX_CODE); }
            set { Array.Copy(BitConverter.GetBytes(value), 0, _baData, IDX_CODE, 2); }
        }

        /// <summary>
        /// 時刻
        /// </summary>
        public ushort Time
        {
            get { return BitConverter.ToUInt16(_baData, IDX_TIME); }
            set { Array.Copy(BitConverter.GetBytes(value), 0, _baData, IDX_TIME, 2); }
        }

        /// <summary>
        /// 日付
        /// </summary>
        public ushort Date
        {
            get { return BitConverter.ToUInt16(_baData, IDX_DATE); }
            set { Array.Copy(BitConverter.GetBytes(value), 0, _baData, IDX_DATE, 2); }
        }

        /// <summary>
        /// 装置ユニットNo
        /// </summary>
        public byte CH
        {
            get { return this._baData[IDX_CH]; }
            set { this._baData[IDX_CH] = value; }
        }

        /// <summary>
        /// 装置ユニットID
        /// </summary>
        public byte ID
        {
            get { return this._baData[IDX_ID]; }
            set { this._baData[IDX_ID] = value; }
        }

        /// <summary>
        /// 装置ユニットPort番号
        /// </summary>
        public byte Port
        {
            get { return this._baData[IDX_DEVICE]; }
            set { this._baData[IDX_DEVICE] = value; }
        }

        /// <summary>
        /// アラームを発生させたプログラム名
        /// </summary>
        public byte PFILE
        {
            get { return this._baData[IDX_PFILE]; }
            set { this._baData[IDX_PFILE] = value; }
        }

        /// <summary>
        /// アラームを発生させたプログラム行番号
        /// </summary>
        public byte PLINE
        {
            get { return this._baData[IDX_PLINE]; }
            set { this._baData[IDX_PLINE] = value; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 動作継続可能かどうかを判定します。
        /// </summary>
        /// <param name="code">判定対象となるエラーコード</param>
        /// <returns>動作継続可能な場合に true</returns>
        public static bool IsWarning(int code)
        {
            // Only error type 0 counts as a warning, that is, a condition under which operation
            // can continue. Every other type counts as stopping.
            if (0 == CbmError.GetErrorType(code))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 現在のインスタンスの値を元に動作継続可能かどうかを判定します。
        /// </summary>
        /// <returns>動作継続可能な場合に true</returns>
        public bool IsWarning()
        {
            // This applies the same rule to the stored code, which is read from bytes 0-1.
            if (0 == CbmError.GetErrorType(Code))
            {
                return true;
            }
            return false;
        }

        #endregion
    }

    /// <summary>
    /// イベント動作情報ファイルのクラス
    /// </summary>
    public class LEVT
    {
        // L_EVT.CBM の最小サイズ
        // 構成内容が変わる場合はサイズは変更要
        private const int MIN_FILESIZE = 12;

        #region メンバ変数

        /// <summary>バージョン（上位4Bit：メジャー, 中位4Bit：マイナー, 下位8Bit：未使用）</summary>
        private ushort _version;
        /// <summary>
        /// These status bytes are filled only when the buffer is at least 12 bytes long. Otherwise
        /// they stay at 0.
        /// </summary>
        private byte _pumpA_Status;
        private byte _pumpB_Status;
        private byte _pumpC_Status;
        private byte _pumpD_Status;
        private byte _ovenA_Status;
        private byte _ovenB_Status;
        private byte _ovenC_Status;
        private byte _ovenD_Status;
        private List<LCEvent> _eventList;

        #endregion

        #region プロパティ

        public byte PumpA_Status
        {
            get { return this._pumpA_Status; }
        }
        public byte PumpB_Status
        {
            get { return this._pumpB_Status; }
        }
        public byte PumpC_Status
        {
            get { return this._pumpC_Status; }
        }
        public byte PumpD_Status
        {
            get { return this._pumpD_Status; }
        }
        public byte OvenA_Status
        {
            get { return this._ovenA_Status; }
        }
        public byte OvenB_Status
        {
            get { return this._ovenB_Status; }
        }
        public byte OvenC_Status
        {
            get { return this._ovenC_Status; }
        }
        public byte OvenD_Status
        {
            get { return this._ovenD_Status; }
        }
        public int N1
        {
            // This count reflects the events actually parsed, not the count stored in the file
            // header.
            get { return this._eventList.Count; }
        }
        public LCEvent[] Events
        {
            // A copy is returned each time, so callers cannot change the internal list through it.
            get { return this._eventList.ToArray(); }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public LEVT()
        {
            this._eventList = new List<LCEvent>();
        }

        #endregion

        /// <summary>
        /// バイト配列から LEVT クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="buffer">初期化に用いるバイト配列</param>
        /// <returns>初期化された LEVT クラスのインスタンス</returns>
        public static LEVT FromByteArray(byte[] buffer)
        {
            LEVT state = new LEVT();

            int len = 0;
            int n = 0;

            if (buffer != null)
            {
                len = buffer.Length;
            }

            // A buffer shorter than 12 bytes, or a null one, leaves every status field at 0 and
            // the event list empty. No exception is thrown in that case.
            if (len >= MIN_FILESIZE)
            {
                state._version = BitConverter.ToUInt16(buffer, 0);
                state._pumpA_Status = buffer[2];
                state._pumpB_Status = buffer[3];
                state._pumpC_Status = buffer[4];
                state._pumpD_Status = buffer[5];
                state._ovenA_Status = buffer[6];
                state._ovenB_Status = buffer[7];
                state._ovenC_Status = buffer[8];
                state._ovenD_Status = buffer[9];
                // This is the event count recorded in the file. It is trusted only as an upper
                // bound, because the loop stops early if the buffer runs out.
                n = BitConverter.ToUInt16(buffer, 10);
            }

            if (n > 0)
            {
                // The event records start right after the 12-byte header.
                int i = MIN_FILESIZE;
                for (int c = 0; c < n; c++)
                {
                    // A count larger than the number of whole 6-byte records present yields only
                    // the records that fit. Example: with len 25 and n 5, only two events are
                    // read, at offsets 12 and 18, because 24 + 6 > 25.
                    if (i + LCEvent.LCEVENTSIZE > len)
                    {
                        // 配列の範囲を超える
                        break;
                    }
                    // The offset moves forward by exactly one record each time, so records are
                    // assumed to be packed with no gaps.
                    state._eventList.Add(LCEvent.FromByteArray(buffer, i));
                    i += LCEvent.LCEVENTSIZE;
                }
            }

            return state;
        }
    }

    /// <summary>
    /// イベント動作情報ファイルのクラス
    /// (cbm_get_event_info_lelvtで取得したデータ)
    /// </summary>
    public class LCEvent
    {
        // ILCEvent の要素数
        internal const int LCEVENTSIZE = 6;

        /// <summary>ユニット：分析ポンプA</summary> 
        public const byte UNIT_PUMPA = 0;
        /// <summary>ユニット：分析ポンプB</summary> 
        public const byte UNIT_PUMPB = 1;
        /// <summary>ユニット：分析ポンプC</summary> 
        public const byte UNIT_PUMPC = 2;
        /// <summary>ユニット：分析ポンプD</summary> 
        public const byte UNIT_PUMPD = 3;
        /// <summary>ユニット：検出器A(HotWire Detector)</summary> 
        public const byte UNIT_DETA = 4;
        /// <summary>ユニット：検出器B(HotWire Detector)</summary> 
        public const byte UNIT_DETB = 5;
        /// <summary>ユニット：オーブンA</summary> 
        public const byte UNIT_OVENA = 6;
        /// <summary>ユニット：シリンジ</summary> 
        public const byte UNIT_SIL = 7;
        /// <summary>ユニット：オーブンB</summary> 
        public const byte UNIT_OVENB = 13;
        /// <summary>ユニット：オーブンC</summary> 
        public const byte UNIT_OVENC = 14;
        /// <summary>ユニット：オーブンD</summary> 
        public const byte UNIT_OVEND = 15;

        //--- ポンプ系(1-30)
        public const byte CODE_PUMP_ON = 1;
        public const byte CODE_PUMP_PURGE = 2;
        public const byte CODE_PUMP_ONIN = 3;
        public const byte CODE_PUMP_OFF = 11;
        public const byte CODE_PUMP_OFFIN = 13;
        //--- 検出器系(31-60)
        public const byte CODE_DET_ZERO = 21;
        public const byte CODE_DET_RIDBALANCE = 22;
        public const byte CODE_DET_RIDRFLOWON = 23;
        public const byte CODE_DET_RIDRFLOWOFF = 24;
        //--- オーブン系(61-90)
        public const byte CODE_OVEN_ON = 31;
        public const byte CODE_OVEN_DOOROPEN = 32;  // ドア開
        public const byte CODE_OVEN_ONIN = 33;
        public const byte CODE_OVEN_OFF = 41;
        public const byte CODE_OVEN_DOORCLOSE = 42; // ドア閉
        public const byte CODE_OVEN_OFFIN = 43;
        //--- シリンジ系(91-120)
        public const byte CODE_SIL_RINSE = 51;
        public const byte CODE_SIL_PURGE = 52;
        public const byte CODE_SIL_DOOROPEN = 53;   // シリンジカバー開(ロッカーハンド外側のドアが開いた時）
        public const byte CODE_SIL_FRONTPANELOPEN = 54; // 前面カバー開(ロッカーハンド内側）
        public const byte CODE_SIL_CTRLDOOROPEN = 55;   // コントロールボックスカバー開
        public const byte CODE_SIL_PURGEOFF = 62;
        public const byte CODE_SIL_DOORCLOSE = 63;  // シリンジカバー閉
        public const byte CODE_SIL_PANELFCLOSE = 64;    // 前面カバー閉
        public const byte CODE_SIL_CTRLDOORCLOSE = 65;  // コントロールボックスカバー閉

        #region Member variables
        private byte _unit;
        private byte _code;
        private DateTime _date;
        #endregion

        #region Properties
        /// <summary>ユニット</summary>
        public byte Unit
        {
            get { return this._unit; }
        }
        /// <summary>ステータスコード</summary>
        public byte Code
        {
            get { return this._code; }
        }
        /// <summary>発生時刻</summary>
        public DateTime Date
        {
            get { return this._date; }
        }
        #endregion

        #region 初期化

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public LCEvent()
        {
        }

        /// <summary>
        /// 指定された値を元にクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="unit">ユニット</param>
        /// <param name="code">ステータスコード</param>
        /// <param name="date">発生時刻</param>
        public LCEvent(byte unit, byte code, DateTime date)
        {
            this._unit = unit;
            this._code = code;
            this._date = date;
        }

        #endregion

        /// <summary>
        /// バイト配列から、指定されたオフセットの位置にある LCEvent のインスタンスを初期化します。
        /// </summary>
        /// <param name="buffer">初期化に用いるバイト配列</param>
        /// <param name="index">オフセット</param>
        /// <returns>初期化された LCEvent のインスタンス</returns>
        public static LCEvent FromByteArray(byte[] buffer, int index)
        {
            if (buffer == null)
            {
                return null;
            }

            int count = buffer.Length - index;
            // When fewer than 6 bytes remain from index, the method returns null instead of
            // reading past the end. LEVT checks the length before calling, so it never adds a
            // null.
            if (count < LCEVENTSIZE)
            {
                return null;
            }

            // Each record uses 6 bytes: the unit, the code, a 2-byte time word and a 2-byte date
            // word.
            LCEvent devevent = new LCEvent();

            // ユニットを取得
            devevent._unit = buffer[index];
            // ステータスコードを取得
            devevent._code = buffer[index + 1];

            // 発生時刻を取得
            ushort timeWord = BitConverter.ToUInt16(buffer, index + 2);
            ushort dateWord = BitConverter.ToUInt16(buffer, index + 4);
            // The time word packs hour in bits 15-11, minute in bits 10-5 and seconds/2 in bits
            // 4-0, so the largest second value is 62. Example: timeWord = 0x6B2F gives 13:25:30,
            // because 0x6B2F >> 11 = 13, (0x6B2F >> 5) & 0x3F = 25 and (0x6B2F & 0x1F) * 2 = 30.
            int hour = ((timeWord >> 11) & 0x1F); // ビット後、時(5ビット)
            int minute = ((timeWord >> 5) & 0x3F); // ビット後、分(6ビット)
            int second = ((timeWord) & 0x1F) * 2; // ビット後、秒(5ビット)
            // The date word packs years since 1980 in bits 15-9, the month in bits 8-5 and the day
            // in bits 4-0. Example: dateWord = 0x2A21 gives 2001-01-01, because (0x2A21 >> 9) = 21 and
            // 1980 + 21 = 2001.
            int year = ((dateWord >> 9) & 0x7F) + 1980; // ビット後、年(7ビット)
            int month = ((dateWord >> 5) & 0x0F); // ビット後、月(4ビット)
            int day = ((dateWord) & 0x1F); // ビット後、日(5ビット)
            // A month or day of zero, or a field out of range such as hour 31 or second 62, makes
            // the DateTime constructor throw, so such a record keeps its unit and code with
            // DateTime.MinValue as its date.
            try
            {
                devevent._date = new DateTime(year, month, day, hour, minute, second);
            }
            catch (ArgumentOutOfRangeException)
            {
                devevent._date = DateTime.MinValue;
            }

            return devevent;
        }
    }
}
