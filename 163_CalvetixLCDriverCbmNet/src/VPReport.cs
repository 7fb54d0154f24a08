/*
 * Parses fixed-width validation report lines of 60 columns into VPReportItem records and
 * classifies each with a DESCTYPE_ code. Columns are description 0–19, date 20–33, status 34–37,
 * first value 38–51 and second value 52–59; the log and combined fields span 38–59. Each parse
 * method trims the description to a key and tries, in order, hard-coded keys, then the description
 * table loaded once from an embedded XML resource, then prefix and pattern rules, and otherwise
 * falls back to a NORMAL item. Three variants differ in which keys they recognise, and ParseLog
 * handles log detail lines. Private Get helpers slice the columns and return empty or placeholder
 * text when a line is too short.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Globalization;

using Calvetix.LCDriver.CbmNet.Resources ;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// VPReport Line Parser
    /// </summary>

    public class VPReport
    {
        #region Parse Result Type
        /// <summary>
        /// Result codes returned by the parse methods. Table entries' Type values use the same
        /// numbering, and 0 means the line produced no item.
        /// </summary>
        public const int DESCTYPE_NOENTRY = 0;
        public const int DESCTYPE_NORMAL = 1;
        public const int DESCTYPE_ADVANCE = 2;
        public const int DESCTYPE_CONSUME = 3;

        /// <summary>
        /// In the hard-coded rules, CELLINFO and CELLINFOITEM come from ParseLine_PDA, BLANK and
        /// SUMMARY from ParseLine_LC2030, and WAVECHECKDATA3 and 4 also only from ParseLine_PDA.
        /// Table entries may carry any of these values.
        /// </summary>
        public const int DESCTYPE_UNITNAME = 4;
        public const int DESCTYPE_LINKADRS = 5;
        public const int DESCTYPE_REPORTDATE = 6;
        public const int DESCTYPE_SERIALNUMBER = 7;
        public const int DESCTYPE_ROMVERSION = 8;
        public const int DESCTYPE_MLOG = 9;
        public const int DESCTYPE_OLOG = 10;
        public const int DESCTYPE_ELOG = 11;
        public const int DESCTYPE_WAVECHECK = 12;
        public const int DESCTYPE_WAVECHECKDATA1 = 13;
        public const int DESCTYPE_WAVECHECKDATA2 = 14;
        public const int DESCTYPE_WAVECHECKDATA3 = 15;
        public const int DESCTYPE_WAVECHECKDATA4 = 16;

        public const int DESCTYPE_CELLINFO = 17;
        public const int DESCTYPE_CELLINFOITEM = 18;
        public const int DESCTYPE_BLANK = 19;
        public const int DESCTYPE_SUMMARY = 20;

        // ADD START 20150603
        public const int DESCTYPE_LLOG = 21;
        /// <summary>
        /// LLOG is returned by ParseLog for every line it accepts. WAVECHECK2 is returned by
        /// ParseLine_LC2030 for its wave accuracy heading.
        /// </summary>
        public const int DESCTYPE_WAVECHECK2 = 22;
        // ADD END 20150603
        #endregion

        #region Parse Result Data Container
        public class VPReportItem
        {
            /// <summary>
            /// Fields stay null unless the matching rule fills them. For example, header lines such
            /// as UNIT NAME set only Value.
            /// </summary>
            public string Key { get; set; }
            public string Name { get; set; }
            public string Date { get; set; }
            public string Value { get; set; }
            public string Criterion { get; set; }
            public string Percentage { get; set; }
            public string Result { get; set; }
        }
        #endregion

        #region Check Item Define

        #region Attribute definition
        /// <summary>
        /// Bit flags combined in a table entry's Attr. For example, 1|2|16 = 19 copies date, value
        /// and result.
        /// </summary>
        private const int DESCATTR_DATE = 1;
        private const int DESCATTR_VALUE = 2;
        private const int DESCATTR_CRITERION = 4;
        private const int DESCATTR_PERCENTAGE = 8;
        private const int DESCATTR_RESULT = 16;
        private const int DESCATTR_EXVALUE = 32;
        private const int DESCATTR_EXVALUE2 = 64;
        #endregion

        #region 行オフセット・長さ
        // 行・注釈
        private const int VP_LINE_POS = 0;
        /// <summary>
        /// Full line length. Helpers that read up to column 59 require at least this many
        /// characters and otherwise return an empty string.
        /// </summary>
        private const int VP_LINE_LEN = 60;

        // 注釈
        private const int VP_DESCRIPTION_POS = 0;
        /// <summary>
        /// Every parse method rejects lines shorter than this, so the key slice below always fits.
        /// </summary>
        private const int VP_DESCRIPTION_LEN = 20;

        // 日付
        private const int VP_DATETIME_POS = 20; 
        /// <summary>
        /// The date column holds twelve digits yyyyMMddHHmm, a T-prefixed counter, or other text,
        /// and each is handled differently by GetDateTime.
        /// </summary>
        private const int VP_DATETIME_LEN = 14;

        // OK,NG,***
        private const int VP_STATUS_POS = 34;
        /// <summary>
        /// The four-character status field holds codes such as OK, NG, *** or COK, which GetResult
        /// decodes.
        /// </summary>
        private const int VP_STATUS_LEN = 4;

        // データ・値1
        private const int VP_VAL1_POS = 38;
        /// <summary>
        /// The first value column ends where the second begins, so GetVal1 needs only 52
        /// characters.
        /// </summary>
        private const int VP_VAL1_LEN = 14;

        // データ値2
        private const int VP_VAL2_POS = 52;
        /// <summary>
        /// Second value column, used for the criterion and by GetExVal2.
        /// </summary>
        private const int VP_VAL2_LEN = 8;

        // LOG
        private const int VP_LOG_POS = 38;
        /// <summary>
        /// Log text covers both value columns, 38–59.
        /// </summary>
        private const int VP_LOG_LEN = 22;

        // データ・値１２
        private const int VP_VAL_ALL_POS = 38;
        /// <summary>
        /// Same span as the log field; used for NORMAL items and whole-field values.
        /// </summary>
        private const int VP_VAL_ALL_LEN = 22;
        #endregion

        #region 波長確度バー文字列定義
        /// <summary>
        /// Fifteen characters, the longest bar. GetGraphBar cuts between 1 and 15 of them.
        /// </summary>
        private static readonly String GRAPH_BAR = "***************";
        #endregion

        #region 注釈定義テーブル
        /// <summary>
        /// Table entry without its key, which becomes the dictionary key instead.
        /// </summary>
        private class CheckItemDef
        {
            public string Name { get; set; }
            public int Type { get; set; }
            public int Attr { get; set; }
        }
        /// <summary>
        /// Maps trimmed description keys to table entries. It is filled once by the static
        /// constructor and only read afterwards by all four parse methods.
        /// </summary>
        private static Dictionary< string, CheckItemDef > _checkItemDict;
        #endregion

        #endregion

        /// <summary>
        /// Static Constructor
        /// </summary>
        static VPReport()
        {
            // Create Dictionary from STRTBL_XML

            _checkItemDict = new Dictionary<string, CheckItemDef>();

            // Embedded XML text in the VPStrTbl format, read through the shared serializer.
            string strTblXml = Resources.VPReport.STRTBL_XML;

            VPStrTbl strTbl = null;
            var reader = new System.IO.StringReader(strTblXml);
            var serializer = VPStrTbl.Serializer;
            try
            {
                // A malformed resource is swallowed and strTbl stays null. The dictionary is then
                // empty, so every table lookup misses and lines fall through to the pattern rules
                // or NORMAL.
                strTbl = (VPStrTbl)serializer.Deserialize(reader);
            }
            catch (Exception) { }

            if (strTbl != null)
            {
                foreach (VPStrDesc check in strTbl.Desc)
                {
                    CheckItemDef item = new CheckItemDef();
                    item.Name = check.Name;
                    item.Type = check.Type;
                    item.Attr = check.Attr;

                    // Indexer assignment lets a repeated key replace the earlier entry instead of
                    // throwing as Add would.
                    _checkItemDict[check.Key] = item;
                }
            }
        }

        /// <summary>
        /// Parse VPReport Line
        /// </summary>
        /// <param name="line"></param>
        /// <param name="item"></param>
        /// <returns>Parse Result Type</returns>
        public static int ParseLine(string line, out VPReportItem item)
        {

            // Lines under 20 characters, or with a blank description, return NOENTRY with item
            // left null.
            item = null;
            if (String.IsNullOrEmpty(line) || line.Length < VP_DESCRIPTION_LEN)
            {
                return DESCTYPE_NOENTRY;
            }

            // 
            // 項目の切り出し
            // 解析可行文字ならば、解析する。
            // 
            string key = line.Substring(VP_DESCRIPTION_POS, VP_DESCRIPTION_LEN).Trim();
            // Trimming turns a padded description such as "REPORT DATE" followed by spaces into
            // the bare key used by every lookup below.
            if (String.IsNullOrEmpty(key))
            {
                return DESCTYPE_NOENTRY;
            }

            int type = DESCTYPE_NOENTRY;
            // From here on an item is always returned, and the final fallback guarantees a code
            // other than NOENTRY.
            item = new VPReportItem();

            // Hard-coded header keys are checked first, so they win over any table entry with the
            // same key.
            switch (key)
            {
                #region 日付など
                // UNIT NAME
                case "UNIT NAME":
                    type = DESCTYPE_UNITNAME;
                    item.Value = GetVal1(line);
                    break;
                // LINK ADRS
                case "LINK ADRS":
                    type = DESCTYPE_LINKADRS;
                    item.Value = GetVal1(line);
                    break;
                // REPORT DATE
                case "REPORT DATE":
                    // REPORT DATE reads the date column, so a twelve-digit stamp comes back
                    // reformatted to MM/dd/yyyy HH:mm.
                    type = DESCTYPE_REPORTDATE;
                    item.Value = GetDateTime(line);
                    break;
                // SERIAL NUMBER
                case "SERIAL NUMBER":
                    type = DESCTYPE_SERIALNUMBER;
                    item.Value = GetVal1(line);
                    break;
                //	ｿﾌﾄｳｪｱﾊﾞｰｼﾞｮﾝ
                case "ROM VERSION":
                    type = DESCTYPE_ROMVERSION;
                    item.Value = GetVal1(line);
                    break;
                #endregion

                #region Operation Check
                //	WAVE ACCURACY
                case "WAVE ACCURACY":
                    type = DESCTYPE_WAVECHECK;
                    item.Key = "WAVE ACCURACY";
                    item.Name = Resources.VPReport.WaveCheck_Name;
                    item.Date = GetDateTime(line);
                    item.Result = GetResult(line);
                    // For WAVE ACCURACY, Value and Criterion hold resource titles rather than line
                    // text, while Date and Result come from the line.
                    item.Value = Resources.VPReport.WaveCheck_DataTitle;
                    item.Criterion = Resources.VPReport.WaveCheck_DataUnit;
                    break;
                #endregion
            }

            // 解析結果が決定された場合はここで処理を終了します。
            if (type != DESCTYPE_NOENTRY)
            {
                return type;
            }

            #region 注釈テーブル中の処理


            // Table lookup comes next. A table entry whose Type is 0 does not end parsing, so the
            // line continues to the rules below, which can overwrite the Key and Name set here.
            CheckItemDef def;
            if (_checkItemDict.TryGetValue(key, out def))
            {
                type = def.Type;

                item.Key = key;
                item.Name = def.Name;
                if ((def.Attr & DESCATTR_DATE) != 0)
                {
                    item.Date = GetDateTime( line );
                }
                if ((def.Attr & DESCATTR_RESULT) != 0)
                {
                    item.Result = GetResult( line );
                }
                // EXVALUE takes the whole 38–59 span and wins over PERCENTAGE. PERCENTAGE alone
                // normalises the first value as an integer, so " 0045" becomes "45".
                if ((def.Attr & DESCATTR_VALUE) != 0)
                {
                    if ((def.Attr & DESCATTR_EXVALUE) != 0)
                    {
                        item.Value = GetValAll( line );
                    }
                    else if ((def.Attr & DESCATTR_PERCENTAGE) != 0)
                    {
                        item.Value = GetVal1( line, true );
                    }
                    else
                    {
                        item.Value = GetVal1( line );
                    }
                }
                // The criterion comes from the second value column, integer-normalised under the
                // same PERCENTAGE flag.
                if ((def.Attr & DESCATTR_CRITERION) != 0)
                {
                    if ((def.Attr & DESCATTR_PERCENTAGE) != 0)
                    {
                        item.Criterion = GetVal2( line, true );
                    }
                    else
                    {
                        item.Criterion = GetVal2( line );
                    }
                }
                // For example, value 45 and criterion 50 give "(90%)".
                if ((def.Attr & DESCATTR_PERCENTAGE) != 0)
                {
                    item.Percentage = GetPercentage( line );
                }
            }

            // 解析結果が決定された場合はここで処理を終了します。
            if (type != DESCTYPE_NOENTRY)
            {
                return type;
            }
            #endregion

            #region 注釈テーブルにヒットしないもの
            // Numbered log lines keep only the text after the prefix as Name, so "MAINTENANCE
            // No.12" gives "12".
            if (key.StartsWith("MAINTENANCE No."))
            {
                type = DESCTYPE_MLOG;
                item.Name = key.Substring(15); // "MAINTENANCE No.".Length
                item.Date = GetDateTime( line );
                item.Value = GetLog( line );
            }
            else if (key.StartsWith("OPERATION LOG No."))
            {
                type = DESCTYPE_OLOG;
                item.Name = key.Substring(17); // "OPERATION LOG No.".Length
                item.Date = GetDateTime( line );
                item.Value = GetLog( line );
            }
            else if (key.StartsWith("ERROR LOG No."))
            {
                type = DESCTYPE_ELOG;
                item.Name = key.Substring(13); // "ERROR LOG No.".Length
                item.Date = GetDateTime( line );
                item.Value = GetLog( line );
            }
            else
            {
                // Wavelength data keys, with or without the " (MAX)" suffix, are named by their
                // first three characters plus "(nm)". For example, "253 (MAX)" becomes "253(nm)",
                // so both forms share a Name.
                switch (key)
                {
                    #region 波長再現性データ(nm)
                    case "250":
                    case "251":
                    case "252":
                    case "253":
                    case "254":
                    case "255":
                    case "256":
                    case "257":
                    case "258":
                    case "250 (MAX)":
                    case "251 (MAX)":
                    case "252 (MAX)":
                    case "253 (MAX)":
                    case "254 (MAX)":
                    case "255 (MAX)":
                    case "256 (MAX)":
                    case "257 (MAX)":
                    case "258 (MAX)":
                        type = DESCTYPE_WAVECHECKDATA1;
                        item.Name = key.Substring(0, 3) + "(nm)";
                        item.Value = GetVal1( line );
                        break;
                    #endregion

                    #region 輝線差データ(nm)
                    case "652":
                    case "653":
                    case "654":
                    case "655":
                    case "656":
                    case "657":
                    case "658":
                    case "659":
                    case "660":
                    case "652 (MAX)":
                    case "653 (MAX)":
                    case "654 (MAX)":
                    case "655 (MAX)":
                    case "656 (MAX)":
                    case "657 (MAX)":
                    case "658 (MAX)":
                    case "659 (MAX)":
                    case "660 (MAX)":
                        type = DESCTYPE_WAVECHECKDATA2;
                        item.Name = key.Substring(0, 3) + "(nm)";
                        item.Value = GetVal1( line );
                        break;
                        #endregion
                }
            }

            // 解析結果が決定された場合はここで処理を終了します。
            if (type != DESCTYPE_NOENTRY)
            {
                return type;
            }
            #endregion

            // Any other non-blank key becomes a NORMAL item with the description itself as Key and
            // Name.
            type = DESCTYPE_NORMAL;

            item.Key = key;
            item.Name = key;
            item.Date = GetDateTime( line );
            item.Result = GetResult( line );
            // Value takes the whole 38–59 span, so both value fields stay together as one string.
            item.Value = GetValAll( line );

            return type;
        }

        /// <summary>
        /// Parse VPReport Line (PDA ver.)
        /// </summary>
        /// <param name="line"></param>
        /// <param name="item"></param>
        /// <returns>Parse Result Type</returns>
        public static int ParseLine_PDA(string line, out VPReportItem item)
        {
            // 返却情報の添付
            item = null;

            // 記載文字列チェック
            if (String.IsNullOrEmpty(line) || line.Length < VP_DESCRIPTION_LEN)
            {
                return DESCTYPE_NOENTRY;
            }

            // 項目の切り出し
            string key = line.Substring(VP_DESCRIPTION_POS, VP_DESCRIPTION_LEN).Trim();
            // 切り出しチェック
            if (String.IsNullOrEmpty(key))
            {
                return DESCTYPE_NOENTRY;
            }

            // 処理区分初期化
            int type = DESCTYPE_NOENTRY;
            // 返却文字列インスタンス化
            item = new VPReportItem();

            // 個別対応
            switch (key)
            {
                #region 固定項目
                // UNIT NAME
                case "UNIT NAME":
                    type = DESCTYPE_UNITNAME;
                    item.Value = GetVal1(line);
                    break;
                // LINK ADRS
                case "LINK ADRS":
                    type = DESCTYPE_LINKADRS;
                    item.Value = GetVal1(line);
                    break;
                // REPORT DATE
                case "REPORT DATE":
                    type = DESCTYPE_REPORTDATE;
                    item.Value = GetDateTime(line);
                    break;
                // SERIAL NUMBER
                case "SERIAL NUMBER":
                    type = DESCTYPE_SERIALNUMBER;
                    item.Value = GetVal1(line);
                    break;
                //	ｿﾌﾄｳｪｱﾊﾞｰｼﾞｮﾝ
                case "ROM VERSION":
                    type = DESCTYPE_ROMVERSION;
                    item.Value = GetVal1(line);
                    break;
                //	WAVE ACCURACY
                case "WAVE ACCURACY":
                    // Same WAVE ACCURACY handling as ParseLine, so both variants produce identical
                    // items for this key.
                    type = DESCTYPE_WAVECHECK;
                    item.Key = "WAVE ACCURACY";
                    item.Name = Resources.VPReport.WaveCheck_Name;
                    item.Date = GetDateTime(line);
                    item.Result = GetResult(line);
                    item.Value = Resources.VPReport.WaveCheck_DataTitle;
                    item.Criterion = Resources.VPReport.WaveCheck_DataUnit;
                    break;
                //	CELL INFORMATION
                case "CELL INFORMATION":
                    // CELL INFORMATION returns only a key. The ID NUMBER and TYPE lines that share
                    // its CELLINFO group take the whole value span and a resource name.
                    type = DESCTYPE_CELLINFO;
                    item.Key = "CELL INFORMATION";
                    break;
                //	ID NUMBER
                case "ID NUMBER":
                    type = DESCTYPE_CELLINFOITEM;
                    item.Key = "ID NUMBER";
                    item.Name = Resources.VPReport.CellInfo_IDNumber;
                    item.Value = GetValAll(line);
                    break;
                //	TYPE
                case "TYPE":
                    type = DESCTYPE_CELLINFOITEM;
                    item.Key = "TYPE";
                    item.Name = Resources.VPReport.CellInfo_Type;
                    item.Value = GetValAll(line);
                    break;
                #endregion
            }

            // 解析結果が決定された場合はここで処理を終了します。
            if (type != DESCTYPE_NOENTRY)
            {
                return type;
            }

            #region 注釈テーブル中の処理
            CheckItemDef def;
            // Table handling matches ParseLine, with one addition, EXVALUE2, below.
            if ( _checkItemDict.TryGetValue( key, out def ) ) 
            {
                type = def.Type;

                item.Key = key;
                item.Name = def.Name;
                if ((def.Attr & DESCATTR_DATE) != 0)
                {
                    item.Date = GetDateTime(line);
                }
                if ((def.Attr & DESCATTR_RESULT) != 0)
                {
                    item.Result = GetResult(line);
                }
                if ((def.Attr & DESCATTR_VALUE) != 0)
                {
                    if ((def.Attr & DESCATTR_EXVALUE) != 0)
                    {
                        item.Value = GetValAll(line);
                    }
                    else if ((def.Attr & DESCATTR_PERCENTAGE) != 0)
                    {
                        item.Value = GetVal1(line, true);
                    }
                    else
                    {
                        item.Value = GetVal1(line);
                    }
                }
                if ((def.Attr & DESCATTR_CRITERION) != 0)
                {
                    if ((def.Attr & DESCATTR_PERCENTAGE) != 0)
                    {
                        item.Criterion = GetVal2(line, true);
                    }
                    else
                    {
                        item.Criterion = GetVal2(line);
                    }
                }
                if ((def.Attr & DESCATTR_PERCENTAGE) != 0)
                {
                    item.Percentage = GetPercentage(line);
                }
                // EXVALUE2 runs last and so overwrites any computed percentage with the second
                // value column plus "(nm)". For example, "12.5" becomes "12.5(nm)".
                if ((def.Attr & DESCATTR_EXVALUE2) != 0)
                {
                    item.Percentage = GetExVal2(line);
                }
            }

            // 解析結果が決定された場合はここで処理を終了します。
            if (type != DESCTYPE_NOENTRY)
            {
                return type;
            }
            #endregion

            #region 注釈テーブルにヒットしないもの
            // LOG関連
            if (key.StartsWith("MAINTENANCE No."))
            {
                type = DESCTYPE_MLOG;
                item.Name = key.Substring(15); // "MAINTENANCE No.".Length
                item.Date = GetDateTime(line);
                item.Value = GetLog(line);
            }
            else if (key.StartsWith("OPERATION LOG No."))
            {
                type = DESCTYPE_OLOG;
                item.Name = key.Substring(17); // "OPERATION LOG No.".Length
                item.Date = GetDateTime(line);
                item.Value = GetLog(line);
            }
            else if (key.StartsWith("ERROR LOG No."))
            {
                type = DESCTYPE_ELOG;
                item.Name = key.Substring(13); // "ERROR LOG No.".Length
                item.Date = GetDateTime(line);
                item.Value = GetLog(line);
            }
            else
            {
                // 定義なし：マスタチェック
                if (key.Length == 9 && key.EndsWith("(nm)"))
                {
                    // 波長再現性の切り分け
                    if (key.StartsWith("6"))
                    {
                        // Keys of exactly nine characters ending in "(nm)", that is, five
                        // characters then the suffix, are grouped by their first character: 6
                        // gives DATA1, 4 gives DATA2, 3 gives DATA3, and anything else gives
                        // DATA4.
                        type = DESCTYPE_WAVECHECKDATA1;
                    }
                    else if (key.StartsWith("4"))
                    {
                        type = DESCTYPE_WAVECHECKDATA2;
                    }
                    else if (key.StartsWith("3"))
                    {
                        type = DESCTYPE_WAVECHECKDATA3;
                    }
                    else
                    {
                        type = DESCTYPE_WAVECHECKDATA4;
                    }
                    // Unlike ParseLine, the whole key, suffix included, is kept as Name.
                    item.Name = key;
                    item.Value = GetVal1(line);
                }
            }

            // 解析結果が決定された場合はここで処理を終了します。
            if (type != DESCTYPE_NOENTRY)
            {
                return type;
            }
            #endregion

            // Fallback as in ParseLine: every unmatched non-blank key is reported as NORMAL.
            type = DESCTYPE_NORMAL;

            item.Key = key;
            item.Name = key;

            // 起動検査日、検査結果、検査データを切り出してセット
            item.Date = GetDateTime(line);
            item.Result = GetResult(line);
            item.Value = GetValAll(line);

            return type;
        }

        /// <summary>
        /// Parse VPReport Line (LC-2030 ver.)
        /// </summary>
        /// <param name="line"></param>
        /// <param name="item"></param>
        /// <returns>Parse Result Type</returns>
        public static int ParseLine_LC2030(string line, out VPReportItem item)
        {
            // 返却情報の添付
            item = null;

            // 記載文字列チェック
            if (String.IsNullOrEmpty(line) || line.Length < VP_DESCRIPTION_LEN)
            {
                return DESCTYPE_NOENTRY;
            }

            // 項目の切り出し
            string key = line.Substring(VP_DESCRIPTION_POS, VP_DESCRIPTION_LEN).Trim();
            // 切り出しチェック
            if (String.IsNullOrEmpty(key))
            {
                return DESCTYPE_NOENTRY;
            }

            // 処理区分初期化
            int type = DESCTYPE_NOENTRY;
            // 返却文字列インスタンス化
            item = new VPReportItem();

            // 個別対応
            switch (key)
            {
                #region 固定項目
                // UNIT NAME
                case "VPREPO_2":
                    // This variant keys on identifiers of the form VPREPO_n instead of English
                    // captions. Its header identifiers map to the same DESCTYPE_ codes as the
                    // other variants, and there is no LINK ADRS entry.
                    type = DESCTYPE_UNITNAME;
                    item.Value = GetVal1(line);
                    break;
                // REPORT DATE
                case "VPREPO_3":
                    type = DESCTYPE_REPORTDATE;
                    item.Value = GetDateTime(line);
                    break;
                // SERIAL NUMBER
                case "VPREPO_5":
                    type = DESCTYPE_SERIALNUMBER;
                    item.Value = GetVal1(line);
                    break;
                //	ｿﾌﾄｳｪｱﾊﾞｰｼﾞｮﾝ
                case "VPREPO_6":
                    type = DESCTYPE_ROMVERSION;
                    item.Value = GetVal1(line);
                    break;
                // 波長再現性
                case "VPREPO_264":
                    // Returns WAVECHECK2 instead of WAVECHECK but keeps the WAVE ACCURACY key and
                    // resource texts.
                    type = DESCTYPE_WAVECHECK2;
                    item.Key = "WAVE ACCURACY";
                    item.Name = Resources.VPReport.WaveCheck_Name;
                    item.Date = GetDateTime(line);
                    item.Result = GetResult(line);
                    item.Value = Resources.VPReport.WaveCheck_DataTitle;
                    item.Criterion = Resources.VPReport.WaveCheck_DataUnit;
                    break;

                // █の帯に見える改行文字列
                case "VPREPO_":
                // These identifiers, including the bare "VPREPO_" key just above, return BLANK
                // with an empty item.
                case "VPREPO_15":
                case "VPREPO_46":
                case "VPREPO_80":
                case "VPREPO_103":
                case "VPREPO_127":
                case "VPREPO_145":
                case "VPREPO_153":
                case "VPREPO_171":
                case "VPREPO_265":
                    type = DESCTYPE_BLANK;
                    break;
                // 検査結果表題
                case "VPREPO_180":
                    // SUMMARY likewise returns an item with no fields set.
                    type = DESCTYPE_SUMMARY;
                    break;
                #endregion
            }

            // 解析結果が決定された場合はここで処理を終了します。
            if (type != DESCTYPE_NOENTRY)
            {
                return type;
            }

            #region 注釈テーブル中の処理
            CheckItemDef def;
            // Table handling matches ParseLine; EXVALUE2 is not applied in this variant.
            if ( _checkItemDict.TryGetValue( key, out def ) ) 
            {
                type = def.Type;

                item.Key = key;
                item.Name = def.Name;
                if ((def.Attr & DESCATTR_DATE) != 0)
                {
                    item.Date = GetDateTime(line);
                }
                if ((def.Attr & DESCATTR_RESULT) != 0)
                {
                    item.Result = GetResult(line);
                }
                if ((def.Attr & DESCATTR_VALUE) != 0)
                {
                    if ((def.Attr & DESCATTR_EXVALUE) != 0)
                    {
                        item.Value = GetValAll(line);
                    }
                    else if ((def.Attr & DESCATTR_PERCENTAGE) != 0)
                    {
                        item.Value = GetVal1(line, true);
                    }
                    else
                    {
                        item.Value = GetVal1(line);
                    }
                }
                if ((def.Attr & DESCATTR_CRITERION) != 0)
                {
                    if ((def.Attr & DESCATTR_PERCENTAGE) != 0)
                    {
                        item.Criterion = GetVal2(line, true);
                    }
                    else
                    {
                        item.Criterion = GetVal2(line);
                    }
                }
                if ((def.Attr & DESCATTR_PERCENTAGE) != 0)
                {
                    item.Percentage = GetPercentage(line);
                }
            }

            // 解析結果が決定された場合はここで処理を終了します。
            if (type != DESCTYPE_NOENTRY)
            {
                return type;
            }
            #endregion

            // There are no log-prefix or wavelength rules here, so anything not matched above
            // becomes NORMAL.
            type = DESCTYPE_NORMAL;

            item.Key = key;
            item.Name = key;

            // 起動検査日、検査結果、検査データを切り出してセット
            item.Date = GetDateTime(line);
            item.Result = GetResult(line);
            item.Value = GetValAll(line);

            return type;
        }

        /// <summary>
        /// Parse Log Line
        /// </summary>
        /// <param name="line"></param>
        /// <param name="item"></param>
        /// <returns>Parse Result Type</returns>
        public static int ParseLog(string line, out VPReportItem item)
        {
            // 返却情報の添付
            item = null;

            // 記載文字列チェック
            if (String.IsNullOrEmpty(line) || line.Length < VP_DESCRIPTION_LEN)
            {
                return DESCTYPE_NOENTRY;
            }

            // 項目の切り出し
            string key = line.Substring(VP_DESCRIPTION_POS, VP_DESCRIPTION_LEN).Trim();
            // 切り出しチェック
            if (String.IsNullOrEmpty(key))
            {
                return DESCTYPE_NOENTRY;
            }

            // Only keys beginning with "No." are log detail lines, and item is still null on this
            // rejection.
            if (key.StartsWith("No.") == false)
            {
                return DESCTYPE_NOENTRY;
            }

            // 返却文字列インスタンス化
            item = new VPReportItem();
            // The whole key, "No." included, is kept as Name.
            item.Name = key;
            item.Date = GetDateTime(line);
            item.Value = GetLog(line);
            // Status is taken raw, so "NG" stays "NG" instead of the resource text GetResult would
            // give; a blank or short field gives an empty string.
            item.Result = GetResult2( line );

            // Every accepted line returns LLOG, whatever its content.
            return DESCTYPE_LLOG;
        }

        #region 検証結果の判定補助

        /// <summary>
        /// Failか？
        /// </summary>
        /// <param name="resultString"></param>
        /// <returns></returns>
        public static bool IsFailResult(string resultString)
        {
            // Expects text already decoded by GetResult. Only the exact Result_Fail resource
            // string counts, so a raw "NG" from ParseLog returns false.
            if (String.IsNullOrEmpty(resultString))
            {
                return false;
            }
            if (resultString == Resources.VPReport.Result_Fail)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 波長確度バー
        /// <summary>
        /// 渡された対象一覧から波長確度バー生成に必要となる情報を返します
        /// </summary>
        /// <param name="strValueList"></param>
        /// <returns></returns>
        public static List<string> GetGraphBar(List<string> strValueList)
        {
            // One bar string per input entry, in the same order, so the output lines up with the
            // input.
            List<string> result = new List<string>();

            // The scale is the largest parsed value. Starting at 0 means input that is all zero,
            // negative or non-numeric yields only empty bars.
            int maxValue = 0;

            List<Int32> valueList = new List<int>();

            foreach (string strValue in strValueList)
            {
                // Entries that are not integers count as 0 and get an empty bar but keep their
                // position.
                int.TryParse(strValue, out int v);
                valueList.Add(v);
                if (v > maxValue)
                    maxValue = v;
            }

            // Each value is at most maxValue here, which keeps the helper's cut within GRAPH_BAR.
            foreach (var value in valueList)
            {
                result.Add(GetGraphBar(value, maxValue));
            }

            return result;
        }
        #endregion

        #region Utility

        /// <summary>
        /// 文字列から時刻表現を取り出す
        /// </summary>
        /// <param name="dateChecked"></param>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static bool TryParseDateChecked(string dateChecked, out DateTime dateTime)
        {
            // Invariant "g" is MM/dd/yyyy HH:mm, the same form FormatDateChecked and GetDateTime
            // produce, so their output parses back. Text with seconds or in another culture's
            // format fails.
            return DateTime.TryParseExact(dateChecked,
                                          "g",
                                          CultureInfo.InvariantCulture,
                                          DateTimeStyles.None,
                                          out dateTime);
        }

        /// <summary>
        /// 時刻表現の整形
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns>Format(g)</returns>
        public static string FormatDateChecked(DateTime dateTime)
        {
            // Inverse of TryParseDateChecked, using the same invariant pattern.
            return dateTime.ToString("g", CultureInfo.InvariantCulture);
        }

        #region Pipe Method
        // 行から日付を出しだして日付文字列を返す
        private static string GetDateTime( string line )
        {
            // The 14-character slice from column 20 ends at column 33, so a line of at least 34
            // characters, VP_STATUS_POS, is enough.
            if (line.Length < VP_STATUS_POS)
            {
                return String.Empty;
            }
            string date = line.Substring(VP_DATETIME_POS, VP_DATETIME_LEN).Trim();
            //	日付部がブランクであれば
            if (String.IsNullOrEmpty(date))
            {
                return String.Empty;
            }

            //	積算項目であれば
            if (date[0] == 'T')
            {
                // A leading T marks a counter rather than a date, so "T1234" becomes "T1234(h)".
                return date + "(h)";
            }

            // Exactly twelve characters matching yyyyMMddHHmm are reformatted to the invariant
            // MM/dd/yyyy HH:mm. Anything else is returned trimmed but otherwise unchanged.
            if( date.Length == 12 && DateTime.TryParseExact(
                date,
                "yyyyMMddHHmm",
                null,
                System.Globalization.DateTimeStyles.None,
                out DateTime dateTime) )
            {
                return dateTime.ToString("g", CultureInfo.InvariantCulture);
            }

            // それ以外
            return date;
        }

        // 行から固定位置に記載のある情報を取り出して返す
        private static string GetVal1(string line, bool numeric = false)
        {
            // Lines shorter than 52 characters give an empty string.
            if (line.Length < VP_VAL2_POS)  return String.Empty;

            string val1 = line.Substring(VP_VAL1_POS, VP_VAL1_LEN).Trim();  // 移植ルール2

            // asciiをint化して文字列で返します
            if (numeric && int.TryParse(val1, out int intVal))
            {
                // With numeric set, integer text loses padding and leading zeros, so "0045"
                // becomes "45"; non-integers such as "1.5" stay as read.
                val1 = intVal.ToString();
            }
            return val1;
        }

        // 行から固定位置に記載のある情報を取り出して返す
        private static string GetVal2(string line, bool numeric = false)
        {
            // The 8-character slice at column 52 needs the full 60 characters.
            if (line.Length < VP_LINE_LEN) return String.Empty;

            string val2 = line.Substring(VP_VAL2_POS, VP_VAL2_LEN).Trim();

            // asciiをint化して文字列で返します
            if (numeric && int.TryParse(val2, out int intVal))
            {
                val2 = intVal.ToString();
            }
            return val2;
        }

        // 行から値2を取り出して(nm)を付加して返す
        private static string GetExVal2(string line)
        {
            if (line.Length < VP_LINE_LEN) return String.Empty;

            // The suffix is appended even when the column is blank, which gives just "(nm)".
            return line.Substring(VP_VAL2_POS, VP_VAL2_LEN).Trim() + "(nm)";
        }

        // 行から固定位置に記載のある情報を取り出して返す
        private static string GetValAll(string line)
        {
            if (line.Length < VP_LINE_LEN) return String.Empty;

            // Both value columns are returned as one trimmed string.
            return line.Substring(VP_VAL1_POS, VP_VAL_ALL_LEN).Trim();
        }
        // 行から固定位置に記載のある情報を取り出して返す
        private static string GetLog(string line)
        {
            if (line.Length < VP_LINE_LEN) return String.Empty;

            // Same span as GetValAll, used for log entries.
            return line.Substring(VP_LOG_POS, VP_LOG_LEN).Trim();
        }

        // 行から固定位置に記載のある情報を取り出して達成率を計算して返す
        private static string GetPercentage(string line)
        {
            // The percentage needs both value columns, so the full line length is required.
            if (line.Length < VP_LINE_LEN) return String.Empty;

            string val1 = line.Substring(VP_VAL1_POS, VP_VAL1_LEN).Trim();  // 移植ルール2
            string val2 = line.Substring(VP_VAL2_POS, VP_VAL2_LEN).Trim();

            // Integer percentage of value over criterion, truncated. For example, 45 and 50 give
            // "(90%)", and 1 and 3 give "(33%)". A zero or non-integer criterion, or a non-integer
            // value, gives an empty string.
            if (int.TryParse(val1, out int atoiVal1) && int.TryParse(val2, out int atoiVal2) && atoiVal2 != 0)
            {
                return String.Format("({0}%)", atoiVal1 * 100 / atoiVal2);
            }

            return String.Empty;
        }
        // Decode Result Code
        private static string GetResult(string line)
        {
            string special_desc;
            string item;

            // Short lines and a blank status both give the NoResult resource text rather than an
            // empty string.
            if (line.Length < VP_VAL1_POS)  return Resources.VPReport.Result_NoResult;

            item = line.Substring(VP_STATUS_POS, VP_STATUS_LEN).Trim();
            //	結果がブランクであれば
            if (String.IsNullOrEmpty(item))
            {
                return Resources.VPReport.Result_NoResult;
            }

            //	OKは検-0004
            if (item == "OK")
            {
                // Known codes become resource texts. The field holds only four characters, so the
                // code is matched as "Requ".
                special_desc = Resources.VPReport.Result_Pass;
            }
            //	NGは検-0019
            else if (item == "NG")
            {
                special_desc = Resources.VPReport.Result_Fail;
            }
            //	***は検-0018
            else if (item == "***")
            {
                special_desc = Resources.VPReport.Result_Warning;
            }
            //	COKは検-0039
            else if (item == "COK")
            {
                special_desc = Resources.VPReport.Result_COK;
            }
            //	Reqは検-0040
            else if (item == "Requ")
            {
                special_desc = Resources.VPReport.Result_CReplace;
            }
            else
            {
                // Unrecognised codes are passed through as read.
                special_desc = item;
            }

            return special_desc;
        }

        // ログ明細用
        private static string GetResult2(string line)
        {
            // Unlike GetResult, nothing is translated, and a short line gives an empty string.
            if (line.Length < VP_VAL1_POS)  return String.Empty;

            return line.Substring(VP_STATUS_POS, VP_STATUS_LEN).Trim();
        }

        // 波長確度などを比較する帯の数を出力
        private static string GetGraphBar(int value, int maxValue)
        {
            // A zero or negative value or scale gives no bar.
            if (maxValue <= 0 || value <= 0) return String.Empty;

            // Scales to 0–14 and then takes one more character, so any positive value shows at
            // least one star and the maximum shows all 15. For example, with max 10, value 5 gives
            // 5*14/10 = 7, so 8 stars.
            int pos = (value * 14) / maxValue;
            return GRAPH_BAR.Substring(0, pos + 1);
        }
        #endregion

        #endregion
    }
}
