/*
 * Describes and edits subcontroller method properties. Simple keys are loaded from resource tables
 * and handled by the base manager. The time program is a complex key handled by a time program
 * handler for port A. Which description tables load depends on the solenoid valve and degassing
 * unit models, which ControlIF sets before calling LoadPropertyDescription. Get, set and check
 * calls send time program IDs to the handler and all other IDs to the base class. The
 * SolenoidValve_Position default is chosen per valve model.
 */
using System;
using System.Collections.Generic;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.Subcontroller.ValDat;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.Subcontroller.Resources;
using Calvetix.BELRARO.CBM20A.CommonData;
using System.Resources;

using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
	/// <summary>
	/// メソッドリソースのプロパティマネージャー
	/// </summary>
	public class MethodPropertyManager : RCPropertiyManager<MethodData>
	{
		#region プライベートフィールド
		/// <summary>
		/// ハードウェアモデル
		/// </summary>
		private EnumSubControllerType _model;
		private EnumSubControllerSolenoidValveType _solenoidValveModel;
		/// <summary>
		/// Both models keep their enum defaults until set. For the degassing unit that default is
		/// None, so its method descriptions are skipped until a model is assigned.
		/// </summary>
		private DegassingUnitData.EnumDegassingUnitType _degassingUnitModel;

		/// <summary>
		/// タイムプログラムハンドラ
		/// </summary>
		ITimeProgramHandler _timeProgramHandler;

		/// <summary>
		/// タイムプログラムのディスクリプション
		/// </summary>
		IUCKeyIdentification _timeProgramDesc;
		#endregion プライベートフィールド

		//------------------------------------------------------------------------------------------

		#region コンストラクタ
		/// <summary>
		/// インスタンスを初期化します
		/// </summary>
		public MethodPropertyManager()
			: base()
		{
			// This fixed model is written into every default method by SetDefaultPropertyValue.
			_model = EnumSubControllerType.OptionBoxVp;

			ITimeProgramHandlerBuilder builder = TimeProgramHandler.GetBuilder();
			// Creating the handler here means SetValue, GetValue and CheckSetValue have one before
			// descriptions load; LoadPropertyDescriptionComplexType replaces it.
			_timeProgramHandler = builder.CreateSubconTimeProgramDataHandler(EnumModulePort.A);
		}
		#endregion コンストラクタ

		//------------------------------------------------------------------------------------------

		#region RCPropertiyManagerメンバオーバーライド

		/// <summary>
		/// 単純型の資源識別名を初期化します
		/// </summary>
		protected sealed override void LoadPropertyDescriptionSimpleType()
		{
			//ハードウェアの順に読み込む
			ResourceManager mainFlowRes = Resources.NamedStrings.ResourceManager;
			ResourceManager sys1Res = ValDat.Subcon_Method.ResourceManager;
			ResourceManager sys2Res = ValDat.SVA_Method.ResourceManager;
			ResourceManager sys3Res = ValDat.SubconA_Method.ResourceManager;

			// Named strings load first, then the common subcontroller descriptions; the valve and
			// degassing tables are added only for a model other than None. For example, valve
			// model FCV10AL with degassing None loads Subcon_Method and SVA_Method but not
			// SubconA_Method.
			base.LoadNamedStrings(mainFlowRes);

			base.LoadDescriptions(sys1Res);

			if (_solenoidValveModel != EnumSubControllerSolenoidValveType.None)
			{
				base.LoadDescriptions(sys2Res);
			}

            if (_degassingUnitModel != DegassingUnitData.EnumDegassingUnitType.None)
			{
				base.LoadDescriptions(sys3Res);
			}
		}

		/// <summary>
		/// 複合型の資源識別名を初期化します
		/// </summary>
		protected sealed override void LoadPropertyDescriptionComplexType()
		{
			//タイムプログラム
			_timeProgramDesc = null;
			ITimeProgramHandlerBuilder builder = TimeProgramHandler.GetBuilder();
			// The handler is rebuilt and its description recreated on each load, so a reload gives
			// GetDescription and GetDescriptions a fresh time program entry.
			_timeProgramHandler = builder.CreateSubconTimeProgramDataHandler(EnumModulePort.A);

			_timeProgramDesc = _timeProgramHandler.CreateTimePropramDescription();
		}

		/// <summary>
		/// 初期データを取得します
		/// </summary>
		/// <param name="dst"></param>
		/// <returns></returns>
		public override void SetDefaultPropertyValue(MethodData dst)
		{
			// Base defaults are applied first, then Model is set to the fixed hardware model.
			base.SetDefaultPropertyValue(dst);

			//モデル
			dst.Model = _model;
		}

		/// <summary>
		/// プロパティを設定する
		/// </summary>
		/// <param name="dst"></param>
		/// <param name="src"></param>
		public override void SetPropertyValue(MethodData dst, MethodData src)
		{
			// After the base copy, the time program list is assigned by reference, so dst and src
			// share one list.
			base.SetPropertyValue(dst, src);

			//タイムプログラム
			dst.TimeProgram = src.TimeProgram;
		}


		/// <summary>
		/// プロパティ識別子名を基にプロパティ情報を取得する
		/// </summary>
		/// <param name="id">プロパティ識別子名</param>
		/// <returns>プロパティ情報</returns>
		public override IUCKeyIdentification GetDescription(string id)
		{
			// Null or empty IDs give null. The time program ID is matched before the base lookup,
			// which relies on LoadPropertyDescriptionComplexType having set _timeProgramDesc.
			if (String.IsNullOrEmpty(id))
			{
				return null;
			}

			if (_timeProgramDesc.ID.Equals(id))
			{
				return _timeProgramDesc;
			}
			return base.GetDescription(id);
		}

		/// <summary>
		/// プロパティ識別子情報一覧に対応するプロパティ情報を取得する
		/// </summary>
		/// <returns>プロパティ識別子情報一覧</returns>
		public override IUCKeyIdentification[] GetDescriptions(string category)
		{
			IUCKeyIdentification[] orgins = base.GetDescriptions(category);
			// The time program description is appended after the base entries for every category.
			// If the base returns 4 entries, the result has 5, with the time program at index 4.
			IUCKeyIdentification[] returns = new IUCKeyIdentification[orgins.Length + 1];	//_timeProgramDesc用の領域
			orgins.CopyTo(returns, 0);
			returns[orgins.Length] = _timeProgramDesc;

			return returns;
		}


		/// <summary>
		/// プロパティ識別子名と値を基にプロパティに値を設定する
		/// </summary>
		/// <param name="dst">値を設定する先</param>
		/// <param name="value">プロパティ識別子名と値</param>
		/// <returns>プロパティの設定の成否を示す情報</returns>
		public override Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult SetValue(MethodData dst, IUCKeyValue value)
		{
			Calvetix.UniversalControl.ResourceInterfaces.EResourceResult result = default(Calvetix.UniversalControl.ResourceInterfaces.EResourceResult);
			//タイムプログラム
			if (this._timeProgramHandler.IsTimeProgramProperty(value.ID))
			{
				// The handler parses the value into a new list. Only a non-null list replaces
				// dst.TimeProgram and raises the change notification, and the handler's result is
				// returned either way.
				List<TimeProgramData> progData = this._timeProgramHandler.CreateTimeProgram(value, out result);
				if (progData != null)
				{
					dst.TimeProgram = progData;
					base.NotifyPropertyChanged(dst, value.ID);
				}
				return RCResourceResult.Create(result);
			}

			return base.SetValue(dst, value);
		}


		/// <summary>
		/// ソースから該当するプロパティを取得する
		/// </summary>
		/// <param name="src">値の取得元オブジェクト</param>
		/// <param name="ID">プロパティID</param>
		/// <param name="value">プロパティ(引数にnullで無い値が渡されるときは引き継がれます)</param>
		/// <returns></returns>
		public override Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult GetValue(MethodData src, string ID, out IUCKeyValue value)
		{
			//タイムプログラム
			if (this._timeProgramHandler.IsTimeProgramProperty(ID))
			{
				// Time program values come from the handler's conversion of src.TimeProgram; a
				// null conversion is reported as Unavailable.
				value = this._timeProgramHandler.GetTimeProgramValue(src.TimeProgram);
				if (value == null)
				{
					return RCResourceResult.Unavailable;
				}

				return RCResourceResult.OK;
			}

			return base.GetValue(src, ID, out value);
		}

		/// <summary>
		/// 値をセットできるか調べます
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public override Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult CheckSetValue(MethodData dst, IUCKeyValue value)
		{
			//タイムプログラム
			if (this._timeProgramHandler.IsTimeProgramProperty(value.ID))
			{
				Calvetix.UniversalControl.ResourceInterfaces.EResourceResult result = default(Calvetix.UniversalControl.ResourceInterfaces.EResourceResult);
				// The program is built only to obtain the handler's result and is then discarded,
				// so checking never changes dst.
				this._timeProgramHandler.CreateTimeProgram(value, out result);

				return RCResourceResult.Create(result);
			}

			return base.CheckSetValue(dst, value);
		}

		/// <summary>
		/// プロパティ値の動的な読み込みが必要なプロパティの読み込み値を返します
		/// </summary>
		/// <param name="key">プロパティID</param>
		/// <param name="requestValueType">プロパティ値の要求の種類</param>
		/// <returns>読み込んだ値</returns>
		protected override string OnRequestDynamicValueString(string key,
			RCPropertiyManager<MethodData>.RequestDynamicValueType requestValueType)
		{
			string retString = String.Empty;

			switch (key)
			{
				// Only the flow-path key gets a model-dependent default; every other key uses the
				// base value.
				case "SolenoidValve_Position":
					retString = GetSolenoidValveDefaultValue(_solenoidValveModel);
					break;
				default:
					retString = base.OnRequestDynamicValueString(key, requestValueType);
					break;
			}

			return retString;
		}

		#endregion RCPropertiyManagerメンバオーバーライド

		//------------------------------------------------------------------------------------------

		#region プロパティ

		/// <summary>
		/// 電磁弁モデルを設定・取得します
		/// </summary>
		public EnumSubControllerSolenoidValveType SolenoidValveModel
		{
			get { return _solenoidValveModel; }
			set { _solenoidValveModel = value; }
		}

		/// <summary>
		/// 脱気ユニットモデルを設定・取得します
		/// </summary>
		public DegassingUnitData.EnumDegassingUnitType DegassingUnitModel
		{
			get { return _degassingUnitModel; }
			set { _degassingUnitModel = value; }
		}

		#endregion プロパティ

		/// <summary>
		/// 電磁弁モデルの初期値を取得します。
		/// </summary>
		/// <param name="valveModel"></param>
		/// <returns></returns>
		private string GetSolenoidValveDefaultValue(EnumSubControllerSolenoidValveType valveModel)
		{
			string returnString = string.Empty;
			switch (valveModel)
			{
				// FCV11AL defaults to A-A-A and FCV15AL to A(On); FCV10AL and any other model,
				// including None, fall through to A.
				case EnumSubControllerSolenoidValveType.FCV11AL:
					returnString = "A-A-A";
					break;

				case EnumSubControllerSolenoidValveType.FCV15AL:
					returnString = "A(On)";
					break;

				case EnumSubControllerSolenoidValveType.FCV10AL:
				default:
					returnString = "A";
					break;
			}
			return returnString;
		}
	}
}
