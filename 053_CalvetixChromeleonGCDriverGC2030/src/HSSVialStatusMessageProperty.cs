/*
 * Publishes a read-only string property that shows a vial's current status as localized text. The
 * property is named from the status type, an optional number and "_StatusMessage", and it starts
 * at the Idle text. When number is positive, the constructor also computes a "Vial_n" element ID
 * from the model. Update reads the vial status through VialStatusResourceValue from the control
 * interface's status resource, looks up the resource string "EVialStatus_" plus the status name,
 * and falls back to the bare enum name when no text exists.
 */
using System.CodeDom.Compiler;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonGCDriver.GC2030.Property
{
	/// <summary>
	/// Vialプロパティ共通処理
	/// </summary>
	public class HSSVialStatusMessageProperty : ICMSymbolUseControl, ICMProperty
	{
		/// <summary>
        /// プロパティID
		/// </summary>
        private CMPropertyId _id;

        /// <summary>
        /// StatusMessageProperty
        /// </summary>
        private IStringProperty _property;

        /// <summary>
        /// ステータス種別
        /// </summary>
        private EHSVialStatusType _statusType;
        
        /// <summary>
		/// コントロールIFリスト
        /// </summary>
		private ControlIFCollection _controlIFList;
		
        /// <summary>
        /// 本体機種情報
        /// </summary>
        private EHSModelNo _hsModelNo;

		/// <summary>
		/// バイアル設置箇所ステータス要素ID
		/// </summary>
		private string _elementID = string.Empty;
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="ifID">UCIF固有ID</param>
		/// <param name="logicalID">論理ID</param>
		/// <param name="ddkIF">DDKインスタンス.</param>
		/// <param name="device">ドライバインスタンス</param>
		/// <param name="statusType">ステータス種別</param>
		/// <param name="number">現在状態ID</param>
        /// <param name="hsModelNo">本体機種情報</param>
        public HSSVialStatusMessageProperty(
			UCIFUniqueID ifID,
			string logicalID,
			IDDK ddkIF,
			IDevice device,
			EHSVialStatusType statusType,
			int number,
            EHSModelNo hsModelNo)
        {
			// For number 3 the name is the status type name followed by "3_StatusMessage"; for 0
			// or below no digit is added.
			string rq = (0 < number) ? number.ToString() : string.Empty;
			string ddk = statusType.ToString() + rq + "_StatusMessage";
            _id = new CMPropertyId(
				ifID,
                logicalID,
				false,
                false,
                false,
				ddk,
				string.Empty);

			// ドライバヘルプ中に参照する情報
			PropertyHelpList helpList = new PropertyHelpList(ifID);
			// The help text is found through the id, so the id must be built first.
			string helpValue = helpList.Get(_id);

			// Vial 状態メッセージ
			ITypeString statusMessage = ddkIF.CreateString(40);
			// The string type is created with a size of 40.
			_property = device.CreateProperty(ddk, helpValue, statusMessage);
			// Read-only for users; only Update changes the value.
			_property.Writeable = false;
			// Starts at the localized Idle text until the first Update.
			_property.Update(StatusResource.EVialStatus_Idle);

			// 本体機種情報
			_hsModelNo = hsModelNo;

			// For 0 or below, _elementID stays empty.
			if (0 < number)
			{
				// Vialプロパティから参照するための要素ID
				int vial = (EHSModelNo.HS20 == hsModelNo) ? 12 : 6;
				// The element index counts down from 12 on HS20 and from 6 on other models, so
				// HS20 with number 1 gives "Vial_11" and another model with number 2 gives
				// "Vial_4".
				_elementID = ("Vial_" + (vial - number));
			}

			// ステータスタイプ
			_statusType = statusType;
        }

		#region コントロールシンボル共通処理

		/// <summary>
		/// デバイスからのモニタを有効とするか
		/// </summary>
		/// <returns>true:有効 false:無効</returns>
		public bool NeedMonitoring()
		{
			// Always true, so this property is always monitored.
			return true;
		}

		/// <summary>
		/// 初期化済みか
		/// </summary>
		/// <returns>true: 初期化済み false: 初期化済みでない</returns>
		public bool IsInitialized()
		{
			// True once Initialize has stored a non-null collection.
			return (null == _controlIFList) ? false : true;
		}

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="controlIFList">初期化済みのコントロールIFPublishサービス</param>
		/// <param name="controlState">状態</param>
		public void Initialize(ControlIFCollection controlIFList, UnifiedControlState controlState)
		{
			_controlIFList = controlIFList;
		}

		/// <summary>
		/// プロパティ更新
		/// </summary>
		public void Update()
		{
			if (IsInitialized() == false)
			{
				// Before Initialize, the property keeps its last text.
				return;
			}

			// コントロールIFPublishリソース
			IUCResources resource = _controlIFList.GetStatusResourceInterface(_id.UCIfID);
			// A new reader is built on each call, so each Update sees the current resource
			// contents.
			VialStatusResourceValue value = new VialStatusResourceValue(resource, _statusType, _elementID, _hsModelNo);

			// ステータス取得
			VialStatusResourceValue.EVialStatus vialStatus = value.GetVialStatus();

			// リソースが無い場合はステータス名をそのまま使用する
			string message = StatusResource.ResourceManager.GetString("EVialStatus_" + vialStatus.ToString());
			// GetString returns null for a missing key, and an empty entry is treated the same
			// way, so a status without text still shows its enum name.
			if(string.IsNullOrEmpty(message))
			{
				message = vialStatus.ToString();
			}

			// プロパティ更新
			_property.Update(message);
		}
		#endregion
		#region ICMProperty メンバ

		/// <summary>
		/// プロパティ情報
		/// </summary>
		public CMPropertyId ID
		{
			get { return _id; }
		}

		/// <summary>
		/// Chromeleonシンボル
		/// </summary>
		public ISymbol Symbol
		{
			get { return _property; }
		}
		#endregion
	}
}
