/*
 * Keeps the status tile state for one pump component and feeds it to the child control objects.
 * Config XML sets the component type, the per-pump valve and blending flags and the valve control
 * objects. Device status XML then drives flow, pressure, concentration, solvent levels, mixing
 * percentages and valve positions. The first online status after none or after offline loads every
 * value, later ones are compared with the stored snapshot and only changed values are pushed, and
 * a non-online status resets everything once. SetConfigSettings has to run before status updates,
 * tab labels and the description methods, since they read _configData.
 */
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBaseUI.UIData;
using Calvetix.LCDriver.CBM20A.Pump.ParamTileUI;
using Calvetix.LCDriver.CBM20A.Pump.StatusTileUI.Properties;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Pump
{
	internal partial class StatusTileData : StatusTileDataBase
	{
		#region フィールド
		/// <summary>
		/// Last parsed configuration. It is null until SetConfigSettings succeeds, and GetTabLabel,
		/// GetPumpNumber and both description methods read it without a null check.
		/// </summary>
		private ConfigData _configData;
		/// <summary>
		/// Last online status snapshot. Null means no online status yet or offline since, and
		/// SetStatusData uses that to choose between a full load and a diff against this snapshot.
		/// </summary>
		private StatusData _statusData;
		private string _modelName;
		private EnumComponentID _componentID;
		/// <summary>
		/// These three fields are the inputs of CanDirectControl, and each setter calls
		/// UpdateCanDirectControl when its value changes.
		/// </summary>
		private bool _hasControl;
		private bool _valueAvailable;
		private bool _keyLock;
		private double _flow;
		private double _pressure;
		private double _maximumPressureLimit;
		private double _minimumPressureLimit;
		private EnumPressureUnit _pressureUnitType;
		/// <summary>
		/// Per-pump flags for pumps A to C, matching indexes 0 to 2 of the control arrays. In
		/// status updates they decide whether blending data or the valve position is written for
		/// that pump.
		/// </summary>
		private bool _pumpA_ValveInstalled;
		private bool _pumpB_ValveInstalled;
		private bool _pumpC_ValveInstalled;
		private bool _pumpA_UseBlending;
		private bool _pumpB_UseBlending;
		private bool _pumpC_UseBlending;
		private bool _pumpOn;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// Creates the concentration object and three mobile-phase and three blending objects up
		/// front, so the setters can loop over them and index them without null checks. Valve slots
		/// start null and are filled only in SetConfigData.
		/// </summary>
		public StatusTileData()
		{
			this.ConcControlData = new ConcControlData();
			this.MobilePhaseControlData = new MobilePhaseControlData[] 
			{
				new MobilePhaseControlData(),
				new MobilePhaseControlData(),
				new MobilePhaseControlData()
			};
			this.ValveControlData = new ValveControlDataBase[3];
			this.SolventBlendingControlData = new SolventBlendingControlData[] 
			{
				new SolventBlendingControlData(),
				new SolventBlendingControlData(),
				new SolventBlendingControlData()
			};
		}

		#endregion

		#region プロパティ
		/// <summary>
		/// ConcControlData
		/// </summary>
		public ConcControlData ConcControlData
		{
			get;
			private set;
		}

		/// <summary>
		/// MobilePhaseControlData
		/// </summary>
		public MobilePhaseControlData[] MobilePhaseControlData
		{
			get;
			private set;
		}

		/// <summary>
		/// ValveControlData
		/// </summary>
		public ValveControlDataBase[] ValveControlData
		{
			get;
			private set;
		}

		/// <summary>
		/// SolventBlendingControlData
		/// </summary>
		public SolventBlendingControlData[] SolventBlendingControlData
		{
			get;
			private set;
		}

		/// <summary>
		/// ModelName
		/// </summary>
		public string ModelName
		{
			get
			{
				return this._modelName;
			}
			set
			{
				if (this._modelName != value)
				{
					this._modelName = value;
					this.NotifyPropertyChanged("ModelName");
				}
			}
		}

		/// <summary>
		/// 構成コンポーネントタイプ
		/// </summary>
		public EnumComponentID ComponentID
		{
			get
			{
				return this._componentID;
			}
			set
			{
				if (this._componentID != value)
				{
					this._componentID = value;
					this.NotifyPropertyChanged("ComponentID");

					// The new ID goes to the concentration, mobile-phase and blending children.
					// Valve controls are not reached here and keep the ID they got in
					// CreateValveControlData.
					this.ConcControlData.ComponentID = this._componentID;
					foreach (var mpControl in this.MobilePhaseControlData)
					{
						mpControl.ComponentID = this._componentID;
					}
					foreach (var ctrl in this.SolventBlendingControlData)
					{
						ctrl.ComponentID = this._componentID;
					}
				}
			}
		}


		/// <summary>
		/// Set from the first module's model in SetConfigData, with no change notification.
		/// </summary>
		public EnumPumpType PumpType { get; private set; }

		/// <summary>
		/// コントロール権保持有無
		/// </summary>
		public bool HasControl
		{
			get
			{
				return this._hasControl;
			}
			set
			{
				// No notification is raised for HasControl itself; the change shows through the
				// CanDirectControl notification that UpdateCanDirectControl raises.
				if (this._hasControl != value)
				{
					this._hasControl = value;
					this.UpdateCanDirectControl();
				}
			}
		}

		/// <summary>
		/// 情報データ有効有無
		/// </summary>
		private bool ValueAvailable
		{
			// Write-only: SetStatusData sets it true on the first online status and
			// OfflineStatusData sets it false. It is passed on to the concentration and blending
			// children but not to mobile-phase or valve objects.
			set
			{
				if (this._valueAvailable != value)
				{
					this._valueAvailable = value;
					this.UpdateCanDirectControl();
					this.ConcControlData.ValueAvailable = this._valueAvailable;
					foreach (var pc in this.SolventBlendingControlData)
					{
						pc.ValueAvailable = this._valueAvailable;
					}
				}
			}
		}

		/// <summary>
		/// キーロック
		/// </summary>
		private bool KeyLock
		{
			set
			{
				// Write-only, set from the status data. A locked key turns CanDirectControl off
				// even while control is held.
				if (this._keyLock != value)
				{
					this._keyLock = value;
					this.UpdateCanDirectControl();
				}
			}
		}

		/// <summary>
		/// 手動操作可能
		/// </summary>
		public bool CanDirectControl
		{
			get
			{
				// True only when all three hold. For example, online data with control held but
				// KeyLock true gives false.
				if (this._hasControl && this._valueAvailable && !(this._keyLock))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// 流量
		/// </summary>
		public double Flow
		{
			get
			{
				return this._flow;
			}
			set
			{
				// A change smaller than LC_Constant.DoubleEpsilon is ignored without notification,
				// so code that needs a refresh anyway, such as the first online load, notifies
				// "Flow" itself afterwards.
				if (Math.Abs(this._flow - value) < LC_Constant.DoubleEpsilon)
				{
					return;
				}

				this._flow = value;
				this.NotifyPropertyChanged("Flow");
			}
		}

		/// <summary>
		/// 圧力現在値
		/// </summary>
		public double Pressure
		{
			get
			{
				return this._pressure;
			}
			set
			{
				// Same epsilon rule as Flow: a near-equal value is dropped and raises no
				// notification.
				if (Math.Abs(this._pressure - value) < LC_Constant.DoubleEpsilon)
				{
					return;
				}

				this._pressure = value;
				this.NotifyPropertyChanged("Pressure");
			}
		}

		/// <summary>
		/// 最大圧力リミット
		/// </summary>
		public double MaximumPressureLimit
		{
			get
			{
				return this._maximumPressureLimit;
			}
			set
			{
				// Same epsilon rule; SetStatusData and OfflineStatusData notify explicitly after
				// setting it.
				if (Math.Abs(this._maximumPressureLimit - value) < LC_Constant.DoubleEpsilon)
				{
					return;
				}

				this._maximumPressureLimit = value;
				this.NotifyPropertyChanged("MaximumPressureLimit");
			}
		}

		/// <summary>
		/// 最小圧力リミット
		/// </summary>
		public double MinimumPressureLimit
		{
			get
			{
				return this._minimumPressureLimit;
			}
			set
			{
				// Same epsilon rule as the maximum limit.
				if (Math.Abs(this._minimumPressureLimit - value) < LC_Constant.DoubleEpsilon)
				{
					return;
				}

				this._minimumPressureLimit = value;
				this.NotifyPropertyChanged("MinimumPressureLimit");
			}
		}

		/// <summary>
		/// 圧力単位
		/// </summary>
		public EnumPressureUnit PressureUnitType
		{
			get
			{
				return this._pressureUnitType;
			}
			set
			{
				if (this._pressureUnitType != value)
				{
					this._pressureUnitType = value;
					this.NotifyPropertyChanged("PressureUnitType");
				}
			}
		}

		/// <summary>
		/// ポンプA Valve有無
		/// </summary>
		public bool PumpA_ValveInstalled
		{
			get
			{
				return this._pumpA_ValveInstalled;
			}
			set
			{
				if (this._pumpA_ValveInstalled != value)
				{
					this._pumpA_ValveInstalled = value;
					this.NotifyPropertyChanged("PumpA_ValveInstalled");
				}
			}
		}

		/// <summary>
		/// ポンプB Valve有無
		/// </summary>
		public bool PumpB_ValveInstalled
		{
			get
			{
				return this._pumpB_ValveInstalled;
			}
			set
			{
				if (this._pumpB_ValveInstalled != value)
				{
					this._pumpB_ValveInstalled = value;
					this.NotifyPropertyChanged("PumpB_ValveInstalled");
				}
			}
		}

		/// <summary>
		/// ポンプC Valve有無
		/// </summary>
		public bool PumpC_ValveInstalled
		{
			get
			{
				return this._pumpC_ValveInstalled;
			}
			set
			{
				if (this._pumpC_ValveInstalled != value)
				{
					this._pumpC_ValveInstalled = value;
					this.NotifyPropertyChanged("PumpC_ValveInstalled");
				}
			}
		}

		/// <summary>
		/// ポンプA 溶媒ブレンド機能有無
		/// </summary>
		public bool PumpA_UseBlending
		{
			get
			{
				return this._pumpA_UseBlending;
			}
			set
			{
				if (this._pumpA_UseBlending != value)
				{
					this._pumpA_UseBlending = value;
					this.NotifyPropertyChanged("PumpA_UseBlending");

					// Pump A maps to index 0 of MobilePhaseControlData, and pumps B and C to
					// indexes 1 and 2.
					this.MobilePhaseControlData[0].UseBlending = this._pumpA_UseBlending;
				}
			}
		}

		/// <summary>
		/// ポンプB 溶媒ブレンド機能有無
		/// </summary>
		public bool PumpB_UseBlending
		{
			get
			{
				return this._pumpB_UseBlending;
			}
			set
			{
				if (this._pumpB_UseBlending != value)
				{
					this._pumpB_UseBlending = value;
					this.NotifyPropertyChanged("PumpB_UseBlending");

					this.MobilePhaseControlData[1].UseBlending = this._pumpB_UseBlending;
				}
			}
		}

		/// <summary>
		/// ポンプC 溶媒ブレンド機能有無
		/// </summary>
		public bool PumpC_UseBlending
		{
			get
			{
				return this._pumpC_UseBlending;
			}
			set
			{
				if (this._pumpC_UseBlending != value)
				{
					this._pumpC_UseBlending = value;
					this.NotifyPropertyChanged("PumpC_UseBlending");

					this.MobilePhaseControlData[2].UseBlending = this._pumpC_UseBlending;
				}
			}
		}

		/// <summary>
		/// ポンプオンオフ
		/// </summary>
		public bool PumpOn
		{
			get
			{
				return this._pumpOn;
			}
			set
			{
				if (this._pumpOn != value)
				{
					this._pumpOn = value;
					this.NotifyPropertyChanged("PumpOn");
				}
			}
		}

		/// <summary>
		/// オフラインステータスデータ有無
		/// </summary>
		public bool IsOfflineStatus
		{
			// Starts true and stays true until the first online status reaches SetStatusData.
			get;
			private set;
		} = true;
		#endregion

		#region メソッド

		/// <summary>
		/// コンフィグ情報のXMLデータから内部情報を設定
		/// </summary>
		/// <param name="xmlConfigSettings">コンフィグ情報のXMLデータ</param>	
		public override void SetConfigSettings(string xmlConfigSettings)
		{
			object ret;
			// If the XML does not parse, nothing changes and any earlier config stays in place.
			if(!DataHelper.XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out ret))
			{
				return;
			}

			ConfigData cData = ret as ConfigData;
			this.SetConfigData(cData);
		}

		/// <summary>
		/// 機器ステータス情報のXMLデータから内部情報を設定
		/// </summary>
		/// <param name="xmlStatus">機器ステータス情報のXMLデータ</param>
		public override void SetDeviceStatus(string xmlStatus)
		{
			object ret;
			// On a parse failure the method returns before HasControl or any value is touched.
			if (!DataHelper.XmlUtil.TryParse(xmlStatus, StatusData.Serializer, out ret))
			{
				return;
			}

			StatusData status = ret as StatusData;
			// Control right is set before the values are applied, so CanDirectControl is already
			// current when children are updated. UpdateStatusData later sets it again from
			// UpdateControlRight().
			this.HasControl = this.HasRequestResponse;
			this.SetStatusData(status);
		}

		/// <summary>
		/// タブラベルを取得する。
		/// </summary>
		/// <param name="useShortLabel">タブラベルが長い部品は、フォーマットカスタマライズを利用し、短い表現で返す。</param>
		/// <returns>タブラベル</returns>
		public override string GetTabLabel(bool useShortLabel)
		{
			// The resource format takes the label as {0} and the pump number as {1}. Component IDs
			// not listed below leave the label empty, so only the number is formatted in.
			string label = "";
			string format = StatusTileUI.Properties.Resources.TabLabel_ModuleFormat;


			switch (this.ComponentID)
			{
				case EnumComponentID.ISO:
					label = StatusTileUI.Properties.Resources.TabLabel_ISO;
					break;
				case EnumComponentID.BGE:
				case EnumComponentID.BINPUMP:
					label = useShortLabel ? StatusTileUI.Properties.Resources.TabLabel_BGE_short : StatusTileUI.Properties.Resources.TabLabel_BGE;
					break;
				case EnumComponentID.TGE:
					label = useShortLabel ? StatusTileUI.Properties.Resources.TabLabel_TGE_short : StatusTileUI.Properties.Resources.TabLabel_TGE;
					break;
				case EnumComponentID.LPGE:
					// Chooses the QGE labels when ConfigUI.QuaternaryEnabled accepts the first
					// module's pump model and valve model. This reads _configData, so config must
					// be set first.
					if (ConfigUI.QuaternaryEnabled(this.ComponentID, this._configData.ModuleConfigDataList[0].Model,
												  this._configData.ModuleConfigDataList[0].Valve_Model))
					{
						label = useShortLabel ? StatusTileUI.Properties.Resources.TabLabel_QGE_short : StatusTileUI.Properties.Resources.TabLabel_QGE;
					}
					else
					{
						label = useShortLabel ? StatusTileUI.Properties.Resources.TabLabel_LPGE_short : StatusTileUI.Properties.Resources.TabLabel_LPGE;
					}
					// LPGE replaces the format with "{0}", so the pump number is passed but not
					// shown.
					format = "{0}";
					break;
			}

			// Example: ComponentID ISO with SystemPumpMode ISO and port B gives the ISO label and
			// pump number 2, both handed to the resource format.
			return string.Format(format, label, this.GetPumpNumber());
		}

		#endregion

		#region メソッド(SetConfigSettings補助)

		/// <summary>
		/// コンフィグ情報を設定
		/// </summary>
		/// <param name="data">コンフィグ情報データ</param>
		private void SetConfigData(ConfigData data)
		{
			// Stored first because the tab label, pump number and description methods all read
			// this field.
			this._configData = data;

			// ComponentID is set before the valve controls are created, so its setter reaches the
			// children and CreateValveControlData stamps the new ID.
			this.ComponentID = this._configData.Type;
			this.ModelName = this._configData.ModuleConfigDataList[0].ModelShortName;
			this.PumpType = this._configData.ModuleConfigDataList[0].Model;

			// Pump A settings are applied for all five listed types, pump B only for BGE and TGE,
			// and pump C only for TGE. Each pump reads the module entry with its own index, so TGE
			// needs at least three entries.
			if (this._componentID == EnumComponentID.ISO ||
				this._componentID == EnumComponentID.BGE ||
				this._componentID == EnumComponentID.TGE ||
				this._componentID == EnumComponentID.LPGE ||
				this._componentID == EnumComponentID.BINPUMP)
			{
				this.PumpA_ValveInstalled = this._configData.ModuleConfigDataList[0].ValveInstalled;

				this.ValveControlData[0] = this.CreateValveControlData(this._configData.ModuleConfigDataList[0].Valve_Model);

				// The UseBlending setter also passes the flag to the matching mobile-phase object.
				this.PumpA_UseBlending = this._configData.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled;
			}

			if (this._componentID == EnumComponentID.BGE ||
				this._componentID == EnumComponentID.TGE)
			{
				this.PumpB_ValveInstalled = this._configData.ModuleConfigDataList[1].ValveInstalled;

				this.ValveControlData[1] = this.CreateValveControlData(this._configData.ModuleConfigDataList[1].Valve_Model);

				this.PumpB_UseBlending = this._configData.ModuleConfigDataList[1].Valve_MobilePhaseMixingEnabled;
			}

			if (this._componentID == EnumComponentID.TGE)
			{
				this.PumpC_ValveInstalled = this._configData.ModuleConfigDataList[2].ValveInstalled;

				this.ValveControlData[2] = this.CreateValveControlData(this._configData.ModuleConfigDataList[2].Valve_Model);

				this.PumpC_UseBlending = this._configData.ModuleConfigDataList[2].Valve_MobilePhaseMixingEnabled;
			}

			this.PressureUnitType = this._configData.PressureUnitType;
			// Explicit notification so the unit is announced even when the setter above found no
			// change.
			this.NotifyPropertyChanged("PressureUnitType");
		}

		#endregion

		#region メソッド(SetDeviceStatus補助)
		/// <summary>
		/// ステータス情報を設定
		/// </summary>
		/// <param name="data">ステータス情報データ</param>
		private void SetStatusData(StatusData data)
		{
			//受け取ったデータが接続中でなければ、オフラインデータ設定
			if (data.ConnectionState != Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline)
			{
				// Any state other than eOnline resets the values once and stops here.
				this.OfflineStatusData();
				return;
			}

			if (this._statusData == null)
			{
				// 初回はステータス情報を設定
				this._statusData = data;

				// From here on the data counts as online. HasControl was set by the caller, so
				// this ValueAvailable write can turn CanDirectControl on unless KeyLock is set.
				this.IsOfflineStatus = false;

				this.ValueAvailable = true;
				this.KeyLock = data.KeyLock;

				// The setters skip values within epsilon of the old ones (for example 0 after an
				// offline reset), so each is followed by an explicit notification to refresh
				// bindings.
				this.Flow = data.Flow;
				this.NotifyPropertyChanged("Flow");
				this.Pressure = data.ModuleStatusDataList[0].Pressure;
				this.NotifyPropertyChanged("Pressure");
				this.MaximumPressureLimit = data.MaximumPressureLimit;
				this.NotifyPropertyChanged("MaximumPressureLimit");
				this.MinimumPressureLimit = data.MinimumPressureLimit;
				this.NotifyPropertyChanged("MinimumPressureLimit");
				this.PumpOn = data.ModuleStatusDataList[0].PumpOn;
				// Concentration: B is set for BGE, TGE, LPGE and BINPUMP, C for TGE and LPGE, and
				// D for LPGE only. ISO sets none.
				if (this._componentID == EnumComponentID.BGE ||
					this._componentID == EnumComponentID.TGE ||
					this._componentID == EnumComponentID.LPGE ||
					this._componentID == EnumComponentID.BINPUMP)
				{
					this.ConcControlData.PercentB = data.PercentB;
				}

				if (this._componentID == EnumComponentID.TGE ||
					this._componentID == EnumComponentID.LPGE)
				{
					this.ConcControlData.PercentC = data.PercentC;
				}

				if (this._componentID == EnumComponentID.LPGE)
				{
					this.ConcControlData.PercentD = data.PercentD;
				}

				// Called once after all percentages are written.
				this.ConcControlData.FirePropertyChangedManually();

				if (this._componentID == EnumComponentID.LPGE)
				{
					var data0 = data.ModuleStatusDataList[0];
					// LPGE uses one module and shows all four solvent levels on object 0. Percent
					// is remaining*100/capacity in integer arithmetic and 0 when capacity is 0;
					// for example remaining 750 and capacity 2000 give 75000/2000 = 37.
					this.MobilePhaseControlData[0].SolventA_RemainingPercent = (data0.SolventA_Capacity != 0) ? data0.SolventA_Remaining * 100 / data0.SolventA_Capacity : 0;
					this.MobilePhaseControlData[0].SolventB_RemainingPercent = (data0.SolventB_Capacity != 0) ? data0.SolventB_Remaining * 100 / data0.SolventB_Capacity : 0;
					this.MobilePhaseControlData[0].SolventC_RemainingPercent = (data0.SolventC_Capacity != 0) ? data0.SolventC_Remaining * 100 / data0.SolventC_Capacity : 0;
					this.MobilePhaseControlData[0].SolventD_RemainingPercent = (data0.SolventD_Capacity != 0) ? data0.SolventD_Remaining * 100 / data0.SolventD_Capacity : 0;
				}

				// Solvent A is always shown. B to D and the mixing percentages are shown only with
				// a valve installed and blending on; with a valve but no blending, the valve
				// position is set if a control exists for that slot.
				if (this._componentID == EnumComponentID.ISO ||
					this._componentID == EnumComponentID.BGE ||
					this._componentID == EnumComponentID.TGE ||
					this._componentID == EnumComponentID.BINPUMP)
				{
					var data0 = data.ModuleStatusDataList[0];
					this.MobilePhaseControlData[0].SolventA_RemainingPercent =  (data0.SolventA_Capacity != 0) ? data0.SolventA_Remaining * 100 / data0.SolventA_Capacity : 0;

					if (this._pumpA_ValveInstalled)
					{
						if (this._pumpA_UseBlending)
						{
							this.MobilePhaseControlData[0].SolventB_RemainingPercent = (data0.SolventB_Capacity != 0) ? data0.SolventB_Remaining * 100 / data0.SolventB_Capacity : 0;
							this.MobilePhaseControlData[0].SolventC_RemainingPercent = (data0.SolventC_Capacity != 0) ? data0.SolventC_Remaining * 100 / data0.SolventC_Capacity : 0;
							this.MobilePhaseControlData[0].SolventD_RemainingPercent = (data0.SolventD_Capacity != 0) ? data0.SolventD_Remaining * 100 / data0.SolventD_Capacity : 0;
							this.SolventBlendingControlData[0].MixingPercentB = data0.MixingPercentB;
							this.SolventBlendingControlData[0].MixingPercentC = data0.MixingPercentC;
							this.SolventBlendingControlData[0].MixingPercentD = data0.MixingPercentD;
							this.SolventBlendingControlData[0].FirePropertyChangedManually();
						}
						else
						{
							if (this.ValveControlData[0] != null)
							{
								this.ValveControlData[0].ValvePosition = data0.ValvePosition;
							}
						}
					}
				}

				// Pump B reads module entry 1 with the same valve and blending rules.
				if (this._componentID == EnumComponentID.BGE ||
					this._componentID == EnumComponentID.TGE ||
					this._componentID == EnumComponentID.BINPUMP)
				{
					var data1 = data.ModuleStatusDataList[1];
					this.MobilePhaseControlData[1].SolventA_RemainingPercent = (data1.SolventA_Capacity != 0) ? data1.SolventA_Remaining * 100 / data1.SolventA_Capacity : 0;
					if (this._pumpB_ValveInstalled)
					{
						if (this._pumpB_UseBlending)
						{
							this.MobilePhaseControlData[1].SolventB_RemainingPercent = (data1.SolventB_Capacity != 0) ? data1.SolventB_Remaining * 100 / data1.SolventB_Capacity : 0;
							this.MobilePhaseControlData[1].SolventC_RemainingPercent = (data1.SolventC_Capacity != 0) ? data1.SolventC_Remaining * 100 / data1.SolventC_Capacity : 0;
							this.MobilePhaseControlData[1].SolventD_RemainingPercent = (data1.SolventD_Capacity != 0) ? data1.SolventD_Remaining * 100 / data1.SolventD_Capacity : 0;
							this.SolventBlendingControlData[1].MixingPercentB = data1.MixingPercentB;
							this.SolventBlendingControlData[1].MixingPercentC = data1.MixingPercentC;
							this.SolventBlendingControlData[1].MixingPercentD = data1.MixingPercentD;
							this.SolventBlendingControlData[1].FirePropertyChangedManually();
						}
						else
						{
							if (this.ValveControlData[1] != null)
							{
								this.ValveControlData[1].ValvePosition = data1.ValvePosition;
							}
						}
					}
				}

				// Pump C, TGE only, reads module entry 2.
				if (this._componentID == EnumComponentID.TGE)
				{
					var data2 = data.ModuleStatusDataList[2];
					this.MobilePhaseControlData[2].SolventA_RemainingPercent = (data2.SolventA_Capacity != 0) ? data2.SolventA_Remaining * 100 / data2.SolventA_Capacity : 0;
					if (this._pumpC_ValveInstalled)
					{
						if (this._pumpC_UseBlending)
						{
							this.MobilePhaseControlData[2].SolventB_RemainingPercent = (data2.SolventB_Capacity != 0) ? data2.SolventB_Remaining * 100 / data2.SolventB_Capacity : 0;
							this.MobilePhaseControlData[2].SolventC_RemainingPercent = (data2.SolventC_Capacity != 0) ? data2.SolventC_Remaining * 100 / data2.SolventC_Capacity : 0;
							this.MobilePhaseControlData[2].SolventD_RemainingPercent = (data2.SolventD_Capacity != 0) ? data2.SolventD_Remaining * 100 / data2.SolventD_Capacity : 0;
							this.SolventBlendingControlData[2].MixingPercentB = data2.MixingPercentB;
							this.SolventBlendingControlData[2].MixingPercentC = data2.MixingPercentC;
							this.SolventBlendingControlData[2].MixingPercentD = data2.MixingPercentD;
							this.SolventBlendingControlData[2].FirePropertyChangedManually();
						}
						else
						{
							if (this.ValveControlData[2] != null)
							{
								this.ValveControlData[2].ValvePosition = data2.ValvePosition;
							}
						}
					}
				}

				// The snapshot was stored above, so the next online status goes to
				// UpdateStatusData and is compared with it.
				return;
			}

			this.IsOfflineStatus = false;

			// Every later online status is applied as a diff against the previous snapshot.
			this.UpdateStatusData(data);
		}

		/// <summary>
		/// オフラインステータス情報を設定
		/// </summary>
		private void OfflineStatusData()
		{
			// オフラインステータスで設定済みであればなにもしない
			if (this._statusData == null)
			{
				return;
			}
			// Clearing the snapshot makes the next online status a full load again.
			this._statusData = null;

			this.IsOfflineStatus = true;

			// ValueAvailable false turns CanDirectControl off for all children, and KeyLock is
			// reset so it does not carry over.
			this.ValueAvailable = false;
			this.KeyLock = false;

			// Each reset is followed by an explicit notification because the setter ignores values
			// that are already within epsilon of zero.
			this.Flow = 0;
			this.NotifyPropertyChanged("Flow");
			this.Pressure = 0;
			this.NotifyPropertyChanged("Pressure");
			this.MaximumPressureLimit = 0;
			this.NotifyPropertyChanged("MaximumPressureLimit");
			this.MinimumPressureLimit = 0;
			this.NotifyPropertyChanged("MinimumPressureLimit");
			// All three percentages are zeroed whatever the component type.
			this.ConcControlData.PercentB = 0;
			this.ConcControlData.PercentC = 0;
			this.ConcControlData.PercentD = 0;
			this.ConcControlData.FirePropertyChangedManually();

			foreach (var mpControl in this.MobilePhaseControlData)
			{
				mpControl.SolventA_RemainingPercent = 0;
				mpControl.SolventB_RemainingPercent = 0;
				mpControl.SolventC_RemainingPercent = 0;
				mpControl.SolventD_RemainingPercent = 0;
			}

			// Every valve control that exists gets position -1; null slots are skipped.
			foreach (var vc in this.ValveControlData)
			{
				if (vc != null)
				{
					vc.ValvePosition = -1;
				}
			}

			foreach (SolventBlendingControlData pc in this.SolventBlendingControlData)
			{
				pc.MixingPercentB = 0;
				pc.MixingPercentC = 0;
				pc.MixingPercentD = 0;
				pc.FirePropertyChangedManually();
			}

			// PumpOn is reset last, after all child objects have been cleared.
			this.PumpOn = false;
		}

		/// <summary>
		/// ステータス情報を更新
		/// </summary>
		/// <param name="data">ステータス情報データ</param>
		private void UpdateStatusData(StatusData data)
		{
			// Each field is compared with the previous snapshot, and only changed values reach the
			// setters.
			if (this._statusData.KeyLock != data.KeyLock)
			{
				this.KeyLock = data.KeyLock;
			}

			// On a unit change, the unit is taken only if the raw value is a defined
			// EnumPressureUnit. Pressure and limits are then rewritten with explicit
			// notifications, since their numbers may be within epsilon of the old ones while their
			// unit differs.
			if (this._statusData.PressureUnit != data.PressureUnit)
			{
				if (Enum.IsDefined(typeof(EnumPressureUnit), data.PressureUnit))
				{
					this.PressureUnitType = (EnumPressureUnit)data.PressureUnit;
				}

				this.Pressure = data.ModuleStatusDataList[0].Pressure;
				this.NotifyPropertyChanged("Pressure");
				this.MaximumPressureLimit = data.MaximumPressureLimit;
				this.NotifyPropertyChanged("MaximumPressureLimit");
				this.MinimumPressureLimit = data.MinimumPressureLimit;
				this.NotifyPropertyChanged("MinimumPressureLimit");
			}

			// The check is against the previous snapshot rather than the property, and differences
			// within epsilon are skipped.
			if (Math.Abs(this._statusData.Flow - data.Flow) > LC_Constant.DoubleEpsilon)
			{
				this.Flow = data.Flow;
			}
			if (Math.Abs(this._statusData.ModuleStatusDataList[0].Pressure - data.ModuleStatusDataList[0].Pressure) > LC_Constant.DoubleEpsilon)
			{
				this.Pressure = data.ModuleStatusDataList[0].Pressure;
			}
			if (Math.Abs(this._statusData.MaximumPressureLimit - data.MaximumPressureLimit) > LC_Constant.DoubleEpsilon)
			{
				this.MaximumPressureLimit = data.MaximumPressureLimit;
			}
			if (Math.Abs(this._statusData.MinimumPressureLimit - data.MinimumPressureLimit) > LC_Constant.DoubleEpsilon)
			{
				this.MinimumPressureLimit = data.MinimumPressureLimit;
			}

			if (this._statusData.ModuleStatusDataList[0].PumpOn != data.ModuleStatusDataList[0].PumpOn)
			{
				this.PumpOn = data.ModuleStatusDataList[0].PumpOn;
			}

			// Same component rules as the first load: B for BGE, TGE, LPGE and BINPUMP, C for TGE
			// and LPGE, and D for LPGE only.
			if (this._componentID == EnumComponentID.BGE ||
				this._componentID == EnumComponentID.TGE ||
				this._componentID == EnumComponentID.LPGE ||
				this._componentID == EnumComponentID.BINPUMP)
			{
				if (Math.Abs(this._statusData.PercentB - data.PercentB) > LC_Constant.DoubleEpsilon)
				{
					this.ConcControlData.PercentB = data.PercentB;
				}
			}

			if (this._componentID == EnumComponentID.TGE ||
				this._componentID == EnumComponentID.LPGE)
			{
				if (Math.Abs(this._statusData.PercentC - data.PercentC) > LC_Constant.DoubleEpsilon)
				{
					this.ConcControlData.PercentC = data.PercentC;
				}
			}

			if (this._componentID == EnumComponentID.LPGE)
			{
				if (Math.Abs(this._statusData.PercentD - data.PercentD) > LC_Constant.DoubleEpsilon)
				{
					this.ConcControlData.PercentD = data.PercentD;
				}
			}

			// Must run before the snapshot is replaced, because it reads the old module values
			// from _statusData.
			this.UpdateStatusData_Module(data);

			// Control right is read again on every update, which may change CanDirectControl for
			// all children.
			this.HasControl = this.UpdateControlRight();

			// Replaced last, so every comparison above is against the previous status.
			this._statusData = data;
		}

		/// <summary>
		/// Moduleステータス情報を更新
		/// </summary>
		/// <param name="data">ステータス情報データ</param>
		private void UpdateStatusData_Module(StatusData data)
		{
			// LPGE compares each computed percent with the value held by the mobile-phase object
			// rather than with the snapshot, so only real changes are written.
			if (this._componentID == EnumComponentID.LPGE)
			{
				var data0 = data.ModuleStatusDataList[0];

				int solventAVol = (data0.SolventA_Capacity != 0) ? data0.SolventA_Remaining * 100 / data0.SolventA_Capacity : 0;
				if (this.MobilePhaseControlData[0].SolventA_RemainingPercent != solventAVol)
				{
					this.MobilePhaseControlData[0].SolventA_RemainingPercent = solventAVol;
				}

				int solventBVol = (data0.SolventB_Capacity != 0) ? data0.SolventB_Remaining * 100 / data0.SolventB_Capacity : 0;
				if (this.MobilePhaseControlData[0].SolventB_RemainingPercent != solventBVol)
				{
					this.MobilePhaseControlData[0].SolventB_RemainingPercent = solventBVol;
				}

				int solventCVol = (data0.SolventC_Capacity != 0) ? data0.SolventC_Remaining * 100 / data0.SolventC_Capacity : 0;
				if (this.MobilePhaseControlData[0].SolventC_RemainingPercent != solventCVol)
				{
					this.MobilePhaseControlData[0].SolventC_RemainingPercent = solventCVol;
				}

				int solventDVol = (data0.SolventD_Capacity != 0) ? data0.SolventD_Remaining * 100 / data0.SolventD_Capacity : 0;
				if (this.MobilePhaseControlData[0].SolventD_RemainingPercent != solventDVol)
				{
					this.MobilePhaseControlData[0].SolventD_RemainingPercent = solventDVol;
				}
			}

			if (this._componentID == EnumComponentID.ISO ||
				this._componentID == EnumComponentID.BGE ||
				this._componentID == EnumComponentID.TGE ||
				this._componentID == EnumComponentID.BINPUMP)
			{
				// Solvent levels are compared with the child object's current value, while mixing
				// percentages and the valve position are compared with the previous snapshot's
				// module entry.
				var old = this._statusData.ModuleStatusDataList[0];
				var now = data.ModuleStatusDataList[0];

				int solventAVol = (now.SolventA_Capacity != 0) ? now.SolventA_Remaining * 100 / now.SolventA_Capacity : 0;
				if (this.MobilePhaseControlData[0].SolventA_RemainingPercent != solventAVol)
				{
					this.MobilePhaseControlData[0].SolventA_RemainingPercent = solventAVol;
				}

				if (this._pumpA_ValveInstalled)
				{
					if (this._pumpA_UseBlending)
					{
						int solventBVol = (now.SolventB_Capacity != 0) ? now.SolventB_Remaining * 100 / now.SolventB_Capacity : 0;
						if (this.MobilePhaseControlData[0].SolventB_RemainingPercent != solventBVol)
						{
							this.MobilePhaseControlData[0].SolventB_RemainingPercent = solventBVol;
						}

						int solventCVol = (now.SolventC_Capacity != 0) ? now.SolventC_Remaining * 100 / now.SolventC_Capacity : 0;
						if (this.MobilePhaseControlData[0].SolventC_RemainingPercent != solventCVol)
						{
							this.MobilePhaseControlData[0].SolventC_RemainingPercent = solventCVol;
						}

						int solventDVol = (now.SolventD_Capacity != 0) ? now.SolventD_Remaining * 100 / now.SolventD_Capacity : 0;
						if (this.MobilePhaseControlData[0].SolventD_RemainingPercent != solventDVol)
						{
							this.MobilePhaseControlData[0].SolventD_RemainingPercent = solventDVol;
						}

						if (Math.Abs(old.MixingPercentB - now.MixingPercentB) > LC_Constant.DoubleEpsilon)
						{
							this.SolventBlendingControlData[0].MixingPercentB = now.MixingPercentB;
						}
						if (Math.Abs(old.MixingPercentC - now.MixingPercentC) > LC_Constant.DoubleEpsilon)
						{
							this.SolventBlendingControlData[0].MixingPercentC = now.MixingPercentC;
						}
						if (Math.Abs(old.MixingPercentD - now.MixingPercentD) > LC_Constant.DoubleEpsilon)
						{
							this.SolventBlendingControlData[0].MixingPercentD = now.MixingPercentD;
						}
					}
					else
					{
						// The valve position is sent only when it differs from the last status and
						// a valve control exists for this slot.
						if (old.ValvePosition != now.ValvePosition)
						{
							if (this.ValveControlData[0] != null)
							{
								this.ValveControlData[0].ValvePosition = now.ValvePosition;
							}
						}
					}
				}
			}

			// Pump B, module entry 1, with the same comparisons.
			if (this._componentID == EnumComponentID.BGE ||
				this._componentID == EnumComponentID.TGE ||
				this._componentID == EnumComponentID.BINPUMP)
			{
				var old = this._statusData.ModuleStatusDataList[1];
				var now = data.ModuleStatusDataList[1];

				int solventAVol = (now.SolventA_Capacity != 0) ? now.SolventA_Remaining * 100 / now.SolventA_Capacity : 0;
				if (this.MobilePhaseControlData[1].SolventA_RemainingPercent != solventAVol)
				{
					this.MobilePhaseControlData[1].SolventA_RemainingPercent = solventAVol;
				}

				if (this._pumpB_ValveInstalled)
				{
					if (this._pumpB_UseBlending)
					{
						int solventBVol = (now.SolventB_Capacity != 0) ? now.SolventB_Remaining * 100 / now.SolventB_Capacity : 0;
						if (this.MobilePhaseControlData[1].SolventB_RemainingPercent != solventBVol)
						{
							this.MobilePhaseControlData[1].SolventB_RemainingPercent = solventBVol;
						}

						int solventCVol = (now.SolventC_Capacity != 0) ? now.SolventC_Remaining * 100 / now.SolventC_Capacity : 0;
						if (this.MobilePhaseControlData[1].SolventC_RemainingPercent != solventCVol)
						{
							this.MobilePhaseControlData[1].SolventC_RemainingPercent = solventCVol;
						}

						int solventDVol = (now.SolventD_Capacity != 0) ? now.SolventD_Remaining * 100 / now.SolventD_Capacity : 0;
						if (this.MobilePhaseControlData[1].SolventD_RemainingPercent != solventDVol)
						{
							this.MobilePhaseControlData[1].SolventD_RemainingPercent = solventDVol;
						}

						if (Math.Abs(old.MixingPercentB - now.MixingPercentB) > LC_Constant.DoubleEpsilon)
						{
							this.SolventBlendingControlData[1].MixingPercentB = now.MixingPercentB;
						}
						if (Math.Abs(old.MixingPercentC - now.MixingPercentC) > LC_Constant.DoubleEpsilon)
						{
							this.SolventBlendingControlData[1].MixingPercentC = now.MixingPercentC;
						}
						if (Math.Abs(old.MixingPercentD - now.MixingPercentD) > LC_Constant.DoubleEpsilon)
						{
							this.SolventBlendingControlData[1].MixingPercentD = now.MixingPercentD;
						}
					}
					else
					{
						if (old.ValvePosition != now.ValvePosition)
						{
							if (this.ValveControlData[1] != null)
							{
								this.ValveControlData[1].ValvePosition = now.ValvePosition;
							}
						}
					}
				}
			}

			// Pump C, module entry 2, TGE only.
			if (this._componentID == EnumComponentID.TGE)
			{
				var old = this._statusData.ModuleStatusDataList[2];
				var now = data.ModuleStatusDataList[2];

				int solventAVol = (now.SolventA_Capacity != 0) ? now.SolventA_Remaining * 100 / now.SolventA_Capacity : 0;
				if (this.MobilePhaseControlData[2].SolventA_RemainingPercent != solventAVol)
				{
					this.MobilePhaseControlData[2].SolventA_RemainingPercent = solventAVol;
				}

				if (this._pumpC_ValveInstalled)
				{
					if (this._pumpC_UseBlending)
					{
						int solventBVol = (now.SolventB_Capacity != 0) ? now.SolventB_Remaining * 100 / now.SolventB_Capacity : 0;
						if (this.MobilePhaseControlData[2].SolventB_RemainingPercent != solventBVol)
						{
							this.MobilePhaseControlData[2].SolventB_RemainingPercent = solventBVol;
						}

						int solventCVol = (now.SolventC_Capacity != 0) ? now.SolventC_Remaining * 100 / now.SolventC_Capacity : 0;
						if (this.MobilePhaseControlData[2].SolventC_RemainingPercent != solventCVol)
						{
							this.MobilePhaseControlData[2].SolventC_RemainingPercent = solventCVol;
						}

						int solventDVol = (now.SolventD_Capacity != 0) ? now.SolventD_Remaining * 100 / now.SolventD_Capacity : 0;
						if (this.MobilePhaseControlData[2].SolventD_RemainingPercent != solventDVol)
						{
							this.MobilePhaseControlData[2].SolventD_RemainingPercent = solventDVol;
						}

						if (Math.Abs(old.MixingPercentB - now.MixingPercentB) > LC_Constant.DoubleEpsilon)
						{
							this.SolventBlendingControlData[2].MixingPercentB = now.MixingPercentB;
						}
						if (Math.Abs(old.MixingPercentC - now.MixingPercentC) > LC_Constant.DoubleEpsilon)
						{
							this.SolventBlendingControlData[2].MixingPercentC = now.MixingPercentC;
						}
						if (Math.Abs(old.MixingPercentD - now.MixingPercentD) > LC_Constant.DoubleEpsilon)
						{
							this.SolventBlendingControlData[2].MixingPercentD = now.MixingPercentD;
						}
					}
					else
					{
						if (old.ValvePosition != now.ValvePosition)
						{
							if (this.ValveControlData[2] != null)
							{
								this.ValveControlData[2].ValvePosition = now.ValvePosition;
							}
						}
					}
				}
			}
		}

		#endregion

		#region メソッド
		/// <summary>
		/// ポンプ番号を取得する。
		/// </summary>
		/// <returns>ポンプ番号</returns>
		private int GetPumpNumber()
		{
			#region 内部pumpポートを取得する
			// Derived from the first module's port and the system delivery mode; an unknown mode
			// or port gives 0.
			var port = this._configData.ModuleConfigDataList[0].ModulePort;
			#endregion

			switch (this._configData.SystemPumpMode)
			 {
			 case EnumSolventDeliveryMode.ISO: return GetIsoPumpNumber(port);
			 case EnumSolventDeliveryMode.BGE: return GetBgePumpNumber(port);
			 case EnumSolventDeliveryMode.TGE: return GetTgePumpNumber(port);
			 case EnumSolventDeliveryMode.LPGE: return GetLpgePumpNumber(port);
			 case EnumSolventDeliveryMode.BGEx2: return GetBgex2PumpNumber(port);
			 default:
				 return 0;
			 }
		}

		/// <summary>
		/// Ports A to D map one to one to pump numbers 1 to 4.
		/// </summary>
		private static int GetIsoPumpNumber(EnumModulePort port)
		{
			switch (port)
			{
				case EnumModulePort.A: return 1;
				case EnumModulePort.B: return 2;
				case EnumModulePort.C: return 3;
				case EnumModulePort.D: return 4;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Ports A and B both give 1, and C and D give 3 and 4; for example a BGE module on port B
		/// is numbered 1.
		/// </summary>
		private static int GetBgePumpNumber(EnumModulePort port)
		{
			switch (port)
			{
				case EnumModulePort.A:
				case EnumModulePort.B: return 1;
				case EnumModulePort.C: return 3;
				case EnumModulePort.D: return 4;
				default:
					return 0;
			}
		}
		/// <summary>
		/// Ports are paired: A and B give 1, and C and D give 3.
		/// </summary>
		private static int GetBgex2PumpNumber(EnumModulePort port)
		{
			switch (port)
			{
				case EnumModulePort.A:
				case EnumModulePort.B: return 1;
				case EnumModulePort.C:
				case EnumModulePort.D: return 3;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Ports A, B and C give 1, and D gives 4.
		/// </summary>
		private static int GetTgePumpNumber(EnumModulePort port)
		{
			switch (port)
			{
				case EnumModulePort.A:
				case EnumModulePort.B:
				case EnumModulePort.C: return 1;
				case EnumModulePort.D: return 4;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Ports A to D map one to one to pump numbers 1 to 4, the same as ISO.
		/// </summary>
		private static int GetLpgePumpNumber(EnumModulePort port)
		{
			switch (port)
			{
				case EnumModulePort.A: return 1;
				case EnumModulePort.B: return 2;
				case EnumModulePort.C: return 3;
				case EnumModulePort.D: return 4;
				default:
					return 0;
			}
		}

		/// <summary>
		/// PumpOn
		/// </summary>
		internal void DoCommand_PumpOn()
		{
			// Looks up the pump-on action and does nothing when it is missing or disabled.
			Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemAction action
				= this.GetActionItem(EnumActionType.PumpOn) as Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemAction;
			if (action == null || (((Calvetix.UniversalControl.GenericInterfaces.IUCGenericItem)action).Enabled == false))
			{
				return;
			}
			action.Execute();
		}

		/// <summary>
		/// PumpOff
		/// </summary>
		internal void DoCommand_PumpOff()
		{
			// Same guard as DoCommand_PumpOn, for the pump-off action.
			Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemAction action
				= this.GetActionItem(EnumActionType.PumpOff) as Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemAction;
			if (action == null || (((Calvetix.UniversalControl.GenericInterfaces.IUCGenericItem)action).Enabled == false))
			{
				return;
			}
			action.Execute();
		}
	   #endregion

		#region メソッド(コマンド制御関連)
		/// <summary>
		/// 手動操作可能変更
		/// </summary>
		private void UpdateCanDirectControl()
		{
			// Notifies first, then reads the combined value and passes it to the concentration
			// object, every existing valve control and each blending object. Mobile-phase objects
			// do not get it.
			this.NotifyPropertyChanged("CanDirectControl");
			bool canDirectControl = this.CanDirectControl;

			this.ConcControlData.CanDirectControl = canDirectControl;

			foreach (var vc in this.ValveControlData)
			{
				if (vc != null)
				{
					vc.CanDirectControl = canDirectControl;
				}
			}

			foreach (SolventBlendingControlData pc in this.SolventBlendingControlData)
			{
				pc.CanDirectControl = canDirectControl;
			}
		}

		#endregion

		#region メソッド(UIData)
		/// <summary>
		/// 圧力プロパティディスクリプションを取得する。
		/// </summary>
		/// <param name="min">最小値</param>
		/// <param name="max">最大値</param>
		/// <param name="minLower">最小値第二項</param>
		/// <param name="maxLower">最大値第二項</param>
		/// <param name="step">刻み値</param>
		internal void GetPressureDescription(
			out object min, out object max,
			out object minLower, out object maxLower,
			out double step)
		{
			double _min;
			double _max;
			double _min2;
			double _max2;

			// Gets the limits for the configured unit from MethodData. Bar, psi and kgf are cast
			// to int with step 1, so a maximum of 441.7 becomes 441, while MPa and other units
			// keep doubles with step 0.1. The values are boxed as object, so callers see int or
			// double depending on the unit.
			MethodData.GetPressureLimit(this._configData, this._configData.PressureUnitType, out _min, out _max, out _min2, out _max2);
			switch (this._configData.PressureUnitType)
			{
				case EnumPressureUnit.Unit_bar:
				case EnumPressureUnit.Unit_psi:
				case EnumPressureUnit.Unit_kgf: //kg/cm2
					min = (int)_min;
					max = (int)_max;
					minLower = (int)_min2;
					maxLower = (int)_max2;
					step = 1;
					break;
				case EnumPressureUnit.Unit_MPa:
					min = _min;
					max = _max;
					minLower = _min2;
					maxLower = _max2;
					step = 0.1;
					break;
				default:
					min = _min;
					max = _max;
					minLower = _min2;
					maxLower = _max2;
					step = 0.1;
					break;
			}

		}

		/// <summary>
		/// リソースプロパティディスクリプションを取得する。
		/// </summary>
		/// <param name="id">ID</param>
		/// <param name="min">最小値</param>
		/// <param name="max">最大値</param>
		/// <param name="step">刻み値</param>
		internal void GetResourceDescription(string id, out double min, out double max, out double step)
		{
			int dec;
			// MethodData gives the limits and a decimal count for the id, and the step is 10 to
			// the power of minus that count; for example 2 decimals give 0.01 and 0 give 1.
			MethodData.GetLimit(id, this._configData, out min, out max, out dec);
			step = Math.Pow(10, -1 * dec);
		}

		#endregion
	}
}
