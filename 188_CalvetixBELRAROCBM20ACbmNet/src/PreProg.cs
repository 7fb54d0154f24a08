/*
 * Compiles the text of an L program, one statement per line, into a byte array of command codes.
 * Compile walks the text with a single character enumerator that each helper advances in place.
 * For each statement, PreCompile reads the command word and looks it up in _cmdTbl, parses the
 * arguments into a PCode through GetValue and GetConstant, and counts the statement's byte length.
 * Compile then checks the capacity and writes the command byte, each argument code and any
 * two-byte constant value. It also tracks for/next nesting and the if/else.if/else/endif order
 * across statements, and stops at the first nonzero error code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	/// <summary>
	/// Lプログラムのコンパイル処理を行うクラス
	/// </summary>
	public class PreProg
	{
		#region 定数定義
		/// <summary>
		/// 最大引数個数
		/// </summary>
		private const int MAXARGV = (8);
		/// <summary>
		/// ファイル数上限値
		/// </summary>
		private const int MAXPREFILE = (20);

		// コマンドコード定義
		// endコマンド
		const byte CMD_END		=	(0xE4);
		/// <summary>
		/// These are compared with the high byte of an argument code. CMD_VAR equals CMD_x1,
		/// CMD_CMP equals CMD_SUBST and CMD_OPE equals CMD_ADDSUB, but the latter are compared with
		/// a low byte or a command byte, so the pairs do not collide.
		/// </summary>
		const byte CMD_FILE		=	(0xFE);		// ファイル
		const byte CMD_VAR		=	(0xFD);		// 変数
		const byte CMD_OPE		=	(0xFC);		// 加算、減算
		const byte CMD_CMP		=	(0xFB);		// compare predicate
		const byte CMD_FOR		=	(0xF2);		// for
		const byte CMD_NEXT		=	(0xF3);		// next
		const byte CMD_DLM		=	(0xF4);		// delimiter
		static readonly String ENDOFPROG = "end";
		// 式の文字列
		static readonly String SUBST	= "\n?=";
		static readonly String ADDSUB	= "\n?+-";

		// 演算子
		const byte CMD_SUBST	=	(0xFB);
		const byte CMD_ADDSUB	=	(0xFC);

		const byte CMD_GREATER	=	(0x9A);		// greater than
		const byte CMD_LESS		=	(0x9B);		// less than
		const byte CMD_EQUAL	=	(0x9C);		// equal to

		const byte CMD_VIAL		=	(0xC2);		// VIAL
		const byte CMD_R101		=	(0x8D);		// R101
		const byte CMD_R102		=	(0x8E);		// R102
		const byte CMD_R103		=	(0x8F);		// R103
		const byte CMD_DIL		=	(0xB4);		// Dilution self-injection command

		const byte CMD_IF		=	(0xF1);		// IF
		const byte CMD_ELSEIF	=	(0xF6);		// ELSE IF
		const byte CMD_ELSE		=	(0xF7);		// ELSE
		const byte CMD_ENDIF	=	(0xF8);		// ENDIF

		// 定数の指定子
		const byte CMD_x1		=	(0xFD);
		const byte CMD_x10		=	(0xFA);
		const byte CMD_x100		=	(0xF5);

		// プリコンパイル用コマンド格納テーブル
		private class PreCmd
		{
			public byte		Cmd;
			/// <summary>
			/// FindCmd copies Len into PCode, but PreCompile replaces it with a count taken from
			/// the parsed codes. Cnt is the required number of argument tokens, operators included,
			/// and Syntax holds one type letter per token position.
			/// </summary>
			public short	Len;
			public short	Cnt;
			public string	Syntax;
			//
			public PreCmd(byte cmd, short len, short cnt, string syntax)
			{
				Cmd = cmd;
				Len = len;
				Cnt = cnt;
				Syntax = syntax;
			}
		}
		#endregion
		// プリコンパイル用コマンド格納テーブル
		private static Dictionary<string, PreCmd> _cmdTbl = new Dictionary<string, PreCmd>()
		{
			{"sn",			new PreCmd(0x80, 1, 0, "=CoC"	)},
			{"iv",			new PreCmd(0x81, 1, 0, "=DoD"	)},
			{"rv",			new PreCmd(0x82, 1, 0, "=CoC"	)},
			{"ns",			new PreCmd(0x83, 1, 0, "=CoC"	)},
			{"ss",			new PreCmd(0x84, 1, 0, "=DoD"	)},
			{"rs",			new PreCmd(0x85, 1, 0, "=CoC"	)},
			{"rn",			new PreCmd(0x86, 1, 0, "=CoC"	)},
			{"rc",			new PreCmd(0x87, 1, 0, "=CoC"	)},
			{"ev",			new PreCmd(0x88, 1, 0, "=CoC"	)},
			{"av",			new PreCmd(0x89, 1, 0, "=EoE"	)},
			{"ds",			new PreCmd(0x8A, 1, 0, "=EoE"	)},
			{"ff",			new PreCmd(0x8B, 1, 0, "=EoE"	)},
			{"mv",			new PreCmd(0x8D, 1, 0, "=CoC"	)},

			{"a0",			new PreCmd(0x90, 1, 0, null	)},
			{"a1",			new PreCmd(0x91, 1, 0, null	)},
			{"a2",			new PreCmd(0x92, 1, 0, null	)},
			{"a3",			new PreCmd(0x93, 1, 0, null	)},
			{"a4",			new PreCmd(0x94, 1, 0, null	)},
			{"a5",			new PreCmd(0x95, 1, 0, null	)},
			{"a6",			new PreCmd(0x96, 1, 0, null	)},
			{"a7",			new PreCmd(0x97, 1, 0, null	)},

			{"+",			new PreCmd(0x98, 1, 0, null	)},
			{"-",			new PreCmd(0x99, 1, 0, null	)},
			{"*",			new PreCmd(0x9D, 1, 0, null	)},

			{">",			new PreCmd(0x9A, 1, 0, null	)},
			{"<",			new PreCmd(0x9B, 1, 0, null	)},
			{"=",			new PreCmd(0x9C, 1, 0, null	)},

			{"purge.rp",	new PreCmd(0xA0, 7, 2, "CC"	)},
			{"aspir",		new PreCmd(0xA2, 7, 2, "DE"	)},
			{"disp",		new PreCmd(0xA3, 7, 2, "DE"	)},
			{"air.a",		new PreCmd(0xA4, 7, 2, "DE"	)},
			{"vial.n",		new PreCmd(0xA6, 7, 2, "CC"	)},
			{"purge.ml",	new PreCmd(0xA7, 7, 2, "CC"	)},

			{"n.strk",		new PreCmd(0xC0, 4, 1, "C"	)},
			{"wait",		new PreCmd(0xC1, 4, 1, "E"	)},
			{"goto",		new PreCmd(0xC3, 4, 1, "J"	)},
			{"wait.sec",	new PreCmd(0xC5, 4, 1, "2"	)},
			{"wait.rt",		new PreCmd(0xC6, 4, 1, "3"	)},
			{"call",		new PreCmd(0xD0, 4, 1, "j"	)},
			{"event",		new PreCmd(0xD1, 4, 1, "1"	)},

			{"inj.p",		new PreCmd(0xE0, 1, 0, null	)},
			{"home",		new PreCmd(0xE1, 1, 0, null	)},
			{"v.inj",		new PreCmd(0xE2, 1, 0, null	)},
			{"v.load",		new PreCmd(0xE3, 1, 0, null	)},
			{ENDOFPROG,		new PreCmd(0xE4, 1, 0, null	)},
			{"s.inj",		new PreCmd(0xE5, 1, 0, null	)},
			{"i.rinse",		new PreCmd(0xE6, 1, 0, null	)},
			{"d.rinse",		new PreCmd(0xE7, 1, 0, null	)},
			{"f.rinse",		new PreCmd(0xE8, 1, 0, null	)},
			{"start",		new PreCmd(0xE9, 1, 0, null	)},
			{"n.drain",		new PreCmd(0xEB, 1, 0, null	)},

			{"mix",			new PreCmd(0xB2, 16, 5, "CCCCC"	)},
			{"apport",		new PreCmd(0xB3, 16, 6, "CCCCDE"	)},
			{"dil",			new PreCmd(0xB4, 16, 5, "CCCCC"	)},

			{"if",			new PreCmd(0xF1, 5, 3, "X?XX")},
			{"else.if",		new PreCmd(0xF6, 5, 3, "X?XX")},
			{"else",		new PreCmd(0xF7, 1, 0, null	)},
			{"endif",		new PreCmd(0xF8, 1, 0, null	)},

			{"for",			new PreCmd(0xF2, 6, 4, "v=11"	)},
			{"next",		new PreCmd(0xF3, 2, 1, "v"		)},

			// SUBSTの定義コード
			{SUBST,			new PreCmd(0xFB, 6, 3, "v=X")},
			// ADDSUBの定義コード
			{ADDSUB,		new PreCmd(0xFC, 8, 5, "v=vo"+'X')},
		};
		#region 関数
		/// <summary>上位バイトと下位バイトからコードを作成する</summary>
		/// <param name="hibyte">上位バイトの値</param>
		/// <param name="lobyte">下位バイトの値</param>
		/// <returns>コードの値</returns>
		static UInt16 MAKECODE(int hibyte, int lobyte)
		{
			// Packs a category byte above an item byte: MAKECODE(CMD_VAR, 0x90) gives 0xFD90,
			// whose HIBYTE is 0xFD and LOBYTE is 0x90.
			return (UInt16)((((Int32)(hibyte & 255)) << 8) | ((Int32)(lobyte & 255)));
		}
		static byte HIBYTE(UInt16 code)	{ return (byte)((code >> 8) & 0xff); }
		static byte LOBYTE(UInt16 code)	{ return (byte)(code & 0xff); }
		#endregion

		#region Local
		/// <summary>小数値をintに変換する</summary>
		/// <param name="pszArgv">小数値</param>
		/// <param name="plValue">変換値</param>
		/// <param name="plDecimal">小数部の桁</param>
		/// <returns>変換結果</returns>
		static int A2WFLOAT(string pszArgv, out int plValue, out int plDecimal)
		{
			// Reads digits with at most one decimal point into one integer and counts the digits
			// after the point, so "12.5" gives 125 and 1. Returns 1 at the first other character,
			// and GetValue treats that as "not a number". A second point returns 0x80040701 and a
			// value above 65535, the UInt16 limit, returns 0x80040702; in both cases plValue stays
			// 0.
			Int32 Result;
			int i = 0;			// 少数部の判定
			bool Figure = false;
			bool end = false;
			int lValue = 0;
			plValue = 0;
			plDecimal = 0;
			CharEnumerator pszArgvPtr = pszArgv.GetEnumerator();
			while (!end && pszArgvPtr.MoveNext())
			{
				switch (pszArgvPtr.Current)
				{
				// 小数部の判定
				case '.':
					if (i != 0)		return unchecked((Int32)(0x80040701));
					i = 1;
					break;
				case '0':
				case '1':
				case '2':
				case '3':
				case '4':
				case '5':
				case '6':
				case '7':
				case '8':
				case '9':
					Figure = true;
					lValue = ((lValue * 10) + (pszArgvPtr.Current - '0'));
					if (i != 0)		plDecimal++;
					break;
				default:
					if (Figure && pszArgvPtr.Current == '\0')
					{
						end = true;
						break;
					}
					return (1);
				}
			}
			if (lValue > 65535)
				Result = unchecked((Int32)(0x80040702));
			else
			{
				Result = 0;
				plValue = lValue;
			}
			return (int)Result;
		}

		/// <summary>空白文字をスキップする</summary>
		/// <param name="ppText">テキスト</param>
		static void SkipBlank(CharEnumerator ppText)
		{
			// スペースとTabを読み飛ばす
			while (' ' == ppText.Current || '\t' == ppText.Current)
			{
				bool ret = ppText.MoveNext();
				// if false then over the last of the string
				if (false == ret) return;
			}
		}

		/// <summary>テキストが終わったか判定する</summary>
		/// <param name="ppText">テキストのポインタ</param>
		static bool IsEndOfText(CharEnumerator ppText)
		{
			// Returns true only at '\0', '\n' or '\r' after blanks. It then consumes the whole run
			// of line-break characters so the next PreCompile starts on the next statement. At
			// '\0' it does not move, and that ends Compile's loop.
			SkipBlank(ppText);
			switch (ppText.Current)
			{
			case '\0':
			case '\n':
			case '\r':
				break;

			default:
				return (false);
			}
			while (true)
			{
				if ('\r' == ppText.Current || '\n' == ppText.Current)
				{
					bool ret = ppText.MoveNext();
					if (false == ret) break;
					continue;
				}
				else
				{
					break;
				}
			};
			return (true);
		}

		/// <summary>引数を文字列バッファにコピーする</summary>
		/// <param name="ppText">テキストのポインタ</param>
		/// <param name="cArgv">引数コピー先</param>
		/// <param name="dwSize">引数コピーの限界バイト数</param>
		static bool GetArgv(CharEnumerator ppText, ref String cArgv, UInt32 dwSize)
		{
			// Appends to cArgv, so callers pass an empty string. Stops at blanks, operators,
			// commas, line breaks and '\0', fails on an empty word or one longer than dwSize, and
			// lowercases the word so table lookups ignore case.
			UInt32	dwPos = 0;
			SkipBlank(ppText);
			while (ppText.Current != ' ' && ppText.Current != '\t' && 
				ppText.Current != '+' && ppText.Current != '-' &&
				ppText.Current != '*' && 
				ppText.Current != '>' && ppText.Current != '<' && ppText.Current != '=' &&
				ppText.Current != ',' && ppText.Current != '\r' && ppText.Current != '\n' && ppText.Current != '\0')
			{
				cArgv += ppText.Current;
				dwPos++;
				bool ret = ppText.MoveNext();
				if (false == ret) break;
			}
			if (dwPos == 0 || dwPos > dwSize)
				return false;
			cArgv = cArgv.ToLower();
			return true;
		}

		/// <summary>コマンドコードを検索する</summary>
		/// <param name="cAlias">コマンド文字列</param>
		/// <param name="ppc">得られたコマンドコードの情報を登録する場所</param>
		static bool FindCmd(String cAlias, PCode ppc)
		{
			PreCmd p;
			if (_cmdTbl.TryGetValue(cAlias, out p))
			{
				// Copying the entry into the reused PCode resets Cnt and Syntax for each new
				// statement.
				ppc.Cmd		= p.Cmd;
				ppc.Len		= p.Len;
				ppc.Cnt		= p.Cnt;
				ppc.Syntax	= p.Syntax;
				return true;
			}
			return false;
		}
		#endregion

		#region プリコンパイラ
		/// <summary>英数一字をコマンドコードに変換する</summary>
		/// <param name="c">コマンド文字</param>
		static byte GetCmd(char c)
		{
			// Looks up the one-character operator keys "+", "-", "*", ">", "<" and "="; any other
			// character gives 0.
			string s = new string(c, 1);
			PreCmd p;
			if (_cmdTbl.TryGetValue(s, out p))
				return p.Cmd;
			else
				return 0;
		}

		/// <summary>定数値の英字文字列を数値に変換する</summary>
		/// <param name="pszArgv">定数値英字文字列</param>
		/// <param name="c">パラメータ型</param>
		/// <param name="pwCode">定数値英字文字列のコード格納領域</param>
		/// <param name="pwValue">変換された数値格納領域</param>
		static int GetConstant(string pszArgv, char c, out UInt16 pwCode, out UInt16 pwValue)
		{
			int		Result, lValue, lDecimal;
			pwCode	= 0;
			pwValue	= 0;
			Result = A2WFLOAT(pszArgv, out lValue, out lDecimal);
			if (Result != 0) return (Result);
			// The type letter sets how many decimal digits a literal may have. 1, B, C, F, J, W
			// and their lowercase forms allow none; D and 2 allow one; X, 3 and x allow two. Any
			// other letter returns 1, the same result as a non-numeric word.
			switch (c)
			{
			case '1':
			case 'B':		// on, off
			case 'C':		// t, cm
			case 'F':		// y, n
			case 'b':
			case 'c':
			case 'f':
			case 'J':		// pre-file name
			case 'W':		// r101, r102, r103, r203
			case 'j':
			case 'w':
				if (lDecimal != 0) return (unchecked((Int32)(0x80040701)));
				break;
			case 'e':
			case 'E':		// 0.1ul
				// E and e store tenths: "5" becomes 50 with one decimal, "5.5" stays 55 and "5.55"
				// fails. An integer above 6553 exceeds 65535 once scaled.
				if (lDecimal == 0)
				{
					lValue *= 10;
					lDecimal = 1;
					if (lValue > 65535) return (unchecked((Int32)(0x80040702)));
				}
				if (lDecimal > 1) return (unchecked((Int32)(0x80040702)));
				break;
			case 'D':		// 1, 0.1ul
			case '2':		// 1, 0.1u
				if (lDecimal > 1) return (unchecked((Int32)(0x80040702)));
				break;
			case 'X':		// bool expression
			case '3':		// 1, 0.01sec 
			case 'x':
				if (lDecimal > 2) return (unchecked((Int32)(0x80040702)));
				break;
			default:
				return (1);
			}
			switch (lDecimal)
			{
			case 0:
				pwCode = CMD_x1;
				break;
			case 1:
				pwCode = CMD_x10;
				break;
			case 2:
				pwCode = CMD_x100;
				break;
			}
			pwValue = ((UInt16)(lValue));
			return 0;
		}

		/// <summary>定数値の小数点の桁を得る関数</summary>
		/// <returns>小数点の桁</returns>
		static int GetDecimal(UInt16 byCode)
		{
			int		iDecimal;

			switch (byCode)
			{
			case CMD_x10:
				iDecimal = 1;
				break;
			case CMD_x100:
				iDecimal = 2;
				break;
			default:
				iDecimal = 0;
				break;
			}
			return(iDecimal);
		}

		/// <summary>定数値を浮動小数点に変換する</summary>
		/// <returns>変換値</returns>
		static float WtoF(UInt16 byCode, UInt16 wValue)
		{
			float	fResult;

			// Reverses the specifier: WtoF(CMD_x10, 125) is 12.5 and WtoF(CMD_x100, 125) is 1.25;
			// any other code is a whole number.
			fResult = ((float)wValue);
			switch (byCode)
			{
			case CMD_x10:
				fResult /= 10;
				break;
			case CMD_x100:
				fResult /= 100;
				break;
			default:
				break;
			}
			return(fResult);
		}
		/// <summary>IF文か否かを判定する関数 /
		/// function to judge whether IF</summary>
		/// <returns>true:IF系コマンド / IF commands system</returns>
		/// <returns>false:IF系コマンドではない / IF system commands are not</returns>
		static bool IsIF(UInt16 byCmd)
		{
			switch (byCmd)
			{
			case CMD_IF:
			case CMD_ELSEIF:
				return(true);
			default:
				return(false);
			}
		}

		/// <summary>コマンドコードが変数か否かを判定する関数 /
		/// function to determine whether command code variable</summary>
		/// <returns>true:変数 / variable</returns>
		/// <returns>false:変数ではない / not variable</returns>
		static bool IsVariable(UInt16 byCmd)
		{
			// Codes 0x80 to 0x8B, 0x8D and A0 to A7 count as variables. PreCompile rewrites a
			// statement that starts with one into an assignment or add/subtract statement.
			switch (byCmd)
			{
			// SetCond
			case 0x80: case 0x81: case 0x82:
			case 0x83: case 0x84: case 0x85:
			case 0x86: case 0x87: case 0x88:
			case 0x89: case 0x8a: case 0x8b:
			// ReqValue
			case 0x8d:
				return(true);
			default:
				if (IsA0toA7(byCmd))
					return(true);
				return(false);
			}
		}

		/// <summary>コマンドコードがA0からA7か否かを判定する関数</summary>
		/// <returns>true:A0からA7 / A7 from A0</returns>
		/// <returns>false:A0からA7ではない / A0 not the A7 from</returns>
		static bool IsA0toA7(UInt16 byCmd)
		{
			if (byCmd >= 0x90 && byCmd <= 0x97)
				return(true);
			return(false);
		}

		/// <summary>コマンドコードが定数か否かを判定する関数</summary>
		/// <returns>true:定数 / constants</returns>
		/// <returns>false:定数ではない / not constant</returns>
		static bool IsConstant(byte byCode)
		{
			// Takes the low byte of an argument code. Variable and operator item bytes lie in 0x80
			// to 0x9D, so only file references and numeric specifiers match, and those are the
			// codes followed by a two-byte value.
			if (byCode == CMD_FILE || byCode == CMD_x1 || byCode == CMD_x10 || byCode == CMD_x100)
				return(true);
			return(false);
		}

		/// <summary>定数値の演算コードを英字文字列から取得する</summary>
		/// <param name="ppText">テキストのポインタ</param>
		/// <param name="c">パラメータ型</param>
		/// <param name="pwCode">定数値の演算コード格納領域</param>
		/// <param name="pwValue">変換された数値格納領域</param>
		static int GetValue(CharEnumerator ppText, char c, out UInt16 pwCode, out UInt16 pwValue)
		{
			// Tries three readings in order. First a variable name, stored as MAKECODE(CMD_VAR,
			// code), which types 1, 2 and 3 allow only for A0 to A7. Next a number, unless the
			// type is j. Last a word starting with f. A numeric error other than "not a number" is
			// returned at once.
			int		rc;
			String	cBuf = String.Empty;
			PCode	ppc = new PCode();
			pwCode = 0;
			pwValue = 0;
			SkipBlank(ppText);
			if (false == GetArgv(ppText, ref cBuf, MAXARGV))
				return unchecked((int)(0x80040701));
			if (FindCmd(cBuf, ppc) && IsVariable(ppc.Cmd))
			{
				if (c == '1' || c == '2' || c == '3')
				{
					if (false == IsA0toA7(ppc.Cmd))
						return unchecked((int)(0x80040701));
				}
				pwCode = MAKECODE(CMD_VAR, ppc.Cmd);
				return 0;
			}
			if (c != 'j')
			{

				rc = GetConstant(cBuf, c, out pwCode, out pwValue);
				if (rc != 1) return rc;
			}
			// "f3" gives code 0xFEFE with value 3, "f20" fails as not below MAXPREFILE, and "f2.5"
			// fails the integer check. A bare "f" reads as file 0 because an empty digit string
			// parses as 0.
			if (cBuf[0] == 'f')
			{
				rc = GetConstant(cBuf.Substring(1), c, out pwCode, out pwValue);
				if (rc == 0)
				{
					if (pwValue < MAXPREFILE)
					{
						pwCode = MAKECODE(CMD_FILE, CMD_FILE);
						return 0;
					}
					return unchecked((int)(0x80040702));
				}
				else if (rc != 1) return rc;
			}
			return unchecked((int)(0x80040701));
		}
		/// <summary>命令種別とパラメータ型の整合性をチェックする</summary>
		/// <returns>命令コードチェック結果</returns>
		int CheckCode(PCode ppc)
		{
			// Matches each code's high byte against its type letter. File references need j or J,
			// variables need v, C, D, E, X, 1, 2 or 3, and arithmetic operators need o. Constants
			// have a zero high byte and comparisons are not restricted, so neither is checked.
			int		rc = 0;
			UInt16	wCode;
			//
			switch (ppc.Cmd)
			{
			default:
				for (short wCnt = 0; wCnt < ppc.Cnt && rc == 0; ++wCnt)
				{
					char chType = ppc.Syntax[wCnt];
					wCode = ppc.Code[wCnt];
					//
					switch (HIBYTE(wCode))
					{
					case CMD_FILE:
						//
						if (chType != 'j' && chType != 'J')
						{
							rc = unchecked((int)(0x80040701));
						}
						break;
					//
					case CMD_VAR:
						if (chType != 'v' && chType != 'C' && chType != 'D' && chType != 'E' && chType != 'X'
							&& chType != '1' && chType != '2' && chType != '3')
						{
							rc = unchecked((int)(0x80040701));
						}
						break;
					//
					case CMD_OPE:
						if (chType != 'o' )
						{
							rc = unchecked((int)(0x80040701));
						}
						break;
					//
					case CMD_CMP:
						break;
					}
				}
				break;
			}
			return rc;
		}
		/// <summary>テキストのプリコンパイルを行う関数</summary>
		/// <param name="ppText">テキスト</param>
		/// <param name="ppc">プリコンパイル結果格納領域</param>
		int PreCompile(CharEnumerator ppText, PCode ppc)
		{
			int		rc;
			String	szArgv = String.Empty;
			int		iCnt;
			if (false == GetArgv(ppText, ref szArgv, MAXARGV))
				return unchecked((int)(0x8004072C));
			if (false == FindCmd(szArgv, ppc))
				return unchecked((int)(0x8004072C));
			for (iCnt = 0; IsEndOfText(ppText) == false; iCnt++)
			{
				if (iCnt >= PCode.MAXNCODE)
					return unchecked((int)(0x80040701));
				// Operators are stored as MAKECODE(CMD_OPE or CMD_CMP, operator code) and take no
				// type letter. A comma cannot lead, and every other token falls through to
				// GetValue.
				switch (ppText.Current)
				{
				case '*':
				case '+':
				case '-':
					ppc.Code[iCnt] = MAKECODE(CMD_OPE, GetCmd(ppText.Current));
					ppText.MoveNext();
					continue;

				case '<':
				case '>':
					ppc.Code[iCnt] = MAKECODE(CMD_CMP, GetCmd(ppText.Current));
					ppText.MoveNext();
					if (IsIF(ppc.Cmd))
					{
						// In if and else.if, a < or > must be the second token, right after the
						// left operand.
						if (iCnt != 1) 
							return unchecked((int)(0x80040701));
					}
					continue;
				case '=':
					ppc.Code[iCnt] = MAKECODE(CMD_CMP, GetCmd(ppText.Current));
					ppText.MoveNext();
					// An = right after < or > forms >= or <=. Cnt grows from 3 to 4 so the right
					// operand takes Syntax[3], and "if a0 >= 5" stores a0, >, =, 5. An = after an
					// = fails.
					if (IsIF(ppc.Cmd) && iCnt == 2)
					{
						if (CMD_CMP == HIBYTE(ppc.Code[1]) && CMD_EQUAL != LOBYTE(ppc.Code[1]))
						{
							ppc.Cnt++;
						}
						else return unchecked((int)(0x80040701));
					}
					continue;
				case ',':
					if (0 == iCnt) 
						return unchecked((int)(0x80040701));
					ppText.MoveNext();
					break;
				}
				char chSyntax;
				// A position past the end of Syntax means too many arguments. Commands without
				// Syntax use 'x' for variables and '\0' otherwise, and '\0' accepts only a
				// variable name.
				if(ppc.Syntax != null)
				{
					if(iCnt < ppc.Syntax.Length)
						chSyntax = ppc.Syntax[iCnt];
					else 
						return unchecked((int)(0x80040701));
				}
				else if(IsVariable(ppc.Cmd))
					chSyntax = 'x';
				else
					chSyntax = '\0';
				rc = GetValue(ppText, chSyntax, out ppc.Code[iCnt], out ppc.Value[iCnt]);
				if (rc != 0) 
					return rc;
			}
			ppc.Len = 1;
			if (IsVariable(ppc.Cmd))
			{
				if (0 == iCnt) 
					return unchecked((int)(0x80040701));
				// Tokens "= value" become SUBST and "= value op value" become ADDSUB. The codes
				// shift right, the target variable goes first, FindCmd switches Cmd, Cnt and
				// Syntax, and Len becomes 2 to count the CMD_DLM byte Compile appends. For "sn =
				// a0 + 5" the positions of "=CoC" type a0 and 5 as C.
				if (iCnt == 2 || iCnt == 4)
				{
					for(short shCnt = (short)iCnt; shCnt > 0; --shCnt)
					{
						ppc.Code[shCnt] = ppc.Code[shCnt-1];
						ppc.Value[shCnt] = ppc.Value[shCnt-1];
					}
					ppc.Code[0] = MAKECODE(CMD_VAR, ppc.Cmd);
					szArgv = iCnt == 2 ? SUBST : ADDSUB;
					FindCmd(szArgv, ppc);
					iCnt++;
					ppc.Len = 1 + 1;
				}
			}
			if (ppc.Cnt != iCnt)
				return unchecked((int)(0x80040701));
			// Each constant adds three bytes and every other code adds one. "a0 = 5" totals 2 + 1
			// + 1 + 3 = 7, matching the bytes Compile writes: 0xFB, 0x90, 0x9C, 0xFD, 0x00, 0x05,
			// 0xF4.
			for(short shCnt = 0; shCnt < iCnt; shCnt++)
			{
				if (IsConstant((byte)ppc.Code[shCnt]))
					ppc.Len += 1 + 2;
				else
					ppc.Len++;
			}
			rc = CheckCode(ppc);
			return (rc);
		}
		#endregion

		#region コンパイラ
		/// <summary>テキストをコンパイルしてbyte配列に格納する関数
		/// 　なお、式は木構造にして、いわゆる逆ポーランド表記で格納する。</summary>
		/// <param name="pText">テキスト</param>
		/// <param name="pProg">コンパイル結果格納領域</param>
		/// <param name="lSize">コンパイル結果格納領域最大サイズ</param>
		/// <param name="pActual">コンパイル結果実際格納サイズ</param>
		/// <param name="plLine">コンパイルを終了した行位置</param>
		public int Compile(String pText, byte[] pProg, int lSize, out int pActual, out int plLine)
		{
			// pActual counts the bytes written and plLine the statements compiled. After an error,
			// plLine is therefore the zero-based index of the failing statement.
			int			rc = 0;
			int			iOffset = 0;
			short		iCnt;
			PCode		ppc = new PCode();
			short		shOffset = 0;							// forにおけるオフセット
			// Stack of loop-variable codes of open for statements, up to 15 deep; shOffset is its
			// depth.
			byte[]		arrOffset = new byte[15];				// for encountered stack
			bool		fGetFlg = true;
			bool		fCommandF = false;
			bool		ifFlag;
			// byIfCmd holds the if-family command of the open block, or 0 when none is open, and
			// startLine holds the statement index where that command appeared.
			byte    byIfCmd = 0;	// IF系のコマンドを格納しておくバッファ
			long    startLine = 0;
			pActual = 0;
			plLine = 0;
			pText += '\0';
			CharEnumerator ppText = pText.GetEnumerator();
			ppText.MoveNext();
			while (ppText.Current != 0)
			{
				rc = PreCompile(ppText, ppc);
				if (0 != rc) break;
				// Checked before any byte of the statement is written, so the running total never
				// passes lSize.
				if (pActual + ppc.Len > lSize)
				{
					rc = unchecked((int)(0x800407A5));
					break;
				}
				pProg[iOffset++] = ppc.Cmd;
				ifFlag = true;
				switch (ppc.Cmd)
				{
				// forの特別処理
				case CMD_FOR:
					ifFlag = false;
					if (shOffset >= arrOffset.Length)
						return unchecked((Int32)(0x800407C0));
					// Pushes the loop variable so the matching next can be checked. When both
					// bounds are constants, a start above the end fails.
					arrOffset[shOffset++] = LOBYTE(ppc.Code[0]);
					pProg[iOffset++] = LOBYTE(ppc.Code[0]);
					pProg[iOffset++] = LOBYTE(ppc.Code[1]);
					fGetFlg = true;
					for (iCnt = 2; iCnt <= 3; iCnt++)
					{
						pProg[iOffset++] = LOBYTE(ppc.Code[iCnt]);
						if (IsConstant((byte)ppc.Code[iCnt]))
						{
							pProg[iOffset++] = HIBYTE(ppc.Value[iCnt]);
							pProg[iOffset++] = LOBYTE(ppc.Value[iCnt]);
						}
						else
						{
							fGetFlg = false;
						}
					}
					if (fGetFlg)
						if (ppc.Value[2] > ppc.Value[3])
							return unchecked((int)(0x80040702));
					break;
				// next処理(for制御演算同時)
				case CMD_NEXT:
					ifFlag = false;
					// next must name the innermost open loop's variable. This check, like the if
					// checks, is skipped for the first statement, so a one-statement text compiles
					// alone.
					if (plLine > 0)
					{
						if (shOffset <= 0)
							return unchecked((Int32)0x800407C1);
						if (arrOffset[--shOffset] != LOBYTE(ppc.Code[0]))
							return unchecked((Int32)0x800407C1);
					}
					pProg[iOffset++] = LOBYTE(ppc.Code[0]);
					break;
				// if系コマンドのチェック
				case CMD_IF:
					if (byIfCmd != 0) 
						return unchecked((Int32)0x80040701);
					byIfCmd = ppc.Cmd;
					startLine = plLine;
					break;
				case CMD_ELSEIF:
					if (plLine > 0)
					{
						// Each branch needs at least one statement since the previous if-family
						// command. With if at statement 3, else at 4 gives 4 - 3 = 1 and fails,
						// while else at 5 passes. else.if keeps byIfCmd at CMD_IF, so else.if
						// branches can chain.
						if (byIfCmd != CMD_IF || (plLine - startLine) <= 1)
							return unchecked((Int32)0x80040701);
						byIfCmd = CMD_IF;
						startLine = plLine;
					}
					break;
				case CMD_ELSE:
					if (plLine > 0)
					{
						if ((byIfCmd != CMD_IF && byIfCmd != CMD_ELSEIF) || (plLine - startLine) <= 1)
							return unchecked((Int32)0x80040701);
						byIfCmd = ppc.Cmd;
						startLine = plLine;
					}
					break;
				case CMD_ENDIF:
					if (plLine > 0)
					{
						if ((byIfCmd != CMD_IF && byIfCmd != CMD_ELSEIF && byIfCmd != CMD_ELSE) || (plLine - startLine) <= 1)
							return unchecked((Int32)0x80040701);
						byIfCmd = 0;
						startLine = plLine;
					}
					break;
				}
				if (ifFlag)
				{
					// Writes each argument's low byte, followed by the big-endian value for
					// constants.
					for (iCnt = 0; iCnt < ppc.Cnt; iCnt++)
					{
						pProg[iOffset++] = LOBYTE(ppc.Code[iCnt]);
						if (IsConstant((byte)ppc.Code[iCnt]))
						{
							pProg[iOffset++] = HIBYTE(ppc.Value[iCnt]);
							pProg[iOffset++] = LOBYTE(ppc.Value[iCnt]);
						}
					}
					// 計算の場合は、区切りコードを格納する
					if (ppc.Cmd == CMD_SUBST || ppc.Cmd == CMD_ADDSUB)
						pProg[iOffset++] = CMD_DLM;
				}
				pActual += ppc.Len;
				plLine++;
				// Anything after end is not compiled.
				if (ppc.Cmd == CMD_END)
				{
					fCommandF = true;
					break;
				}
			}
			// With more than one statement, an if block or for loop still open fails here.
			if (plLine > 1 && byIfCmd != 0) 
				return unchecked((Int32)0x80040701);		// 現状は、Step一つでのエラーはなし
			if (rc == 0 && shOffset > 0 && plLine > 1)	// Forが正しく終わっていないのでエラー
				return unchecked((Int32)0x800407C1);
			// If the text ran out without end and the bytes written fill lSize, plLine steps back
			// one and the capacity code is returned.
			if (rc == 0 && !fCommandF)
			{
				if (pActual >= lSize)
				{
					plLine--;
					return unchecked((Int32)(0x800407A5));
				}
			}
			return rc;
		}
		#endregion

		#region クラス
		/// <summary>
		/// Holds one statement during compilation; Compile creates it and PreCompile refills it for
		/// each statement. Code[i] has a category high byte and an item or specifier low byte, and
		/// Value[i] holds the number when the code is a constant. At most six tokens fit.
		/// </summary>
		private class PCode
		{
			public const int MAXNCODE = 6;
			public byte		Cmd;
			public short	Len;
			public short	Cnt;
			public string	Syntax;
			public UInt16[]	Code;
			public UInt16[]	Value;
			//
			public PCode()
			{
				Cmd = 0;
				Len = 0;
				Cnt = 0;
				Syntax = null;
				Code = new UInt16[MAXNCODE];
				Value = new UInt16[MAXNCODE];
			}
		}
		#endregion
	}	// class
}	// namespace
