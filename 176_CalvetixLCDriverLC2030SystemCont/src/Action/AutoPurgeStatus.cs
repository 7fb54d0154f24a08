/*
 * Caches the auto-purge state and the run-part state taken from the system controller's status
 * XML. SetStatusSettings decodes the whole status and replaces both values together, so they
 * always come from the same status snapshot. Before the first call, StatusData is null and
 * RunState reads Stop.
 */
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData.Resources;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.LC2030.SystemController.Action
{
	/// <summary>
	/// オートパージの状態の情報
	/// </summary>
	public class AutoPurgeStatus
	{

		#region[変数]

		/// <summary>オートパージの状態</summary>
		private LCDriver.CommonData.AutoPurgeStatusData _statusData = null;

		/// <summary>オートパージのラン部の状態</summary>
		private LCDriver.CommonData.EnumAutoPurgeRunState _runState;

        #endregion [変数]

        #region [基本メソッド]

        /// <summary>
        /// オートパージの状態の情報
        /// </summary>
        public AutoPurgeStatus()
		{
			//オートパージの状態
			_statusData = null;

			//オートパージのラン部の状態
			_runState = LCDriver.CommonData.EnumAutoPurgeRunState.Stop;
        }
		#endregion [基本メソッド]

		#region [プロパティ]

		/// <summary>
		/// オートパージの状態を取得
		/// </summary>
		public LCDriver.CommonData.AutoPurgeStatusData StatusData
		{
			get { return this._statusData; }
		}

		/// <summary>
		/// オートパージのラン部の状態を取得
		/// </summary>
		public LCDriver.CommonData.EnumAutoPurgeRunState RunState
		{
			get { return this._runState; }
        }

        #endregion [プロパティ]

        #region [非公開メソッド]

        /// <summary>
        /// システムの設定をステータスより設定
        /// </summary>
        /// <param name="statusXml">ステータスXML</param>
        public void SetStatusSettings(string statusXml)
		{
			// The type must be fully qualified here because, in an expression, the plain name
			// StatusData binds to this class's StatusData property rather than to the status type.
			XmlSerializer xsr = global::Calvetix.LCDriver.LC2030.SystemController.StatusData.Serializer;
			XmlReader reader = XmlReader.Create(new StringReader(statusXml));
			if (!xsr.CanDeserialize(reader))
			{
				// The exception is thrown before either field changes, so the old state survives
				// invalid XML.
				throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml);
			}
			StatusData deserializedObject = xsr.Deserialize(reader) as StatusData;
			_statusData = deserializedObject.AutoPurgeStatus;
			// Set in the same call as _statusData, so the two fields never come from different
			// statuses.
			_runState = deserializedObject.AutoPurgeRunState;
		}

		#endregion 非公開メソッド

	}
}
