/*
 * Decides whether the Purge action can be offered, using the most recent device status received as
 * XML. SetDeviceStatus deserializes that XML into _status and calls NotifyChanged. OnValidate then
 * reads _status and returns false until a status has arrived, and also while the device is
 * offline, in error, key-locked, flagged in CbmStatus1, purging or busy. The static constants go
 * to the base constructor, which identifies the item by the Purge command name.
 */
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;
using Properties = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources;

namespace Calvetix.BELRARO.CBM20A.Autosampler.Action
{
    /// <summary>
    /// 追加直接実行命令クラス(Purge)です。
    /// </summary>
	public class PurgeActionItem : DeviceActionItemBase, IUCGenericItemStatus
	{
		#region 定数定義
		private static readonly string ACTION_ID = EnumActionCommand.Purge.ToString();
		private static readonly string COMMAND_ID = EnumActionCommand.Purge.ToString();
		private static readonly string NAME = Properties.Resources.Action_Name_Purge;
		/// <summary>
		/// Looked up with the invariant culture, so this name stays the same whatever the current
		/// UI culture, unlike NAME and DESCRIPTION.
		/// </summary>
		private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_Purge", CultureInfo.InvariantCulture);
		private static readonly string DESCRIPTION = Properties.Resources.Action_Desc_Purge;
		private static readonly bool IS_CHECKED_STYLE = false;
		#endregion

		#region フィールド
		/// <summary>
		/// Null until SetDeviceStatus succeeds; OnValidate treats null as no status received yet.
		/// </summary>
		private StatusData _status;
		#endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public PurgeActionItem()
            : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE, COMMAND_ID)
        {
        }
        #endregion

		#region メソッド
		
		/// <summary>
		/// 固有の項目について、検証処理を行います。
		/// </summary>
		protected override bool OnValidate()
		{
			// 基底での検証結果がNGならNG
			if (!base.OnValidate())
			{
				return false;
			}
			// ステータス未受信の場合は無効状態
			if (_status == null)
			{
				return false;
			}

			// ステータス
			/// 通信しゃ断中
			if (_status.ConnectionState == EDeviceConnectionStates.eOffline)
			{
				return false;
			}
			/// 致命的なエラーが発生し、復旧操作が必要な状態
			if (_status.ErrorState == EDeviceErrorStates.eError)
			{
				return false;
			}
			/// キーロック中
			if (_status.KeyLock)
			{
				return false;
			}
			// CBMステータス
			if (((int)_status.CbmStatus1 & 44) != 0)
			{
				// Purge is refused if any bit of the mask 44 is set in CbmStatus1.
				return false;
			}
			// アクションステータス
			if ((_status.Status & EnumActionStatus.PurgeIn) == EnumActionStatus.PurgeIn)
			{
				// Refused only when every bit of PurgeIn is set in Status, whereas the CbmBusy
				// check below refuses on any one of its bits.
				return false;
			}
			if ((_status.Status & EnumActionStatus.CbmBusy) != 0)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// デバイスの状態をXML文字列として受けとります。
		/// </summary>
		/// <param name="xmlStatus">XML</param>
		public void SetDeviceStatus(string xmlStatus)
		{
			var serializer = StatusData.Serializer;
			// A null xmlStatus makes the StringReader constructor throw ArgumentNullException
			// before the check below runs. CanDeserialize only tests whether the root element fits
			// the serializer, so malformed content can still make Deserialize throw.
			var xmlReader = XmlReader.Create(new StringReader(xmlStatus));
			if (!serializer.CanDeserialize(xmlReader))
			{
				var message = MessageString.Exception_InvalidStatusXml;
				throw ExceptionHelper.CreateArgumentException(message, true);
			}

			// If the result is not a StatusData, _status becomes null and OnValidate reports the
			// action as invalid.
			_status = serializer.Deserialize(xmlReader) as StatusData;
			NotifyChanged();
		}

		#endregion
	}
}
