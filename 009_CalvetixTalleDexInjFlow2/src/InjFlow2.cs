/*
 * Holds the carrier-gas settings of one GC inlet and its column, and keeps carrier pressure,
 * linear velocity, column flow, purge, split and total flow consistent with each other. Setup runs
 * through SetInjInfo, SetColumnInfo and InitialSetting, which only store values. The Change
 * methods then validate one value, store it and, when asked, call Recalculate with the
 * CalculateMode that matches that value. Recalculate picks which quantity stays fixed, derives the
 * carrier values through RecalcCarFlow and FlowCalculator, derives split flow through
 * RecalcSplitFlow, and finally rebuilds total flow. CheckVal ends each computing pass by copying
 * the flow values into the _prev fields, or by restoring them from there, so those fields hold the
 * last accepted state.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.TalleDex.InjFlow2
{
	/// <summary>
	/// InjFlow2 の概要の説明です。
	/// </summary>
	[Guid("165AC7DF-E8BC-4579-8F3D-7BCCC5B4257E"),ComVisible(true),ClassInterface(ClassInterfaceType.None)]
	[Serializable]
	public class InjFlow2
	{
		// 初期設定用の変数群 ----------
		private Int16 _controlMode;					// 制御モード　CFLOW:0 CLVEL:1  CPRESS:2  CCPRESS:3
		private Single _purgeFlow;					// パージラインの流量
		private Single _carFlow;					// キャリア流量
		private Single _carPress;					// キャリアガスのゲージ圧力
		private Single _carVelocity;				// キャリアガスの線速度
		private Int16 _splitMode;					// スプリット比制御モード
		private Single _splitRatio;					// スプリット比
		private Single _splitFlow;					// スプリット流量
		private Single _totalFlow;					// 全流量
		private Inj_ID _injType;					// 注入口タイプ
		private FlowUnitType _flowType;				// FLOW CONTROLLER タイプ
		private Int16 _gasType;						// ガスタイプ
		private Single _atmPressure;		// 大気圧
		// カラム情報
		private Single _columnTemp;					// カラム温度(SEPARATE 仕様だったら注入口温度)
		private Single _columnLength;				// カラム長さ
		private Single _columnDiameter;				// カラム内径
		private Single _columnFilmThick;			// カラム液相膜厚
        private Int16 _columnType;                  // SEPARATE, PACKEDなどカラム情報
        private Single _columnCorrectLength;        // カラム補正長さ
		
		//退避用に使う
		private Single _splitRatio_prev;					
		private Single _totalFlow_prev;					
		private Single _carPress_prev;					
		private Single _carFlow_prev;					
		private Single _carVelocity_prev;				
		private Single _purgeFlow_prev;					
		private Single _splitFlow_prev;					

		// 本体タイプ
		private Unit_ID _gcType;

        // バックフラッシュ中か？
        private bool _isBackFlush;

        /// <summary>
        /// Extra pressure term passed as the last argument to every FlowCalculator call. ChangePx
        /// validates it and recalculates, while the Px setter only stores it.
        /// </summary>
        private Single _px;

        /// <summary>
        /// _gcTypeのゲッター。
        /// </summary>
        public Unit_ID GCType
        {
            get { return _gcType; }
        }

        public Int16 GasType
        {
            get { return _gasType; }
        }

        public Single PurgeFlow
        {
            get { return _purgeFlow; }
        }

        public Single CarrierFlow
        {
            get { return _carFlow; }
        }

        public Single CarrierPress
        {
            get { return _carPress; }
        }

        public Single CarrierVelocity
        {
            get { return _carVelocity; }
        }

        public Single AtmPress
        {
            get { return _atmPressure; }
        }

		public Single SplitRatio
        {
            get { return _splitRatio; }
        }

		public Single SplitFlow
        {
            get { return _splitFlow; }
        }

		public Single TotalFlow
        {
            get { return _totalFlow; }
        }

        // スプリット比が-1ならスプリット流量とキャリア流量から求める
        public Single ActualSplitRatio
        {
            get
            {
                // -1 is the sentinel for a split driven by total flow, so the ratio is derived
                // from the flows instead: split flow 30 and carrier flow 1.5 give 20. With no
                // positive carrier flow it reports 0 rather than dividing.
                if( ValueChecker.EqualsFloat( -1, _splitRatio ) )
                {
                    if( _carFlow > 0 ) return _splitFlow / _carFlow;
                    return 0;
                }
                return _splitRatio;
            }
        }

        public bool IsBackFlush
        {
            get { return _isBackFlush; }
            // Only stores the flag. ChangeColumnTemp, ChangeGasType and ChangePx read it and then
            // recalculate with pressure held fixed.
            set { _isBackFlush = value; }
        }

        public Single Px
        {
            get { return _px; }
            // Skips the negative check and the recalculation that ChangePx performs.
            set { _px = value; }
        }

        public Single ColumnTemp
        {
            get { return _columnTemp; }
        }

        public Single ColumnLength
        {
            get { return _columnLength; }
        }

        public Single ColumnDiameter
        {
            get { return _columnDiameter; }
        }

        public Single ColumnFilmThick
        {
            get { return _columnFilmThick; }
        }

        public Single ColumnCorrectLength
        {
            get { return _columnCorrectLength; }
            set 
            { 
                // Trace.Assert reports a negative correction but does not stop the assignment. The
                // correction is added to the column length in every RecalcCarFlow call.
                if( value < 0 ) System.Diagnostics.Trace.Assert( false , "カラム補正長さに負の値が代入された" );
                _columnCorrectLength = value; 
            }
        }

        public Int16 ColumnType
        {
            get { return _columnType; }
        }

		public InjFlow2()
		{
			// Recalculate fails until SetInjInfo stores an inlet type other than Inj_ID.None. The
			// column geometry stays zero until SetColumnInfo sets it.
			_controlMode = 2;
			_purgeFlow=0;							
			_carFlow=0;							
			_carPress=0;							
			_carVelocity=0;						
			_splitMode=0;							
			_splitRatio=0;				
			_splitFlow=0;							
			_totalFlow=0;				
			_injType=0;							
			_flowType=0;						
			_gasType =0;
			// Default atmospheric pressure in kPa, the unit that ChangeAtmPress documents.
			// SetInjInfo replaces it.
			_atmPressure = 101.325F;
			_columnTemp =0;							
			_columnLength=0;						
			_columnDiameter=0;						
			_columnFilmThick=0;				
			// _columnType must name a member of ColumnType, or Recalculate returns Notcalculated
			// before computing anything.
			_columnType=1;
			_columnCorrectLength=0;

			// 退避用
			_splitRatio_prev=0;							
			_totalFlow_prev=0;							
			_carPress_prev=0;							
			_carFlow_prev=0;							
			_carVelocity_prev=0;						
			_purgeFlow_prev=0;	
			_splitFlow_prev=0;	

			// 本体タイプ
			_gcType = Unit_ID.GCZ;

			_isBackFlush = false;
			_px = 0;
		}

        /// <summary>
        /// Int16 entry point. The number is cast to CalculateMode with no range check, so an
        /// undefined value reaches the default branch and comes back as InvalidArgs.
        /// </summary>
        public int Recalculate( Int16 fix )
        {
            return (int)Recalculate( (CalculateMode)fix );
        }

		/// <summary>
		/// modeに基づいて再計算を行う
		/// ただしすでに計算済みなら計算を行わない
		/// 注入口の条件で不可能な場合は失敗する
		/// </summary>
		/// <param name="fix">どの値から再計算を行うか</param>
		/// <returns></returns>
        public CalcResult Recalculate( CalculateMode fix )
		{	
			// 初期化されていない場合
			if( _injType == Inj_ID.None )
			{
				// No mode is computed while the inlet type is unknown; nothing changes and
				// CheckVal is not run.
				System.Diagnostics.Trace.Write("Error InjFlow2.Recalculate - Cannot calculate.Not enough information.SetInjInfo() and/or InitialSetting() is not callled.\n");
                return CalcResult.Failed;
			}

			// 流量ユニットのないFLCN専用ポートなら再計算不要 (the GC2030 IDs have no MMS inlet and no GC-2-fed splitless unit)
			if( _injType == Inj_ID.FLCN_ONLY 
					&& _flowType == FlowUnitType.None )
			{
                // Returned for every mode, with no value changed.
                return CalcResult.Notcalculated;
			}

			// CPGかつスプリットモードがPCTの場合
			if( _controlMode == (Int16)CARCtrlMode.Flow && _splitMode == (Int16)SPLMode.Direct )
			{
                // Only purge and total are kept consistent here. A new total caps purge (total 5
                // and purge 8 give purge 5), or a new purge raises the total. Carrier values are
                // untouched, CheckVal is skipped, and every other mode returns Notcalculated.
                if (fix == CalculateMode.FlowTotal )
				{
					_purgeFlow = _totalFlow < _purgeFlow ? _totalFlow : _purgeFlow;
                    return CalcResult.Calculated;
				}
				if( fix == CalculateMode.FlowPurge )
				{
					_totalFlow = _totalFlow < _purgeFlow ? _purgeFlow : _totalFlow;
                    return CalcResult.Calculated;
				}
				return CalcResult.Notcalculated;
			}

			// CZ ABI対策
			// ConditionがちゃんとカラムタイプをもっていなくてIsPayingOnがfalseのときに再計算を行わない
			if( !Enum.IsDefined( typeof(ColumnType), (int)_columnType ) )
            {
                // An Int16 column type outside the ColumnType enum skips all computation.
                return CalcResult.Notcalculated;
            }

            // Failed is only a placeholder. Each branch either returns early or falls through to
            // the total rebuild and CheckVal below, which set the final result.
            CalcResult result = CalcResult.Failed;
			switch( fix )
			{
				case CalculateMode.AccordingToControlMode:
				{
					// The control mode selects the quantity held fixed, and the call recurses with
					// that mode. Constant flow computes nothing. An unknown mode asserts and then
					// keeps FlowCarrier, the initial value of mode.
					CalculateMode mode = CalculateMode.FlowCarrier;
					switch( _controlMode )
					{
						case (Int16)CARCtrlMode.Flow   : return CalcResult.Notcalculated;
						case (Int16)CARCtrlMode.LinerVel   : mode = CalculateMode.VelocityCarrier; break;
						case (Int16)CARCtrlMode.Press  : mode = CalculateMode.PressCarrier; break;
						case (Int16)CARCtrlMode.ColmnFlow : mode = CalculateMode.FlowCarrier; break;
						default : Trace.Assert( false , "無効な制御モードが選択されました。" ); break;
					}
					return Recalculate( mode );
				}
				// The three carrier modes share one path. RecalcCarFlow keeps the value named by
				// fix and derives the other two, then RecalcSplitFlow updates split flow from the
				// new carrier flow before the total is rebuilt.
				case CalculateMode.PressCarrier:
				case CalculateMode.VelocityCarrier:
				case CalculateMode.FlowCarrier:
				{
					// キャリアフラットの再計算
					result = RecalcCarFlow( fix );
					if( IsErrorCode( result ) ) return result;

					// 当然キャリアフラット変動にあわせてスプリットフラットも再計算
					result = RecalcSplitFlow();
					if( IsErrorCode( result ) ) return result;
				}
				break;
				case CalculateMode.FlowPurge:
				{
					// CFLOW
					if( _controlMode == (Int16)CARCtrlMode.Flow )
					{
						// Under constant flow only the total moves: it is raised to the new purge
						// if smaller (purge 8 and total 5 give total 8). CheckVal is skipped.
						_totalFlow = _totalFlow < _purgeFlow ? _purgeFlow : _totalFlow;
                        return CalcResult.Calculated;
					}
					// Carrier values stay as they are and only split flow is refreshed. With a
					// ratio, the purge change moves the total; with ratio -1, split flow absorbs
					// the change and the total stays the same.
					result = RecalcSplitFlow();
					if( IsErrorCode( result ) ) return result;
				}
				break;
				case CalculateMode.FlowTotal:
				{
					// CFLOW
					if( _controlMode == (Int16)CARCtrlMode.Flow )
					{
						// Under constant flow a new total only caps purge, and CheckVal is
						// skipped.
						_purgeFlow = _totalFlow < _purgeFlow ? _totalFlow : _purgeFlow;
                        return CalcResult.Calculated;
					}

					// 更新
					if( _totalFlow < _purgeFlow + _carFlow )
					{
						// A total below purge plus carrier squeezes the carrier first: total 4 and
						// purge 3 leave carrier 1, and pressure and velocity are derived from it.
						// If purge alone exceeds the total, the carrier falls back to its last
						// accepted flow with no recalculation.
						_carFlow = _totalFlow - _purgeFlow;
						if( _carFlow < 0 )      _carFlow = _carFlow_prev;
						else
						{
							result = RecalcCarFlow( CalculateMode.FlowCarrier );
							if( IsErrorCode( result ) ) return result;
						}
					}

					// FID2なら割り込み
					if( ( _injType == Inj_ID.SPL ) || ( _injType == Inj_ID.PTV ) || ( _injType == Inj_ID.PCUTINJ )
						|| ( _injType == Inj_ID.FLCN_ONLY && ( _flowType == FlowUnitType.AFC_PU || _flowType == FlowUnitType.AFC_PrecutInj ) ) )
					{
						// For split-capable inlets outside direct split mode, the rest of the
						// total becomes split flow. Total 50, purge 3 and carrier 1 give split 46
						// and, unless the ratio is the -1 sentinel, ratio 46. A zero carrier
						// forces split 0 and avoids the division.
						if( _splitMode != (Int16)SPLMode.Direct )
						{
							// 更新していく
							if( ValueChecker.EqualsFloat( 0, _carFlow ) )
							{
								_splitFlow = 0;
								if( !ValueChecker.EqualsFloat( -1, _splitRatio ) )
									_splitRatio = 0;
							}
							else
							{
								_splitFlow = _totalFlow - _purgeFlow - _carFlow;
								if( !ValueChecker.EqualsFloat( -1, _splitRatio ) && !ValueChecker.EqualsFloat( 0, _carFlow ) )
                                    _splitRatio = _splitFlow / _carFlow;
							}
							// Leaves the switch for the total rebuild below, which for a positive
							// split gives back the same total.
							break;
						}
					}

					// Any other inlet, or direct split mode, carries no split, so the whole
					// remainder goes to the column. Total 5 and purge 3 give carrier 2, clamped at
					// 0 when purge exceeds the total.
					_splitFlow = 0;
					_splitRatio = 0;
					_carFlow = _totalFlow - _purgeFlow;
					if (_carFlow < 0)
					{
						_carFlow = 0;
					}
					result = RecalcCarFlow( CalculateMode.FlowCarrier );
					if( IsErrorCode( result ) ) return result;

				}
				break;
				// Split flow becomes carrier flow times ratio: carrier 1.2 and ratio 50 give 60,
				// and the total then becomes 1.2 + purge + 60. With ratio -1, split flow is left
				// as it was.
				case CalculateMode.SplitRatio:
				{
					// Inlets that are not split-capable fail without running CheckVal.
					if( ! ( ( _injType == Inj_ID.SPL ) || ( _injType == Inj_ID.PTV )
						|| ( _injType == Inj_ID.PCUTINJ )
						|| ( _injType == Inj_ID.FLCN_ONLY && ( _flowType == FlowUnitType.AFC_PrecutInj || _flowType == FlowUnitType.AFC_PU ) ) ) )
						return CalcResult.Failed;

					// スプリットフラットは、割合から再計算を行うのがデフォルト条件
					if( !ValueChecker.EqualsFloat( -1, _splitRatio ) )
						_splitFlow = _carFlow * _splitRatio;
				}
				break;
				case CalculateMode.ForInitialMethod:
				{
					// A narrower set than the other split checks: PCUTINJ and the AFC_PrecutInj
					// unit are not accepted.
					if( _injType != Inj_ID.SPL && _injType != Inj_ID.PTV
						&& !( _injType == Inj_ID.FLCN_ONLY && _flowType == FlowUnitType.AFC_PU ) )
						return CalcResult.Failed;

					// キャリアフラット再計算、逆圧計算式を利用して再計算するので
					// 無限ループを回避するためRecalcCarFlowを使用
					result = RecalcCarFlow( CalculateMode.AccordingToControlMode );
					if( IsErrorCode( result ) ) return result;
				
					// 再計算したキャリアフラットからスプリットフラット再計算(を行わないという処置)
					if( _totalFlow > _carFlow + _purgeFlow )
					{
						// Carrier flow was just derived from the control mode. If the given total
						// exceeds carrier plus purge, the FlowTotal path turns the excess into
						// split flow and returns its own result.
						return Recalculate( CalculateMode.FlowTotal );
					}
				}
				break;
				
				default:
					// Any other mode, such as one cast from an undefined Int16, changes nothing.
					System.Diagnostics.Trace.Write("Error InjFlow.Recalculate - Invalid Fix Mode.\n");
                    return CalcResult.InvalidArgs;
			}


			// Every computing branch ends here. The total is rebuilt from its parts, counting
			// split flow only when it is positive: carrier 1, purge 3 and split 46 give 50. A zero
			// or negative split leaves the total as carrier plus purge.
			if( _splitFlow > 0 )
				_totalFlow = _carFlow + _purgeFlow + _splitFlow;
			else
				_totalFlow = _carFlow + _purgeFlow;

			// CheckVal either accepts the new set as the rollback point or restores the previous
			// one, so a Failed result leaves the last accepted values in place.
			if( CheckVal() )
				result = CalcResult.Calculated;
			else
				result = CalcResult.Failed;
			return result;
		}

        /// <summary>
        /// 値が過去の値と変わっていれば過去の値を保存する
        /// 同じならエラーの可能性があるので値を戻して再計算しない
        /// </summary>
        /// <returns></returns>
        private bool CheckVal()
        {
            // Constant flow with direct split skips CheckFlow; in every other case CheckFlow
            // decides.
            bool ret = false;
            if (_controlMode == (Int16)CARCtrlMode.Flow && _splitMode == (Int16)SPLMode.Direct)
                ret = true;
            else
                ret = CheckFlow();

            if (ret)
            {
                // Snapshots the seven flow values. Control mode, split mode, gas and column
                // settings are not part of the snapshot.
                _splitRatio_prev = _splitRatio;
                _totalFlow_prev = _totalFlow;
                _carPress_prev = _carPress;
                _carFlow_prev = _carFlow;
                _carVelocity_prev = _carVelocity;
                _purgeFlow_prev = _purgeFlow;
                _splitFlow_prev = _splitFlow;
            }
            else
            {
                // Restores the same seven values only, so modes and column settings changed before
                // the rejected calculation stay changed.
                _splitRatio = _splitRatio_prev;
                _totalFlow = _totalFlow_prev;
                _carPress = _carPress_prev;
                _carFlow = _carFlow_prev;
                _carVelocity = _carVelocity_prev;
                _purgeFlow = _purgeFlow_prev;
                _splitFlow = _splitFlow_prev;
                return false;
            }
            return ret;
        }

        /// <summary>
        /// 流量関係の値のチェック
        /// すべてエラーなしならtrue
        /// 一つでも致命的なエラーがあればfalse
        /// </summary>
        /// <returns></returns>
        private bool CheckFlow()
        {
            return true;
        }

		/// <summary>
		/// カラムの情報をセットする
		/// </summary>
		/// <param name="temp">温度</param>
		/// <param name="length">長さ</param>
		/// <param name="diameter">内径</param>
		/// <param name="filmThick">液相膜厚(TMP用にフリー）単位(um)</param>
        /// <param name="columnType">カラムタイプ　Columns.HtmlのColumnType_IDの値を利用</param>
		/// <returns>成功したらtrue</returns>
		public bool SetColumnInfo(Single temp,Single length, Single diameter,Single filmThick,Int16 columnType)
		{
			// Only length and diameter must be positive and film thickness non-negative.
			// Temperature and column type are stored unchecked, and nothing is recalculated.
			if( length <= 0 || diameter <= 0 ||  filmThick < 0 )
			{
				System.Diagnostics.Trace.Write("Error InjFlow.SetColumnInfo - Invalid Column Info.\n");
				return false;
			}

			_columnTemp = temp;
			_columnLength =length;
			_columnDiameter =diameter ;
			_columnFilmThick = filmThick;
			_columnType = columnType;
			return true;
		}

        /// <summary>
        /// 注入口情報をセットする
        /// </summary>
        /// <param name="injType"></param>
        /// <param name="flowType"></param>
        /// <param name="gasType"></param>
        /// <param name="atmPress"></param>
        /// <returns></returns>
		public bool SetInjInfo( Int16 injType, Int16 flowType, Int16 gasType,Single atmPress)
		{
			// Rejects only inlet type None and gas types outside CarGasType. flowType is cast
			// without a check.
			if( injType == (Int16)Inj_ID.None   || !Enum.IsDefined( typeof(CarGasType), (int)gasType ) )
			{
				System.Diagnostics.Trace.Write("Error InjFlow.SetInjInfo - Invalid InjType, GasType or APC.\n");
				return false;
				
			}

            // 大気圧の値が負ならアウト
            if (atmPress < 0)
            {
                System.Diagnostics.Trace.Write("Error InjFlow.SetInjInfo - Invalid AtmPress with AtmMode.\n");
                return false;
            }



			// These IDs are what Recalculate and RecalcSplitFlow compare against to decide which
			// inlets get split flow.
			_injType=(Inj_ID)injType;							
			_flowType=(FlowUnitType)flowType;						
			_gasType=gasType;
			_atmPressure = atmPress;

			//注入口によってはアドバンストCPGの再計算しなくてはならない。
			//Recalcは、外部で行われることを前提とする。
			return true;
		}

		/// <summary>
		/// 初期設定を行う
		/// controlModeの値は以下
		/// CFLOW=0;CLVEL=1;CPRESS=2;CCPRESS=3;
		/// </summary>
		/// <param name="controlMode">設定値</param>
		/// <param name="purgeFlow">パージ流量</param>
		/// <param name="carFlow">キャリアフラット</param>
		/// <param name="carPress">キャリアプレッシャー</param>
		/// <param name="carVelocity">キャリア速度</param>
		/// <param name="splitMode">スプリットのモード</param>
		/// <param name="splitRatio">スプリットレート</param>
		/// <param name="totalFlow">トータルフロー</param>
		/// <returns>成功したらtrue</returns>
        public bool InitialSetting(Int16 controlMode, Single purgeFlow, Single carFlow, Single carPress, Single carVelocity, Int16 splitMode, Single splitRatio, Single totalFlow)
        {
            // Only purge flow and pressure are range-checked. Negative carrier flow, velocity or
            // total are stored as given, unlike in the Change methods.
            if (purgeFlow < 0 || carPress < 0)
            {
                System.Diagnostics.Trace.Write("Error InjFlow.InitialSetting - Invalid Intial Flow, Press or Velocity.\n");
                return false;
            }

            _controlMode = controlMode;
            _splitMode = splitMode;
            _splitRatio = splitRatio;
            _totalFlow = totalFlow;
            _carPress = carPress;
            _carFlow = carFlow;
            _carVelocity = carVelocity;
            _purgeFlow = purgeFlow;
            // Split flow always starts at 0 and gets its first value from a Recalculate call.
            _splitFlow = 0;

            // Seeding the _prev fields makes these inputs the state CheckVal restores if the first
            // recalculation is rejected.
            _splitRatio_prev = _splitRatio;
            _totalFlow_prev = _totalFlow;
            _carPress_prev = _carPress;
            _carFlow_prev = _carFlow;
            _carVelocity_prev = _carVelocity;
            _purgeFlow_prev = _purgeFlow;
            _splitFlow_prev = 0;

            return true;
        }

		/// <summary>
		/// VG流量計にのみパラメータとして設定されているデバイス力をセットする
		/// </summary>
		/// <param name="carPress"></param>
		/// <returns></returns>
		public bool SetCarPress( Single carPress )
		{
			if( carPress < 0 )
			{
				System.Diagnostics.Trace.Write("Error InjFlow.InitialSetting - Invalid Intial Press.\n");
				return false;
			}
			// Pressure is stored together with its snapshot and is not recalculated, so a later
			// rollback by CheckVal keeps it.
			_carPress = carPress;
			_carPress_prev = _carPress;

			return true;

		}


		/// <summary>
		/// 制御モードを変更する。
		/// 値が変わっていなければ変更をしない
		/// CONTROL_MODE:
		/// CFLOW=0;CLVEL=1;CPRESS=2;CCPRESS=3;
		/// </summary>
		/// <param name="controlMode">制御モード</param>
		/// <param name="recalc">再計算を行うか</param>
		/// <returns>
		/// 0: 正常に修正
		/// 1: すでに値が設定されていたので修正不要
		/// 負値: エラーコード
		/// </returns>
		public int ChangeControlMode( Int16 controlMode ,bool recalc )
		{
			// Returns 1 when the mode is unchanged. The new mode is not checked against
			// CARCtrlMode before it is stored.
			Int16 prevMode = _controlMode;
			// すでに値が設定されていれば無変更
			if( prevMode == controlMode ) { return 1; }

			_controlMode = controlMode;

			CalcResult result = CalcResult.Failed;
			// 再計算が成功していれば正常
			if( recalc )	{
				// Leaving constant flow recalculates through the FlowTotal path under the new
				// mode. Any other switch recalculates from the quantity the new mode holds fixed.
				if( prevMode == (Int16)CARCtrlMode.Flow )
					result = Recalculate( CalculateMode.FlowTotal );
				else
					result = Recalculate( CalculateMode.AccordingToControlMode );
			}
			else{
				// The mode changes while the flow values keep their old figures.
				result = CalcResult.Notcalculated;
			}
			return (int)result;
		}

		/// <summary>
		/// パージ流量をセットする Change in Purge-flow
		/// </summary>
		/// <param name="flow">パージ流量</param>
		/// <param name="recalc">再計算を行うか</param>
		/// <returns>
		/// 0: 正常に修正
		/// 1: すでに値が設定されていたので修正不要
		/// 負値: エラーコード
		/// </returns>
        public int ChangePurgeFlow(Single flow, bool isRecalc)
		{
			// Every Change method follows this pattern: reject invalid input with a negative code,
			// and return 1 when the value is within ValueChecker's epsilon of the current one.
			// Otherwise the value is stored and optionally recalculated, and 1 is also returned
			// when it is stored without recalculation.
			if( flow < 0 )
			{
				System.Diagnostics.Trace.Write("Error InjFlow.ChangePurgeFlow - Invalid Purge Flow.\n");
				// A negative return, which callers treat as an error code.
				return -2147024809;
			}
			// 値が同じ場合修正しない
			if( ValueChecker.EqualsFloat( _purgeFlow, flow ) ) return 1;

			_purgeFlow = flow;

			if( isRecalc )
				// 再計算
				return (int)Recalculate( CalculateMode.FlowPurge );
			else
				return 1;
		}

		/// <summary>
		/// キャリアフラットをセットする Change in Car-flow
		/// </summary>
		/// <param name="flow">キャリアフラット</param>
		/// <param name="recalc">再計算を行うか</param>
		/// <returns>
		/// 0: 正常に修正
		/// 1: すでに値が設定されていたので修正不要
		/// 負値: エラーコード
		/// </returns>
        public int ChangeCarrierFlow(Single flow, bool isRecalc)
		{
			if( flow < 0 )
			{
				System.Diagnostics.Trace.Write("Error InjFlow.ChangeCarrierFlow - Invalid CarFlow.\n");
				return -2147024809;
			}
			// 値が同じ場合修正しない
			if( ValueChecker.EqualsFloat( _carFlow, flow ) ) return 1;

			_carFlow = flow;

			// Carrier flow is held fixed; pressure, velocity, split and total follow it.
			if( isRecalc )
				// 再計算
				return (int)Recalculate( CalculateMode.FlowCarrier );
			else
				return 1;
		}

		/// <summary>
		/// キャリアプレッシャーをセットする Change in carrier press
		/// </summary>
		/// <param name="press">キャリアプレッシャー</param>
		/// <param name="recalc">再計算を行うか</param>
		/// <returns>
		/// 0: 正常に修正
		/// 1: すでに値が設定されていたので修正不要
		/// 負値: エラーコード
		/// </returns>
        public int ChangeCarrierPress(Single press, bool isRecalc)
		{
			if( press < 0 )
			{
				System.Diagnostics.Trace.Write("Error InjFlow.ChangeCarrierPress - Invalid CarPress.\n");
				return -2147024809;
			}
			// 値が同じ場合修正しない
			if( ValueChecker.EqualsFloat( _carPress, press ) ) return 1;

			_carPress = press;

			// Pressure is held fixed; velocity, flow, split and total are derived from it.
			if( isRecalc )
				// 再計算
				return (int)Recalculate( CalculateMode.PressCarrier );
			else
				return 1;

		}

		/// <summary>
		/// キャリア線速度をセットする Change in Car-velocity
		/// </summary>
		/// <param name="flow">キャリア線速度</param>
		/// <param name="recalc">再計算を行うか</param>
		/// <returns>
		/// 0: 正常に修正
		/// 1: すでに値が設定されていたので修正不要
		/// 負値: エラーコード
		/// </returns>
        public int ChangeCarrierVelocity(Single velocity, bool isRecalc)
		{
			if( velocity < 0 )
			{
				System.Diagnostics.Trace.Write("Error InjFlow.ChangeCarrierVelocity - Invalid Linear Velocity.\n");
				return -2147024809;
			}
			// 値が同じ場合修正しない
			if( ValueChecker.EqualsFloat( _carVelocity, velocity ) ) return 1;

			_carVelocity = velocity;

			// Velocity is held fixed; pressure and flow follow it.
			if( isRecalc )
				// 再計算
				return (int)Recalculate( CalculateMode.VelocityCarrier );
			else
				return 1;

		}

		/// <summary>
		/// スプリットモード変更 Change in Split Mode
		/// </summary>
		/// <param name="mode">スプリットモード</param>
		/// <param name="recalc">再計算を行うか</param>
		/// <returns>
		/// 0: 正常に修正
		/// 1: すでに値が設定されていたので修正不要
		/// 負値: エラーコード
		/// </returns>
        public int ChangeSplitMode(Int16 mode, bool isRecalc)
		{
			// The new mode is compared as a plain Int16 and not validated.
			if( _splitMode == mode ) return 1;

			CalcResult result = CalcResult.Failed;
			// 再計算が成功していれば正常
			if( isRecalc )	{
				// Switching between two non-direct modes changes no flows, so split flow keeps its
				// value. Entering or leaving direct mode recalculates by control mode, which under
				// constant flow still returns Notcalculated.
				if( _splitMode != (Int16)SPLMode.Direct && mode != (Int16)SPLMode.Direct )
				{
					_splitMode = mode;
					result = CalcResult.Notcalculated;
				}
				else
				{
					_splitMode = mode;
					result = Recalculate( CalculateMode.AccordingToControlMode );
				}
			}
			else{
				_splitMode = mode;
				result = CalcResult.Notcalculated;
			}

			return (int)result;

		}

		/// <summary>
		/// Change in Split-ratio
		/// </summary>
		/// <param name="ratio">スプリットレシオ</param>
		/// <param name="recalc">再計算を行うか</param>
		/// <returns>
		/// 0: 正常に修正
		/// 1: すでに値が設定されていたので修正不要
		/// 負値: エラーコード
		/// </returns>
        public int ChangeSplitRatio(Single ratio, bool isRecalc)
		{
			// -1 is accepted as the sentinel that derives split flow from the total; anything
			// below it is rejected.
			if( ratio < -1 ){
				System.Diagnostics.Trace.Write("Error InjFlow.ChangeSplitRatio - Invalid Split Ratio.\n");
				return -2147024809;
			}
			// 値が同じ場合修正しない
			if( ValueChecker.EqualsFloat( _splitRatio, ratio ) ) return 1;

			_splitRatio = ratio;

			if( isRecalc )
				// 再計算
				return (int)Recalculate( CalculateMode.SplitRatio );
			else
				return 1;
		}

		/// <summary>
		/// Change in Total-flow
		/// </summary>
		/// <param name="flow">トータルフロー</param>
		/// <param name="recalc">再計算を行うか</param>
		/// <returns>
		/// 0: 正常に修正
		/// 1: すでに値が設定されていたので修正不要
		/// 負値: エラーコード
		/// </returns>
        public int ChangeTotalFlow(Single flow, bool isRecalc)
		{
			if( flow < 0 )
			{
				System.Diagnostics.Trace.Write("Error InjFlow.ChangeTotalFlow - Invalid Total Flow.\n");
				return -2147024809;
			}
			// 値が同じ場合修正しない
			if( ValueChecker.EqualsFloat( _totalFlow, flow ) ) return 1;

			_totalFlow = flow;

			// Recalculates with the total held fixed, adjusting carrier, split or purge as the
			// FlowTotal branch does.
			if( isRecalc )
				// 再計算
				return (int)Recalculate( CalculateMode.FlowTotal );
			else
				return 1;

		}

		/// <summary>
		/// Change in Column-Temparature
		/// </summary>
		/// <param name="temp">温度 -99～450[℃]</param>
		/// <param name="recalc">再計算を行うか</param>
		/// <returns>
		/// 0: 正常に修正
		/// 1: すでに値が設定されていたので修正不要、又は温度変化が再計算対象の流量制御方法ではない
		/// 負値: エラーコード
		/// </returns>
        public int ChangeColumnTemp(Single temp, bool isRecalc)
		{
			// 値がおかしければエラー
			if( -99 > temp || temp > 450 )
			{
				System.Diagnostics.Trace.Write("Error InjFlow.ChangeColumnTemp - Invalid Column Temp.\n");
                return -2147024809;
			}
			// 値が同じ場合修正しない
			if( ValueChecker.EqualsFloat( _columnTemp, temp ) ) return 1;

			// The range check above is inclusive, so -99 and 450 are accepted. The temperature is
			// stored even when constant flow skips recalculation below.
			_columnTemp = temp;

			// Constant flow is tested before backflush here, unlike in ChangeGasType, so under
			// constant flow a backflush does not trigger the pressure recalculation.
			if( isRecalc )
			{
				// CPGの場合は何もしないelse再計算
				if( _controlMode == (Int16)CARCtrlMode.Flow )
					return 1;
				else if( IsBackFlush )
					return (int)Recalculate(CalculateMode.PressCarrier);
				else
					return (int)Recalculate( CalculateMode.AccordingToControlMode );
			}
			else
				return 1;

		}

		/// <summary>
		/// Change in Atmosphere Pressure
		/// </summary>
		/// <param name="press">大気圧 単位: kPa</param>
		/// <param name="recalc">再計算を行うか</param>
		/// <returns>
		/// 0: 正常に修正
		/// 1: すでに値が設定されていたので修正不要
		/// 負値: エラーコード
		/// </returns>
        public int ChangeAtmPress(Single press, bool isRecalc)
		{
			if( press < 0 )
			{
				System.Diagnostics.Trace.Write("Error InjFlow.ChangeAtmPress - Invalid Atm Press.\n");
				return -2147024809;
			}
			// 値が同じ場合修正しない
			if( ValueChecker.EqualsFloat( _atmPressure, press ) ) return 1;

			// Atmospheric pressure enters every FlowCalculator call, so a change recalculates by
			// control mode; under constant flow that returns Notcalculated.
			_atmPressure = press;

			if( isRecalc )
				// 再計算
				return (int)Recalculate( CalculateMode.AccordingToControlMode );
			else
				return 1;

		}

		/// <summary>
		/// Change in Gas Type
		/// </summary>
		/// <param name="gasType">ガスタイプ</param>
		/// <param name="recalc">再計算を行うか</param>
		/// <returns>
		/// 0: 正常に修正
		/// 1: すでに値が設定されていたので修正不要
		/// 負値: エラーコード
		/// </returns>
        public int ChangeGasType(Int16 gasType, bool isRecalc)
		{
			// The gas type is not validated against CarGasType here, unlike in SetInjInfo.
			if( _gasType == gasType ) return 1;

			_gasType = gasType;

			// Backflush is tested first, so a backflush recalculates pressure even under constant
			// flow.
			if( isRecalc )
			{
				// バックフラッシュ中ならキャリアガスの圧力を再計算
				if(IsBackFlush)
					return (int)Recalculate(CalculateMode.PressCarrier);
				// CPGの場合は何もしないelse再計算
				else if( _controlMode == (Int16)CARCtrlMode.Flow )
					return 1;
				else
					return (int)Recalculate( CalculateMode.AccordingToControlMode );
			}
			else
				return 1;
		}

        /// <summary>
        /// Px変更
        /// </summary>
        /// <param name="press"></param>
        /// <param name="isRecalc"></param>
        /// <returns></returns>
        public int ChangePx(Single press, bool isRecalc)
        {
            if (press < 0)
            {
                System.Diagnostics.Trace.Write("Error InjFlow.ChangePx - Invalid Press.\n");
                return -2147024809;
            }
            // 値が同じ場合修正しない
            if (ValueChecker.EqualsFloat( _px, press )) return 1;
            // Kept so the change can be undone when the carrier values are too negative to
            // recalculate from.
            Single prev = _px;
            _px = press;

            if (isRecalc)
            {
                // バックフラッシュなら圧力再計算
                if (IsBackFlush)
                    return (int)Recalculate(CalculateMode.PressCarrier);

                switch (_controlMode)
                {
                    // Pは圧力から再計算を行う
                    case (Int16)CARCtrlMode.Press:
                        return (int)Recalculate(CalculateMode.PressCarrier);
                    // U， Vならば再計算を行う
                    case (Int16)CARCtrlMode.LinerVel:
                    case (Int16)CARCtrlMode.ColmnFlow:
                        // At or below the thresholds (carrier flow -0.005, velocity -0.05), the
                        // change is abandoned: Px goes back and 1 is returned with nothing
                        // recalculated.
                        if (_carFlow <= _carFlowforRecalc_ErrorThrethold ||
                           _carVelocity <= _carVelocityforRecalc_ErrorThrethold)
                        {
                            _px = prev;
                            return 1;
                        }

                        // Negatives above the thresholds, such as carrier flow -0.001, zero both
                        // carrier values together before recalculating.
                        if (_carFlow < 0 || _carVelocity < 0)
                        {
                            _carFlow = 0;
                            _carVelocity = 0;
                        }
                        return (int)Recalculate(CalculateMode.AccordingToControlMode);
                    // その他(CPG)の場合は何もしない
                    case (Int16)CARCtrlMode.Flow:
                    // Constant flow and unknown modes keep the new Px but recalculate nothing.
                    default:
                        return 1;
                }              
            }
            else
                return 1;
        }


        /// <summary>
        /// Negative thresholds let tiny negative carrier values through. ChangePx and the
        /// RecalcCarFlow asserts treat values above them as close enough to zero.
        /// </summary>
        private const float _carFlowforRecalc_ErrorThrethold = -0.005f; // カラム流量再計算判定用のしきい値
        private const float _carVelocityforRecalc_ErrorThrethold = -0.05f; // カラム線速度再計算判定用のしきい値
		/// <summary>
		/// 自身の複製を作成する
		/// </summary>
		/// <returns></returns>
		public InjFlow2 CloneDeep()
		{
			// MemberwiseClone copies the numeric, bool and ID fields into a new instance, together
			// with the _prev rollback snapshot.
			return (InjFlow2)MemberwiseClone();
		}

		/// <summary>
		/// 指定された数値を変数に代入する。
		/// 計算が失敗したらfalse
		/// </summary>
		/// <param name="fix">どの流量から再計算を行うか</param>
		/// <returns></returns>
        private CalcResult RecalcCarFlow(CalculateMode fix)
		{

			switch( fix )
			{
				// Pressure is held fixed. Velocity and column flow come from FlowCalculator using
				// column length plus correction: length 30 and correction 0.5 pass 30.5.
				case CalculateMode.PressCarrier:
				{
					if( _carPress < 0 )
					{
                        // A negative pressure is only reported through Trace.Assert. The values
                        // stay unchanged and the method still returns Calculated.
                        Trace.Assert( false , "圧力負の値から再計算しようとしています" );
					}
					else
					{
						_carVelocity = (float)FlowCalculator.P_to_U( _carPress, 
																		 _atmPressure, 
                                                                         _columnLength + _columnCorrectLength,
																		 _columnDiameter , 
																		 _columnFilmThick , 
																		 _columnTemp ,
																		 _gasType, _px );
						_carFlow = (float)FlowCalculator.P_to_V( _carPress, 
                                                                         _atmPressure, 
                                                                         _columnLength + _columnCorrectLength,
                                                                         _columnDiameter,
                                                                         _columnFilmThick,
                                                                         _columnTemp,
                                                                         _gasType, _px );
					}
				}
				break;
				case CalculateMode.VelocityCarrier:
				{
					if( _carVelocity < 0 )
					{
                        // The assert fires only at or below the -0.05 threshold, so a slightly
                        // negative velocity passes silently. In both cases nothing is derived.
                        Trace.Assert( _carVelocity > _carVelocityforRecalc_ErrorThrethold, "線速度負の値から再計算しようとしています" );
					}
					else
					{
						// Velocity is held fixed; pressure and column flow are derived from it.
						_carPress = (float)FlowCalculator.U_to_P( _carVelocity, 
																		  _atmPressure, 
                                                                          _columnLength + _columnCorrectLength, 
																		  _columnDiameter , 
																		  _columnFilmThick , 
																		  _columnTemp ,
																		  _gasType, _px );
						_carFlow = (float)FlowCalculator.U_to_V( _carVelocity , 
                                                                         _atmPressure, 
                                                                        _columnLength + _columnCorrectLength, 
																		  _columnDiameter , 
																		  _columnFilmThick , 
																		  _columnTemp ,
																		  _gasType, _px );
					}
				}
				break;
				case CalculateMode.FlowCarrier:
				{
					if( _carFlow < 0 )
					{
						// Same tolerance for flow with the -0.005 threshold; no values change for
						// any negative flow.
						Trace.Assert( _carFlow > _carFlowforRecalc_ErrorThrethold, "カラム流量負の値から再計算しようとしています" );
					}
					else
					{
						// Flow is held fixed; pressure and velocity are derived from it.
						_carPress = (float)FlowCalculator.V_to_P( _carFlow, 
                                                                         _atmPressure, 
                                                                         _columnLength + _columnCorrectLength, 
																		  _columnDiameter , 
																		  _columnFilmThick , 
																		  _columnTemp ,
																		  _gasType, _px);
						_carVelocity = (float)FlowCalculator.V_to_U( _carFlow, 
                                                                         _atmPressure, 
                                                                         _columnLength + _columnCorrectLength, 
																		  _columnDiameter , 
																		  _columnFilmThick , 
																		  _columnTemp ,
																		  _gasType, _px );
					}
				}
				break;
				case CalculateMode.AccordingToControlMode:
				{
					// As in Recalculate, the control mode picks the value held fixed; constant flow
					// recalculates nothing.
					switch( _controlMode )
					{
						case (Int16)CARCtrlMode.Flow   : return CalcResult.Notcalculated;
						case (Int16)CARCtrlMode.LinerVel   : return RecalcCarFlow( CalculateMode.VelocityCarrier );
						case (Int16)CARCtrlMode.Press  : return RecalcCarFlow( CalculateMode.PressCarrier );
						// Every mode other than constant flow, velocity or pressure, ColmnFlow
						// included, holds column flow fixed.
						default : return RecalcCarFlow( CalculateMode.FlowCarrier );
					}
				}

				default:
					System.Diagnostics.Trace.Write("Error InjFlow.RecalcCarFlow - Invalid Carrier Fix Mode.\n");
                    return CalcResult.InvalidArgs;
			}
            // Reached by the three fixed-value cases, including the negative-input ones that
            // change nothing.
            return CalcResult.Calculated;
		}


		/// <summary>
		/// スプリットフラットを再計算する
		/// </summary>
		/// <returns></returns>
		private CalcResult RecalcSplitFlow()
		{
			// Inlets without a split line, and direct split mode, get 0. A negative ratio takes
			// the remainder of the total (total 50, carrier 1, purge 3 give 46). Otherwise the
			// split is ratio times carrier (10 × 2 gives 20).
			if(! (( _injType == Inj_ID.SPL) || ( _injType == Inj_ID.PTV ) 
				|| ( _injType == Inj_ID.PCUTINJ )
				|| (( _injType == Inj_ID.FLCN_ONLY) && (( _flowType == FlowUnitType.AFC_PU)||( _flowType == FlowUnitType.AFC_PrecutInj)))))
				_splitFlow = 0;
			// "SPLIT_MODE:" > NONE:0;LEFT:1;PCT:2
			else if( _splitMode == (Int16)SPLMode.Direct )
				_splitFlow = 0;
			// SPLIT RATIOは-1もしくは正値
			else if ( _splitRatio < 0 )
				_splitFlow = _totalFlow -_carFlow - _purgeFlow;
			else
				_splitFlow = _splitRatio * _carFlow;
            return CalcResult.Calculated;
		}

		/// <summary>
		///エラーコードが入ってきたときtrueを返す
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		private bool IsErrorCode(int code)
		{
			// Any negative int counts as an error.
			if( code < 0) return true;
			else return false;
		}

        /// <summary>
        /// Recalculateの戻り値がエラーかどうか判定
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        private bool IsErrorCode(CalcResult result)
        {
            // Only Calculated and Notcalculated let Recalculate continue; Failed, InvalidArgs and
            // any other result stop it at once.
            bool ret = true;
            switch (result)
            {
                case CalcResult.Calculated:
                case CalcResult.Notcalculated:
                    ret = false;
                    break;
                default:
                    ret = true;
                    break;
            }
            return ret;
        }

	}
}
