/*
 * Publishes a read-only double property in minutes that shows a vial's oven equilibration time.
 * The property is named from the status type, an optional number and "_WaitTime", and it starts at
 * 0. When number is positive, the constructor also computes a "Vial_n" element ID from the model.
 * After Initialize, Update reads the vial status from the control interface's status resource. It
 * publishes the "<status type>Status_OvenEquilTime" value only when that status counts time, and
 * otherwise resets the property to 0.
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
	public class HSSVialWaitTimeProperty : ICMSymbolUseControl, ICMProperty
	{
		/// <summary>
		/// プロパティID
		/// </summary>
		private CMPropertyId _id;

		/// <summary>
		/// GuardTimeProperty
		/// </summary>
		private IDoubleProperty _property;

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
		public HSSVialWaitTimeProperty(
			UCIFUniqueID ifID,
			string logicalID,
			IDDK ddkIF,
			IDevice device,
			EHSVialStatusType statusType,
			int number,
			EHSModelNo hsModelNo)
		{
			// For number 2 the name is the status type name followed by "2_WaitTime"; for 0 or
			// below no digit is added.
			string rq = (0 < number) ? number.ToString() : string.Empty;
			string ddk = statusType.ToString() + rq + "_WaitTime";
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

			// 本体機種情報
			_hsModelNo = hsModelNo;
			
			// Vial ガード時間（min）
			ITypeDouble waitTime = ddkIF.CreateDouble(float.MinValue, float.MaxValue, 2);
			// The unit text comes from the UnitMin resource entry.
			waitTime.Unit = StatusResource.UnitMin;
			_property = device.CreateProperty(ddk, helpValue, waitTime);
			// Read-only for users; only Update changes the value.
			_property.Writeable = false;
			// Starts at 0 until the first Update.
			_property.Update(0d);

			// For 0 or below, _elementID stays empty.
			if (0 < number)
			{
				// Vialプロパティから参照するための要素ID
				int vial = (EHSModelNo.HS20 == hsModelNo) ? 12 : 6;
				// HS20 counts down from 12 and other models from 6, so HS20 with number 2 gives
				// "Vial_10".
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
				// Before Initialize, the last value stays in place.
				return;
			}

			// コントロールIFPublishリソース
			IUCResources resource = _controlIFList.GetStatusResourceInterface(_id.UCIfID);
			VialStatusResourceValue value = new VialStatusResourceValue(resource, _statusType, _elementID, _hsModelNo);
			VialStatusResourceValue.EVialStatus vialStatus = value.GetVialStatus();
			// A status that counts no time forces 0 instead of leaving an old value visible.
			if (value.HasCountingTime(vialStatus) == false)
			{
				_property.Update(0d);
				return;
			}

			// 指定なしの場合は0
			double waitTime;
			// A missing or unreadable value also shows 0, not the previous time.
			if (value.TryGetPrimitiveValue("" + _statusType.ToString() + "Status_OvenEquilTime", out waitTime) == false)
			{
				_property.Update(0d);
				return;
			}

			// プロパティ更新
			_property.Update(waitTime);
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
