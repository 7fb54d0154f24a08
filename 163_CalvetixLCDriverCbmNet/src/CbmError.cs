/*
 * Turns numeric module error codes into a type, a unit and message text using two tables built
 * once in the static constructor from XML resources. Each table is first filled from a copy of its
 * resource requested with the invariant culture, which supplies both the message and the invariant
 * message; a second copy read through the MessageString property then replaces only the message of
 * codes already present. The plain getters use _errorDict and the _LC2030 variants use
 * _errorDict_LC2030, and unknown codes fall back to -1, 0 or an undefined-error text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using Calvetix.LCDriver.CbmNet.Resources;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CbmNet
{
    public class CbmError
    {
        /// <summary>
        /// One table entry; Message may be replaced by text from the second resource copy, while
        /// InvariantMessage keeps the invariant-culture text.
        /// </summary>
        class ErrorDef
        {
            public int Type
            {
                get;
                set;
            }

            public int Code
            {
                get;
                set;
            }

            public int Unit
            {
                get;
                set;
            }

            public string Message
            {
                get;
                set;
            }

            public string InvariantMessage
            {
                get;
                set;
            }

        };


        //-----------------------------------------
        //	G[R[h
        //-----------------------------------------
        public const int ERRORCODE_CBMERROR = 0;					//	X绶ʒmG[
        public const int ERRORCODE_INSTREMOTE = 1;					//	Xݒȋ@I
        public const int ERRORCODE_INSTLOCAL = 2;					//	XݒI
        public const int ERRORCODE_LINKERROR = 3;					//	XݐfG[
        public const int ERRORCODE_UNCONFIGUREDUNIT = 4;			//	X݂łȂexbg
        public const int ERRORCODE_UNITNOTPRESENT = 5;				//	XݸI(Ly܂݂ꂽ܂f)
        public const int ERRORCODE_PROGRAM_OVER_STOPTIME = 6;		//  XOvCXXgbvōXgbv܂
        public const int ERRORCODE_MONITOR_TRACE_DATA_PURGED = 7;	// 	Plotre݈ȑOɃf[^ޔ
        public const int ERRORCODE_RACKMISMATCH = 8;				//	}LXg̋@픭݂Ă܂B

		public const int ERRORCODE_UNCONFIGUREDPDA = 9;				//	X݂łȂPDA
		public const int ERRORCODE_UNITNOTPRESENTPDA = 10;			//	XݸIPDA(Ly܂݂ꂽ܂f)

		public const int ERRORCODE_PDAERROR = 11;					//	PDA̓ʐMG[

		/// <summary>
		/// Negative codes form a separate group; IsError treats them as non-errors.
		/// </summary>
		public const int ERRORCODE_SYSTEMCHECK_STARTED	 = -1;				//	']ȑuJnĂ܂
		public const int ERRORCODE_SYSTEMCHECK_ABORTED_BYERROR = -2;		//	']ȑuG[ɂ璆f܂
		public const int ERRORCODE_SYSTEMCHECK_FINISHED = -3;				//	']ȑusɏI܂f[^ۑĂ܂
		public const int ERRORCODE_SYSTEMCHECK_STOPPED	 = -4;				//	']ȑu~܂
		public const int ERRORCODE_AUTOPURGE_STARTED	 = -5;				//	Auto Purgès܂
		public const int ERRORCODE_AUTOPURGE_ABORTED_BYERROR = -6;				//	G[ɂAuto Purge codeI܂
		public const int ERRORCODE_AUTOPURGE_FINISHED	 = -7;				//	Auto Purgesɏ܂
		public const int ERRORCODE_AUTOPURGE_CANCELED_ALL = -8;				//	Auto Purge MpbheifH[CO
		public const int ERRORCODE_AUTOPURGE_CANCELED_1ST_LINE = -9;				//	Auto Purge 1st interfaceŃfLbgbvzMA
		public const int ERRORCODE_AUTOPURGE_CANCELED_2ND_LINE = -10;				//	Auto Purge 2nd interfaceŃfLbgbvzMA
		public const int ERRORCODE_AUTOPURGE_CANCELED_3RD_LINE = -11;				//	Auto Purge 3rd interfaceŃfLbgbvzMA
        public const int ERRORCODE_AUTOPURGE_CANCELED_4TH_LINE = -12;				//	Auto Purge 4th interfaceŃfLbgbvzMA
        public const int ERRORCODE_AUTOPURGE_CANCELED_SAMPLER = -13;				//	Auto Purge SamplerŃfLbgbvzMA
        public const int ERRORCODE_AUTOPURGE_SKIPPED_ML = -14;					//	Auto purge SKIP (MLȂ)
        public const int ERRORCODE_AUTOPURGE_SKIPPED_PORT1_R0 = -15;				//	Auto purge SKIP (port1 position0՝P߂jɃfO
        public const int ERRORCODE_AUTOPURGE_SKIPPED_PORT1_R1 = -16;				//	Auto purge SKIP (port1 position1֖߂ɃfO
        public const int ERRORCODE_AUTOPURGE_SKIPPED_PORT1_R2 = -17;				//	Auto purge SKIP (port1 position2֖߂ɃfO
        public const int ERRORCODE_AUTOPURGE_SKIPPED_PORT2_R1 = -18;				//	Auto purge SKIP (port2 position1֖߂ɃfO
        public const int ERRORCODE_AUTOPURGE_SKIPPED_PORT2_R2 = -19;				//	Auto purge SKIP (port2 position2֖߂ɃfO
        public const int ERRORCODE_AUTOPURGE_SKIPPED_PORT3_R0 = -20;				//	Auto purge SKIP (port3 position0՝P߂jɃfO
		public const int ERRORCODE_AUTOPURGE_CANCELED_INITCONC = -21;				//	Auto Purge  INIT CONC˓r~܂
        public const int ERRORCODE_AUTOPURGE_CANCELED_WARMUP = -22;					//	Auto Purge WARM UP˓r~܂
        public const int ERRORCODE_AUTOPURGE_CANCELED_RID_A_AUTOPURGE = -23;
        public const int ERRORCODE_AUTOPURGE_CANCELED_RID_B_AUTOPURGE = -24;

		/// <summary>
		/// Values returned by GetErrorType; -1 is also the result for a code missing from the
		/// table.
		/// </summary>
		public const int ERRORTYPE_UNDEFINED	= -1;				// Ёʉ
		public const int ERRORTYPE_WARNING		= 0;				// x
		public const int ERRORTYPE_ERROR		= 1;				// G[
		public const int ERRORTYPE_FATAL		= 2;				// v{͂ȂǁAx𒴂G[

		/// <summary>
		/// Keyed by the code parsed from hexadecimal text in the resource; filled once by the
		/// static constructor and only read afterwards.
		/// </summary>
		private static Dictionary<int, ErrorDef> _errorDict;
        private static Dictionary<int, ErrorDef> _errorDict_LC2030;

		static CbmError()
		{
            _errorDict = new Dictionary<int, ErrorDef>();
            string xmlMessages = MessageString.ResourceManager.GetString("ERROR_MSG_XML", System.Globalization.CultureInfo.InvariantCulture);
            string xmlMessages_LC2030 = MessageString.ERROR_MSG_XML;

            ErrorList msg = null;
            ErrorList msg_LC2030 = null;
           
            StringReader sreader = new StringReader(xmlMessages);
            StringReader sreader_LC2030 = new StringReader(xmlMessages_LC2030);

            XmlSerializer serializer = new Serializers.ErrorList.ErrorListSerializer();
            // Both resources are parsed in one try with exceptions swallowed: if the first fails
            // both stay null and the table is empty, and if only the second fails the table holds
            // invariant text alone.
            try
            {
                msg = (ErrorList)serializer.Deserialize(sreader);
                msg_LC2030 = (ErrorList)serializer.Deserialize(sreader_LC2030);

            }
            catch (Exception)
            {
            }

            if (msg != null && msg.Error != null)
            {
                foreach (ErrorListError error in msg.Error)
                {
                    ErrorDef e = new ErrorDef();
                    e.Type = error.ErrorType;
                    // ErrorCode is hexadecimal text, so "1A2" becomes 418; a later entry with the
                    // same code overwrites an earlier one.
                    e.Code = Convert.ToInt32(error.ErrorCode, 16);
                    e.Unit = error.ErrorUnit;
                    e.Message = error.ErrorMsg;
                    e.InvariantMessage = error.ErrorMsg;
                    _errorDict[e.Code] = e;
                }
            }
            if (msg_LC2030 != null && msg_LC2030.Error != null)
            {
                foreach (ErrorListError error in msg_LC2030.Error)
                {
                    int code = Convert.ToInt32(error.ErrorCode, 16);
                    ErrorDef e;
                    // Only codes already loaded get a new message; codes found only in the second
                    // copy are ignored, and type and unit stay as the first pass set them.
                    if (_errorDict.TryGetValue(code , out e))
                    {
                        e.Message = error.ErrorMsg;
                    }
                }
            }

            // The second table is built last, after _errorDict is complete.
            LoadMessages_LC2030();
		}

        /// <summary>
        /// Same two-pass load as the static constructor, from the LC2030_ERROR_MSG_XML resource
        /// into _errorDict_LC2030; a parse failure leaves that table empty or invariant-only in the
        /// same way.
        /// </summary>
        static void LoadMessages_LC2030()
        {
            _errorDict_LC2030 = new Dictionary<int, ErrorDef>();

            string xmlMessages = MessageString.ResourceManager.GetString("LC2030_ERROR_MSG_XML", System.Globalization.CultureInfo.InvariantCulture);
            string xmlMessages_LC2030 = MessageString.LC2030_ERROR_MSG_XML;

            ErrorList msg = null;
            ErrorList msg_LC2030 = null;

            StringReader sreader = new StringReader(xmlMessages);
            StringReader sreader_LC2030 = new StringReader(xmlMessages_LC2030);

            XmlSerializer serializer = new Serializers.ErrorList.ErrorListSerializer();
            try
            {
                msg = (ErrorList)serializer.Deserialize(sreader);
                msg_LC2030 = (ErrorList)serializer.Deserialize(sreader_LC2030);

            }
            catch (Exception)
            {
            }

            if (msg != null && msg.Error != null)
            {
                foreach (ErrorListError error in msg.Error)
                {
                    ErrorDef e = new ErrorDef();
                    e.Type = error.ErrorType;
                    e.Code = Convert.ToInt32(error.ErrorCode, 16);
                    e.Unit = error.ErrorUnit;
                    e.Message = error.ErrorMsg;
                    e.InvariantMessage = error.ErrorMsg;
                    _errorDict_LC2030[e.Code] = e;

                }
            }
            if (msg_LC2030 != null && msg_LC2030.Error != null)
            {
                foreach (ErrorListError error in msg_LC2030.Error)
                {
                    int code = Convert.ToInt32(error.ErrorCode, 16);
                    ErrorDef e;
                    if (_errorDict_LC2030.TryGetValue(code, out e))
                    {
                        e.Message = error.ErrorMsg;
                    }
                }
            }

        }


        //モジュールエラーコードから属性を取得する
        public static int GetErrorType(int code)
		{
			ErrorDef def;
			// The type comes from the first pass; the second pass never changes it.
			if (_errorDict.TryGetValue(code, out def))
			{
				return def.Type;
			}
			return ERRORTYPE_UNDEFINED;
		}

        //モジュールエラーコードからエラーUnit名 (Module[0x00])を取得する
        public static int GetErrorUnit(int code)
        {
            ErrorDef def;
            if (_errorDict.TryGetValue(code, out def))
            {
                return def.Unit;
            }
            // Unknown codes give unit 0.
            return 0x00;
        }

        //モジュールエラーコードからエラーメッセージを取得する
        public static void GetErrorMessage(int code, out string message)
		{
			message = string.Empty;

			ErrorDef  def;
			if (_errorDict.TryGetValue(code, out def))
			{
				message = def.Message;
			}
			else
			{
				// Unknown codes yield the undefined-error text with the code in at least four hex
				// digits, e.g. 0x1A2 gives "[01A2].".
				message = string.Format("{0} [{1:X4}].", MessageString.UndefinedError, code);
			}
		}

        /// <summary>
        /// Prefixes the table message with the module name for errorUnit and the code, e.g.
        /// "&lt;module&gt;:0x01A2 - &lt;message&gt;"; the invariant text is built the same way from
        /// the invariant module name and message.
        /// </summary>
        public static void GetErrorMessage(int code, ErrorDetailData.ErrorModuleType errorUnit, out string message, out string invariantMessage)
        {
            // 秤エラーの場合のモジュール名を取得してくる
            string errModName = ErrorDetailData.CreateModuleText(errorUnit);

            // 不変の名前（システム制御等のコードでは、リソースマネージャーを使わない
            // ので、通信ソフトの場合も英語でアクセスする）
            string errModName_Invariant = ErrorDetailData.CreateModuleText_Invariant(errorUnit);

            message = string.Empty;
            invariantMessage = string.Empty;

            ErrorDef def;
            if (_errorDict.TryGetValue(code, out def))
            {
                message = def.Message;
                message = string.Format("{0}:0x{1:X4} - {2}", errModName, code, def.Message);

                invariantMessage = def.InvariantMessage;
                invariantMessage = string.Format("{0}:0x{1:X4} - {2}", errModName_Invariant, code, def.InvariantMessage);
            }
            else
            {
                // For unknown codes both outputs receive the same text built from
                // MessageString.UndefinedError.
                message = string.Format("{0} [{1:X4}].", MessageString.UndefinedError, code);
                invariantMessage = message;
            }
        }

        /// <summary>
        /// LC2030 モジュールエラーコードからエラーメッセージを取得する
        /// </summary>
        public static void GetErrorMessage_LC2030(int code, out string message)
        {
            message = string.Empty;

            ErrorDef def;
            // Looks only in _errorDict_LC2030, so codes listed only in the general resource fall
            // through to the undefined text here.
            if (_errorDict_LC2030.TryGetValue(code, out def))
            {
                message = def.Message;
            }
            else
            {
                message = string.Format("{0} [{1:X4}].", MessageString.UndefinedError, code);
            }
        }


        /// <summary>
        /// LC2030 
        /// </summary>
        public static void GetErrorMessage_LC2030(int code, ErrorDetailData.ErrorModuleType errorUnit, out string message, out string invariantMessage)
        {
            // 秤エラーの場合のモジュール名を取得してくる
            string errModName = ErrorDetailData.CreateModuleText(errorUnit);

            // 不変の名前（システム制御等のコードでは、リソースマネージャーを使わない
            // ので、通信ソフトの場合も英語でアクセスする）
            string errModName_Invariant = ErrorDetailData.CreateModuleText_Invariant(errorUnit);

            message = string.Empty;
            invariantMessage = string.Empty;

            ErrorDef def;
            // Same formatting as the four-argument GetErrorMessage, but looked up in
            // _errorDict_LC2030 only.
            if (_errorDict_LC2030.TryGetValue(code, out def))
            {
                message = def.Message;
                message = string.Format("{0}:0x{1:X4} - {2}", errModName, code, def.Message);

                invariantMessage = def.InvariantMessage;
                invariantMessage = string.Format("{0}:0x{1:X4} - {2}", errModName_Invariant, code, def.InvariantMessage);
            }
            else
            {
                message = string.Format("{0} [{1:X4}].", MessageString.UndefinedError, code);
                invariantMessage = message;
            }
        }

        /// <summary>
        /// True for any code of 0 or above: of the constants above, 0 to 11 count as errors and -1
        /// to -24 do not.
        /// </summary>
        public static bool IsError(int code)
        {
            return 0 <= code;
        }

    }
}
