/*
 * Parses fixed-column system check report lines into VPReportItem records, and adds helpers for
 * result checks, bar graphs and date text. A static constructor fills a shared dictionary of check
 * item definitions from a localized resource table once. ParseLine and ParseLine_PDA classify each
 * line by its trimmed first 20 columns. They try the fixed header names, then the dictionary, then
 * log prefixes, then wavelength data rows, and finally a generic row, returning at the first stage
 * that sets a type. The private Get helpers each cut one column range and return an empty or
 * placeholder string when the line is too short.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;
using System.IO;
using Calvetix.BELRARO.CBM20A.CbmNet.Resources;
using VPReportResources = Calvetix.BELRARO.CBM20A.CbmNet.Resources.VPReport;
#endregion

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	/// <summary>
	/// System Check Report 解析クラス。
	/// </summary>
	public class VPReport
	{
		/// <summary>
		/// レポート明細行種類を表す値（未定義）の定数値。
		/// </summary>
		public const int DESCTYPE_NOENTRY = 0;

		/// <summary>
		/// レポート明細行種類を表す値（通常）の定数値。
		/// </summary>
		public const int DESCTYPE_NORMAL = 1;

		/// <summary>
		/// レポート明細行種類を表す値（通常・進みあり）の定数値。
		/// </summary>
		public const int DESCTYPE_ADVANCE = 2;

		/// <summary>
		/// レポート明細行種類を表す値（消耗品情報）の定数値。
		/// </summary>
		public const int DESCTYPE_CONSUME = 3;

		/// <summary>
		/// レポート明細行種類を表す値（機器情報 ユニット名）の定数値。
		/// </summary>
		public const int DESCTYPE_UNITNAME = 4;

		/// <summary>
		/// レポート明細行種類を表す値（機器情報 IP アドレス）の定数値。
		/// </summary>
		public const int DESCTYPE_LINKADRS = 5;

		/// <summary>
		/// レポート明細行種類を表す値（機器情報 作成日時）の定数値。
		/// </summary>
		public const int DESCTYPE_REPORTDATE = 6;

		/// <summary>
		/// レポート明細行種類を表す値（機器情報 シリアル番号）の定数値。
		/// </summary>
		public const int DESCTYPE_SERIALNUMBER = 7;

		/// <summary>
		/// レポート明細行種類を表す値（機器情報 ROM バージョン）の定数値。
		/// </summary>
		public const int DESCTYPE_ROMVERSION = 8;

		/// <summary>
		/// レポート明細行種類を表す値（保守ログ）の定数値。
		/// </summary>
		public const int DESCTYPE_MLOG = 9;

		/// <summary>
		/// レポート明細行種類を表す値（操作ログ）の定数値。
		/// </summary>
		public const int DESCTYPE_OLOG = 10;

		/// <summary>
		/// レポート明細行種類を表す値（エラーログ）の定数値。
		/// </summary>
		public const int DESCTYPE_ELOG = 11;

		/// <summary>
		/// レポート明細行種類を表す値（波長正確さ）の定数値。
		/// </summary>
		public const int DESCTYPE_WAVECHECK = 12;

		/// <summary>
		/// レポート明細行種類を表す値（波長正確さ 測定データ値 極大波長）の定数値。
		/// </summary>
		public const int DESCTYPE_WAVECHECKDATA1 = 13;

		/// <summary>
		/// レポート明細行種類を表す値（波長正確さ 測定データ値 半値幅）の定数値。
		/// </summary>
		public const int DESCTYPE_WAVECHECKDATA2 = 14;

		/// <summary>
		/// レポート明細行種類を表す値（波長正確さ 測定データ値 極小波長）の定数値。
		/// </summary>
		public const int DESCTYPE_WAVECHECKDATA3 = 15;

		/// <summary>
		/// レポート明細行種類を表す値（波長正確さ 測定データ値 862nm 値）の定数値。
		/// </summary>
		public const int DESCTYPE_WAVECHECKDATA4 = 16;

		/// <summary>
		/// レポート明細行種類を表す値（セル情報）の定数値。
		/// </summary>
		public const int DESCTYPE_CELLINFO = 17;

		/// <summary>
		/// レポート明細行種類を表す値（セル情報 ID 番号 タイプ）の定数値。
		/// </summary>
		public const int DESCTYPE_CELLINFOITEM = 18;

		/// <summary>
		/// 点検項目情報の日時属性を判定するビットマスク値。
		/// </summary>
		private const int DESCATTR_DATE = 1;

		/// <summary>
		/// 点検項目情報の値属性を判定するビットマスク値。
		/// </summary>
		private const int DESCATTR_VALUE = 2;

		/// <summary>
		/// 点検項目情報の基準値属性を判定するビットマスク値。
		/// </summary>
		private const int DESCATTR_CRITERION = 4;

		/// <summary>
		/// 点検項目情報の百分率属性を判定するビットマスク値。
		/// </summary>
		private const int DESCATTR_PERCENTAGE = 8;

		/// <summary>
		/// 点検項目情報の結果属性を判定するビットマスク値。
		/// </summary>
		private const int DESCATTR_RESULT = 16;
		
		/// <summary>
		/// 点検項目情報の拡張値属性を判定するビットマスク値。
		/// </summary>
		private const int DESCATTR_EXVALUE = 32;

		/// <summary>
		/// 点検項目情報の拡張基準値属性を判定するビットマスク値。
		/// </summary>
		private const int DESCATTR_EXVALUE2 = 64;

		/// <summary>
		/// Every report line is a 60-column fixed-width record: description in columns 0–19, date
		/// or time in 20–33, status in 34–37, first value in 38–51 and second value in 52–59. Each
		/// Get helper checks the line is long enough before cutting its field, so short lines never
		/// throw.
		/// </summary>
		private const int VP_LINE_POS = 0;
		private const int VP_LINE_LEN = 60;

		private const int VP_DESCRIPTION_POS = 0;
		private const int VP_DESCRIPTION_LEN = 20;

		private const int VP_DATETIME_POS = 20;
		private const int VP_DATETIME_LEN = 14;

		private const int VP_STATUS_POS = 34;
		private const int VP_STATUS_LEN = 4;

		private const int VP_VAL1_POS = 38;
		private const int VP_VAL1_LEN = 14;

		private const int VP_VAL2_POS = 52;
		private const int VP_VAL2_LEN = 8;

		/// <summary>
		/// The log text and the combined value field both span columns 38–59, covering the first
		/// and second value fields together.
		/// </summary>
		private const int VP_LOG_POS = 38;
		private const int VP_LOG_LEN = 22;

		private const int VP_VAL_ALL_POS = 38;
		private const int VP_VAL_ALL_LEN = 22;

		/// <summary>
		/// Fifteen asterisks, so GetGraphBar returns bars of one to fifteen characters.
		/// </summary>
		static private readonly string GRAPH_BAR = @"***************";

		/// <summary>
		/// 点検項目情報辞書。点検項目名をキーとした点検項目情報。
		/// </summary>
		static Dictionary<string, CheckItemDef> _checkItemDict = new Dictionary<string, CheckItemDef>();

		/// <summary>
		/// 静的コンストラクタ。
		/// ローカライズされた文字列テーブルを読み込み、辞書を作成。
		/// </summary>
		static VPReport()
		{
			// The definitions come from a resource string. If deserialization throws, the
			// exception is swallowed, tbl stays null and the dictionary stays empty, so every line
			// falls through to the later stages of the parsers.
			string str = VPReportResources.STRTBL_XML;

			VPStrTbl tbl = null;

			StringReader sr = new StringReader(str);
			XmlSerializer ser = VPStrTbl.Serializer;

			try
			{
				tbl = ser.Deserialize(sr) as VPStrTbl;
			}
			catch (Exception)
			{
			}

			if (tbl != null)
			{
				foreach (VPStrDesc desc in tbl.Desc)
				{
					CheckItemDef def = new CheckItemDef();

					def.Name = desc.Name;
					def.Type = desc.Type;
					def.Attr = desc.Attr;

					// Entries are keyed by the report's description text, and a later entry with
					// the same key replaces an earlier one.
					_checkItemDict[desc.Key] = def;
				}
			}
		}

		/// <summary>
		/// System Check Report 出力ファイル 1 行を解析して VPReportItem 構造に取り込む。
		/// </summary>
		/// <param name="line">解析する対象文字列。</param>
		/// <param name="item">解析結果を返すための VPReportItem 構造。</param>
		/// <returns>解析対象の文字列が何であったかを表す値。</returns>
		static public int ParseLine(string line, out VPReportItem item)
		{
			// NOENTRY is returned only with a null item, and every other return path carries a
			// newly allocated item.
			item = null;

			// Lines shorter than the 20-column description field, or with a blank description, are
			// not report entries.
			if (String.IsNullOrEmpty(line) || line.Length < VP_DESCRIPTION_LEN)
				return DESCTYPE_NOENTRY;

			string strDesc = line.Substring(VP_DESCRIPTION_POS, VP_DESCRIPTION_LEN).Trim();

			if (String.IsNullOrEmpty(strDesc))
				return DESCTYPE_NOENTRY;

			int type = DESCTYPE_NOENTRY;

			item = new VPReportItem();

			// Fixed header rows. The device information rows keep only their value, REPORT DATE
			// keeps its date field, and WAVE ACCURACY takes its name, data title and unit from
			// localized resources.
			switch (strDesc) // まずはレポート固定の明細行のみ除去
			{
				case "UNIT NAME":
					type = DESCTYPE_UNITNAME;

					item.Value = VPReport.GetVal1(line, false);

					break;
				case "LINK ADRS":
					type = DESCTYPE_LINKADRS;

					item.Value = VPReport.GetVal1(line, false);

					break;
				case "REPORT DATE":
					type = DESCTYPE_REPORTDATE;

					item.Value = VPReport.GetDateTime(line);

					break;
				case "SERIAL NUMBER":
					type = DESCTYPE_SERIALNUMBER;

					item.Value = VPReport.GetVal1(line, false);

					break;
				case "ROM VERSION":
					type = DESCTYPE_ROMVERSION;

					item.Value = VPReport.GetVal1(line, false);

					break;
				case "WAVE ACCURACY":
					type = DESCTYPE_WAVECHECK;

					item.Key = "WAVE ACCURACY";
					item.Name = VPReportResources.WaveCheck_Name;

					item.Date = VPReport.GetDateTime(line);
					item.Result = VPReport.GetResult(line);

					item.Value = VPReportResources.WaveCheck_DataTitle;
					item.Criterion = VPReportResources.WaveCheck_DataUnit;

					break;
				default:
					break;
			}

			// Each stage returns as soon as it has set a nonzero type, so a description is handled
			// by the first stage that recognises it.
			if (type != DESCTYPE_NOENTRY) return type;

			CheckItemDef itemdef;

			// Attr is a bit set of DESCATTR flags that decides which fields are filled. Example:
			// Attr 31 (1+2+4+8+16) fills Date and Result, Value and Criterion as normalized
			// integers, and Percentage. Adding 32 makes Value the whole 38–59 range instead.
			if (_checkItemDict.TryGetValue(strDesc, out itemdef)) // 一般点検項目
			{
				type = itemdef.Type;

				item.Key = strDesc;
				item.Name = itemdef.Name;

				if ((itemdef.Attr & DESCATTR_DATE) != 0)			
					item.Date = VPReport.GetDateTime(line);

				if ((itemdef.Attr & DESCATTR_RESULT) != 0)			
					item.Result = VPReport.GetResult(line);

				if ((itemdef.Attr & DESCATTR_VALUE) != 0)
				{
					if ((itemdef.Attr & DESCATTR_EXVALUE) != 0)
						item.Value = VPReport.GetValAll(line);	
					else if ((itemdef.Attr & DESCATTR_PERCENTAGE) != 0)
						item.Value = VPReport.GetVal1(line, true);
					else
						item.Value = VPReport.GetVal1(line, false);
				}

				if ((itemdef.Attr & DESCATTR_CRITERION) != 0)
				{
					if ((itemdef.Attr & DESCATTR_PERCENTAGE) != 0)
						item.Criterion = VPReport.GetVal2(line, true);
					else
						item.Criterion = VPReport.GetVal2(line, false);
				}

				// The ratio of the first value to the second is added whenever the percentage bit
				// is set, independently of the value and criterion bits.
				if ((itemdef.Attr & DESCATTR_PERCENTAGE) != 0)
					item.Percentage = VPReport.GetPercentage(line);
			}

			if (type != DESCTYPE_NOENTRY) return type;

			// 部分一致するもの。仕様上の例外扱い
			if (strDesc.StartsWith("MAINTENANCE No."))
			{
				// Log rows are matched by prefix. Substring(15), (17) and (13) drop exactly their
				// prefixes, so "MAINTENANCE No.12" gives Name "12", and Value is the text in
				// columns 38–59.
				type = DESCTYPE_MLOG;

				item.Name = strDesc.Substring(15);
				item.Date = VPReport.GetDateTime(line);
				item.Value = VPReport.GetLog(line);
			}
			else if (strDesc.StartsWith("OPERATION LOG No."))
			{
				type = DESCTYPE_OLOG;

				item.Name = strDesc.Substring(17);
				item.Date = VPReport.GetDateTime(line);
				item.Value = VPReport.GetLog(line);
			}
			else if (strDesc.StartsWith("ERROR LOG No."))
			{
				type = DESCTYPE_ELOG;

				item.Name = strDesc.Substring(13);
				item.Date = VPReport.GetDateTime(line);
				item.Value = VPReport.GetLog(line);
			}

			if (type != DESCTYPE_NOENTRY) return type;

			// 完全一致する波長正確さの測定データ項目
			switch (strDesc)
			{
				// Wavelength data rows are exact matches. The first three characters become the
				// name, so "253 (MAX)" gives "253(nm)". Rows 250–258 are DATA1 and rows 652–660
				// are DATA2.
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

					item.Name = strDesc.Substring(0, 3) + "(nm)";
					item.Value = VPReport.GetVal1(line, false);
					break;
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

					item.Name = strDesc.Substring(0, 3) + "(nm)";
					item.Value = VPReport.GetVal1(line, false);
					break;
				default:
					break;
			}

			if (type != DESCTYPE_NOENTRY) return type;

			// Anything no earlier stage matched is kept as a generic row, with the raw description
			// as both key and name and the full value range as its value.
			type = DESCTYPE_NORMAL;

			item.Key = strDesc;
			item.Name = strDesc;
			item.Date = VPReport.GetDateTime(line);
			item.Result = VPReport.GetResult(line);

			item.Value = VPReport.GetValAll(line);

			return type;
		}

		/// <summary>
		/// System Check Report 出力ファイル 1 行を解析して VPReportItem 構造に取り込む。
		/// PDA用。
		/// </summary>
		/// <param name="line">解析する対象文字列。</param>
		/// <param name="item">解析結果を返すための VPReportItem 構造。</param>
		/// <returns>解析対象の文字列が何であったかを表す値。</returns>
		static public int ParseLine_PDA(string line, out VPReportItem item)
		{
			// Follows the same staged order as ParseLine with three differences. The header stage
			// also knows the cell information rows, the EXVALUE2 attribute is honoured, and
			// wavelength data rows are recognised by their shape rather than an exact list.
			item = null;

			if (String.IsNullOrEmpty(line) || line.Length < VP_DESCRIPTION_LEN)
				return DESCTYPE_NOENTRY;

			string strDesc = line.Substring(VP_DESCRIPTION_POS, VP_DESCRIPTION_LEN).Trim();

			if (String.IsNullOrEmpty(strDesc))
				return DESCTYPE_NOENTRY;

			int type = DESCTYPE_NOENTRY;

			item = new VPReportItem();

            // PDA
			switch (strDesc) // まずはレポート固定の明細行のみ除去
			{
				case "UNIT NAME":
					type = DESCTYPE_UNITNAME;
					item.Value = VPReport.GetVal1(line, false);
					break;
                case "LINK ADRS":
                    type = DESCTYPE_LINKADRS;
					item.Value = VPReport.GetVal1(line, false);
					break;
                case "REPORT DATE":
                    type = DESCTYPE_REPORTDATE;
					item.Value = VPReport.GetDateTime(line);
					break;
                case "SERIAL NUMBER":
                    type = DESCTYPE_SERIALNUMBER;
					item.Value = VPReport.GetVal1(line, false);
					break;
                case "ROM VERSION":
                    type = DESCTYPE_ROMVERSION;
					item.Value = VPReport.GetVal1(line, false);
					break;
				case "WAVE ACCURACY":
					type = DESCTYPE_WAVECHECK;
					item.Key = "WAVE ACCURACY";
					item.Name = VPReportResources.WaveCheck_Name;
					item.Date = VPReport.GetDateTime(line);
					item.Result = VPReport.GetResult(line);
					item.Value = VPReportResources.WaveCheck_DataTitle;
					item.Criterion = VPReportResources.WaveCheck_DataUnit;
					break;
                // CELL INFORMATION only sets its key and leaves every other field null. ID NUMBER
                // and TYPE take localized names and the whole value range.
                case "CELL INFORMATION":
                    type = DESCTYPE_CELLINFO;
					item.Key = "CELL INFORMATION";
					break;
                case "ID NUMBER":
                    type = DESCTYPE_CELLINFOITEM;
					item.Key = "ID NUMBER";
					item.Name = VPReportResources.CellInfo_IDNumber;
					item.Value = VPReport.GetValAll(line);
					break;
                case "TYPE":
                    type = DESCTYPE_CELLINFOITEM;
					item.Key = "TYPE";
					item.Name = VPReportResources.CellInfo_Type;
					item.Value = VPReport.GetValAll(line);
					break;
				default:
					break;
			}

			if (type != DESCTYPE_NOENTRY) return type;



			CheckItemDef itemdef;

			if (_checkItemDict.TryGetValue(strDesc, out itemdef)) // 一般点検項目
			{
				type = itemdef.Type;

				item.Key = strDesc;
				item.Name = itemdef.Name;

				if ((itemdef.Attr & DESCATTR_DATE) != 0)			
					item.Date = VPReport.GetDateTime(line);

				if ((itemdef.Attr & DESCATTR_RESULT) != 0)			
					item.Result = VPReport.GetResult(line);

				if ((itemdef.Attr & DESCATTR_VALUE) != 0)
				{
					if ((itemdef.Attr & DESCATTR_EXVALUE) != 0)
						item.Value = VPReport.GetValAll(line);	
					else if ((itemdef.Attr & DESCATTR_PERCENTAGE) != 0)
						item.Value = VPReport.GetVal1(line, true);
					else
						item.Value = VPReport.GetVal1(line, false);
				}

				if ((itemdef.Attr & DESCATTR_CRITERION) != 0)
				{
					if ((itemdef.Attr & DESCATTR_PERCENTAGE) != 0)
						item.Criterion = VPReport.GetVal2(line, true);
					else
						item.Criterion = VPReport.GetVal2(line, false);
				}

				if ((itemdef.Attr & DESCATTR_PERCENTAGE) != 0)
					item.Percentage = VPReport.GetPercentage(line);

                // This is checked after the percentage bit. When both bits are set, Percentage
                // ends up as the second value with "(nm)" appended rather than a ratio.
                if ((itemdef.Attr & DESCATTR_EXVALUE2) != 0)
                    item.Percentage = VPReport.GetExVal2(line);
			}

			if (type != DESCTYPE_NOENTRY) return type;

			// 部分一致するもの。仕様上の例外扱い
			if (strDesc.StartsWith("MAINTENANCE No."))
			{
				type = DESCTYPE_MLOG;

				item.Name = strDesc.Substring(15);
				item.Date = VPReport.GetDateTime(line);
				item.Value = VPReport.GetLog(line);
			}
			else if (strDesc.StartsWith("OPERATION LOG No."))
			{
				type = DESCTYPE_OLOG;

				item.Name = strDesc.Substring(17);
				item.Date = VPReport.GetDateTime(line);
				item.Value = VPReport.GetLog(line);
			}
			else if (strDesc.StartsWith("ERROR LOG No."))
			{
				type = DESCTYPE_ELOG;

				item.Name = strDesc.Substring(13);
				item.Date = VPReport.GetDateTime(line);
				item.Value = VPReport.GetLog(line);
			}

			if (type != DESCTYPE_NOENTRY) return type;

			// 波長正確さの測定データ項目
            if (strDesc.Length == 9 && strDesc.EndsWith("(nm)"))
            {
                // A nine-character description ending in "(nm)", five characters before the unit,
                // is a wavelength data row. Its leading character picks the subtype: 6, 4, 3, or
                // anything else. The description is kept unchanged as the name.
                if (strDesc.StartsWith("6"))
                    type = DESCTYPE_WAVECHECKDATA1;
                else if (strDesc.StartsWith("4"))
                    type = DESCTYPE_WAVECHECKDATA2;
                else if (strDesc.StartsWith("3"))
                    type = DESCTYPE_WAVECHECKDATA3;
                else
                    type = DESCTYPE_WAVECHECKDATA4;

                item.Name = strDesc;
                item.Value = VPReport.GetVal1(line, false);
            }

			if (type != DESCTYPE_NOENTRY) return type;

			// The same generic fallback as ParseLine, used when no earlier stage recognised the
			// description.
			type = DESCTYPE_NORMAL;


			item.Key = strDesc;
			item.Name = strDesc;
			item.Date = VPReport.GetDateTime(line);
			item.Result = VPReport.GetResult(line);

			item.Value = VPReport.GetValAll(line);

			return type;
		}

		/// <summary>
		/// 解析済みの結果データが失敗状態であるかを判定する。
		/// </summary>
		/// <param name="resultString">判定結果を表す、解析結果文字列。</param>
		/// <returns></returns>
		static public bool IsFailResult(string resultString)
		{
			// Compares against the localized fail text that GetResult produces for "NG", so it
			// expects an already parsed Result, not the raw status column. Null or empty counts as
			// not failed.
			if (String.IsNullOrEmpty(resultString)) return false;

			if (resultString == VPReportResources.Result_Fail)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// 文字列リストを参照し、グラフ表示用のバー文字列を算出する。
		/// </summary>
		/// <param name="strValueList">リスト要素ごとの値。</param>
		/// <returns>引数で指定されたリスト要素に対応する文字列リスト。</returns>
		static public List<string> GetGraphBar(List<string> strValueList)
		{
			List<string> list = new List<string>();

			int maxValue = 0;

			List<int> intValueList = new List<int>();

			// Text that is not an integer parses as 0 and gets no bar. maxValue starts at 0, so a
			// negative value can never become the scale.
			foreach (string str in strValueList)
			{
				int val;
				int.TryParse(str, out val);

				intValueList.Add(val);

				if (val > maxValue) maxValue = val;
			}

			foreach (int val in intValueList)
			{
				// Example: "5", "10" and "x" give 5, 10 and 0 with a maximum of 10, so the bars
				// are 8, 15 and 0 characters long.
				list.Add(GetGraphBar(val, maxValue));
			}

			return list;
		}

		static public bool TryParseDateChecked(string dateChecked, out DateTime dateTime)
		{
			// Accepts only the invariant short general pattern MM/dd/yyyy HH:mm, which is the form
			// that FormatDateChecked and GetDateTime produce.
			return DateTime.TryParseExact(dateChecked,
				"g",
				CultureInfo.InvariantCulture,
				DateTimeStyles.None,
				out dateTime
			);
		}

		static public string FormatDateChecked(DateTime dateTime)
		{
			return dateTime.ToString("g", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// 文字列を参照し、日時情報を取得する。
		/// </summary>
		/// <param name="line">取得対象文字列。</param>
		/// <returns>取得対象文字列から読み出された、指定書式文字列。</returns>
		private static string GetDateTime(string line)
		{
			// The line must reach column 34 so the whole 14-column date field exists. Otherwise an
			// empty string is returned.
			if (line.Length < VP_STATUS_POS)
				return string.Empty;

			string strDate = line.Substring(VP_DATETIME_POS, VP_DATETIME_LEN).Trim();

			if (String.IsNullOrEmpty(strDate))
				return string.Empty;

			// A value starting with T is a time entry and is returned with "(h)" appended.
			if (strDate[0] == 'T') // 時間表記 ---
				return strDate + "(h)";

			DateTime date; // 日時表記

			// Only a twelve-character yyyyMMddHHmm stamp is reformatted, to invariant MM/dd/yyyy
			// HH:mm. The parse uses the current culture, and any other text is returned trimmed as
			// it stands.
			if (strDate.Length == 12 && DateTime.TryParseExact(
				strDate,
				"yyyyMMddHHmm",
				null,
				DateTimeStyles.None,
				out date
			))
			{
				return date.ToString("g", CultureInfo.InvariantCulture);
			}

			return strDate;// そのまま返す
		}

		/// <summary>
		/// 文字列を参照し、幅 14 バイト長の数値を取得する。
		/// </summary>
		/// <param name="line">取得対象文字列。</param>
		/// <param name="numeric">取得対象文字列を数値化するかどうか</param>
		/// <returns>取得対象文字列から読み出された、数値を表す文字列。</returns>
		private static string GetVal1(string line, bool numeric = false)
		{
			// Requires the line to reach column 52. When numeric is set, an integer is re-rendered
			// without padding or sign, so "0045" becomes "45". Non-integers pass through trimmed.
			if (line.Length < VP_VAL2_POS)
				return String.Empty;

			string strVal1 = line.Substring(VP_VAL1_POS, VP_VAL1_LEN).Trim();

			int intVal1;

			if (numeric && Int32.TryParse(strVal1, out intVal1))
			{
				strVal1 = intVal1.ToString();
			}

			return strVal1;
		}

		/// <summary>
		/// 文字列を参照し、幅 8 バイト長の数値を取得する。
		/// </summary>
		/// <param name="line">取得対象文字列。</param>
		/// <param name="numeric">取得対象文字列を数値化するかどうか</param>
		/// <returns>取得対象文字列から読み出された、数値を表す文字列。</returns>
		private static string GetVal2(string line, bool numeric = false)
		{
			// Requires the full 60-column line; numeric has the same integer normalization as
			// GetVal1.
			if (line.Length < VP_LINE_LEN)
				return String.Empty;

			string strVal2 = line.Substring(VP_VAL2_POS, VP_VAL2_LEN).Trim();

			int intVal2;

            if (numeric && Int32.TryParse(strVal2, out intVal2))
            {
                strVal2 = intVal2.ToString();
            }

			return strVal2;
		}

		/// <summary>
		/// 文字列を参照し、幅 8 バイト長の数値を取得する。
		/// </summary>
		/// <param name="line">取得対象文字列。</param>
		/// <returns>取得対象文字列から読み出された、数値を表す文字列。</returns>
		private static string GetExVal2(string line)
		{
			if (line.Length < VP_LINE_LEN)
				return String.Empty;

			string strVal2 = line.Substring(VP_VAL2_POS, VP_VAL2_LEN).Trim();

			// The suffix is appended even when the field is blank, giving just "(nm)".
			return strVal2 + "(nm)";
		}
		/// <summary>
		/// 文字列を参照し、幅 14 + 8 バイト長の数値を取得する。
		/// </summary>
		/// <param name="line">取得対象文字列。</param>
		/// <returns>取得対象文字列から読み出された、数値を表す文字列。</returns>
		private static string GetValAll(string line)
		{
			if (line.Length < VP_LINE_LEN)
				return string.Empty;

			// Returns both value fields as one trimmed string, so any spacing between them is
			// kept.
			return line.Substring(VP_VAL1_POS, VP_VAL_ALL_LEN).Trim();
		}

		/// <summary>
		/// 文字列を参照し、ログ情報が取得できれば該当文字列を返写し、
		/// 取得できなければ空文字列を返却する。
		/// </summary>
		/// <param name="line">ログ情報を取得する対象文字列。</param>
		/// <returns>自身を参照し文字列取得できれば該当ログ情報文字列、
		/// 文字列取得できなければ空文字列。</returns>
		private static string GetLog(string line)
		{
			// VP_LOG_POS + VP_LOG_LEN is 60, so the full line is required. The cut uses the value
			// constants, which cover the same 38–59 range.
			if (line.Length < VP_LOG_POS + VP_LOG_LEN)
				return string.Empty;

			return line.Substring(VP_VAL1_POS, VP_VAL_ALL_LEN).Trim();
		}

		/// <summary>
		/// 文字列を参照し、幅 14, 8 バイト長の数値から百分率値を取得する。
		/// </summary>
		/// <param name="line">取得対象文字列。</param>
		/// <returns>取得対象文字列から算出された、数値を表す文字列。</returns>
		private static string GetPercentage(string line)
		{
			if (line.Length < VP_LINE_LEN)
				return string.Empty;

			string strVal1 = line.Substring(VP_VAL1_POS, VP_VAL1_LEN).Trim();
			string strVal2 = line.Substring(VP_VAL2_POS, VP_VAL2_LEN).Trim();

			int intVal1;
			int intVal2;

			// Integer division truncates. A first value of 45 and a second value of 60 give
			// 4500/60 = 75, returned as "(75%)", and 1 over 3 gives "(33%)". A non-integer field
			// or a zero second value gives an empty string.
			if (Int32.TryParse(strVal1, out intVal1) && Int32.TryParse(strVal2, out intVal2) && intVal2 != 0)
			{
				return String.Format("({0}%)", intVal1 * 100 / intVal2);
			}

			return String.Empty;
		}

		/// <summary>
		/// 文字列を参照し、判定結果文字列を取得する。
		/// </summary>
		/// <param name="line">取得対象文字列。</param>
		/// <returns>取得対象文字列から読み出された、判定結果を表す文字列。</returns>
		static private string GetResult(string line)
		{
			// A line that does not reach column 38, or whose status column is blank, yields the
			// localized no-result text.
			if (line.Length < VP_VAL1_POS)
				return VPReportResources.Result_NoResult;

			string strRes = line.Substring(VP_STATUS_POS, VP_STATUS_LEN).Trim();

			if (String.IsNullOrEmpty(strRes))
				return VPReportResources.Result_NoResult;

			// OK, NG and *** map to localized pass, fail and warning text. Any other status is
			// returned as written.
			switch (strRes)
			{
				case "OK":
					return VPReportResources.Result_Pass;
				case "NG":
					return VPReportResources.Result_Fail;
				case "***":
					return VPReportResources.Result_Warning;
				default:
					break;
			}

			return strRes;
		}



		/// <summary>
		/// val/max 値からグラフ表示用のバー文字列を取得する。
		/// </summary>
		/// <param name="value">数値</param>
		/// <param name="maxValue">数値最大値</param>
		/// <returns>対応する文字列。</returns>
		static private string GetGraphBar(int value, int maxValue)
		{
			// A non-positive value or scale gives no bar.
			if (maxValue <= 0 || value <= 0) return String.Empty;

			// Scales the value to 0–14 with truncation and adds one, so any positive value up to
			// the maximum gets 1 to 15 asterisks. For example, 5 of 10 gives 7, which is 8 stars.
			int iVal = ((int)value * 14) / (int)maxValue;

			return GRAPH_BAR.Substring(0, iVal + 1);
		}






		/// <summary>
		/// System Check Report 出力ファイルを保持する VPReport クラス
		/// の解析結果を一時的に格納する。
		/// </summary>
		public class VPReportItem
		{
			/// <summary>
			/// 点検項目情報のキー。文字列テーブルのキーでもある。
			/// </summary>
			public string Key { get; set; }

			/// <summary>
			/// 点検項目情報の項目名。
			/// </summary>
			public string Name { get; set; }

			/// <summary>
			/// 点検項目情報の日時文字列。
			/// </summary>
			public string Date { get; set; }

			/// <summary>
			/// 点検項目情報の値文字列。
			/// </summary>
			public string Value { get; set; }

			/// <summary>
			/// 点検項目情報の基準値文字列。
			/// </summary>
			public string Criterion { get; set; }

			/// <summary>
			/// 点検項目情報の百分率文字列。
			/// </summary>
			public string Percentage { get; set; }

			/// <summary>
			/// 点検項目情報の判定結果文字列。
			/// </summary>
			public string Result { get; set; }
		}


		/// <summary>
		/// System Check 点検項目情報ごとの情報格納クラス。
		/// </summary>
		private class CheckItemDef
		{
			/// <summary>
			/// 点検項目情報の項目名。
			/// </summary>
			public string Name { get; set; }

			/// <summary>
			/// 点検項目情報の種別。
			/// </summary>
			public int Type { get; set; }

			/// <summary>
			/// 点検項目情報の属性。
			/// </summary>
			public int Attr { get; set; }
		}

	}
}
