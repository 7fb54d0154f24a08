/*
 * Exposes the system controller's ACT ON external-signal action as a device action item, enabled
 * only when the device is reported online, unlocked and powered. The caller feeds status XML to
 * SetDeviceStatus, which replaces the cached StatusData and signals a change. OnValidate, run
 * later, decides from that cached snapshot alone and returns false while none exists. The gating
 * is the same as for the ACT OFF action.
 */
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.SystemController.Properties;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.GenericInterfaces;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.LC2030.SystemController.Action
{
	/// <summary>
	/// [ｼｽﾃﾑｺﾝﾄﾛｰﾗ]
	/// [外部信号(ACT ON信号)]
	/// Caption    Act ON
	/// Tooltip     Activation on singal on
	/// </summary>
	public class ActOnActionItem : Calvetix.LCDriver.LCBase.DeviceActionItemBase, IUCGenericItemStatus
    {

		#region [定数]

		// コマンドリソース依存項目

		/// <summary>アクションID</summary>
		private static readonly string ACTION_ID = EnumActionCommand.ActOn.ToString();

		/// <summary>Fileコマンド</summary>
		private static readonly string COMMAND_ID = EnumActionCommand.ActOn.ToString();

		/// <summary>アクション名</summary>
		private static readonly string NAME = Properties.Resources.Action_Name_ActOn;

		/// <summary>アクション名（英語）</summary>
		private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_ActOn", CultureInfo.InvariantCulture);

		/// <summary>アクションデスクリプション</summary>
		private static readonly string DESCRIPTION = Properties.Resources.Action_Desc_ActOn;

		/// <summary>アクションのチェック表示有無</summary>
		private static readonly bool IS_CHECKED_STYLE = false;

		#endregion [定数]

		#region [変数・プロパティ]

		/// <summary>デバイスステータス</summary>
		private StatusData _status = null;

		#endregion [変数・プロパティ]

		#region [初期化・終了処理]

		/// <summary>
		/// constructor
		/// アクションDBの初期設定
		/// </summary>
		public ActOnActionItem()
			: base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE, COMMAND_ID)
        {
		}

		#endregion [初期化・終了処理]

		#region [機能処理]

		/// <summary>
		/// アクション可／不可判定（オーバライド用）
		/// アクションの状態制限条件を判定する。
		/// 不可の場合は各プロパティで判定値を返す。
		/// </summary>
		/// <returns>可の場合はtrue</returns>
		protected override bool OnValidate()
        {
			// 基底クラスの判定
			if (base.OnValidate() == false) {
				return false;
			}

			// No status has arrived yet, or the last one did not cast to StatusData, so
			// availability cannot be judged.
			if (_status == null) {
				return false;
			}
			//通信状態
			if (_status.ConnectionState != UniversalControl.Types.EDeviceConnectionStates.eOnline) {
				return false;
			}
			//キーロック状態
			if (_status.KeyLock == true) {
				return false;
			}
			//電源不可
			if (StatusUIData.IsSystemPowerDown(_status.Status6) == true) {
				return false;
			}

			// All of the base, connection, key-lock and power checks have passed.
			return true;
		}

		#endregion [機能処理]

		#region [非公開メソッド]

		/// <summary>
		/// ステータスを設定
		/// </summary>
		/// <param name="xmlStatus">ステータスXmlString</param>
		public void SetDeviceStatus(string xmlStatus)
		{
			XmlSerializer xser = StatusData.Serializer;
			XmlReader reader = XmlReader.Create(new StringReader(xmlStatus));
			// CanDeserialize tests the reader's position without consuming the document, so
			// Deserialize can still use the same reader. Invalid XML throws before _status is
			// replaced.
			if (!xser.CanDeserialize(reader))
			{
				throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidStatusXml);
			}
			_status = xser.Deserialize(reader) as StatusData;

			//画面更新通知
			NotifyChanged();
		}

        #endregion [非公開メソッド]

    }
}
