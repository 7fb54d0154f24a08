/*
 * Defines the XML form of a remote error list: a root element ErrorList holding repeated Error
 * elements, each with a type, code, unit and message. Because Error is marked with
 * XmlElementAttribute, the items sit directly under the root with no wrapping element. All reading
 * and writing goes through one shared ErrorListSerializer instance held in a static field.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using Calvetix.LCDriver.CbmNet.Serializers.ErrorList;

namespace Calvetix.LCDriver.CbmNet
{
    #region ErrorList クラス
    //======================================================
    /// <summary>
    /// リモートエラー情報リスト
    /// </summary>
    [Serializable]
	[XmlRootAttribute(ElementName="ErrorList")]
	public class ErrorList
    {
        #region public プロパティ

        /// <summary>
        /// Errorメンバへのアクセスを提供します。
        /// </summary>
		[XmlElementAttribute("Error")] 
		public ErrorListError[]  Error
		{
			get{return error;}
			set{error = value;}
		}

        #endregion

        #region public static プロパティ

        /// <summary>
        /// ErrorList用のXMLシリアライザを取得します。
        /// </summary>
        public static XmlSerializer Serializer
        {
            get
            {
                return _xmlSerializer;
            }
        }

        #endregion

		#region フィールド
        //================================================
		private    ErrorListError[]   error;

        /// <summary>
        /// Built once in the static constructor and shared by every caller, so no serializer is
        /// created per use. The instance exists before any ErrorList member is first accessed.
        /// </summary>
        private static XmlSerializer _xmlSerializer;

		#endregion

        #region コンストラクタ・デストラクタ

        //======================================================================
        //概	要	静的コンストラクタ。
        //======================================================================
        static ErrorList()
        {
            _xmlSerializer = new ErrorListSerializer();
        }
        #endregion

    }
    #endregion // ErrorList クラス

    #region ErrorListError クラス
    //======================================================================
    //ErrorListError 
    //======================================================================
    public class ErrorListError
    {

        #region public プロパティ

        /// <summary>
        /// ErrorTypeメンバへのアクセスを提供します。
        /// </summary>
		public int ErrorType
		{
			get
			{ 
				return _ErrorType;
			}
			set
			{
				_ErrorType = value; 
			}
		}

		/// <summary>
		/// ErrorCodeメンバへのアクセスを提供します。
		/// </summary>
		public string ErrorCode
		{
			get
			{ 
				return _ErrorCode;
			}
			set
			{
				_ErrorCode = value; 
			}
		}

		/// <summary>
		/// ErrorUnitメンバへのアクセスを提供します。
		/// </summary>
		public int ErrorUnit
		{
			get
			{ 
				return _ErrorUnit;
			}
			set
			{
				_ErrorUnit = value; 
			}
		}

		/// <summary>
		/// ErrorMsgメンバへのアクセスを提供します。
		/// </summary>
		public string ErrorMsg
		{
			get
			{ 
				return _ErrorMsg;
			}
			set
			{
				_ErrorMsg = value; 
			}
		}

        #endregion

        #region フィールド

		/// <summary>
		/// Plain backing fields with no validation: any value, including null strings, is stored
		/// exactly as given.
		/// </summary>
		private int _ErrorType;
		private string _ErrorCode;
		private int _ErrorUnit;
		private string _ErrorMsg;

        #endregion
    }
    #endregion // ErrorListError クラス
}
