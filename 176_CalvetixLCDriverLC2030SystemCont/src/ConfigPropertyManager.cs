/*
 * Keeps the component type and model that ConfigIF sets before it asks for property descriptions
 * to be loaded. The constructor defaults them to the system controller component and the LC2030
 * enum value. The loading itself draws on fixed resource sets, independent of both fields.
 */
using System.Resources;

using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.SystemController.Resources;

namespace Calvetix.LCDriver.LC2030.SystemController
{
	/// <summary>
	/// ConfigPropertyManager の概要の説明です。
	/// </summary>
	public class ConfigPropertyManager : UCPropertiyManager<ConfigData>
	{
		private EnumComponentID			_componentType;
		private EnumIntegratedLCModel  	_model;


		/// <summary>デバイス種別を取得または設定する</summary>
		public EnumComponentID ComponentType
		{
			get { return _componentType;  }
			set { _componentType = value; }
		}

		/// <summary>機種を取得または設定する</summary>
		public EnumIntegratedLCModel Model
		{
			get { return _model;  }
			set { _model = value; }
		}


		/// <summary>
		/// ConfigPropertyManager のインスタンスを初期化する
		/// </summary>
		public ConfigPropertyManager()
		{
			_componentType  = Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON;
			_model          = Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030; 
		}

		/// <summary>
		/// Sealed so that subclasses cannot change the sources. Named strings load before
		/// descriptions, and neither Model nor ComponentType is read here.
		/// </summary>
		protected sealed override void LoadPropertyDescriptionSimpleType()
		{
			System.Resources.ResourceManager rmNamedStrings    = NamedStrings.ResourceManager;
			System.Resources.ResourceManager rmDescriptions    = ValDat.SysconConfig.ResourceManager;

			base.LoadNamedStrings(rmNamedStrings);
			base.LoadDescriptions(rmDescriptions);
		}
	}
}
