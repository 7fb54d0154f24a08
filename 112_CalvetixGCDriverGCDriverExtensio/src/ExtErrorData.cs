/*
 * Holds one error or warning raised by a device-driver DLL as read-only values set once in the
 * constructor. Callers read the DLL id, the GUID, the type and its display text, the message text,
 * a hex-formatted error code (or an empty string when there is none) and a message key that
 * carries the DLL id as a prefix.
 */
using System;

using Calvetix.GCDriver.SupportedDevices;

namespace Calvetix.GCDriver.GCDriverExtension
{
    /// <summary>
    /// クライアントのディセーブル理由を表す構造体
    /// </summary>
    public class ExtErrorData
    {
        #region Public Enumerations
        /// <summary>
        /// エラーのタイプ
        /// </summary>
        public enum ExtErrorType
        {
            /// <summary>
            /// 警告
            /// </summary>
            Warning,

            /// <summary>
            /// エラー
            /// </summary>
            Error,

            /// <summary>
            /// 正常
            /// </summary>
            NoError
        }
        #endregion


        #region Private fields
        /// <summary>
        /// Set only by the constructor; no member changes any field afterwards, so an instance
        /// never changes once built.
        /// </summary>
        EDllID _dllID;
        int _errorCode;
        string _errorGUID = String.Empty;
        string _errorTypeDisplay = string.Empty;
        ExtErrorType _errorType = ExtErrorType.NoError;
        /// <summary>
        /// When false, ErrorCode returns an empty string whatever _errorCode holds.
        /// </summary>
        bool _hasErrorCode = true;
        String _errorMessage = String.Empty;
        String _messageID = string.Empty;
        #endregion

        #region Public Construct
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dllID">DLLID</param>
        /// <param name="errorGUID">エラーGUID</param>
        /// <param name="extErrorType">エラーのタイプ</param>
        /// <param name="errorType">エラーのタイプの表示文</param>
        /// <param name="hasErrorCode">エラーコード有無</param>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="errorMessage">エラーメッセージ</param>
        /// <param name="messageID">メッセージID</param>
        public ExtErrorData(EDllID dllID, string errorGUID, ExtErrorType extErrorType, string errorType, bool hasErrorCode,  int errorCode, String errorMessage, string messageID)
        {
            _dllID = dllID;
            // Stored as given; a null GUID, message or display text is kept as null and returned
            // unchanged by the matching property.
            _errorGUID = errorGUID;
            _errorType = extErrorType;
            _hasErrorCode = hasErrorCode;
            // The errorType string is only the display text, while extErrorType carries the enum
            // value that ErrorType returns.
            _errorTypeDisplay = errorType;
            _errorCode = errorCode;
            _errorMessage = errorMessage;
            // The key is the enum name of dllID, an underscore and the given messageID, so a DLL
            // id named ABC with messageID "E01" yields "ABC_E01"; a null messageID becomes an
            // empty string in the concatenation, giving "ABC_".
            _messageID = dllID.ToString()+"_"+ messageID;
        }
        #endregion

        #region public method

        /// <summary>
        /// DllID
        /// </summary>
        public EDllID DllID
        {
            get
            {
                return _dllID;

            }
        }

        /// <summary>
        /// エラーGUID
        /// </summary>
        public string ErrorGUID
        {
            get
            {
                return _errorGUID;
            }
        }



        /// <summary>
        /// エラーのタイプを表すプロパティ
        /// </summary>
        public string ErrorTypeDisplay
        {
            get
            {
                return _errorTypeDisplay;
            }
        }



        /// <summary>
        /// エラーのタイプを表すプロパティ
        /// </summary>
        public ExtErrorType ErrorType
        {
            get
            {
                return _errorType;

            }
        }

        /// <summary>
        /// エラーの理由を表すプロパティ
        /// </summary>
        public string ErrorCode
        {
            get
            {
                // A stored code of 0 is still shown as "0" when _hasErrorCode is true; only the
                // flag decides whether the code is hidden.
                if(_hasErrorCode == false)
                {
                    return string.Empty;
                }

                // The "X" format gives uppercase hexadecimal without a prefix or padding, for
                // example 255 gives "FF" and 4096 gives "1000"; a negative code prints its
                // two's-complement bits, so -1 gives "FFFFFFFF".
                return _errorCode.ToString("X");

            }
        }

        /// <summary>
        /// エラーの理由を表すプロパティ
        /// </summary>
        public String ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
        }

        /// <summary>
        /// エラーメッセージのリソースキーを取得する
        /// </summary>
        public String MessageID
        {
            // Returns the prefixed key built in the constructor, not the raw messageID that was
            // passed in.
            get { return _messageID; }
        }

        #endregion

    }
}
