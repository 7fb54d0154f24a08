/*
 * Supplies property names and descriptions for oven method data, choosing resource sets from the
 * LC model and the valve configuration. Model, ModulePort, Valve_Installed and Valve_Model are
 * plain settings that LoadPropertyDescriptionSimpleType reads, so they need to be set before that
 * loading runs. Named strings load first, then the model's descriptions, then valve descriptions
 * when a valve applies. The class also stamps the model onto default data and carries the time
 * program over when copying values.
 */
using System.Resources;
using Calvetix.LCDriver.LC2030.Oven.Resources;
using Calvetix.LCDriver.LC2030.Oven.ValDat;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LC2030.Oven
{
	public class MethodPropertyManager : UCPropertiyManager<MethodData>
	{
		public MethodPropertyManager()
		{
            // Until a caller sets Model, descriptions and defaults use LC2030C. No valve
            // descriptions are loaded, because no valve is marked as installed.
            _model = EnumIntegratedLCModel.LC2030C;
            _port = default(EnumModulePort);
			_valveInstalled = false;
			_valveModel = ConfigData.EnumOvenValvePositionType.None;
		}

		EnumIntegratedLCModel _model;
		public EnumIntegratedLCModel Model
		{
			get { return _model; }
			set { _model = value; }
		}

		EnumModulePort _port;
		public EnumModulePort ModulePort
		{
			get { return this._port; }
			set { this._port = value; }
		}

		bool _valveInstalled;
		public bool Valve_Installed
		{
			get { return _valveInstalled; }
			set { _valveInstalled = value; }
		}

		ConfigData.EnumOvenValvePositionType _valveModel;
		public ConfigData.EnumOvenValvePositionType Valve_Model
		{
			get { return _valveModel; }
			set { _valveModel = value; }
		}

		protected sealed override void LoadPropertyDescriptionSimpleType()
		{
			ResourceManager namedStrings = NamedStrings.ResourceManager;

			ResourceManager descriptions = null;
			// Models not listed, including Unknown, fall to the default OvenMethod set; only
			// LC2030CS and the Plus models get sets of their own.
			switch (_model)
			{
				case EnumIntegratedLCModel.LC2030:
				case EnumIntegratedLCModel.LC2030C:
				case EnumIntegratedLCModel.LC2030C3D:
				case EnumIntegratedLCModel.LC2040C:
				case EnumIntegratedLCModel.LC2040C3D:
				case EnumIntegratedLCModel.LC2030CLT:
				case EnumIntegratedLCModel.LC2040CLT:
				case EnumIntegratedLCModel.LC2040CMT:
				case EnumIntegratedLCModel.LC2040C3DMT:
				case EnumIntegratedLCModel.Unknown:
				default:
					{
						descriptions = OvenMethod.ResourceManager;
					}
					break;

				case EnumIntegratedLCModel.LC2030CS:
					{
						descriptions = OvenMethod_LC2030CS.ResourceManager;
					}
					break;

				case EnumIntegratedLCModel.LC2030Plus:
				case EnumIntegratedLCModel.LC2030CPlus:
				case EnumIntegratedLCModel.LC2030C3DPlus:
				case EnumIntegratedLCModel.LC2040CPlus:
				case EnumIntegratedLCModel.LC2040C3DPlus:
				case EnumIntegratedLCModel.LC2030CLTPlus:
				case EnumIntegratedLCModel.LC2040CLTPlus:
				case EnumIntegratedLCModel.LC2040CMTPlus:
				case EnumIntegratedLCModel.LC2040C3DMTPlus:
					{
						descriptions = OvenMethod_Plus.ResourceManager;
					}
					break;
			}

			ResourceManager valveDescriptions = null;
			// MT models never get valve descriptions, which matches MethodParams skipping the
			// valve parameter map for them.
			if (!DeviceType.IsMTModel(_model) && Valve_Installed)
			{
				switch(_valveModel)
				{
					case ConfigData.EnumOvenValvePositionType.TwoPositionValve:
					{
						valveDescriptions = RV2_Method.ResourceManager;
						break;
					}

					// Any type other than TwoPositionValve, including None, uses the six-position
					// descriptions.
					case ConfigData.EnumOvenValvePositionType.SixPositionValve:
					default:
					{
						valveDescriptions = RV6_Method.ResourceManager;
						break;
					}
				}
			}

			LoadNamedStrings(namedStrings);
			LoadDescriptions(descriptions);
			if (valveDescriptions != null)
			{
				LoadDescriptions(valveDescriptions);
			}
		}

        public override void SetDefaultPropertyValue(MethodData dst)
        {
            base.SetDefaultPropertyValue(dst);
            dst.Model = _model;
        }

        public override void SetPropertyValue(MethodData dst, MethodData src)
        {
            base.SetPropertyValue(dst, src);
            // The list itself is assigned, so dst and src share one TimeProgram instance
            // afterwards.
            dst.TimeProgram = src.TimeProgram;
        }
	}
}
