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
	public class HSSVialNoProperty : ICMSymbolUseControl, ICMProperty
	{
		/// <summary>
        /// プロパティID
		/// </summary>
        private CMPropertyId _id;

        /// <summary>
        /// VialNoProperty
        /// </summary>
        private IIntProperty _property;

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
        public HSSVialNoProperty(
			UCIFUniqueID ifID,
			string logicalID,
			IDDK ddkIF,
			IDevice device,
			EHSVialStatusType statusType,
			int number,
            EHSModelNo hsModelNo)
        {
			// A positive number adds a position suffix to the symbol name, and zero or a negative
			// number leaves it out. For example, a status type named X with number 3 gives
			// "X3_No", and with number 0 it gives "X_No".
			string rq = (0 < number) ? number.ToString() : string.Empty;
			string ddk = statusType.ToString() + rq + "_No";
            _id = new CMPropertyId(
				ifID,
                logicalID,
				false,
                false,
                false,
				ddk,
				string.Empty);

			// 本体機種情報
			_hsModelNo = hsModelNo;

			// Vial数
			int vialCount = (EHSModelNo.HS20 == hsModelNo) ? 90 : 20;

			// ドライバヘルプ中に参照する情報
			PropertyHelpList helpList = new PropertyHelpList(ifID);
			string helpValue = helpList.Get(_id);

			// Vial No
			ITypeInt vialNo = ddkIF.CreateInt(0, vialCount);
			// The range is 0 to 90 on HS20 and 0 to 20 on other models. Zero is the value shown
			// before the first successful read.
			_property = device.CreateProperty(ddk, helpValue, vialNo);
			_property.Writeable = false;
			_property.Update(0);

			// The element ID counts down from the model's top index. On HS20, number 3 gives
			// "Vial_9", and on other models it gives "Vial_3". With a number of zero or less, the
			// element ID stays empty.
			if (0 < number)
			{
				// Vialプロパティから参照するための要素ID
				int vial = (EHSModelNo.HS20 == hsModelNo) ? 12 : 6;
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
			return true;
		}

		/// <summary>
		/// 初期化済みか
		/// </summary>
		/// <returns>true: 初期化済み false: 初期化済みでない</returns>
		public bool IsInitialized()
		{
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
			// Update runs only after Initialize has supplied a non-null list. Until then the
			// property keeps its last value.
			if (IsInitialized() == false)
			{
				return;
			}

			// コントロールIFPublishリソース
			IUCResources resource = _controlIFList.GetStatusResourceInterface(_id.UCIfID);
			VialStatusResourceValue value = new VialStatusResourceValue(resource, _statusType, _elementID, _hsModelNo);
			int vialNo;
			// If the read fails, the previous vial number is kept and is not reset to zero.
			if (value.TryGetPrimitiveValue("" + _statusType.ToString() + "Status_VilaNo", out vialNo) == false)
			{
				return;
			}
			
			// プロパティ更新
			_property.Update(vialNo);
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
