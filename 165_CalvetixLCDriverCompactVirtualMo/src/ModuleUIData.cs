/*
 * Holds the module name, model name and serial number displayed for a module, as a mutable
 * container filled by its constructor whose values any caller can later replace through the
 * properties.
 */
namespace Calvetix.LCDriver.CompactVirtualMode
{
	public class ModuleUIData
	{
		private string _moduleName;
		private string _modelName;
		private string _serialNumber;

		public string ModuleName
		{
			get { return _moduleName; }
			set { _moduleName = value; }
		}

		public string ModelName
		{
			get { return _modelName; }
			set { _modelName = value; }
		}

		public string SerialNumber
		{
			get { return _serialNumber; }
			set { _serialNumber = value; }
		}

		public ModuleUIData(string moduleName, string modelName, string serialNumber)
		{
			_moduleName = moduleName;
			_modelName = modelName;
			_serialNumber = serialNumber;
		}
	}
}
