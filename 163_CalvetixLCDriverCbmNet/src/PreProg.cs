/*
 * Compiles pre-program text into a byte program, one command per line. Compile walks the text with
 * one CharEnumerator; for each line PreCompile reads the command name, looks it up in the static
 * syntax table, parses the arguments into 16-bit codes through GetValue and works out the line's
 * byte length. Compile then writes the command byte and the arguments and tracks for/next and
 * if/else.if/else/endif nesting. Each argument code holds a category in its high byte and the
 * emitted byte in its low byte, and constants also carry a 16-bit scaled value written after their
 * code. Compilation stops at end, at the first error or when the output would pass lSize.
 */
using System;
using System.Collections.Generic;

// LC-MSのプリプログラムクラスのC#変換版

namespace Calvetix.LCDriver.CbmNet {
    public class PreProg {
        /// <summary>
        /// Longest token GetArgv accepts; it also keeps A2WFLOAT at eight digits, well inside int
        /// range.
        /// </summary>
        private const int MAXARGV = 8;
        /// <summary>
        /// File references f0 to f19 are accepted; GetValue rejects larger numbers.
        /// </summary>
        private const int MAXPREFILE = 20;

        // PCode.Code
        private const byte CMD_END = 0xe4;
        /// <summary>
        /// High-byte categories of argument codes; CheckCode compares them with the slot's syntax
        /// letter, while only the low byte reaches the program.
        /// </summary>
        private const byte CMD_FILE = 0xfe;
        private const byte CMD_VAR = 0xfd;
        private const byte CMD_OPE = 0xfc;
        private const byte CMD_CMP = 0xfb;
        /// <summary>
        /// Command bytes of for and next, equal to their table entries; Compile checks their
        /// nesting.
        /// </summary>
        private const byte CMD_FOR = 0xf2;
        private const byte CMD_NEXT = 0xf3;
        /// <summary>
        /// Written after each assignment or add/subtract line; PreCompile's length already counts
        /// it.
        /// </summary>
        private const byte CMD_DLM = 0xf4;

        // PCode.Code(CMD_CMP)
        private const byte CMD_SUBST = 0xfb;

        // PCode.Code(CMD_OPE)
        private const byte CMD_ADDSUB = 0xfc;

        // PCode.Code(CMD_CMP)
        private const byte CMD_GREATER = 0x9a;
        private const byte CMD_LESS = 0x9b;
        private const byte CMD_EQUAL = 0x9c;

        // プリプログラムコード
        private const byte CMD_VIAL = 0xc2;
        private const byte CMD_R101 = 0x8d;
        private const byte CMD_R102 = 0x8e;
        private const byte CMD_R103 = 0x8f;
        private const byte CMD_DIL = 0xb4;

        // if 〜 if/else
        private const byte CMD_IF = 0xf1;
        private const byte CMD_ELSEIF = 0xf6;
        private const byte CMD_ELSE = 0xf7;
        private const byte CMD_ENDIF = 0xf8;

        // 数値
        private const byte CMD_x1 = 0xfd;
        /// <summary>
        /// With CMD_x1 above, these scale codes mark a constant whose stored value is the number
        /// times 1, 10 or 100; e.g. 12.5 becomes 125 with CMD_x10. CMD_x1 equals CMD_VAR, but a
        /// constant's code has high byte 0 and a variable's has 0xfd, so the two stay apart.
        /// </summary>
        private const byte CMD_x10 = 0xfa;
        private const byte CMD_x100 = 0xf5;

        // プログラムの終了
        private static readonly string ENDOFPROG = "end";

        // 代入演算命令
        private static readonly string SUBST = "\n?=";

        // 加減算命令
        private static readonly string ADDSUB = "\n?+-";

        // プリプログラムのシンタックス
        private class PreCmd {
            /// <summary>
            /// Cmd is the byte emitted for the command, Cnt the number of argument slots the line
            /// must end with, and Syntax holds one letter per slot. Len is replaced, as PreCompile
            /// recomputes it from the parsed arguments.
            /// </summary>
            public byte Cmd;
            public Int16 Len;
            public Int16 Cnt;
            public string Syntax;
            public PreCmd(byte cmd, Int16 len, Int16 cnt, string syntax) {
                Cmd = cmd;
                Len = len;
                Cnt = cnt;
                Syntax = syntax;
            }
        }

        private static Dictionary<string, PreCmd> _cmdTbl;

        // プリプログラムのシンタックス設定
        static PreProg() {
            // Syntax letters as GetConstant and GetValue read them: C, 1, B, F, J, W reject
            // decimals; E takes one decimal and scales an integer by 10; D and 2 allow one
            // decimal, X and 3 two; v demands a variable and j a file reference; 1 to 3 limit
            // variables to a0–a7. '=', '?' and 'o' mark slots a sign fills, which never reach
            // GetValue.
            _cmdTbl = new Dictionary<string, PreCmd>();
            _cmdTbl.Add("sn", new PreCmd(128, 1, 0, "=CoC"));
            _cmdTbl.Add("iv", new PreCmd(129, 1, 0, "=DoD"));
            _cmdTbl.Add("rv", new PreCmd(130, 1, 0, "=CoC"));
            _cmdTbl.Add("ns", new PreCmd(131, 1, 0, "=CoC"));
            _cmdTbl.Add("ss", new PreCmd(132, 1, 0, "=DoD"));
            _cmdTbl.Add("rs", new PreCmd(133, 1, 0, "=CoC"));
            _cmdTbl.Add("rn", new PreCmd(134, 1, 0, "=CoC"));
            _cmdTbl.Add("rc", new PreCmd(135, 1, 0, "=CoC"));
            _cmdTbl.Add("ev", new PreCmd(136, 1, 0, "=CoC"));
            _cmdTbl.Add("av", new PreCmd(137, 1, 0, "=EoE"));
            _cmdTbl.Add("ds", new PreCmd(138, 1, 0, "=EoE"));
            _cmdTbl.Add("ff", new PreCmd(139, 1, 0, "=EoE"));
            _cmdTbl.Add("mv", new PreCmd(141, 1, 0, "=CoC"));
            _cmdTbl.Add("a0", new PreCmd(144, 1, 0, null));
            _cmdTbl.Add("a1", new PreCmd(145, 1, 0, null));
            _cmdTbl.Add("a2", new PreCmd(146, 1, 0, null));
            _cmdTbl.Add("a3", new PreCmd(147, 1, 0, null));
            _cmdTbl.Add("a4", new PreCmd(148, 1, 0, null));
            _cmdTbl.Add("a5", new PreCmd(149, 1, 0, null));
            _cmdTbl.Add("a6", new PreCmd(150, 1, 0, null));
            _cmdTbl.Add("a7", new PreCmd(151, 1, 0, null));
            _cmdTbl.Add("+", new PreCmd(152, 1, 0, null));
            _cmdTbl.Add("-", new PreCmd(153, 1, 0, null));
            _cmdTbl.Add("*", new PreCmd(157, 1, 0, null));
            _cmdTbl.Add(">", new PreCmd(154, 1, 0, null));
            _cmdTbl.Add("<", new PreCmd(155, 1, 0, null));
            _cmdTbl.Add("=", new PreCmd(156, 1, 0, null));
            _cmdTbl.Add("purge.rp", new PreCmd(160, 7, 2, "CC"));
            _cmdTbl.Add("aspir", new PreCmd(162, 7, 2, "DE"));
            _cmdTbl.Add("disp", new PreCmd(163, 7, 2, "DE"));
            _cmdTbl.Add("air.a", new PreCmd(164, 7, 2, "DE"));
            _cmdTbl.Add("vial.n", new PreCmd(166, 7, 2, "CC"));
            _cmdTbl.Add("purge.ml", new PreCmd(167, 7, 2, "CC"));
            _cmdTbl.Add("n.strk", new PreCmd(192, 4, 1, "C"));
            _cmdTbl.Add("wait", new PreCmd(193, 4, 1, "E"));
            _cmdTbl.Add("goto", new PreCmd(195, 4, 1, "J"));
            _cmdTbl.Add("wait.sec", new PreCmd(197, 4, 1, "2"));
            _cmdTbl.Add("wait.rt", new PreCmd(198, 4, 1, "3"));
            _cmdTbl.Add("call", new PreCmd(208, 4, 1, "j"));
            _cmdTbl.Add("event", new PreCmd(209, 4, 1, "1"));
            _cmdTbl.Add("inj.p", new PreCmd(224, 1, 0, null));
            _cmdTbl.Add("home", new PreCmd(225, 1, 0, null));
            _cmdTbl.Add("v.inj", new PreCmd(226, 1, 0, null));
            _cmdTbl.Add("v.load", new PreCmd(227, 1, 0, null));
            _cmdTbl.Add(ENDOFPROG, new PreCmd(228, 1, 0, null));
            _cmdTbl.Add("s.inj", new PreCmd(229, 1, 0, null));
            _cmdTbl.Add("i.rinse", new PreCmd(230, 1, 0, null));
            _cmdTbl.Add("d.rinse", new PreCmd(231, 1, 0, null));
            _cmdTbl.Add("f.rinse", new PreCmd(232, 1, 0, null));
            _cmdTbl.Add("start", new PreCmd(233, 1, 0, null));
            _cmdTbl.Add("n.drain", new PreCmd(235, 1, 0, null));
            _cmdTbl.Add("mix", new PreCmd(178, 16, 5, "CCCCC"));
            _cmdTbl.Add("apport", new PreCmd(179, 16, 6, "CCCCDE"));
            _cmdTbl.Add("dil", new PreCmd(180, 16, 5, "CCCCC"));
            _cmdTbl.Add("apport2", new PreCmd(181, 16, 6, "CCCCDE"));
            // Value, comparison, value; a two-character comparison such as >= raises Cnt to 4,
            // which is why the syntax has four letters.
            _cmdTbl.Add("if", new PreCmd(241, 5, 3, "X?XX"));
            _cmdTbl.Add("else.if", new PreCmd(246, 5, 3, "X?XX"));
            _cmdTbl.Add("else", new PreCmd(247, 1, 0, null));
            _cmdTbl.Add("endif", new PreCmd(248, 1, 0, null));
            _cmdTbl.Add("for", new PreCmd(242, 6, 4, "v=11"));
            _cmdTbl.Add("next", new PreCmd(243, 2, 1, "v"));
            // These keys start with a newline, which GetArgv never puts in a token, so the text
            // cannot name them; PreCompile looks them up when it rewrites a variable assignment.
            _cmdTbl.Add(SUBST, new PreCmd(251, 6, 3, "v=X"));
            _cmdTbl.Add(ADDSUB, new PreCmd(252, 8, 5, "v=voX"));
        }

        /// <summary>
        /// Working record for one line: FindCmd fills the command fields and PreCompile fills Code
        /// and Value per slot. Compile reuses one instance for every line and FindCmd does not
        /// clear Code or Value, so only the first Cnt slots hold the current line.
        /// </summary>
        private class PCode {
            public const int MAXNCODE = 6;
            public byte Cmd;
            public Int16 Len;
            public Int16 Cnt;
            public string Syntax;
            public UInt16[] Code;
            /// <summary>
            /// Scaled constant or file number for the slot; not set for variables and signs.
            /// </summary>
            public UInt16[] Value;
            public PCode() {
                Cmd = 0;
                Len = 0;
                Cnt = 0;
                Syntax = null;
                Code = new UInt16[MAXNCODE];
                Value = new UInt16[MAXNCODE];
            }
        }

        /// <summary>
        /// E.g. MAKECODE(CMD_VAR, 145) for a1 gives 0xFD91.
        /// </summary>
        private static UInt16 MAKECODE(int hibyte, int lobyte) {
            return (UInt16)((hibyte << 8) | (lobyte));
        }
        private static byte HIBYTE(UInt16 code) {
            return (byte)((code >> 8) & 0xff);
        }
        private static byte LOBYTE(UInt16 code) {
            return (byte)((code) & 0xff);
        }

        // Convert argv to unsigned data
        //  argv: [IN ] ARGV
        //  yalue:[OUT]
        private static int A2WFLOAT(string pszArgv, out int plValue, out int plDecimal) {
            // Reads digits with at most one '.', giving the digits as one integer and the count of
            // digits after the point: "12.5" gives 125 and 1. A second point is a syntax error,
            // any other character returns 1 (not a number), and a result over 65535 is an invalid
            // value. An empty string yields 0 without error.
            int result;
            int itemp = 0;

            bool bpoint = false;
            bool bconst = false;
            plValue = 0;
            plDecimal = 0;

            var menumerator = pszArgv.GetEnumerator();
            while (menumerator.MoveNext()) {
                char c = menumerator.Current;
                if (c == '.') {
                    if (bpoint) {
                        return CRError.CBM_E_INVALIDSYNTAX;
                    } else {
                        bpoint = true;
                    }
                } else if (c >= '0' && c <= '9') {
                    bconst = true;
                    itemp = (10 * itemp + (c - '0'));
                    if (bpoint) {
                        plDecimal = plDecimal + 1;
                    }
                } else {
                    if (bconst && c == '\0') {
                        break;
                    }
                    return 1;
                }
            }

            if (itemp > 65535) {
                result = CRError.CBM_E_INVALIDVALUE;
            } else {
                result = 0;
                plValue = itemp;
            }

            return result;
        }

        // Remove blank
        private static void SkipBlank(System.CharEnumerator ppText) {
            // Stops at the first non-blank; the NUL that Compile appends means one always exists.
            while (ppText.Current == ' ' || ppText.Current == '\t') {
                if (!ppText.MoveNext()) { break; }
            }
        }

        // Check End Of Text
        private static bool IsEndOfText(System.CharEnumerator ppText) {
            // At a line break it consumes the whole run of CR and LF so the next line starts at
            // its first character; at the NUL it leaves the position as is so Compile's loop sees
            // it.
            SkipBlank(ppText);
            switch (ppText.Current) {
            case '\0':
                return true;
            case '\n':
            case '\r':
                do {
                    if (!ppText.MoveNext()) { return true; }
                } while ((ppText.Current == '\r') || (ppText.Current == '\n'));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Appends one token to cArgv, stopping at a blank, sign, comma, line break or NUL; '.' is
        /// not a stop, so purge.rp and 12.5 are single tokens. Fails on an empty token or one
        /// longer than dwSize, with the characters read still consumed. Lowercasing makes names
        /// case-insensitive.
        /// </summary>
        private static bool GetArgv(System.CharEnumerator ppText, ref string cArgv, UInt32 dwSize) {
            UInt32 nCount = 0;
            SkipBlank(ppText);
            for (char c = ppText.Current; c != ' ' && c != '\t' && c != '+' && c != '-' && c != '*' && c != '>' && c != '<' && c != '=' && c != ',' && c != '\r' && c != '\n' && c != '\0'; c = ppText.Current) {
                cArgv += c;
                nCount++;
                if (!ppText.MoveNext()) { break; }
            }
            if (nCount == 0 || nCount > dwSize) {
                return false;
            }
            cArgv = cArgv.ToLower();
            return true;
        }

        /// <summary>
        /// Copies the table entry into ppc without touching Code or Value.
        /// </summary>
        private static bool FindCmd(string cAlias, PCode ppc) {
            PreCmd p;
            if (_cmdTbl.TryGetValue(cAlias, out p)) {
                ppc.Cmd = p.Cmd;
                ppc.Len = p.Len;
                ppc.Cnt = p.Cnt;
                ppc.Syntax = p.Syntax;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Table byte for a one-character sign, 0 if the character has no entry.
        /// </summary>
        private static byte GetCmd(char c) {
            string s = new string(c, 1);

            PreCmd p;
            if (_cmdTbl.TryGetValue(s, out p)) {
                return p.Cmd;
            }
            return 0;
        }

        // Get constant value
        private static int GetConstant(string pszArgv, char c, out UInt16 pwCode, out UInt16 pwValue) {
            // Checks the parsed number against syntax letter c and turns it into a scale code and
            // scaled value. With c 'E', "3" becomes 30 with CMD_x10, "3.5" becomes 35 with CMD_x10
            // and "3.25" is an invalid value. Letters not listed return 1, so GetValue treats the
            // argument as not a constant.
            pwCode = 0;
            pwValue = 0;
            int lvalue, ldecimal, lresult;

            lresult = A2WFLOAT(pszArgv, out lvalue, out ldecimal);
            if (lresult != 0) {
                return lresult;
                }

            switch (c) {
            case '1':
            case 'B':
            case 'C':
            case 'F':
            case 'J':
            case 'W':
            case 'b':
            case 'c':
            case 'f':
            case 'j':
            case 'w':
                if (ldecimal != 0) {
                    return CRError.CBM_E_INVALIDSYNTAX;
                }
                break;
            case 'E':
            case 'e':
                if (ldecimal == 0) {
                    lvalue *= 10;
                    ldecimal = 1;

                    if (65535 < lvalue) {
                        return CRError.CBM_E_INVALIDVALUE;
                    }
                } else if (1 != ldecimal) {
                    return CRError.CBM_E_INVALIDVALUE;
                }
                break;
            case '2':
            case 'D':
                if (ldecimal != 0 && 1 != ldecimal) {
                    return CRError.CBM_E_INVALIDVALUE;
                }
                break;
            case '3':
            case 'X':
            case 'x':
                if (2 < ldecimal) {
                    return CRError.CBM_E_INVALIDVALUE;
                }
                break;
            default:
                return 1;
            }

            // Every accepted letter leaves at most two decimals, so one of these cases always sets
            // pwCode.
            switch (ldecimal) {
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
            pwValue = (UInt16)lvalue;

            return 0;
        }

        /// <summary>
        /// Number of decimals a scale code stands for; 0 for CMD_x1 or any other code.
        /// </summary>
        private static int GetDecimal(UInt16 byCode) {
            int dwDecimal = 0;
            if (CMD_x10 == byCode) {
                dwDecimal = 1;
            } else if (CMD_x100 == byCode) {
                dwDecimal = 2;
            }
            return dwDecimal;
        }

        /// <summary>
        /// Undoes the scaling: (CMD_x10, 125) gives 12.5; any other code is taken as unscaled.
        /// </summary>
        private static float WtoF(UInt16 byCode, UInt16 wValue) {
            float fValue = wValue;
            if (CMD_x10 == byCode) {
                fValue /= 10.0f;
            } else if (CMD_x100 == byCode) {
                fValue /= 100.0f;
            }
            return fValue;
        }

        private static bool IsIF(UInt16 byCmd) {
            if (byCmd == CMD_IF || byCmd == CMD_ELSEIF) { return true; }
            return false;
        }

        private static bool IsVariable(UInt16 byCmd) {
            // Variables are the command bytes 128–139 and 141 plus a0–a7 (144–151); PreCompile
            // treats a line that starts with one as an assignment.
            if ((byCmd >= 128 && byCmd <= 139) || byCmd == 141) {
                return true;
            }

            if (IsA0toA7(byCmd)) { return true; }

            return false;
        }

        private static bool IsA0toA7(UInt16 byCmd) {
            if (byCmd < 144 || byCmd > 151) { return false; }
            return true;
        }

        private static bool IsConstant(byte byCode) {
            // Called with a code's low byte: true for the scale codes and file references, the
            // codes followed by a 2-byte value. A variable's low byte is 128–151 and a sign's
            // 152–157, so neither matches.
            if (CMD_FILE == byCode || CMD_x1 == byCode || CMD_x10 == byCode || CMD_x100 == byCode) { return true; }
            return false;
        }

        // Choose value code and value
        private static int GetValue(System.CharEnumerator ppText, char c, out UInt16 pwCode, out UInt16 pwValue) {
            // Tries the token as a variable, then as a constant of the kind c names, then as 'f'
            // plus a file number. For c 'j' the constant try is skipped, and CheckCode later
            // refuses a variable there, so only a file reference remains. E.g. "f3" for goto ('J')
            // fails as a constant with 1, then yields code 0xFEFE and value 3.
            pwCode = 0;
            pwValue = 0;
            int lresult;
            string pszArgv = string.Empty;
            // A separate record so the lookup does not overwrite the line's PCode.
            PCode ppc = new PCode();

            SkipBlank(ppText);

            if (!GetArgv(ppText, ref pszArgv, MAXARGV)) {
                return CRError.CBM_E_INVALIDSYNTAX;
            }

            if (FindCmd(pszArgv, ppc) && IsVariable(ppc.Cmd)) {
                if (c == '1' || c == '2' || c == '3') {
                    if (!IsA0toA7(ppc.Cmd)) {
                        return CRError.CBM_E_INVALIDSYNTAX;
                    }
                }
                pwCode = PreProg.MAKECODE(CMD_VAR, ppc.Cmd);
                return 0;
            }
            if (c != 'j') {
                lresult = GetConstant(pszArgv, c, out pwCode, out pwValue);
                // 1 means not a number, so the file form is tried; 0 or any other code ends the
                // search.
                if (1 != lresult) {
                    return lresult;
                }
            }

            if (pszArgv[0] == 'f') {
                lresult = GetConstant(pszArgv.Substring(1), c, out pwCode, out pwValue);
                if (lresult == 0) {
                    if (pwValue < MAXPREFILE) {
                        pwCode = PreProg.MAKECODE(CMD_FILE, CMD_FILE);
                        return 0;
                    } else {
                        return CRError.CBM_E_INVALIDVALUE;
                    }
                } else if (1 != lresult) {
                    return lresult;
                }
            }

            return CRError.CBM_E_INVALIDSYNTAX;
        }

        /// <summary>
        /// Second pass over the slots: file references only in j or J slots, variables only in
        /// slots whose letter allows them, operators only in 'o' slots. Constants and comparison
        /// signs pass unchecked, and the loop stops at the first failure.
        /// </summary>
        private int CheckCode(PCode ppc) {
            int dwResult = 0;

            // Check argument variable
            for (Int16 i = 0; i < ppc.Cnt && dwResult == 0; i++) {
                char c = ppc.Syntax[i];
                UInt16 wCode = ppc.Code[i];

                switch (HIBYTE(wCode)) {
                case CMD_FILE:
                    switch (c) {
                    case 'j':
                    case 'J':
                        break;

                    default:
                        dwResult = CRError.CBM_E_INVALIDSYNTAX;
                        break;
                    }
                    break;
                case CMD_VAR:
                    switch (c) {
                    case 'v':
                        break;

                    case 'C':
                    case 'D':
                    case 'E':
                    case 'X':
                        break;

                    case '1':
                    case '2':
                    case '3':
                        break;

                    default:
                        dwResult = CRError.CBM_E_INVALIDSYNTAX;
                        break;
                    }
                    break;
                case CMD_OPE:
                    if (c != 'o') {
                        dwResult = CRError.CBM_E_INVALIDSYNTAX;
                    }
                    break;
                }
            }
            return dwResult;
        }

        /// <summary>
        /// Parses one line into ppc and leaves the enumerator at the start of the next line. Signs
        /// fill a slot directly; every other slot is a value read by GetValue with that slot's
        /// syntax letter. Arguments may be separated by blanks or by commas.
        /// </summary>
        private int PreCompile(System.CharEnumerator ppText, PCode ppc) {
            Int16 nCount;
            string cArgv = string.Empty;
            char cValue;
            int lResult;

            if (!GetArgv(ppText, ref cArgv, MAXARGV)) {
                return CRError.CBM_E_INVALIDFUNC;
            }
            if (!FindCmd(cArgv, ppc)) {
                return CRError.CBM_E_INVALIDFUNC;
            }

            // continue still advances nCount, so every sign takes a slot of its own.
            for (nCount = 0; !IsEndOfText(ppText); nCount++) {
                if (nCount >= PCode.MAXNCODE) {
                    return CRError.CBM_E_INVALIDSYNTAX;
                }
                switch (ppText.Current) {
                case '*':
                case '+':
                case '-':
                    ppc.Code[nCount] = PreProg.MAKECODE(CMD_OPE, GetCmd(ppText.Current));
                    ppText.MoveNext();
                    continue;

                case '<':
                case '>':
                    ppc.Code[nCount] = PreProg.MAKECODE(CMD_CMP, GetCmd(ppText.Current));
                    ppText.MoveNext();
                    // In if and else.if a comparison must be the second slot, between two values.
                    if (IsIF(ppc.Cmd) && nCount != 1) {
                        return CRError.CBM_E_INVALIDSYNTAX;
                    }
                    continue;

                case '=':
                    ppc.Code[nCount] = PreProg.MAKECODE(CMD_CMP, GetCmd(ppText.Current));
                    ppText.MoveNext();
                    // For >= or <=, a '=' in slot 2 right after < or > joins the comparison and
                    // Cnt grows to 4 so the count check passes; after another '=' the line fails.
                    if (IsIF(ppc.Cmd) && nCount == 2) {
                        if (HIBYTE(ppc.Code[1]) == CMD_CMP && LOBYTE(ppc.Code[1]) != CMD_EQUAL) {
                            ppc.Cnt++;
                            continue;
                        }
                        return CRError.CBM_E_INVALIDSYNTAX;
                    }
                    continue;

                case ',':
                    // A comma cannot open the argument list; after it the case falls through to
                    // read a value.
                    if (nCount == 0) { return CRError.CBM_E_INVALIDSYNTAX; }
                    ppText.MoveNext();
                    break;
                }

                if (ppc.Syntax != null) {
                    if (nCount < ppc.Syntax.Length) {
                        cValue = ppc.Syntax[nCount];
                    } else {
                        return CRError.CBM_E_INVALIDSYNTAX;
                    }
                } else if (IsVariable(ppc.Cmd)) {
                    // a0–a7 have no syntax, so their values use 'x': a constant with up to two
                    // decimals, or a variable.
                    cValue = 'x';
                } else {
                    cValue = '\0';
                }
                lResult = GetValue(ppText, cValue, out ppc.Code[nCount], out ppc.Value[nCount]);
                if (0 != lResult) { return lResult; }
            }

            ppc.Len = 1;
            // A line that starts with a variable is an assignment. With 2 slots (= value) it
            // becomes SUBST, with 4 (= value op value) ADDSUB: slots shift right and slot 0
            // becomes the target. E.g. "a0 = a1 + 5" turns into a0, =, a1, +, 5, matching "v=voX".
            // Len starts at 2 to count the CMD_DLM byte Compile appends.
            if (IsVariable(ppc.Cmd)) {
                if (nCount == 0) {
                    return CRError.CBM_E_INVALIDSYNTAX;
                }
                if (nCount == 2 || nCount == 4) {
                    for (Int16 i = nCount; i > 0; i--) {
                        ppc.Code[i] = ppc.Code[i - 1];
                        ppc.Value[i] = ppc.Value[i - 1];
                    }
                    ppc.Code[0] = PreProg.MAKECODE(CMD_VAR, ppc.Cmd);
                    cArgv = (nCount == 2) ? SUBST : ADDSUB;
                    FindCmd(cArgv, ppc);
                    nCount++;
                    ppc.Len = 2;
                }
            }

            // Any other count, including 1 or 3 slots after a variable, fails here.
            if (nCount != ppc.Cnt) {
                return CRError.CBM_E_INVALIDSYNTAX;
            }

            // Each slot emits one byte, constants and file references two more; e.g. "for a0=1,10"
            // gives 1 + 1 + 1 + 3 + 3 = 9 bytes.
            for (Int16 i = 0; i < nCount; i++) {
                if (IsConstant((byte)ppc.Code[i])) {
                    ppc.Len += 3;
                } else {
                    ppc.Len += 1;
                }
            }
            return CheckCode(ppc);
        }

        // Compile
        public int Compile(string pText, byte[] pProg, int lSize, out int pActual, out int plLine) {
            // Compiles pText into pProg, at most lSize bytes, returning 0 or an error code.
            // pActual gets the bytes written and plLine the lines compiled; on an error inside the
            // loop plLine is the zero-based index of the failing line. The nesting checks for
            // next, else.if, else and endif apply only from the second line on.
            int result = 0;
            int index = 0;
            Int16 i;
            PCode ppc = new PCode();
            Int16 nForCount = 0;
            // Stack of the loop-variable bytes of open for lines, at most 15 deep.
            Byte[] Values = new Byte[15];
            bool blStaticValue;
            bool blEOP = false;
            // cStat is the open if-block state, 0 when none, and lspLine the line of its last if,
            // else.if or else, used to require a line inside each branch.
            byte cStat = (byte)0;
            long lspLine = (long)0;

            pActual = 0;
            plLine = 0;

            // The appended NUL gives every scanner a final non-blank stop, so the enumerator never
            // runs past the end.
            pText = pText + "\0";
            var ppText = pText.GetEnumerator();
            ppText.MoveNext();
            while (ppText.Current != '\0') {
                result = this.PreCompile(ppText, ppc);
                if (result != 0) { break; }
                // Checked with PreCompile's Len before any byte is written, so pProg must hold at
                // least lSize bytes.
                if ((pActual + ppc.Len) > (int)lSize) { result = CRError.CBM_E_MEMORYOVER; break; }
                pProg[index++] = ppc.Cmd;
                bool putCode = true;
                // for and next write their own bytes; other commands use the shared emit below.
                switch (ppc.Cmd) {
                case CMD_FOR:
                    putCode = false;
                    if (nForCount >= 15) { return CRError.CBM_E_PRENESTTOODEEP; }

                    // Pushes the loop variable so next can be matched against it.
                    Values[nForCount++] = PreProg.LOBYTE(ppc.Code[0]);
                    pProg[index++] = PreProg.LOBYTE(ppc.Code[0]);
                    pProg[index++] = PreProg.LOBYTE(ppc.Code[1]);
                    blStaticValue = true;
                    for (i = 2; i <= 3; i++) {
                        pProg[index++] = PreProg.LOBYTE(ppc.Code[i]);
                        if (PreProg.IsConstant((byte)ppc.Code[i])) {
                            pProg[index++] = PreProg.HIBYTE(ppc.Value[i]);
                            pProg[index++] = PreProg.LOBYTE(ppc.Value[i]);
                        } else {
                            blStaticValue = false;
                        }
                    }
                    // Both bounds use syntax '1', which rejects decimals, so raw values compare
                    // directly; "for a0=10,1" fails.
                    if (blStaticValue && (ppc.Value[2] > ppc.Value[3])) {
                        return CRError.CBM_E_INVALIDVALUE;
                    }
                    break;

                case CMD_NEXT:
                    putCode = false;
                    if (plLine > 0) {
                        if (nForCount <= 0) { return CRError.CBM_E_PRENESTMISMATCH; }
                        // next must name the variable of the innermost open for.
                        if (Values[--nForCount] != PreProg.LOBYTE(ppc.Code[0])) {
                            return CRError.CBM_E_PRENESTMISMATCH;
                        }
                    }
                    pProg[index++] = PreProg.LOBYTE(ppc.Code[0]);
                    break;

                case CMD_IF:
                    // if blocks do not nest; a new if needs the previous one closed by endif.
                    if (cStat != 0) { return CRError.CBM_E_INVALIDSYNTAX; }
                    cStat = ppc.Cmd;
                    lspLine = plLine;
                    break;

                case CMD_ELSEIF:
                    if (plLine > 0) {
                        if ((cStat != CMD_IF) || ((plLine - lspLine) <= 1)) { return CRError.CBM_E_INVALIDSYNTAX; }
                        cStat = CMD_IF;
                        lspLine = plLine;
                    }
                    break;

                case CMD_ELSE:
                    if (plLine > 0) {
                        if ((cStat != CMD_IF) && (cStat != CMD_ELSEIF)) { return CRError.CBM_E_INVALIDSYNTAX; }
                        if ((plLine - lspLine) <= 1) { return CRError.CBM_E_INVALIDSYNTAX; }
                        // After else only endif is accepted.
                        cStat = ppc.Cmd;
                        lspLine = plLine;
                    }
                    break;

                case CMD_ENDIF:
                    if (plLine > 0) {
                        switch (cStat) {
                        case PreProg.CMD_IF:
                        case PreProg.CMD_ELSEIF:
                        case PreProg.CMD_ELSE:
                            break;
                        default:
                            return CRError.CBM_E_INVALIDSYNTAX;
                        }
                        // endif also needs a line in the last branch, then clears the state.
                        if ((plLine - lspLine) <= 1) { return CRError.CBM_E_INVALIDSYNTAX; }
                        cStat = (byte)0;
                        lspLine = plLine;
                    }
                    break;

                default:
                    break;
                }
                if (putCode) {
                    // Low byte of each slot, then for constants and file references the value high
                    // byte first: 300 writes 0x01 0x2C.
                    for (i = 0; i < ppc.Cnt; i++) {
                        pProg[index++] = PreProg.LOBYTE(ppc.Code[i]);
                        if (PreProg.IsConstant((byte)ppc.Code[i])) {
                            pProg[index++] = PreProg.HIBYTE(ppc.Value[i]);
                            pProg[index++] = PreProg.LOBYTE(ppc.Value[i]);
                        }
                    }
                    if (CMD_SUBST == ppc.Cmd || CMD_ADDSUB == ppc.Cmd) {
                        // 行末判別用
                        pProg[index++] = PreProg.CMD_DLM;
                    }
                }
                // Advances by Len, which PreCompile matched to the bytes just written.
                pActual += ppc.Len;
                plLine++;
                if (ppc.Cmd == CMD_END) {
                    blEOP = true;
                    break;
                }
            }

            // An if still open at the end is an error, as is a for without next below.
            if ((plLine > 1) && (cStat != 0)) {
                return CRError.CBM_E_INVALIDSYNTAX;
            }

            if ((result == 0) && (nForCount > 0) && (plLine > 1)) {
                return CRError.CBM_E_PRENESTMISMATCH;
            }

            // If the text ended without end and the output reached lSize, this counts as overflow
            // and plLine steps back to the last compiled line.
            if ((result == 0) && (!blEOP) && (pActual >= lSize)) {
                plLine--;
                return CRError.CBM_E_MEMORYOVER; // error - Program file is overflow
            }

            return result;

        }   // Compile 
    }
}
