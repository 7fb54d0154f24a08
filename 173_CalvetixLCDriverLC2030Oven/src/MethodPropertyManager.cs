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
            _model = EnumIntegratedLCModel.LC2030C;
            _port = EnumModulePort.Undefined;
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
			// Models not listed below use the base oven descriptions; the listed base models fall
			// through to default.
			switch (_model)
			{
				case EnumIntegratedLCModel.LC2030:
				case EnumIntegratedLCModel.LC2030C:
				case EnumIntegratedLCModel.LC2030CHT:
				case EnumIntegratedLCModel.LC2030CNHT:
				case EnumIntegratedLCModel.LC2030CNST:
				case EnumIntegratedLCModel.LC2030CST:
				case EnumIntegratedLCModel.LC20A:
				case EnumIntegratedLCModel.LC20AC:
				case EnumIntegratedLCModel.LC20AT2:
				case EnumIntegratedLCModel.LC20AT3:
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

				case EnumIntegratedLCModel.LC2030C_Plus:
				case EnumIntegratedLCModel.LC2030C_Plus_Semi:
				case EnumIntegratedLCModel.LC2040:
				case EnumIntegratedLCModel.LC2040_Semi:
				case EnumIntegratedLCModel.LC2040_Semi_Mass:
				case EnumIntegratedLCModel.LC2030Sp:
				case EnumIntegratedLCModel.LC2030_Sp_220:
				case EnumIntegratedLCModel.LC2040_Sp_vp:
				case EnumIntegratedLCModel.LC2040_Sp_220:
					{
						descriptions = OvenMethod_Plus.ResourceManager;
					}
					break;
			}

			ResourceManager valveDescriptions = null;
			// Valve descriptions load only when a valve is installed on a model that IsMTModel
			// does not report, so their properties stay hidden otherwise.
			if (!DeviceType.IsMTModel(_model) && Valve_Installed)
			{
				switch(_valveModel)
				{
					case ConfigData.EnumOvenValvePositionType.TwoPositionValve:
					{
						valveDescriptions = RV2_Method.ResourceManager;
						break;
					}

					// Any valve type other than TwoPositionValve, including None, uses the
					// six-position descriptions.
					case ConfigData.EnumOvenValvePositionType.SixPositionValve:
					default:
					{
						valveDescriptions = RV6_Method.ResourceManager;
						break;
					}
				}
			}

			// Named strings load first, then model descriptions; valve descriptions are added on
			// top when present.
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
            // A default method takes the model set on this manager, which is LC2030C unless
            // changed.
            dst.Model = _model;
        }

        public override void SetPropertyValue(MethodData dst, MethodData src)
        {
            base.SetPropertyValue(dst, src);
            // The list reference is shared, not copied, so later edits to src rows also show in
            // dst.
            dst.TimeProgram = src.TimeProgram;
        }
	}
}
