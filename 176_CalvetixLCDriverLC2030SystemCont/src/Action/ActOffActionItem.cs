/*
 * Exposes the system controller's ACT OFF external-signal action as a device action item whose
 * availability follows the latest device status. SetDeviceStatus decodes a status XML string into
 * a StatusData snapshot, stores it and calls NotifyChanged. OnValidate then reads that stored
 * snapshot, so the action stays unavailable until a status has been set at least once.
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
	/// [外部信号ACTOFF]
	/// </summary>
	public class ActOffActionItem : Calvetix.LCDriver.LCBase.DeviceActionItemBase, IUCGenericItemStatus
    {

		#region [定数]

		// コマンドリソース依存項目

		/// <summary>アクションID</summary>
		private static readonly string ACTION_ID = EnumActionCommand.ActOff.ToString();

		/// <summary>Fileコマンド</summary>
		private static readonly string COMMAND_ID = EnumActionCommand.ActOff.ToString();

		/// <summary>アクション名</summary>
		private static readonly string NAME = Properties.Resources.Action_Name_ActOff;

		/// <summary>アクション名（英語）</summary>
		private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_ActOff", CultureInfo.InvariantCulture);

		/// <summary>アクションデスクリプション</summary>
		private static readonly string DESCRIPTION = Properties.Resources.Action_Desc_ActOff;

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
		public ActOffActionItem()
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
			//基底クラスの判定
			if (base.OnValidate() == false) {
				return false;
			}

			// There is no snapshot before the first successful SetDeviceStatus call, or when its
			// cast yielded null, and then the action is refused.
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

			// Reached only when the base check and all four status checks pass.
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
			// The same reader is first checked and then deserialized. If its root is rejected, the
			// exception leaves the previous _status untouched.
			if (!xser.CanDeserialize(reader))
			{
				throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidStatusXml);
			}
			// A result that is not a StatusData becomes null here, which OnValidate treats as "no
			// status".
			_status = xser.Deserialize(reader) as StatusData;

			//画面更新通知
			NotifyChanged();
		}

		#endregion
	}
}
