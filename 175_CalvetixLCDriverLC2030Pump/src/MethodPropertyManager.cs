/*
 * Builds and serves the property descriptions for a pump method held in MethodData, picking its
 * description resources from the configured LC model, pressure unit and solenoid-valve port
 * wiring. The two load overrides read the configuration fields, so Model, PressureUnitType and the
 * Valve_* properties must be set before the descriptions are loaded. The complex-type load
 * rebuilds the shared state: the pressure-limit and purge-line description fields and _descDictEx.
 * GetDescription, GetValue, SetValue, CheckSetValue and CheckResource answer from those first and
 * fall back to the base manager for every other ID. SetValue also raises a property-changed
 * notification for each value it stores.
 */
#region Using

using System;
using System.Collections.Generic;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

using Calvetix.LCDriver.DataHelper;

using Calvetix.LCDriver.CommonData;

#endregion

namespace Calvetix.LCDriver.LC2030.Pump
{
	/// <summary>
	/// メソッドプロパティを管理します。
	/// </summary>
	public partial class MethodPropertyManager : UCPropertiyManager<MethodData>
	{
		#region PropertyID
		/// <summary>
		/// 圧力上限値のプロパティIDを表します。
		/// </summary>
		private const string PROPERTYID_PMAX = "MaximumPressureLimit";

		/// <summary>
		/// 圧力下限値のプロパティIDを表します。
		/// </summary>
		private const string PROPERTYID_PMIN = "MinimumPressureLimit";

		/// <summary>
		/// 送液特性時%Bのプロパティを表します。
		/// </summary>
		private const string PROPERTYID_PERCENTB = "PercentB";

		/// <summary>
		/// 送液特性時%Cのプロパティを表します。
		/// </summary>
		private const string PROPERTYID_PERCENTC = "PercentC";

		/// <summary>
		/// 送液特性時%Dのプロパティを表します。
		/// </summary>
		private const string PROPERTYID_PERCENTD = "PercentD";

		/// <summary>
		/// パージライン[1]のプロパティIDを表します。
		/// </summary>
		private const string PROPERTYID_PURGELINE_1 = "PurgeLine1st";

		/// <summary>
		/// パージライン[2]のプロパティIDを表します。
		/// </summary>
		private const string PROPERTYID_PURGELINE_2 = "PurgeLine2nd";

		/// <summary>
		/// パージライン[3]のプロパティIDを表します。
		/// </summary>
		private const string PROPERTYID_PURGELINE_3 = "PurgeLine3rd";

		/// <summary>
		/// パージライン[4]のプロパティIDを表します。
		/// </summary>
		private const string PROPERTYID_PURGELINE_4 = "PurgeLine4th";
		#endregion PropertyID

        #region Private Members
        /// <summary>
        /// Unit whose pressure-limit descriptions CreatePressureDesc picks; it is also copied into
        /// each MethodData by SetDefaultPropertyValue.
        /// </summary>
        private EnumPressureUnit _pressureUnitType;
        /// <summary>
        /// Chooses which resource sets both load overrides read; it is also copied into each
        /// MethodData by SetDefaultPropertyValue.
        /// </summary>
        private EnumIntegratedLCModel _model;

        //New Additions for Valve
        private Boolean _valveInstalled;
        /// <summary>
        /// Valve model and the three port fields below matter only while _valveInstalled is true.
        /// They select the extra port resources and the purge-line key suffix.
        /// </summary>
        private EnumSolenoidValveModel _valveModel;
        /// <summary>
        /// Each port value is cast to int and used to index the four-entry port resource array in
        /// LoadPropertyDescriptionSimpleType.
        /// </summary>
        private ConfigData.EnumMobilePhasePort _valve1ConnectedPortType;
        private ConfigData.EnumMobilePhasePort _valve2ConnectedPortType;
        private ConfigData.EnumMobilePhasePort _valve3ConnectedPortType;

        /// <summary>
        /// Extra descriptions keyed by their own ID, cleared and refilled on each complex-type
        /// load. After a load it holds the two pressure-limit and four purge-line descriptions, or
        /// fewer if some IDs coincide.
        /// </summary>
        private Dictionary<string, IUCKeyIdentification> _descDictEx;

        /// <summary>
        /// These six stay null until the complex-type load assigns them. SetDefaultPropertyValue
        /// skips any that are still null.
        /// </summary>
        private IUCKeyIdentification _maximumPressureLimitDesc;
        private IUCKeyIdentification _minimumPressureLimitDesc;
        private IUCKeyIdentification _purgeLine1stDesc;
        private IUCKeyIdentification _purgeLine2ndDesc;
        private IUCKeyIdentification _purgeLine3rdDesc;
        private IUCKeyIdentification _purgeLine4thDesc;
        #endregion Private Members

		/// <summary>
		/// Defaults give an MPa, LC2030C setup with no valve. Each port field starts at A, so the
		/// first entry of the port resource array is the one selected.
		/// </summary>
		public MethodPropertyManager()
		{
			_pressureUnitType = EnumPressureUnit.Unit_MPa;
            _model = EnumIntegratedLCModel.LC2030C;
            _valveInstalled = false;
            _valveModel = EnumSolenoidValveModel.None;
            _valve1ConnectedPortType = ConfigData.EnumMobilePhasePort.A;
            _valve2ConnectedPortType = ConfigData.EnumMobilePhasePort.A;
            _valve3ConnectedPortType = ConfigData.EnumMobilePhasePort.A;

            _descDictEx = new Dictionary<string, IUCKeyIdentification>();
		}

        /// <summary>
        /// Loads the named strings, then the model's method resource, then one port resource per
        /// valve in use. The valve ports are taken in order, valve 1 to valve 3.
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            System.Resources.ResourceManager propertyDescriptions;

			// Only the listed models get a resource of their own; every other model falls to the
			// default branch.
			switch (_model)
			{ 
				case EnumIntegratedLCModel.LC2030:
				case EnumIntegratedLCModel.LC2030C:
				case EnumIntegratedLCModel.LC2030C3D:
					propertyDescriptions = ValDat.PumpMethod.ResourceManager;
					break;
				case EnumIntegratedLCModel.LC2030CS:
					propertyDescriptions = ValDat.PumpMethod_LC2030CS.ResourceManager;
					break;
                case EnumIntegratedLCModel.LC2040CMT:
                case EnumIntegratedLCModel.LC2040C3DMT:
                case EnumIntegratedLCModel.LC2040CMTPlus:
                case EnumIntegratedLCModel.LC2040C3DMTPlus:
                    propertyDescriptions = ValDat.MTS_Method.ResourceManager;
                    break;
				// Any model not listed above, such as the LC2030CLT or the LC2030 Plus models,
				// uses the same resource as the LC2030.
				default:
					propertyDescriptions = ValDat.PumpMethod.ResourceManager;
					break;
			} 

            // Valve 3-column changes.
            System.Resources.ResourceManager propertyDescriptions_PriColumnCombination = null;
            // One slot per valve; a slot stays null when that valve contributes no resource, and
            // null slots are skipped when loading.
            System.Resources.ResourceManager[] propertyDescriptions_SecColumnComination = new System.Resources.ResourceManager[3];
            // The array order must follow the port enum's values, since a port is turned into an
            // index by casting. For example, port C gives index 2.
            System.Resources.ResourceManager[] PortDescriptions = { ValDat.PortA_Connected_Method.ResourceManager,     //0
                                                                    ValDat.PortB_Connected_Method.ResourceManager,     //1
                                                                    ValDat.PortC_Connected_Method.ResourceManager,     //2
                                                                    ValDat.PortD_Connected_Method.ResourceManager      //3
                                                                };
                
            // Without an installed valve, or with model None, no port resource is loaded.
            if (_valveInstalled == true)
            {
                switch (_valveModel)
                {
                    case EnumSolenoidValveModel.None:
                        break;

                    // Each of the three valves adds the resource for its own port. If two valves
                    // share a port, that resource is loaded twice.
                    case EnumSolenoidValveModel.FCV11AL:
                        // Multi-column of 3, in combination with A,B,C & D.
                        propertyDescriptions_SecColumnComination[0] = PortDescriptions[(System.Int32)_valve1ConnectedPortType];
                        propertyDescriptions_SecColumnComination[1] = PortDescriptions[(System.Int32)_valve2ConnectedPortType];
                        propertyDescriptions_SecColumnComination[2] = PortDescriptions[(System.Int32)_valve3ConnectedPortType];
                        break;

                    // Only valve 1 is used, so slots 1 and 2 stay null.
                    case EnumSolenoidValveModel.FCV11ALS:
                        // Single Column of 3. 
                        propertyDescriptions_SecColumnComination[0] = PortDescriptions[(System.Int32)_valve1ConnectedPortType];
                        break;
                } 
            }

			this.LoadNamedStrings( Calvetix.LCDriver.LC2030.Pump.Resources.NamedStrings.ResourceManager);
            this.LoadDescriptions(propertyDescriptions);
            
            // Valve 3-column changes.
            if(propertyDescriptions_PriColumnCombination != null) this.LoadDescriptions(propertyDescriptions_PriColumnCombination);

            // Loads the filled slots in valve order, skipping nulls.
            foreach (System.Resources.ResourceManager item in propertyDescriptions_SecColumnComination)
                if (item != null) this.LoadDescriptions(item);
        }

		/// <summary>
		/// 複合型プロパティ説明を読み込みます。
		/// </summary>
        protected sealed override void LoadPropertyDescriptionComplexType()
        {
            //コレクション要素の初期化
            _descDictEx.Clear();
            // The purge-line fields are not reset here. They are always overwritten by
            // CreatePurgeLineDesc below.
            _maximumPressureLimitDesc = null;
            _minimumPressureLimitDesc = null;

            // 読み込むリソースの準備
            System.Resources.ResourceManager preLoadResource = null;

            // Every LC2030 variant maps to the LC2030 complex resource and every LC2040 variant to
            // the LC2040 one. The Plus variants follow the same split.
            switch (this._model)
            {
                case EnumIntegratedLCModel.LC2030:
                case EnumIntegratedLCModel.LC2030C:
                case EnumIntegratedLCModel.LC2030C3D:
                case EnumIntegratedLCModel.LC2030CS:
                case EnumIntegratedLCModel.LC2030CLT:
                    preLoadResource = ValDat.LC2030_Method_Complex.ResourceManager;
                    break;

                case EnumIntegratedLCModel.LC2040C:
                case EnumIntegratedLCModel.LC2040C3D:
                case EnumIntegratedLCModel.LC2040CLT:
                case EnumIntegratedLCModel.LC2040CMT:
                case EnumIntegratedLCModel.LC2040C3DMT:
                    preLoadResource = ValDat.LC2040_Method_Complex.ResourceManager;
                    break;

                case EnumIntegratedLCModel.LC2030Plus:
                case EnumIntegratedLCModel.LC2030CPlus:
                case EnumIntegratedLCModel.LC2030C3DPlus:
                case EnumIntegratedLCModel.LC2030CLTPlus:
                    preLoadResource = ValDat.LC2030_Method_Complex.ResourceManager;
                    break;

                case EnumIntegratedLCModel.LC2040CPlus:
                case EnumIntegratedLCModel.LC2040C3DPlus:
                case EnumIntegratedLCModel.LC2040CLTPlus:
                case EnumIntegratedLCModel.LC2040CMTPlus:
                case EnumIntegratedLCModel.LC2040C3DMTPlus:
                    preLoadResource = ValDat.LC2040_Method_Complex.ResourceManager;
                    break;

                // Models not listed fall back to the LC2030 complex resource.
                default:
                    preLoadResource = ValDat.LC2030_Method_Complex.ResourceManager;
                    break;
            }

            // The purge-line resource is the same for every model; only the key suffix chosen in
            // CreatePurgeLineDesc varies.
            System.Resources.ResourceManager purgeLineResource = ValDat.PurgeLine_Complex.ResourceManager;

            // Each Create call comes after the load of the resource whose keys it looks up in
            // _complexTypeDict. A key that is absent there makes the Dictionary indexer throw
            // KeyNotFoundException.
            this.LoadComplexTypeDescriptions(preLoadResource);
            this.CreatePressureDesc();

            this.LoadComplexTypeDescriptions(purgeLineResource);
            this.CreatePurgeLineDesc();
        }

		/// <summary>
		/// 各プロパティをデフォルト値に設定します。
		/// </summary>
		/// <remarks>
		/// 各プロパティ値は ToString された値を個別の数値に変換できる
		/// IUCKeyIdentification か、IUCKeyValueObject にセットします。
		/// なお、Double や Enum 値なら IUCKeyValue で検索されます。
		/// </remarks>
		/// <param name="dst">設定先</param>
		public override void SetDefaultPropertyValue(MethodData dst)
		{
            // Snapshot of the four purge-line descriptions, which are fixed by the last
            // complex-type load.
            IUCKeyIdentification[] purgeLines = { _purgeLine1stDesc, _purgeLine2ndDesc, _purgeLine3rdDesc, _purgeLine4thDesc };

			// The base defaults come first, and the manager's unit and model are written next. The
			// pressure and purge-line defaults are applied last.
			base.SetDefaultPropertyValue(dst);
			dst.PressureUnit = _pressureUnitType;
            dst.Model = _model;
            
            // A null description means no complex-type load has run yet, so that default is
            // skipped rather than dereferenced.
            if (this._maximumPressureLimitDesc != null) 
                this.SetDefaultPropertySimpleType(this._maximumPressureLimitDesc, dst);
            if (this._minimumPressureLimitDesc != null) 
                this.SetDefaultPropertySimpleType(this._minimumPressureLimitDesc, dst);

            // The loop bound of 4 matches the four entries of purgeLines.
            for (int i = 0; i < 4; i++)
            {
                if (purgeLines[i] != null)
                    this.SetDefaultPropertySimpleType(purgeLines[i], dst);
            }
		}

		/// <summary>
		/// src(ユーザー定義)の値を dst(メソッド)にセットします。
		/// </summary>
		/// <param name="dst">dst</param>
		/// <param name="src">src</param>
		public override void SetPropertyValue(MethodData dst, MethodData src)
		{
			// Copies the base properties, then the pressure unit, limits, flow program, purge
			// lines and time program. Model is not copied, so dst keeps its own.
			base.SetPropertyValue(dst, src);

			// The unit is copied together with the limits, so the limit numbers keep the unit they
			// were entered in.
			dst.PressureUnit = src.PressureUnit;

			dst.MaximumPressureLimit = src.MaximumPressureLimit;
			dst.MinimumPressureLimit = src.MinimumPressureLimit;
			dst.FlowProgram = src.FlowProgram;
			dst.PurgeLine1st = src.PurgeLine1st;
			dst.PurgeLine2nd = src.PurgeLine2nd;
			dst.PurgeLine3rd = src.PurgeLine3rd;
			dst.PurgeLine4th = src.PurgeLine4th;
			dst.TimeProgram = src.TimeProgram;
        }

		/// <summary>
		/// IDから、IUCKeyIdentificationを取得します。
		/// </summary>
		/// <param name="id">プロパティID</param>
		/// <returns>IUCKeyIdentification</returns>
		public override IUCKeyIdentification GetDescription(string id)
		{
			// A null or empty ID returns null before any comparison, so Equals is never called on
			// null here.
			if (string.IsNullOrEmpty(id)) return null;

			// 圧力上限
			if (id.Equals(Properties.Resources.PropertyID_PMax))
			{
				return this._maximumPressureLimitDesc;
			}

			// 圧力下限
			if (id.Equals(Properties.Resources.PropertyID_PMin))
			{
				return this._minimumPressureLimitDesc;
			}

			// パージライン[1]
			if (id.Equals(Properties.Resources.PropertyID_PurgeLine1st))
			{
				return _purgeLine1stDesc;
			}

			// パージライン[2]
			if (id.Equals(Properties.Resources.PropertyID_PurgeLine2nd))
			{
				return _purgeLine2ndDesc;
			}

			// パージライン[3]
			if (id.Equals(Properties.Resources.PropertyID_PurgeLine3rd))
			{
				return _purgeLine3rdDesc;
			}

			// パージライン[4]
			if (id.Equals(Properties.Resources.PropertyID_PurgeLine4th))
			{
				return _purgeLine4thDesc;
			}

			// Any other ID is looked up among the extra descriptions, which are keyed by the
			// descriptions' own IDs. The base manager is asked last.
			IUCKeyIdentification description;
			if (this._descDictEx.TryGetValue(id, out description))
			{
				return description;
			}

			return base.GetDescription(id);
		}

		/// <summary>
		/// カテゴリ名から、IUCKeyIdentificationを取得します。
		/// </summary>
		/// <param name="category">カテゴリ名</param>
		/// <returns>IUCKeyIdentification</returns>
		public override IUCKeyIdentification[] GetDescriptions(string category)
		{
			// Base descriptions come first for the category; every extra description is then
			// appended whatever the category. For example, 3 base entries plus 6 extras give an
			// array of length 9.
			IUCKeyIdentification[] baseIDs = base.GetDescriptions(category);

			// The extras are copied out in the dictionary's enumeration order.
			IUCKeyIdentification[] exIDs =  new IUCKeyIdentification[this._descDictEx.Count];
			int index = 0;

			foreach ( KeyValuePair<string, IUCKeyIdentification> item in this._descDictEx)
			{
				exIDs[index] = item.Value;
				index++;
			}
	
			IUCKeyIdentification[] dst = new IUCKeyIdentification[baseIDs.Length + exIDs.Length];
			baseIDs.CopyTo(dst,0);
			exIDs.CopyTo(dst,baseIDs.Length );
			return dst;
		}

		/// <summary>
		/// src から value にリソースを取り出します。 
		/// </summary>
		/// <param name="src">取り出し元</param>
		/// <param name="ID">リソースID</param>
		/// <param name="value">取り出し先</param>
		/// <returns>UCResourceResult</returns>
		public override IUCResourceResult GetValue(MethodData src, string ID, out IUCKeyValue value)
		{
			// 圧力上限
			if (ID.Equals(Properties.Resources.PropertyID_PMax))
			{
				// A fresh value is made from the description's default, then overwritten with the
				// stored limit. This needs the complex-type load to have set the description.
				value = ((IUCKeyIdentificationDefault)this._maximumPressureLimitDesc).CreateDefaultValue();
				((IUCKeyValueDouble)value).Value = src.MaximumPressureLimit;
				return UCResourceResult.OK;
			}

			// 圧力下限
			if (ID.Equals(Properties.Resources.PropertyID_PMin))
			{
				value = ((IUCKeyIdentificationDefault)this._minimumPressureLimitDesc).CreateDefaultValue();
				((IUCKeyValueDouble)value).Value = src.MinimumPressureLimit;
				return UCResourceResult.OK;
			}

			// パージライン[1]
			if (ID.Equals(Properties.Resources.PropertyID_PurgeLine1st))
			{
				// The purge line is stored as an int and returned as its EnumPurgeLine name. For
				// example, a stored value equal to MobilePhase_A1 comes back as the string
				// "MobilePhase_A1".
				value = ((IUCKeyIdentificationDefault)this._purgeLine1stDesc).CreateDefaultValue();
				((IUCKeyValueString)value).Value = Convert.ToString((MethodData.EnumPurgeLine)src.PurgeLine1stValue);
				return UCResourceResult.OK;
			}

			// パージライン[2]
			if (ID.Equals(Properties.Resources.PropertyID_PurgeLine2nd))
			{
				value = ((IUCKeyIdentificationDefault)this._purgeLine2ndDesc).CreateDefaultValue();
				((IUCKeyValueString)value).Value = Convert.ToString((MethodData.EnumPurgeLine)src.PurgeLine2ndValue);
				return UCResourceResult.OK;
			}

			// パージライン[3]
			if (ID.Equals(Properties.Resources.PropertyID_PurgeLine3rd))
			{
				value = ((IUCKeyIdentificationDefault)this._purgeLine3rdDesc).CreateDefaultValue();
				((IUCKeyValueString)value).Value = Convert.ToString((MethodData.EnumPurgeLine)src.PurgeLine3rdValue);
				return UCResourceResult.OK;
			}

			// パージライン[4]
			if (ID.Equals(Properties.Resources.PropertyID_PurgeLine4th))
			{
				value = ((IUCKeyIdentificationDefault)this._purgeLine4thDesc).CreateDefaultValue();
				((IUCKeyValueString)value).Value = Convert.ToString((MethodData.EnumPurgeLine)src.PurgeLine4thValue);
				return UCResourceResult.OK;
			}

			// IDs not handled above are read by the base manager.
			return base.GetValue(src, ID, out value);
		}

		/// <summary>
		/// dst に、value の値セットします。
		/// </summary>
		/// <param name="dst">セット先</param>
		/// <param name="value">値</param>
		/// <returns>UCResourceResult</returns>
		public override IUCResourceResult SetValue(MethodData dst, IUCKeyValue value)
		{
			// Fallback purge line; an unrecognized name leaves it in place, so MobilePhase_A1 is
			// stored.
			MethodData.EnumPurgeLine purgeline = MethodData.EnumPurgeLine.MobilePhase_A1;

			switch (value.ID)
			{
				case PROPERTYID_PMAX:
					dst.MaximumPressureLimit = ((IUCKeyValueDouble)value).Value;
					NotifyPropertyChanged(dst, value.ID);
					return UCResourceResult.OK;

				case PROPERTYID_PMIN:
					dst.MinimumPressureLimit = ((IUCKeyValueDouble)value).Value;
					NotifyPropertyChanged(dst, value.ID);
					return UCResourceResult.OK;

				case PROPERTYID_PURGELINE_1:
					// The Boolean result is not checked. A name that is not defined in
					// EnumPurgeLine stores MobilePhase_A1 rather than failing.
					EnumTryParse(typeof(MethodData.EnumPurgeLine), ((IUCKeyValueString)value).Value, out purgeline);
					dst.PurgeLine1stValue  = (int)purgeline;
					NotifyPropertyChanged(dst, value.ID);
					return UCResourceResult.OK;

				case PROPERTYID_PURGELINE_2:
					EnumTryParse(typeof(MethodData.EnumPurgeLine), ((IUCKeyValueString)value).Value, out purgeline);
					dst.PurgeLine2ndValue = (int)purgeline;
					NotifyPropertyChanged(dst, value.ID);
					return UCResourceResult.OK;

				case PROPERTYID_PURGELINE_3:
					EnumTryParse(typeof(MethodData.EnumPurgeLine), ((IUCKeyValueString)value).Value, out purgeline);
					dst.PurgeLine3rdValue = (int)purgeline;
					NotifyPropertyChanged(dst, value.ID);
					return UCResourceResult.OK;

				case PROPERTYID_PURGELINE_4:
					EnumTryParse(typeof(MethodData.EnumPurgeLine), ((IUCKeyValueString)value).Value, out purgeline);
					dst.PurgeLine4thValue = (int)purgeline;
					NotifyPropertyChanged(dst, value.ID);
					return UCResourceResult.OK;
			}

			// Every ID not matched by the constants above is stored by the base manager.
			return base.SetValue(dst, value);
		}

		/// <summary>
		/// Sets value to MobilePhase_A1 first, so the out value is defined even when the name is
		/// not found. Enum.IsDefined with a string matches the exact, case-sensitive member name.
		/// </summary>
		private bool EnumTryParse(Type type, string name, out MethodData.EnumPurgeLine value)
		{
			value = MethodData.EnumPurgeLine.MobilePhase_A1;

			// Checking IsDefined first keeps Enum.Parse from throwing on an unknown name. It also
			// blocks numeric strings that Parse would accept.
			if (!Enum.IsDefined(type, name))
			{
				return false;
			}
			value = (MethodData.EnumPurgeLine)Enum.Parse(type, name);
			return true;
		}

		/// <summary>
		/// 値を設定できるか確認します。
		/// </summary>
		/// <param name="dst">設定先</param>
		/// <param name="value">値</param>
		/// <returns>OK | NG | NotImplemented</returns>
		public override IUCResourceResult CheckSetValue(MethodData dst, IUCKeyValue value)
		{
			// Pressure limits and purge lines are checked against their own descriptions. The
			// three concentrations need the combined check, and other IDs go to the extras, then
			// the base.
			switch (value.ID)
			{
				case PROPERTYID_PMAX:
					return UCPropertyDescription.CheckSetValue(_maximumPressureLimitDesc, value);

				case PROPERTYID_PMIN:
					return UCPropertyDescription.CheckSetValue(_minimumPressureLimitDesc, value);

				// %B, %C and %D share one check because their sum depends on the other two values
				// already in dst.
				case PROPERTYID_PERCENTB:
				case PROPERTYID_PERCENTC:
				case PROPERTYID_PERCENTD:
					return CheckSetValue_Conc( dst, value);

				case PROPERTYID_PURGELINE_1:
					return UCPropertyDescription.CheckSetValue(_purgeLine1stDesc, value);

				case PROPERTYID_PURGELINE_2:
					return UCPropertyDescription.CheckSetValue(_purgeLine2ndDesc, value);

				case PROPERTYID_PURGELINE_3:
					return UCPropertyDescription.CheckSetValue(_purgeLine3rdDesc, value);

				case PROPERTYID_PURGELINE_4:
					return UCPropertyDescription.CheckSetValue(_purgeLine4thDesc, value);

				// Extra descriptions are tried before the base manager, the same order
				// GetDescription uses.
				default:
					if (this._descDictEx.ContainsKey(value.ID))
					{
						return UCPropertyDescription.CheckSetValue(this._descDictEx[value.ID], value);
					}
					return base.CheckSetValue(dst, value);
			}
		}

		/// <summary>
		/// CheckSetValue専用関数
		/// </summary>
		private IUCResourceResult CheckSetValue_Conc(MethodData dst, IUCKeyValue value)
		{
			//元々の処理
			IUCResourceResult result = base.CheckSetValue(dst, value);
			// A failure from the base check, such as an out-of-range single value, is returned
			// unchanged before the sum is tested.
			if (result.ResourceResult != EResourceResult.OK) return result ;


			// この確認は、IsValidでは確認できない内容のためここにくる。
			double dstB = 0;
			// The incoming value replaces its own percentage, and the other two are read from dst.
			// This gives the total as it would be after the set.
			double dstC = 0;
			double dstD = 0;
			// This is only reached for the three percentage IDs. The UnknownID branch covers any
			// other call.
			switch (value.ID)
			{
				case PROPERTYID_PERCENTB:
					dstB = ((IUCKeyValueDouble)value).Value;
					dstC = dst.PercentC;
					dstD = dst.PercentD;
					break;

				case PROPERTYID_PERCENTC:
					dstB = dst.PercentB;
					dstC = ((IUCKeyValueDouble)value).Value;
					dstD = dst.PercentD;
					break;

				case PROPERTYID_PERCENTD:
					dstB = dst.PercentB;
					dstC = dst.PercentC;
					dstD = ((IUCKeyValueDouble)value).Value;
					break;

				default:
					return UCResourceResult.UnknownID;
			}

			// The sum may reach exactly 100. For example, with B=30 and C=50 in dst, a new D of 20
			// gives 100 and passes, while 25 gives 105 and is rejected.
			if (dstB + dstC + dstD > 100.0)
			{
				return UCResourceResult.InvalidValue;
			}

			return UCResourceResult.OK;
        }

		/// <summary>
		/// 指定した文字列に対するリソースが存在するか確認します。
		/// </summary>
		/// <param name="id">リソースID</param>
		/// <returns>OK | InvalidID | NotImplemented</returns>
		public override IUCResourceResult CheckResource(string id)
		{
			// IDs of the extra descriptions count as present before the base manager is asked.
			if (this._descDictEx.ContainsKey(id))
			{
				return UCResourceResult.OK;
			}

			return base.CheckResource(id);
		}

		/// <summary>
		/// 圧力"*"のプロパティIDをUpdateします。
		/// </summary>
		private void CreatePressureDesc()
		{
            // Key is the pressure property ID, an underscore and the unit's integer value, so each
            // unit maps to its own description.
            string key;

			// 圧力上限
            key = Properties.Resources.PropertyID_PMax + "_" + ((int)_pressureUnitType).ToString();
            // These indexer lookups throw if the loaded complex resource lacks the key for the
            // current unit.
            _maximumPressureLimitDesc = this._complexTypeDict[key];

			// 圧力下限
            key = Properties.Resources.PropertyID_PMin + "_" + ((int)_pressureUnitType).ToString();
            _minimumPressureLimitDesc = this._complexTypeDict[key];

            // 更新したIDを追加
			this._descDictEx[this._maximumPressureLimitDesc.ID] = this._maximumPressureLimitDesc;
			// The entries are stored under the descriptions' own IDs, which GetDescription,
			// CheckSetValue and CheckResource then find.
			this._descDictEx[this._minimumPressureLimitDesc.ID] = this._minimumPressureLimitDesc;
		}

		/// <summary>
		/// パージライン*のプロパティIDをUpdateします。
		/// </summary>
		private void CreatePurgeLineDesc()
		{
            // Starts from the "_Base" keys, which are used when no valve is installed, the model
            // is None, or the FCV11AL ports match no set below.
            String[] key = new String[4];
            String[] basekey = { Properties.Resources.PropertyID_PurgeLine1st, 
                                   Properties.Resources.PropertyID_PurgeLine2nd, 
                                   Properties.Resources.PropertyID_PurgeLine3rd,
                                   Properties.Resources.PropertyID_PurgeLine4th };

            for(int i = 0; i < 4; i++)
                key[i] = basekey[i] + "_Base";

            // Valve disabled --> "_Base" keys are retrieved from ComplexType.
            // Valve enabled --> keys depend on the connected ports.

            if (_valveInstalled == true)
            {
                // Holds the port names (FCV11AL) or port number (FCV11ALS) that decide the key
                // suffix.
                String temp_string = string.Empty;

                switch (_valveModel)
                {
                    case EnumSolenoidValveModel.None: //The key stays "Base"
                        break;

                    // The three port names are joined and tested for which three distinct letters
                    // occur, so the valve order does not matter. For example, ports C, A, B give
                    // "CAB" and the suffix "_012".
                    case EnumSolenoidValveModel.FCV11AL:
                        temp_string = Convert.ToString(_valve1ConnectedPortType) +
                                        Convert.ToString(_valve2ConnectedPortType) +
                                        Convert.ToString(_valve3ConnectedPortType);

                        // Each suffix lists the indexes of the three ports used, A=0 to D=3 as in
                        // the port resource array. If two valves share a port no branch matches
                        // and the keys stay "_Base".
                        if (temp_string.Contains("A") && temp_string.Contains("B") && temp_string.Contains("C"))
                        {
                            for (int i = 0; i < 4; i++) key[i] = basekey[i] + "_012";
                        }
                        else if (temp_string.Contains("A") && temp_string.Contains("B") && temp_string.Contains("D"))
                        {
                            for (int i = 0; i < 4; i++) key[i] = basekey[i] + "_013";
                        }
                        else if (temp_string.Contains("A") && temp_string.Contains("C") && temp_string.Contains("D"))
                        {
                            for (int i = 0; i < 4; i++) key[i] = basekey[i] + "_023";
                        }
                        else if (temp_string.Contains("B") && temp_string.Contains("C") && temp_string.Contains("D"))
                        {
                            for (int i = 0; i < 4; i++) key[i] = basekey[i] + "_123";
                        }
                        break;

                    // A single valve makes the suffix its port's integer value. For example, port
                    // index 2 gives a key ending in "_2".
                    case EnumSolenoidValveModel.FCV11ALS:
                        // The integer cast makes the suffix the port's number rather than its
                        // name.
                        temp_string = Convert.ToString((Int32)_valve1ConnectedPortType);

                        for (int i = 0; i < 4; i++) key[i] = basekey[i] + "_" + temp_string;
                        break;
                }
            }

            //パージライン[1]~
            this._purgeLine1stDesc = this._complexTypeDict[key[0]];
            // All four lookups use the same suffix, and each throws if the purge-line resource
            // lacks that key.
            this._purgeLine2ndDesc = this._complexTypeDict[key[1]];
            this._purgeLine3rdDesc = this._complexTypeDict[key[2]];
            this._purgeLine4thDesc = this._complexTypeDict[key[3]];

			// 更新したIDを追加
			this._descDictEx[this._purgeLine1stDesc.ID] = this._purgeLine1stDesc;
			// These overwrite any earlier entry under the same ID, so each ID keeps one
			// description.
			this._descDictEx[this._purgeLine2ndDesc.ID] = this._purgeLine2ndDesc;
			this._descDictEx[this._purgeLine3rdDesc.ID] = this._purgeLine3rdDesc;
			this._descDictEx[this._purgeLine4thDesc.ID] = this._purgeLine4thDesc;
		}

        #region Public Methods

		/// <summary>
		/// 圧力単位を取得／設定します。
		/// </summary>
		public EnumPressureUnit PressureUnitType
		{
            // Setting the unit has no effect until the next complex-type load rebuilds the
            // pressure descriptions.
            get { return _pressureUnitType; }
            set { _pressureUnitType = value; }
		}

		/// <summary>
		/// LCモデルを取得／設定します。
		/// </summary>
		public EnumIntegratedLCModel Model
		{
            // Changing the model does not reload anything; the resources are chosen again only on
            // the next description load.
            get { return _model; }
            set { _model = value; }
		}

        /// <summary>
        /// This and the following valve settings are read only by the load overrides. They must be
        /// set before loading for the port resources and purge-line keys to follow them.
        /// </summary>
        public Boolean Valve_Installed
        {
            get { return _valveInstalled; }
            set { _valveInstalled = value; }
        }

        /// <summary>
        /// FCV11AL uses all three port settings, FCV11ALS only valve 1, and None uses none of them.
        /// </summary>
        public EnumSolenoidValveModel Valve_Model
        {
            get { return _valveModel; }
            set { _valveModel = value; }
        }

        /// <summary>
        /// Stored as given; the value is used as a port index, so it must lie in the A to D range
        /// of the port resource array.
        /// </summary>
        public ConfigData.EnumMobilePhasePort Valve1_ConnectedPortType
        {
            get { return _valve1ConnectedPortType; }
            set { _valve1ConnectedPortType = value; }
        }

        public ConfigData.EnumMobilePhasePort Valve2_ConnectedPortType
        {
            get { return _valve2ConnectedPortType; }
            set { _valve2ConnectedPortType = value; }
        }

        public ConfigData.EnumMobilePhasePort Valve3_ConnectedPortType
        {
            get { return _valve3ConnectedPortType; }
            set { _valve3ConnectedPortType = value; }
        }

        #endregion Public Methods

    }//class
}//namespace
