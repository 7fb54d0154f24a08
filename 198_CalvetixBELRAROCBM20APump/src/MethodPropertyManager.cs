/*
 * Exposes the fields of a pump MethodData object as described key/value properties, and reads,
 * writes and validates them. Component type, module port, pressure unit, valve flags, autosampler
 * flags and the per-pump models from PumpModel are set first. The two Load overrides then use that
 * configuration to choose which resource sets to load. They also build the extra descriptors kept
 * in _descDictEx: the pressure limits, the flow program and the time program. GetValue, SetValue
 * and CheckSetValue send time-program IDs to the time program handler and handle the flow program,
 * the pressure limits and the percentages here; every other ID goes to the base class. Flow
 * program entries are converted both ways between FlowProgramData lists and nested collection
 * values, and which children each entry must contain depends on the component type.
 */
using FlowProgramData = Calvetix.LCDriver.CommonData.FlowProgramData;
using System;
using System.Collections.Generic;
using System.Resources;

using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.Pump
{
	/// <summary>
	/// ポンプのメソッドプロパティ管理クラスです。
	/// </summary>
	public class MethodPropertyManager : RCPropertiyManager<MethodData>
	{
		#region 固定文字列・プロパティ ID

		/// <summary>
		/// These literal IDs are the case labels of the switch statements in SetValue and
		/// CheckSetValue. The percent IDs also key the _descDict lookups and name the child entries
		/// of each flow-program row.
		/// </summary>
		private const string PROPERTYID_PMAX = "MaximumPressureLimit";
		private const string PROPERTYID_PMIN = "MinimumPressureLimit";
		private const string PROPERTYID_FLOWPROGRAM = "FlowProgram";
		private const string PROPERTYID_PERCENTB = "PercentB";
		private const string PROPERTYID_PERCENTC = "PercentC";
		private const string PROPERTYID_PERCENTD = "PercentD";
		#endregion

		#region Field

		/// <summary>
		/// Component type picks the resource sets, the children of a flow-program row and the time
		/// program handler. The descriptors follow the value it had when they were loaded, but
		/// CreateFlowProgramData reads the current value on every call.
		/// </summary>
		private EnumComponentID _componentType = EnumComponentID.ISO;

		/// <summary>
		/// Module port is used only when building the time program handler, both in the constructor
		/// and in the complex-description load.
		/// </summary>
		private EnumModulePort _port = EnumModulePort.A;

		/// <summary>
		/// Pressure unit selects which pair of pressure-limit descriptors CreatePressureDesc takes
		/// from _complexTypeDict, and SetDefaultPropertyValue copies it into new MethodData
		/// objects.
		/// </summary>
		private EnumPressureUnitType _pressureUnitType = EnumPressureUnitType.Unit_MPa;

		/// <summary>
		/// Valve-installed flags decide whether a valve resource set is loaded for valves A, B and
		/// C. How many of them are consulted depends on the component type: ISO checks A, BGE
		/// checks A and B, TGE checks A, B and C, and LPGE checks only A.
		/// </summary>
		private bool _valveA_Installed = false;
		private bool _valveB_Installed = false;
		private bool _valveC_Installed = false;
		/// <summary>
		/// Mixing flags choose the MX resource set over the SV resource set for an installed valve.
		/// The LPGE branch never reads them.
		/// </summary>
		private bool _valveA_MixingEnabled = false;
		private bool _valveB_MixingEnabled = false;
		private bool _valveC_MixingEnabled = false;

		private EnumSolenoidValveType _valveA_Model;
		private EnumSolenoidValveType _valveB_Model;
		private EnumSolenoidValveType _valveC_Model;

		/// <summary>
		/// Holds the descriptors built in this class, keyed by their own ID. It is cleared at the
		/// start of every complex-description load, and GetDescription, CheckSetValue and
		/// CheckResource consult it before the base class. GetDescriptions appends all of its
		/// entries.
		/// </summary>
		private Dictionary<string, IUCKeyIdentification> _descDictEx = new Dictionary<string, IUCKeyIdentification>();

		/// <summary>
		/// These two descriptors stay null until the complex-description load picks them, and
		/// SetDefaultPropertyValue skips them while they are null. GetValue needs them to be set.
		/// </summary>
		private IUCKeyIdentification _maximumPressureLimitDesc;
		private IUCKeyIdentification _minimumPressureLimitDesc;

		/// <summary>
		/// Collection descriptor for the whole flow program, built by CreateFlowProgramDesc and
		/// returned by GetDescription.
		/// </summary>
		private IUCKeyIdentification _flowProgramDesc;

		/// <summary>
		/// Created in the constructor so that the IsTimeProgramProperty checks in GetValue,
		/// SetValue and CheckSetValue have a handler before any load has run. It is replaced during
		/// the complex load.
		/// </summary>
		private ITimeProgramHandler _timeProgramHandler = null;

		/// <summary>
		/// Auto-purge resources are loaded only when this flag and AutosamplerIsDirectInjection are
		/// both true.
		/// </summary>
		public bool ContainAutosampler { set; get; }

		public bool AutosamplerIsDirectInjection { set; get; }

		/// <summary>
		/// Pump models default to LC30AD and are overwritten by PumpModel. Pump A's model picks the
		/// model resource sets, and the models of pumps A, B and C decide whether their
		/// compressibility resources load.
		/// </summary>
		private EnumPumpType _model_PumpA = EnumPumpType.LC30AD;
		private EnumPumpType _model_PumpB = EnumPumpType.LC30AD;
		private EnumPumpType _model_PumpC = EnumPumpType.LC30AD;
		private EnumPumpType _model_PumpD = EnumPumpType.LC30AD;

		#endregion

		#region Constructor

		/// <summary>
		/// <see cref="MethodPropertyManager"/> クラスの新しいインスタンスを初期化します。
		/// </summary>
		public MethodPropertyManager()
		{
			// At construction the builder sees the field defaults, ISO and port A, because
			// ComponentType and ModulePort cannot have been set yet.
			// LoadPropertyDescriptionComplexType rebuilds the handler later with the current
			// values.
			ITimeProgramHandlerBuilder builder = TimeProgramHandler.GetBuilder();
			this._timeProgramHandler = builder.CreatePumpTimeProgramDataHandler(_componentType, _port);
		}

		#endregion

		/// <summary>
		/// Copies the Model of the first four list entries into pumps A to D in order. Missing
		/// indices and null entries leave that pump at LC30AD.
		/// </summary>
		public void PumpModel(List<ModuleConfigData> moduleConfig)
		{
			// All four are reset first so that values from an earlier call do not survive a
			// shorter list. For example, a list [LC20AD, null] gives A = LC20AD and B, C, D =
			// LC30AD, even if B was LC20AT before.
			this._model_PumpA = EnumPumpType.LC30AD;
			this._model_PumpB = EnumPumpType.LC30AD;
			this._model_PumpC = EnumPumpType.LC30AD;
			this._model_PumpD = EnumPumpType.LC30AD;

			// A null list returns right after the reset, leaving all four pumps at LC30AD.
			if (moduleConfig == null)
			{
				return;
			}
			// Each index is guarded both by the list count and by a null check, so a list of any
			// length, including empty, is accepted.
			if (0 < moduleConfig.Count)
			{
				if (moduleConfig[0] != null)
				{
					this._model_PumpA = moduleConfig[0].Model;
				}
			}
			if (1 < moduleConfig.Count)
			{
				if (moduleConfig[1] != null)
				{
					this._model_PumpB = moduleConfig[1].Model;
				}
			}
			if (2 < moduleConfig.Count)
			{
				if (moduleConfig[2] != null)
				{
					this._model_PumpC = moduleConfig[2].Model;
				}
			}
			if (3 < moduleConfig.Count)
			{
				if (moduleConfig[3] != null)
				{
					this._model_PumpD = moduleConfig[3].Model;
				}
			}
		}

		#region RCPropertiyManager 仮想関数
		/// <summary>
		/// オブジェクトの単純なプロパティディスクリプションを登録します。
		/// </summary>
		protected sealed override void LoadPropertyDescriptionSimpleType()
		{
			// Collects nullable ResourceManager references according to component type, valve
			// flags, pump models and auto-purge support, then loads them in a fixed order. The
			// common pump resource, the named strings and one model resource are always loaded.
			ResourceManager commonResource = ValDat.PumpMethod.ResourceManager;

			ResourceManager componentResource = null;
			ResourceManager valveAResource = null;
			ResourceManager valveBResource = null;
			ResourceManager valveCResource = null;

			ResourceManager modelResource = null;

			ResourceManager CompressibilitySVA_Method_Resource = null;
			ResourceManager CompressibilitySVB_Method_Resource = null;
			ResourceManager CompressibilitySVC_Method_Resource = null;
			ResourceManager CompressibilityMXA_Method_Resource = null;
			ResourceManager CompressibilityMXB_Method_Resource = null;
			ResourceManager CompressibilityMXC_Method_Resource = null;
			ResourceManager CompressibilityLPGE_Method_Resource = null;

			//OptionalDeviceのオートパージ
			ResourceManager AutoPurge_Method_Resource = null;
			ResourceManager AutoPurge_ISO_Method_Resource = null;
			ResourceManager AutoPurge_BGE_Method_Resource = null;
			ResourceManager AutoPurge_TGE_Method_Resource = null;
			ResourceManager AutoPurge_LPGE_Method_Resource = null;

			// ISO considers only valve A and pump A and loads no component-specific resource.
			if (this._componentType == EnumComponentID.ISO)
			{
				// The auto-purge pair, general plus component-specific, is loaded only when
				// SupportedAutoPurgeSettings returns true. The same check is repeated in each
				// component branch.
				if (SupportedAutoPurgeSettings())
				{
					AutoPurge_Method_Resource = ValDat.AutoPurge_Method.ResourceManager;
					AutoPurge_ISO_Method_Resource = ValDat.AutoPurge_ISO_Method.ResourceManager;
				}
				// With valve A installed, the mixing flag picks MX over SV, and the matching
				// compressibility set loads only for an LC30AD pump A.
				if (_valveA_Installed)
				{
					if (_valveA_MixingEnabled)
					{
						valveAResource = ValDat.MXA_Method.ResourceManager;
						if (this._model_PumpA == EnumPumpType.LC30AD)
						{
							CompressibilityMXA_Method_Resource = ValDat.CompressibilityMXA_Method.ResourceManager;
						}
					}
					else
					{
						valveAResource = ValDat.SVA_Method.ResourceManager;
						if (this._model_PumpA == EnumPumpType.LC30AD)
						{
							CompressibilitySVA_Method_Resource = ValDat.CompressibilitySVA_Method.ResourceManager;
						}
					}
				}
				else
				{
					// With no valve installed, an LC30AD pump still gets the SV compressibility
					// set. For other pump models no compressibility set is loaded at all.
					if (this._model_PumpA == EnumPumpType.LC30AD)
					{
						CompressibilitySVA_Method_Resource = ValDat.CompressibilitySVA_Method.ResourceManager;
					}
				}
			}
			else if (_componentType == EnumComponentID.BGE)
			{
				// BGE adds its component resource and evaluates valve/pump pairs A and B with the
				// same installed, mixing and model rules as ISO.
				componentResource = ValDat.BGE_Method.ResourceManager;

				if (SupportedAutoPurgeSettings())
				{
					AutoPurge_Method_Resource = ValDat.AutoPurge_Method.ResourceManager;
					AutoPurge_BGE_Method_Resource = ValDat.AutoPurge_BGE_Method.ResourceManager;
				}
				if (_valveA_Installed)
				{
					if (_valveA_MixingEnabled)
					{
						valveAResource = ValDat.MXA_Method.ResourceManager;
						if (this._model_PumpA == EnumPumpType.LC30AD)
						{
							CompressibilityMXA_Method_Resource = ValDat.CompressibilityMXA_Method.ResourceManager;
						}
					}
					else
					{
						valveAResource = ValDat.SVA_Method.ResourceManager;
						if (this._model_PumpA == EnumPumpType.LC30AD)
						{
							CompressibilitySVA_Method_Resource = ValDat.CompressibilitySVA_Method.ResourceManager;
						}
					}
				}
				else
				{
					if (this._model_PumpA == EnumPumpType.LC30AD)
					{
						CompressibilitySVA_Method_Resource = ValDat.CompressibilitySVA_Method.ResourceManager;
					}
				}
				if (_valveB_Installed)
				{
					if (_valveB_MixingEnabled)
					{
						valveBResource = ValDat.MXB_Method.ResourceManager;
						if (this._model_PumpB == EnumPumpType.LC30AD)
						{
							CompressibilityMXB_Method_Resource = ValDat.CompressibilityMXB_Method.ResourceManager;
						}
					}
					else
					{
						valveBResource = ValDat.SVB_Method.ResourceManager;
						if (this._model_PumpB == EnumPumpType.LC30AD)
						{
							CompressibilitySVB_Method_Resource = ValDat.CompressibilitySVB_Method.ResourceManager;
						}
					}
				}
				else
				{
					if (this._model_PumpB == EnumPumpType.LC30AD)
					{
						CompressibilitySVB_Method_Resource = ValDat.CompressibilitySVB_Method.ResourceManager;
					}
				}
			}
			else if (_componentType == EnumComponentID.TGE)
			{
				// TGE adds its component resource and evaluates valve/pump pairs A, B and C with
				// the same rules.
				componentResource = ValDat.TGE_Method.ResourceManager;

				if (SupportedAutoPurgeSettings())
				{
					AutoPurge_Method_Resource = ValDat.AutoPurge_Method.ResourceManager;
					AutoPurge_TGE_Method_Resource = ValDat.AutoPurge_TGE_Method.ResourceManager;
				}
				if (_valveA_Installed)
				{
					if (_valveA_MixingEnabled)
					{
						valveAResource = ValDat.MXA_Method.ResourceManager;
						if (this._model_PumpA == EnumPumpType.LC30AD)
						{
							CompressibilityMXA_Method_Resource = ValDat.CompressibilityMXA_Method.ResourceManager;
						}
					}
					else
					{
						valveAResource = ValDat.SVA_Method.ResourceManager;
						if (this._model_PumpA == EnumPumpType.LC30AD)
						{
							CompressibilitySVA_Method_Resource = ValDat.CompressibilitySVA_Method.ResourceManager;
						}
					}
				}
				else
				{
					if (this._model_PumpA == EnumPumpType.LC30AD)
					{
						CompressibilitySVA_Method_Resource = ValDat.CompressibilitySVA_Method.ResourceManager;
					}
				}
				if (_valveB_Installed)
				{
					if (_valveB_MixingEnabled)
					{
						valveBResource = ValDat.MXB_Method.ResourceManager;
						if (this._model_PumpB == EnumPumpType.LC30AD)
						{
							CompressibilityMXB_Method_Resource = ValDat.CompressibilityMXB_Method.ResourceManager;
						}
					}
					else
					{
						valveBResource = ValDat.SVB_Method.ResourceManager;
						if (this._model_PumpB == EnumPumpType.LC30AD)
						{
							CompressibilitySVB_Method_Resource = ValDat.CompressibilitySVB_Method.ResourceManager;
						}
					}
				}
				else
				{
					if (this._model_PumpB == EnumPumpType.LC30AD)
					{
						CompressibilitySVB_Method_Resource = ValDat.CompressibilitySVB_Method.ResourceManager;
					}
				}
				if (_valveC_Installed)
				{
					if (_valveC_MixingEnabled)
					{
						valveCResource = ValDat.MXC_Method.ResourceManager;
						if (this._model_PumpC == EnumPumpType.LC30AD)
						{
							CompressibilityMXC_Method_Resource = ValDat.CompressibilityMXC_Method.ResourceManager;
						}
					}
					else
					{
						valveCResource = ValDat.SVC_Method.ResourceManager;
						if (this._model_PumpC == EnumPumpType.LC30AD)
						{
							CompressibilitySVC_Method_Resource = ValDat.CompressibilitySVC_Method.ResourceManager;
						}
					}
				}
				else
				{
					if (this._model_PumpC == EnumPumpType.LC30AD)
					{
						CompressibilitySVC_Method_Resource = ValDat.CompressibilitySVC_Method.ResourceManager;
					}
				}
			}
			else if (_componentType == EnumComponentID.LPGE)
			{
				// LPGE adds its component resource, and the auto-purge pair follows the same
				// support check as the other branches.
				componentResource = ValDat.LPGE_Method.ResourceManager;

				if (SupportedAutoPurgeSettings())
				{
					AutoPurge_Method_Resource = ValDat.AutoPurge_Method.ResourceManager;
					AutoPurge_LPGE_Method_Resource = ValDat.AutoPurge_LPGE_Method.ResourceManager;
				}

				// Valve A always maps to the SV set here, whatever its mixing flag is.
				if (_valveA_Installed)
				{
					valveAResource = ValDat.SVA_Method.ResourceManager;
				}
				// Both the SVA and the LPGE compressibility sets depend only on pump A being
				// LC30AD, not on whether the valve is installed.
				if (this._model_PumpA == EnumPumpType.LC30AD)
				{
					CompressibilitySVA_Method_Resource = ValDat.CompressibilitySVA_Method.ResourceManager;
					CompressibilityLPGE_Method_Resource = ValDat.CompressibilityLPGE_Method.ResourceManager;
				}
			}

			// The model resource follows pump A only. Models not listed fall back to the LC30AD
			// set, so modelResource is never null.
			switch (this._model_PumpA)
			{
				case EnumPumpType.LC30AD:
					modelResource = ValDat.LC30AD_Method.ResourceManager;
					break;
				case EnumPumpType.LC20AD:
					modelResource = ValDat.LC20AD_Method.ResourceManager;
					break;
				case EnumPumpType.LC20AT:
					modelResource = ValDat.LC20AT_Method.ResourceManager;
					break;
				default:
					modelResource = ValDat.LC30AD_Method.ResourceManager;
					break;
			}

			// The loading order is named strings, common, component, valves A to C,
			// compressibility sets, model, then auto-purge sets. Any component type outside the
			// four branches loads only the named strings, the common set and the model set.
			base.LoadNamedStrings(Resources.NamedStrings.ResourceManager);
			base.LoadDescriptions(commonResource);
			// リソースを持っていないとき読み込まない
			if (componentResource != null)
			{
				base.LoadDescriptions(componentResource);
			}
			if (valveAResource != null)
			{
				base.LoadDescriptions(valveAResource);
			}
			if (valveBResource != null)
			{
				base.LoadDescriptions(valveBResource);
			}
			if (valveCResource != null)
			{
				base.LoadDescriptions(valveCResource);
			}
			if (CompressibilitySVA_Method_Resource != null)
			{
				base.LoadDescriptions(CompressibilitySVA_Method_Resource);
			}
			if (CompressibilityMXA_Method_Resource != null)
			{
				base.LoadDescriptions(CompressibilityMXA_Method_Resource);
			}
			if (CompressibilitySVB_Method_Resource != null)
			{
				base.LoadDescriptions(CompressibilitySVB_Method_Resource);
			}
			if (CompressibilityMXB_Method_Resource != null)
			{
				base.LoadDescriptions(CompressibilityMXB_Method_Resource);
			}
			if (CompressibilitySVC_Method_Resource != null)
			{
				base.LoadDescriptions(CompressibilitySVC_Method_Resource);
			}
			if (CompressibilityMXC_Method_Resource != null)
			{
				base.LoadDescriptions(CompressibilityMXC_Method_Resource);
			}
			if (CompressibilityLPGE_Method_Resource != null)
			{
				base.LoadDescriptions(CompressibilityLPGE_Method_Resource);
			}
			// This call has no null check because the switch above always assigns modelResource.
			base.LoadDescriptions(modelResource);
			if (AutoPurge_Method_Resource != null)
			{
				base.LoadDescriptions(AutoPurge_Method_Resource);
			}
			if (AutoPurge_ISO_Method_Resource != null)
			{
				base.LoadDescriptions(AutoPurge_ISO_Method_Resource);
			}
			if (AutoPurge_BGE_Method_Resource != null)
			{
				base.LoadDescriptions(AutoPurge_BGE_Method_Resource);
			}
			if (AutoPurge_TGE_Method_Resource != null)
			{
				base.LoadDescriptions(AutoPurge_TGE_Method_Resource);
			}
			if (AutoPurge_LPGE_Method_Resource != null)
			{
				base.LoadDescriptions(AutoPurge_LPGE_Method_Resource);
			}

		}

		/// <summary>
		/// オブジェクトの複雑なプロパティディスクリプションを登録します。
		/// </summary>
		protected sealed override void LoadPropertyDescriptionComplexType()
		{
			// All locally built descriptors are dropped first, so a reload after a configuration
			// change does not keep stale entries. One example is a time program description
			// created for an earlier component type.
			this._descDictEx.Clear();
			this._maximumPressureLimitDesc = null;
			this._minimumPressureLimitDesc = null;
			this._flowProgramDesc = null;

			// The switch below has no default case, so this initial value makes unlisted pump
			// models use the LC30AD complex set.
			ResourceManager modelResource = ValDat.LC30AD_Method_Complex.ResourceManager;

			switch (this._model_PumpA)
			{
				case EnumPumpType.LC30AD:
					modelResource = ValDat.LC30AD_Method_Complex.ResourceManager;
					break;
				case EnumPumpType.LC20AD:
					modelResource = ValDat.LC20AD_Method_Complex.ResourceManager;
					break;
				case EnumPumpType.LC20AT:
					modelResource = ValDat.LC20AT_Method_Complex.ResourceManager;
					break;
			}

			// This load must come before CreatePressureDesc and CreateFlowProgramDataDesc, because
			// both read _complexTypeDict.
			base.LoadComplexTypeDescriptions(modelResource);

			// CreatePressureDesc picks the limit pair for the current pressure unit and registers
			// both limits in _descDictEx.
			this.CreatePressureDesc();

			// The flow program rows also read Flow, the percentages and the curves from _descDict,
			// so the simple descriptions must already be registered when this runs.
			this.CreateFlowProgramDesc();

			ITimeProgramHandlerBuilder builder = TimeProgramHandler.GetBuilder();
			// The handler is rebuilt so that it matches the component type and port at load time
			// rather than the defaults used in the constructor.
			this._timeProgramHandler = builder.CreatePumpTimeProgramDataHandler(_componentType, _port);


			IUCKeyIdentification description = this._timeProgramHandler.CreateTimePropramDescription();
			// Storing the time program description by its own ID lets GetDescription,
			// GetDescriptions, CheckSetValue and CheckResource find it through _descDictEx.
			this._descDictEx[description.ID] = description;
		}

		/// <summary>
		/// src を初期値状態にします。
		/// </summary>
		/// <param name="dst">対象となる <see cref="MethodData"/> のインスタンス。</param>
		public override void SetDefaultPropertyValue(MethodData dst)
		{
			// The base class applies its own defaults first. The values below are then set or
			// overwritten from this manager's configuration.
			base.SetDefaultPropertyValue(dst);

			// Type and PressureUnit come from the manager, not from any descriptor, so a new
			// MethodData matches the configured component and unit.
			dst.Type = this._componentType;
			dst.PressureUnit = this._pressureUnitType;

			// The pressure-limit defaults apply only after the complex load has picked the
			// descriptors; before that, both are skipped.
			if (this._maximumPressureLimitDesc != null)
			{
				base.SetDefaultPropertySimpleType(_maximumPressureLimitDesc, dst);
			}
			if (this._minimumPressureLimitDesc != null)
			{
				base.SetDefaultPropertySimpleType(_minimumPressureLimitDesc, dst);
			}
		}

		/// <summary>
		/// dst に src の値を登録します。dst の内容は置き換わります。
		/// </summary>
		/// <param name="dst">置き換える対象となる <see cref="MethodData"/> のインスタンス。</param>
		/// <param name="src">設定値の元となる <see cref="MethodData"/> のインスタンス。</param>
		public override void SetPropertyValue(MethodData dst, MethodData src)
		{
			// After the base copy, the fields handled in this class are copied explicitly.
			// FlowProgram and TimeProgram are reference assignments, so dst and src share the same
			// list objects afterwards.
			base.SetPropertyValue(dst, src);

			dst.PressureUnit = src.PressureUnit;

			dst.MaximumPressureLimit = src.MaximumPressureLimit;
			dst.MinimumPressureLimit = src.MinimumPressureLimit;
			dst.FlowProgram = src.FlowProgram;

			dst.TimeProgram = src.TimeProgram;
		}

		/// <summary>
		/// IRCKeyIdentification オブジェクトを返します。
		/// </summary>
		/// <param name="id">返したいプロパティの ID。</param>
		/// <returns>プロパティの IRCKeyIdentification オブジェクト。ID が見つからない場合は null 参照を返します。</returns>
		public override IUCKeyIdentification GetDescription(string id)
		{
			// A null or empty ID returns null without asking the base class.
			if (string.IsNullOrEmpty(id))
			{
				return null;
			}

			// The three fixed descriptors are matched on their resource IDs before the dictionary
			// lookup, and the base class is asked only when _descDictEx has no match either.
			if (id.Equals(Properties.Resources.PropertyID_FlowProgram))
			{
				return this._flowProgramDesc;
			}
			if (id.Equals(Properties.Resources.PropertyID_PMax))
			{
				return this._maximumPressureLimitDesc;
			}
			if (id.Equals(Properties.Resources.PropertyID_PMin))
			{
				return this._minimumPressureLimitDesc;
			}
			IUCKeyIdentification desc;
			if (this._descDictEx.TryGetValue(id, out desc))
			{
				return desc;
			}

			return base.GetDescription(id);
		}

		/// <summary>
		/// カテゴリに所属する全 IRCKeyIdentification オブジェクトのコレクションを取得します。
		/// </summary>
		/// <param name="category">取得したいカテゴリの名前。</param>
		/// <returns>カテゴリに所属する全 IRCKeyIdentification オブジェクト。</returns>
		public override IUCKeyIdentification[] GetDescriptions(string category)
		{
			// The result is the base class's descriptors for the category followed by every entry
			// of _descDictEx, whatever their category. For example, 3 base descriptors and 4 extra
			// ones give an array of 7, with the extra ones at indices 3 to 6.
			IUCKeyIdentification[] descs = base.GetDescriptions(category);

			IUCKeyIdentification[] exDescs = new IUCKeyIdentification[this._descDictEx.Count];
			int ind = 0;
			foreach (KeyValuePair<string, IUCKeyIdentification> pair in this._descDictEx)
			{
				exDescs[ind] = pair.Value;
				ind++;
			}

			IUCKeyIdentification[] retDescs = new IUCKeyIdentification[descs.Length + exDescs.Length];
			descs.CopyTo(retDescs, 0);
			exDescs.CopyTo(retDescs, descs.Length);

			return retDescs;
		}

		/// <summary>
		/// プロパティの値を IRCKeyValue オブジェクトで取得します。
		/// </summary>
		/// <param name="src">取得元の <see cref="MethodData"/> のインスタンス。</param>
		/// <param name="ID">プロパティの ID。</param>
		/// <param name="value">取得したい値を持つ IRCKeyValue オブジェクト。</param>
		/// <returns>取得結果。</returns>
		public override IUCResourceResult GetValue(MethodData src, string ID, out IUCKeyValue value)
		{
			// Time-program IDs are checked first. A null value from the handler is reported as
			// Unavailable rather than as an error.
			if (this._timeProgramHandler.IsTimeProgramProperty(ID))
			{
				value = this._timeProgramHandler.GetTimeProgramValue(src.TimeProgram);
				if (value == null)
				{
					return RCResourceResult.Unavailable;
				}
				return RCResourceResult.OK;
			}

			if (ID.Equals(Properties.Resources.PropertyID_FlowProgram))
			{
				// Builds a fresh collection value from src.FlowProgram on every call.
				value = this.GetFlowProgramValue(src);

				return RCResourceResult.OK;
			}
			if (ID.Equals(Properties.Resources.PropertyID_PMax))
			{
				// The value object is created from the descriptor's default and then overwritten
				// with the stored double. This requires the complex load to have set the
				// descriptor.
				value = ((IUCKeyIdentificationDefault)this._maximumPressureLimitDesc).CreateDefaultValue();
				((IUCKeyValueDouble)value).Value = src.MaximumPressureLimit;

				return RCResourceResult.OK;
			}
			if (ID.Equals(Properties.Resources.PropertyID_PMin))
			{
				value = ((IUCKeyIdentificationDefault)this._minimumPressureLimitDesc).CreateDefaultValue();
				((IUCKeyValueDouble)value).Value = src.MinimumPressureLimit;

				return RCResourceResult.OK;
			}

			return base.GetValue(src, ID, out value);
		}

		/// <summary>
		/// オブジェクトにプロパティの値を IRCKeyValue オブジェクトで設定します。
		/// </summary>
		/// <param name="dst">設定先となる <see cref="MethodData"/> のインスタンス。</param>
		/// <param name="value">設定したい値を持つ IRCKeyValue オブジェクト。</param>
		/// <returns>設定結果。</returns>
		public override IUCResourceResult SetValue(MethodData dst, IUCKeyValue value)
		{
			// For a time-program ID, the handler parses the value. When it returns null, dst keeps
			// its old program and gets no change notification, but the handler's result code is
			// still returned.
			if (this._timeProgramHandler.IsTimeProgramProperty(value.ID))
			{
				EResourceResult eresult = default(EResourceResult);
				List<TimeProgramData> times = this._timeProgramHandler.CreateTimeProgram(value, out eresult);

				if (times != null)
				{
					dst.TimeProgram = times;
					base.NotifyPropertyChanged(dst, value.ID);
				}

				return RCResourceResult.Create(eresult);
			}

			switch (value.ID)
			{
				case PROPERTYID_FLOWPROGRAM:
					EResourceResult eresult;
					// CreateFlowProgram validates every row. Only a fully valid list replaces
					// dst.FlowProgram and raises the change notification.
					List<FlowProgramData> datas = this.CreateFlowProgram(value, out eresult);

					if (datas != null)
					{
						dst.FlowProgram = datas;
						base.NotifyPropertyChanged(dst, value.ID);
					}

					return RCResourceResult.Create(eresult);
				case PROPERTYID_PMAX:
					// No range check happens here; CheckSetValue validates the limits against
					// their descriptors. Every successful set raises a change notification with
					// the value's ID.
					dst.MaximumPressureLimit = ((IUCKeyValueDouble)value).Value;
					base.NotifyPropertyChanged(dst, value.ID);

					return RCResourceResult.OK;
				case PROPERTYID_PMIN:
					dst.MinimumPressureLimit = ((IUCKeyValueDouble)value).Value;
					base.NotifyPropertyChanged(dst, value.ID);

					return RCResourceResult.OK;
			}

			// IDs not handled above, including the percentages and the mixing percentages, are
			// stored by the base class.
			return base.SetValue(dst, value);
		}

		/// <summary>
		/// IRCKeyValue オブジェクトで表現されたプロパティの値が正しいかどうかをチェックします。
		/// </summary>
		/// <param name="dst">保持している <see cref="MethodData"/> のインスタンス。</param>
		/// <param name="value">設定の可否を確認したい値を持つ IRCKeyValue オブジェクト。</param>
		/// <returns>チェック結果。</returns>
		public override IUCResourceResult CheckSetValue(MethodData dst, IUCKeyValue value)
		{
			// Checks run in this order: time program, fixed IDs, mixing percentages, _descDictEx,
			// and finally the base class. The first category that matches decides the result.
			if (this._timeProgramHandler.IsTimeProgramProperty(value.ID))
			{
				EResourceResult result1 = default(EResourceResult);
				this._timeProgramHandler.CreateTimeProgram(value, out result1);

				return RCResourceResult.Create(result1);
			}
			EResourceResult result;

			switch (value.ID)
			{
				case PROPERTYID_FLOWPROGRAM:
					// The list built here is discarded; the parse is done only to obtain its
					// validation result.
					this.CreateFlowProgram(value, out result);

					return RCResourceResult.Create(result);
				case PROPERTYID_PMAX:
					return RCPropertyDescription.CheckSetValue(this._maximumPressureLimitDesc, value);
				case PROPERTYID_PMIN:
					return RCPropertyDescription.CheckSetValue(this._minimumPressureLimitDesc, value);
				// The three percentages also have to pass the combined-sum rule in
				// CheckSetValue_Conc.
				case PROPERTYID_PERCENTB:
				case PROPERTYID_PERCENTC:
				case PROPERTYID_PERCENTD:
					return this.CheckSetValue_Conc(dst, value);
			}

			// This is a substring test, so any ID containing MixingPercent reaches
			// CheckSetValue_Mixing, which then requires a known pump prefix and suffix.
			if (value.ID.Contains("MixingPercent"))
			{
				return this.CheckSetValue_Mixing(dst, value);
			}

			if (this._descDictEx.ContainsKey(value.ID))
			{
				return RCPropertyDescription.CheckSetValue(this._descDictEx[value.ID], value);
			}

			return base.CheckSetValue(dst, value);
		}

		/// <summary>
		/// 濃度の設定が正しいかどうかをチェックします。
		/// </summary>
		/// <param name="dst"><see cref="MethodData"/> のインスタンス。</param>
		/// <param name="value">設定の可否を確認したい値を持つ IRCKeyValue オブジェクト。</param>
		/// <returns>チェック結果。</returns>
		private IUCResourceResult CheckSetValue_Conc(MethodData dst, IUCKeyValue value)
		{
			// The base class's per-value check must pass before the combined sum is tested; if it
			// fails, its result is returned unchanged.
			IUCResourceResult result = base.CheckSetValue(dst, value);

			if (result.ResourceResult != EResourceResult.OK)
			{
				return result;
			}

			double b = 0;
			double c = 0;
			double d = 0;

			// The candidate value replaces one of the three percentages held in dst, and the other
			// two are taken from dst as they are.
			switch (value.ID)
			{
				case PROPERTYID_PERCENTB:
					b = ((IUCKeyValueDouble)value).Value;
					c = dst.PercentC;
					d = dst.PercentD;
					break;
				case PROPERTYID_PERCENTC:
					b = dst.PercentB;
					c = ((IUCKeyValueDouble)value).Value;
					d = dst.PercentD;
					break;
				case PROPERTYID_PERCENTD:
					b = dst.PercentB;
					c = dst.PercentC;
					d = ((IUCKeyValueDouble)value).Value;
					break;
				default:
					return RCResourceResult.UnknownID;
			}

			// A total of exactly 100 is accepted. For example, with B = 30 and D = 20 in dst,
			// setting C to 55 gives 105 and returns InvalidValue, while C = 50 gives 100 and
			// returns OK.
			if (b + c + d > 100)
			{
				return RCResourceResult.InvalidValue;
			}

			return RCResourceResult.OK;
		}

		/// <summary>
		/// ミキシングの濃度の設定が正しいかどうかをチェックします。
		/// </summary>
		/// <param name="dst"><see cref="MethodData"/> のインスタンス。</param>
		/// <param name="value">設定の可否を確認したい値を持つ IRCKeyValue オブジェクト。</param>
		/// <returns>チェック結果。</returns>
		private IUCResourceResult CheckSetValue_Mixing(MethodData dst, IUCKeyValue value)
		{
			// Applies the same sum rule as CheckSetValue_Conc, but separately to each pump's B, C
			// and D mixing percentages.
			IUCResourceResult result = base.CheckSetValue(dst, value);

			if (result.ResourceResult != EResourceResult.OK)
			{
				return result;
			}

			double b = 0;
			double c = 0;
			double d = 0;

			// The prefix selects the pump and the suffix selects which of its three stored
			// percentages the candidate replaces. An ID with a known prefix but none of the three
			// suffixes returns UnknownID.
			if (value.ID.StartsWith("PumpA_"))
			{
				if (value.ID.EndsWith("MixingPercentB"))
				{
					b = ((IUCKeyValueDouble)value).Value;
					c = dst.PumpA_MixingPercentC;
					d = dst.PumpA_MixingPercentD;
				}
				else if (value.ID.EndsWith("MixingPercentC"))
				{
					b = dst.PumpA_MixingPercentB;
					c = ((IUCKeyValueDouble)value).Value;
					d = dst.PumpA_MixingPercentD;
				}
				else if (value.ID.EndsWith("MixingPercentD"))
				{
					b = dst.PumpA_MixingPercentB;
					c = dst.PumpA_MixingPercentC;
					d = ((IUCKeyValueDouble)value).Value;
				}
				else
				{
					return RCResourceResult.UnknownID;
				}
			}
			else if (value.ID.StartsWith("PumpB_"))
			{
				if (value.ID.EndsWith("MixingPercentB"))
				{
					b = ((IUCKeyValueDouble)value).Value;
					c = dst.PumpB_MixingPercentC;
					d = dst.PumpB_MixingPercentD;
				}
				else if (value.ID.EndsWith("MixingPercentC"))
				{
					b = dst.PumpB_MixingPercentB;
					c = ((IUCKeyValueDouble)value).Value;
					d = dst.PumpB_MixingPercentD;
				}
				else if (value.ID.EndsWith("MixingPercentD"))
				{
					b = dst.PumpB_MixingPercentB;
					c = dst.PumpB_MixingPercentC;
					d = ((IUCKeyValueDouble)value).Value;
				}
				else
				{
					return RCResourceResult.UnknownID;
				}
			}
			else if (value.ID.StartsWith("PumpC_"))
			{
				if (value.ID.EndsWith("MixingPercentB"))
				{
					b = ((IUCKeyValueDouble)value).Value;
					c = dst.PumpC_MixingPercentC;
					d = dst.PumpC_MixingPercentD;
				}
				else if (value.ID.EndsWith("MixingPercentC"))
				{
					b = dst.PumpC_MixingPercentB;
					c = ((IUCKeyValueDouble)value).Value;
					d = dst.PumpC_MixingPercentD;
				}
				else if (value.ID.EndsWith("MixingPercentD"))
				{
					b = dst.PumpC_MixingPercentB;
					c = dst.PumpC_MixingPercentC;
					d = ((IUCKeyValueDouble)value).Value;
				}
				else
				{
					return RCResourceResult.UnknownID;
				}
			}
			else
			{
				// IDs without a PumpA_, PumpB_ or PumpC_ prefix are rejected as UnknownID even
				// though they contain MixingPercent.
				return RCResourceResult.UnknownID;
			}

			// For example, PumpB_MixingPercentC = 50 with PumpB B = 30 and D = 25 sums to 105 and
			// returns InvalidValue.
			if (b + c + d > 100)
			{
				return RCResourceResult.InvalidValue;
			}

			return RCResourceResult.OK;
		}

		/// <summary>
		/// 指定したリソースが使用できるかどうかを確認します。
		/// </summary>
		/// <param name="id">リソースの ID。</param>
		/// <returns>使用できる場合は IRCResourceResult.OK、それ以外の場合は別の IRCResourceResult</returns>
		public override IUCResourceResult CheckResource(string id)
		{
			// Descriptors built in this class count as available; everything else is decided by
			// the base class.
			if (this._descDictEx.ContainsKey(id))
			{
				return RCResourceResult.OK;
			}

			return base.CheckResource(id);
		}

		#endregion

		#region Maximum Pressure Limit, Minimum Pressure Limit
		/// <summary>
		/// 圧力上下限値を作成します。
		/// </summary>
		private void CreatePressureDesc()
		{
			// The key suffix is an underscore plus the numeric value of the unit enum. For
			// example, an enum value of 2 gives the resource PMax ID followed by "_2".
			string suffix = "_" + ((int)this._pressureUnitType).ToString();

			this._maximumPressureLimitDesc = this._complexTypeDict[Properties.Resources.PropertyID_PMax + suffix];
			this._minimumPressureLimitDesc = this._complexTypeDict[Properties.Resources.PropertyID_PMin + suffix];

			// Both limits are stored in _descDictEx under their own IDs. The PressureUnitType
			// setter calls this method again after loading, so the lookups see the new unit's
			// descriptors.
			this._descDictEx[this._maximumPressureLimitDesc.ID] = this._maximumPressureLimitDesc;
			this._descDictEx[this._minimumPressureLimitDesc.ID] = this._minimumPressureLimitDesc;
		}

		#endregion

		#region FlowProgram

		/// <summary>
		/// フロープログラムの IRCKeyIdentification を作成します。
		/// </summary>
		private void CreateFlowProgramDesc()
		{
			// The flow program is described as a ReadWrite collection whose element template is
			// one row structure built from the current component type.
			IUCKeyIdentification dataDesc = this.CreateFlowProgramDataDesc();

			IUCKeyIdentification[] childDesc = new IUCKeyIdentification[] { dataDesc };
			// flowValue is the list value created from the row descriptor and is handed to
			// CreateCollection together with the children.
			IUCKeyValueCollection flowValue = RCProperties.CreateList(dataDesc);

			IUCKeyIdentification description = RCPropertyDescription.CreateCollection(Properties.Resources.PropertyID_FlowProgram, Properties.Resources.PropertyName_FlowProgram, childDesc, flowValue, eKeyIdentificationAccessModeTypes.ReadWrite);

			this._flowProgramDesc = description;

			this._descDictEx[this._flowProgramDesc.ID] = this._flowProgramDesc;
		}

		/// <summary>
		/// <see cref="FlowProgramData"/> の IRCKeyIdentification コレクションを作成します。
		/// </summary>
		/// <returns><see cref="FlowProgramData"/> の IRCKeyIdentification コレクション。</returns>
		private IUCKeyIdentification CreateFlowProgramDataDesc()
		{
			IUCKeyIdentification description;
			IUCKeyIdentification[] childDesc = null;
			IUCKeyValueCollection value = null;
			IUCKeyValue[] entries = null;
			// Row children grow with the component type. ISO has Time and Flow; BGE adds PercentB
			// and CurveB; TGE adds C; LPGE adds D. Time comes from _complexTypeDict, and the
			// others come from _descDict.
			switch (this._componentType)
			{
				case EnumComponentID.ISO:
					{
						childDesc = new IUCKeyIdentification[]
						{
							this._complexTypeDict["Time"],
							this._descDict["Flow"]
						};
					}
					break;
				case EnumComponentID.BGE:
					{
						childDesc = new IUCKeyIdentification[]
						{
							this._complexTypeDict["Time"],
							this._descDict["Flow"],
							this._descDict[PROPERTYID_PERCENTB],
							this._descDict["CurveB"]
						};
					}
					break;
				case EnumComponentID.TGE:
					{
						childDesc = new IUCKeyIdentification[]
						{
							this._complexTypeDict["Time"],
							this._descDict["Flow"],
							this._descDict[PROPERTYID_PERCENTB],
							this._descDict[PROPERTYID_PERCENTC],
							this._descDict["CurveB"],
							this._descDict["CurveC"]
						};
					}
					break;
				case EnumComponentID.LPGE:
					{
						childDesc = new IUCKeyIdentification[]
					{
						this._complexTypeDict["Time"],
						this._descDict["Flow"],
						this._descDict[PROPERTYID_PERCENTB],
						this._descDict[PROPERTYID_PERCENTC],
						this._descDict[PROPERTYID_PERCENTD],
						this._descDict["CurveB"],
						this._descDict["CurveC"],
						this._descDict["CurveD"],
					};
					}
					break;
			}

			// The row template gets one default entry per child, in the same order as childDesc.
			value = RCProperties.CreateStruct(childDesc);

			entries = new IUCKeyValue[childDesc.Length];
			for (int i = 0; i < childDesc.Length; i++)
			{
				// A child descriptor that does not implement IUCKeyIdentificationDefault leaves a
				// null at its position in the entries array.
				IUCKeyIdentificationDefault desc = childDesc[i] as IUCKeyIdentificationDefault;
				if (desc != null)
				{
					entries[i] = desc.CreateDefaultValue();
				}
			}

			value.Entries = entries;

			description = RCPropertyDescription.CreateCollection(Properties.Resources.PropertyID_FlowProgramData,
				Properties.Resources.PropertyName_FlowProgramData,
				childDesc, value, eKeyIdentificationAccessModeTypes.ReadWrite);

			return description;
		}

		/// <summary>
		/// フロープログラムの IRCKeyValue を取得します。
		/// </summary>
		/// <param name="src"><see cref="MethodData"/> のインスタンス。</param>
		/// <returns>設定値を含む IRCKeyValue オブジェクト。</returns>
		private IUCKeyValue GetFlowProgramValue(MethodData src)
		{

			// The descriptor's default value is the starting collection; each FlowProgramData row
			// is then appended to it.
			IUCKeyValue value = ((IUCKeyIdentificationDefault)this._flowProgramDesc).CreateDefaultValue();

			List<FlowProgramData> datas = src.FlowProgram;

			// A null FlowProgram list adds no rows.
			if (datas != null)
			{
				foreach (FlowProgramData data in datas)
				{
					// Each row is added under the FlowProgramData ID, and its child entries are
					// then filled from the data object.
					IUCKeyValue entry = ((IUCKeyValueCollection)value).AddNewEntry(Properties.Resources.PropertyID_FlowProgramData);

					this.GetFlowProgramDataValue(data, entry);
				}
			}

			return value;
		}

		/// <summary>
		/// <see cref="FlowProgramData"/> の IRCKeyValue を取得します。
		/// </summary>
		/// <param name="src">取得元となる <see cref="FlowProgramData"/> のインスタンス。</param>
		/// <param name="value">設定先となる IRCKeyValue オブジェクト。</param>
		private void GetFlowProgramDataValue(FlowProgramData src, IUCKeyValue value)
		{
			// Entries are matched by ID. Time, Flow and the percentages are written as doubles and
			// the curves as ints, and any other ID is left unchanged. The array is then assigned
			// back to the row.
			IUCKeyValue[] datas = ((IUCKeyValueCollection)value).Entries;
			for (int i = 0; i < datas.Length; i++)
			{
				if (datas[i].ID == "Time")
				{
					((IUCKeyValueDouble)datas[i]).Value = src.Time;
				}
				else if (datas[i].ID == "Flow")
				{
					((IUCKeyValueDouble)datas[i]).Value = src.Flow;
				}
				else if (datas[i].ID == PROPERTYID_PERCENTB)
				{
					((IUCKeyValueDouble)datas[i]).Value = src.PercentB;
				}
				else if (datas[i].ID == PROPERTYID_PERCENTC)
				{
					((IUCKeyValueDouble)datas[i]).Value = src.PercentC;
				}
				else if (datas[i].ID == PROPERTYID_PERCENTD)
				{
					((IUCKeyValueDouble)datas[i]).Value = src.PercentD;
				}
				else if (datas[i].ID == "CurveB")
				{
					((IUCKeyValueInt)datas[i]).Value = src.CurveB;
				}
				else if (datas[i].ID == "CurveC")
				{
					((IUCKeyValueInt)datas[i]).Value = src.CurveC;
				}
				else if (datas[i].ID == "CurveD")
				{
					((IUCKeyValueInt)datas[i]).Value = src.CurveD;
				}
			}
			((IUCKeyValueCollection)value).Entries = datas;
		}

		/// <summary>
		/// IRCKeyValue からフロープログラムを作成して返します。
		/// </summary>
		/// <param name="value">元のデータを含む IRCKeyValue のインスタンス。</param>
		/// <param name="result">検証結果。</param>
		/// <returns>作成したフロープログラム。</returns>
		private List<FlowProgramData> CreateFlowProgram(IUCKeyValue value, out EResourceResult result)
		{
			// A value that is not a collection is rejected at once with InvalidValue.
			IUCKeyValueCollection datas = value as IUCKeyValueCollection;

			if (datas == null)
			{
				result = EResourceResult.InvalidValue;
				return null;
			}

			EResourceResult current = EResourceResult.InvalidValue;

			List<FlowProgramData> program = new List<FlowProgramData>();

			IUCKeyValue[] values = datas.Entries;

			bool valid = true;

			// A null entries array, like an empty one, yields an empty program with OK.
			if (values != null)
			{
				int length = values.Length;

				for (int i = 0; i < length; i++)
				{
					// Every row must be non-null and carry the literal ID FlowProgramData; any
					// other row stops the parse.
					if (values[i] == null || values[i].ID != "FlowProgramData")
					{
						valid = false;
						current = EResourceResult.InvalidValue;
						break;
					}

					// The first row that fails stops the loop, and its result code becomes this
					// method's result, which always comes with a null list.
					FlowProgramData data = this.CreateFlowProgramData(values[i], out current);

					if (data == null)
					{
						valid = false;
						break;
					}

					program.Add(data);
				}
			}

			if (valid)
			{
				result = EResourceResult.OK;
				return program;
			}

			result = current;

			return null;
		}

		/// <summary>
		/// IRCKeyValue から<see cref="FlowProgramData"/> を作成して返します。
		/// </summary>
		/// <param name="value">元のデータを含む IRCKeyValue のインスタンス。</param>
		/// <param name="eresult">検証結果。</param>
		/// <returns>作成した <see cref="FlowProgramData"/>。</returns>
		private FlowProgramData CreateFlowProgramData(IUCKeyValue value, out EResourceResult eresult)
		{
			// Parses one row into a FlowProgramData. Each child must appear at most once, must be
			// allowed for the current component type, and must pass its descriptor's check. Child
			// IDs that are not recognised are ignored.
			IUCResourceResult result = RCResourceResult.OK;
			IUCKeyValueCollection data = value as IUCKeyValueCollection;

			if (data == null)
			{
				eresult = EResourceResult.InvalidValue;
				return null;
			}

			FlowProgramData ret = new FlowProgramData();

			IUCKeyValue[] values = data.Entries;
			int valueCount = values.Length;
			bool hasTime = false;
			bool hasFlow = false;
			bool hasPercentB = false;
			bool hasPercentC = false;
			bool hasPercentD = false;
			bool hasCurveB = false;
			bool hasCurveC = false;
			bool hasCurveD = false;

			for (int i = 0; i < valueCount; i++)
			{
				if (values[i].ID == "Time")
				{
					// A repeated child ID is rejected rather than overwriting the earlier value;
					// the same rule applies to every field below.
					if (hasTime)
					{
						result = RCResourceResult.InvalidValue;
						break;
					}
					result = RCPropertyDescription.CheckSetValue(this._complexTypeDict["Time"], values[i]);
					if (result.ResourceResult != EResourceResult.OK)
					{
						break;
					}
					ret.Time = ((IUCKeyValueDouble)values[i]).Value;
					hasTime = true;
				}
				else if (values[i].ID == "Flow")
				{
					if (hasFlow)
					{
						result = RCResourceResult.InvalidValue;
						break;
					}
					result = RCPropertyDescription.CheckSetValue(this._descDict["Flow"], values[i]);
					if (result.ResourceResult != EResourceResult.OK)
					{
						break;
					}
					ret.Flow = ((IUCKeyValueDouble)values[i]).Value;
					hasFlow = true;
				}
				else if (values[i].ID == PROPERTYID_PERCENTB)
				{
					// ISO rows may not contain PercentB; the same gate applies to CurveB below.
					if (this._componentType == EnumComponentID.ISO)
					{
						result = RCResourceResult.InvalidValue;
						break;
					}
					if (hasPercentB)
					{
						result = RCResourceResult.InvalidValue;
						break;
					}
					result = RCPropertyDescription.CheckSetValue(this._descDict[PROPERTYID_PERCENTB], values[i]);
					if (result.ResourceResult != EResourceResult.OK)
					{
						break;
					}
					ret.PercentB = ((IUCKeyValueDouble)values[i]).Value;
					hasPercentB = true;
				}
				else if (values[i].ID == PROPERTYID_PERCENTC)
				{
					// PercentC is allowed only for TGE and LPGE, and CurveC below follows the same
					// rule.
					if (
						(this._componentType == EnumComponentID.ISO)
							||
						(this._componentType == EnumComponentID.BGE)
						)
					{
						result = RCResourceResult.InvalidValue;
						break;
					}
					if (hasPercentC)
					{
						result = RCResourceResult.InvalidValue;
						break;
					}
					result = RCPropertyDescription.CheckSetValue(this._descDict[PROPERTYID_PERCENTC], values[i]);
					if (result.ResourceResult != EResourceResult.OK)
					{
						break;
					}
					ret.PercentC = ((IUCKeyValueDouble)values[i]).Value;
					hasPercentC = true;
				}
				else if (values[i].ID == PROPERTYID_PERCENTD)
				{
					// PercentD is allowed only for LPGE, and CurveD below follows the same rule.
					if (this._componentType != EnumComponentID.LPGE)
					{
						result = RCResourceResult.InvalidValue;
						break;
					}
					if (hasPercentD)
					{
						result = RCResourceResult.InvalidValue;
						break;
					}
					result = RCPropertyDescription.CheckSetValue(this._descDict[PROPERTYID_PERCENTD], values[i]);
					if (result.ResourceResult != EResourceResult.OK)
					{
						break;
					}
					ret.PercentD = ((IUCKeyValueDouble)values[i]).Value;
					hasPercentD = true;
				}
				else if (values[i].ID == "CurveB")
				{
					if (this._componentType == EnumComponentID.ISO)
					{
						result = RCResourceResult.InvalidValue;
						break;
					}
					if (hasCurveB)
					{
						result = RCResourceResult.InvalidValue;
						break;
					}
					result = RCPropertyDescription.CheckSetValue(this._descDict["CurveB"], values[i]);
					if (result.ResourceResult != EResourceResult.OK)
					{
						break;
					}
					ret.CurveB = ((IUCKeyValueInt)values[i]).Value;
					hasCurveB = true;
				}
				else if (values[i].ID == "CurveC")
				{
					if (
						(this._componentType == EnumComponentID.ISO) ||
						(this._componentType == EnumComponentID.BGE)
						)
					{
						result = RCResourceResult.InvalidValue;
						break;
					}
					if (hasCurveC)
					{
						result = RCResourceResult.InvalidValue;
						break;
					}
					result = RCPropertyDescription.CheckSetValue(this._descDict["CurveC"], values[i]);
					if (result.ResourceResult != EResourceResult.OK)
					{
						break;
					}
					ret.CurveC = ((IUCKeyValueInt)values[i]).Value;
					hasCurveC = true;
				}
				else if (values[i].ID == "CurveD")
				{
					if (this._componentType != EnumComponentID.LPGE)
					{
						result = RCResourceResult.InvalidValue;
						break;
					}
					if (hasCurveD)
					{
						result = RCResourceResult.InvalidValue;
						break;
					}
					result = RCPropertyDescription.CheckSetValue(this._descDict["CurveD"], values[i]);
					if (result.ResourceResult != EResourceResult.OK)
					{
						break;
					}
					ret.CurveD = ((IUCKeyValueInt)values[i]).Value;
					hasCurveD = true;
				}
			}

			// Every component type requires Time and Flow.
			if (result.ResourceResult == EResourceResult.OK)
			{
				if (!hasTime || !hasFlow)
				{
					result = RCResourceResult.InvalidValue;
				}
			}
			// BGE also requires B and its curve, TGE requires B and C with their curves, and LPGE
			// requires B, C and D with their curves. For example, a TGE row holding only Time,
			// Flow, PercentB and CurveB fails because PercentC is missing.
			if (result.ResourceResult == EResourceResult.OK)
			{
				bool requireB = false;
				switch (this._componentType)
				{
					case EnumComponentID.BGE:
						{
							requireB = true;
						}
						break;
					case EnumComponentID.TGE:
						{
							if (!hasPercentC || !hasCurveC)
							{
								result = RCResourceResult.InvalidValue;
							}
							else
							{
								requireB = true;
							}
						}
						break;
					case EnumComponentID.LPGE:
						{
							if (!hasPercentD || !hasCurveD || !hasPercentC || !hasCurveC)
							{
								result = RCResourceResult.InvalidValue;
							}
							else
							{
								requireB = true;
							}
						}
						break;
				}
				if (requireB)
				{
					if (!hasPercentB || !hasCurveB)
					{
						result = RCResourceResult.InvalidValue;
					}
				}
			}

			if (result.ResourceResult == EResourceResult.OK)
			{
				eresult = EResourceResult.OK;
				return ret;
			}

			// Every failure, whatever code the descriptor check returned, is reported to the
			// caller as InvalidValue.
			eresult = EResourceResult.InvalidValue;

			return null;
		}
		#endregion

		/// <summary>
		/// Maps FCV11AL to "A-A-A" and FCV15AL to "A(On)". Every other valve model gives "A".
		/// </summary>
		private string GetSolenoidValveDefaultValue(EnumSolenoidValveType valveModel)
		{
			string result = string.Empty;

			switch (valveModel)
			{
				case EnumSolenoidValveType.FCV11AL:
					result = "A-A-A";
					break;
				case EnumSolenoidValveType.FCV15AL:
					result = "A(On)";
					break;
				default:
					result = "A";
					break;
			}

			return result;
		}

		/// <summary>
		/// Auto purge counts as supported only when an autosampler is present and it uses direct
		/// injection; if either flag is false, the result is false.
		/// </summary>
		private bool SupportedAutoPurgeSettings()
		{
			bool result = true;
			if (this.ContainAutosampler == false || this.AutosamplerIsDirectInjection == false)
			{
				result = false;
			}
			return result;
		}
		
		/// <summary>
		/// ポンプの構造の種類を取得または設定します。
		/// </summary>
		public EnumComponentID ComponentType
		{
			get { return this._componentType; }
			set { this._componentType = value; }
		}

		/// <summary>
		/// ポンプが接続されているモジュールポートを取得または設定します。
		/// </summary>
		public EnumModulePort ModulePort
		{
			get { return _port; }
			set { _port = value; }
		}

		/// <summary>
		/// 圧力の単位を取得または設定します。
		/// </summary>
		public EnumPressureUnitType PressureUnitType
		{
			get { return this._pressureUnitType; }
			set
			{
				// Assigning the same unit again does nothing. A different unit, once descriptions
				// are loaded, swaps the pressure-limit descriptors at once without a full reload.
				if (this._pressureUnitType != value)
				{
					this._pressureUnitType = value;

					if (this.DescriptionLoaded)
					{
						this.CreatePressureDesc();
					}
				}
			}
		}

		/// <summary>
		/// 切替バルブＡが実装されているかどうかを取得または設定します。
		/// </summary>
		public bool ValveA_Installed
		{
			get { return this._valveA_Installed; }
			set { this._valveA_Installed = value; }
		}

		/// <summary>
		/// 切替バルブＢが実装されているかどうかを取得または設定します。
		/// </summary>
		public bool ValveB_Installed
		{
			get { return this._valveB_Installed; }
			set { this._valveB_Installed = value; }
		}

		/// <summary>
		/// 切替バルブＣが実装されているかどうかを取得または設定します。
		/// </summary>
		public bool ValveC_Installed
		{
			get { return this._valveC_Installed; }
			set { this._valveC_Installed = value; }
		}

		/// <summary>
		/// 切替バルブＡがミキシングが可能かどうかを取得または設定します。
		/// </summary>
		public bool ValveA_MixingEnabled
		{
			get { return this._valveA_MixingEnabled; }
			set { this._valveA_MixingEnabled = value; }
		}

		/// <summary>
		/// 切替バルブＢがミキシングが可能かどうかを取得または設定します。
		/// </summary>
		public bool ValveB_MixingEnabled
		{
			get { return this._valveB_MixingEnabled; }
			set { this._valveB_MixingEnabled = value; }
		}

		/// <summary>
		/// 切替バルブＣがミキシングが可能かどうかを取得または設定します。
		/// </summary>
		public bool ValveC_MixingEnabled
		{
			get { return this._valveC_MixingEnabled; }
			set { this._valveC_MixingEnabled = value; }
		}

		/// <summary>
		/// 切替バルブＡの型式を取得または設定します。
		/// </summary>
		public EnumSolenoidValveType ValveA_Model
		{
			get { return this._valveA_Model; }
			set { this._valveA_Model = value; }
		}

		/// <summary>
		/// 切替バルブＢの型式を取得または設定します。
		/// </summary>
		public EnumSolenoidValveType ValveB_Model
		{
			get { return this._valveB_Model; }
			set { this._valveB_Model = value; }
		}

		/// <summary>
		/// 切替バルブＣの型式を取得または設定します。
		/// </summary>
		public EnumSolenoidValveType ValveC_Model
		{
			get { return this._valveC_Model; }
			set { this._valveC_Model = value; }
		}
	}
}
