/*
 * Creates the SystemCheck_Option struct on the device, holding the choices for the next system
 * check: five on/off flags and an operator name. Each flag is a boolean property handled as an
 * IIntProperty, starting at 0 and made writable; the operator is a 40-character string starting
 * empty. Help texts come from the PropertyHelp resources under keys of the form
 * SystemCheck_Option_<child ID>.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Dionex.Chromeleon.DDK.Property;
using Calvetix.ChromeleonDriver.CMDriver.Resources;
using Calvetix.ChromeleonDriver.CMDriver.Properties;

namespace Calvetix.ChromeleonDriver.CMDriver.SystemCheck
{
	internal class OptionPropertyFactory
	{
		private static readonly string OptionID = "SystemCheck_Option";
		private static readonly string DetectorWavelengthID = "DetectorWavelength";
		private static readonly string ConsumableID = "Consumable";
		private static readonly string LCCheckID = "LCCheck";
		private static readonly string DetailID = "Detail";
		private static readonly string LogID = "Log";
		private static readonly string OperatorID = "Operator";

		private static readonly string KeyFormat = "{0}_{1}";
		private IDDK _ddk;
		private ICMDevice _device;

		private IIntProperty _detectorWavelenth;
		private IIntProperty _consumable;
		private IIntProperty _lcCheck;
		private IIntProperty _detail;
		private IIntProperty _log;
		private IStringProperty _operator;

		public OptionPropertyFactory(IDDK ddk, ICMDevice device)
		{
			this._ddk = ddk;
			this._device = device;
			Create();
		}

		private void Create()
		{
			IDevice driver = _device.AsIDevice();
			IStruct option = driver.CreateStruct(OptionID, PropertyHelp.ResourceManager.GetString(OptionID));
			// Labels are passed false first, then true; Update(0) starts the flag at its false
			// value.
			_detectorWavelenth = option.CreateBooleanProperty(DetectorWavelengthID, GetChildHelpText(DetectorWavelengthID), Properties.Resources.DefaultFalseLabel, Properties.Resources.DefaultTrueLabel);
			this._detectorWavelenth.Update(0);
			this._detectorWavelenth.Writeable = true;

			_consumable = option.CreateBooleanProperty(ConsumableID, GetChildHelpText(ConsumableID), Properties.Resources.DefaultFalseLabel, Properties.Resources.DefaultTrueLabel);
			this._consumable.Update(0);
			this._consumable.Writeable = true;

			_lcCheck = option.CreateBooleanProperty(LCCheckID, GetChildHelpText(LCCheckID), Properties.Resources.DefaultFalseLabel, Properties.Resources.DefaultTrueLabel);
			this._lcCheck.Update(0);
			this._lcCheck.Writeable = true;

			_detail = option.CreateBooleanProperty(DetailID, GetChildHelpText(DetailID), Properties.Resources.DefaultFalseLabel, Properties.Resources.DefaultTrueLabel);
			this._detail.Update(0);
			this._detail.Writeable = true;

			_log = option.CreateBooleanProperty(LogID, GetChildHelpText(LogID), Properties.Resources.DefaultFalseLabel, Properties.Resources.DefaultTrueLabel);
			this._log.Update(0);
			this._log.Writeable = true;

			// The string type limits the operator name to 40 characters.
			ITypeString strType = _ddk.CreateString(40);
			_operator = option.CreateProperty(OperatorID, GetChildHelpText(OperatorID), strType);
			this._operator.Update("");
			this._operator.Writeable = true;
		}
		private string GetChildHelpText(string id)
		{
			// Builds the help key as SystemCheck_Option_<id>, for example
			// SystemCheck_Option_Operator.
			return PropertyHelp.ResourceManager.GetString(string.Format(KeyFormat, OptionID, id));
		}

		/// <summary>
		/// The getters return the properties built in Create, which runs in the constructor, so
		/// they are set once construction returns.
		/// </summary>
		public IIntProperty DetectorWavelenth
		{
			get { return this._detectorWavelenth; }
		}

		public IIntProperty Consumable
		{
			get { return this._consumable; }
		}

		public IIntProperty LCCheck
		{
			get { return this._lcCheck; }
		}

		public IIntProperty Detail
		{
			get { return this._detail; }
		}

		public IIntProperty Log
		{
			get { return this._log; }
		}

		public IStringProperty Operator
		{
			get { return this._operator; }
		}
	}
}
