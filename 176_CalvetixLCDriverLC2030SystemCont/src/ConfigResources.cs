/*
 * Exposes ConfigData and its property manager as resources entirely through the generic base;
 * ConfigIF supplies the manager and the data source.
 */
using Calvetix.LCDriver.LC2030.SystemController.Resources;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LC2030.SystemController
{
	/// <summary>
	/// ConfigResources の概要の説明です。
	/// </summary>
	internal class ConfigResources : UCResources<ConfigData,ConfigPropertyManager>
	{

		public ConfigResources()
		{
		}
	}
}
