/*
 * Holds the auto-purge method taken from the system controller's status. SetStatusSettings parses
 * a full status XML string and keeps only its auto-purge method part. MethodData is null until
 * that call succeeds.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.LC2030.SystemController.Action
{
	/// <summary>
	/// オートパージの方法の設定のクラス
	/// </summary>
	public class AutoPurgeMethod
    {
		#region [変数]

		/// <summary>オートパージの方法</summary>
		private AutoPurgeMethodData _methodData = null;

		#endregion　[変数]

		#region [基本メソッド]

		/// <summary>
		/// オートパージの方法の設定
		/// </summary>
		public AutoPurgeMethod()
		{
			//オートパージの方法
			_methodData = null;
		}

		#endregion [基本メソッド]

		#region [プロパティ]

		/// <summary>
		/// オートパージの方法を取得
		/// </summary>
        public AutoPurgeMethodData MethodData
        {
			// Returns null until SetStatusSettings has run at least once.
			get { return this._methodData; }
		}

        #endregion [プロパティ]

        #region [非公開メソッド]

        /// <summary>
        /// システムの設定をステータスより設定
        /// </summary>
        /// <param name="statusXml">ステータスXML</param>
        public void SetStatusSettings(string statusXml)
		{
			XmlSerializer xsr = StatusData.Serializer;
			XmlReader reader = XmlReader.Create(new StringReader(statusXml));
			// An unrecognised root element throws, and the previously stored method data is kept.
			if (!xsr.CanDeserialize(reader))
			{
				throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml);
			}
			StatusData deserializedObject = xsr.Deserialize(reader) as StatusData;
			// All other fields of the decoded status are discarded. Only the auto-purge method is
			// kept.
			_methodData = deserializedObject.AutoPurgeMethod;
		}
		#endregion 非公開メソッド
	}
}
