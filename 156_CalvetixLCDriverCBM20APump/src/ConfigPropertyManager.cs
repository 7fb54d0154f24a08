using System;
using System.Collections.Generic;
using System.Resources;

using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.CBM20A.Pump.Resources;
using Calvetix.LCDriver.CBM20A.Pump.ValDat;


namespace Calvetix.LCDriver.CBM20A.Pump
{
    public class ConfigPropertyManager : UCPropertiyManager<ConfigData>
    {
        private EnumComponentID _componentType;
        private int _moduleCount;
        private ModuleConfigPropertyManager[] _moduleManager;
        private string[] _modulePrefix;
        private Dictionary<string, IUCKeyIdentification> _descDictEx;
        private EnumPumpType _model;

        public ConfigPropertyManager()
            : base()
        {
            _componentType = EnumComponentID.ISO;
            _descDictEx = new Dictionary<string, IUCKeyIdentification>();
            _model = EnumPumpType.Unknown;
        }

        #region パブリック プロパティ

        public EnumComponentID ComponentType 
        { 
            get { return _componentType; } 
            set { _componentType = value; } 
        }
        public int ModuleCount 
        {
            get { return _moduleCount; }
            set { _moduleCount = value; }
        }
        public ModuleConfigPropertyManager[] ModuleManager 
        { 
            get { return _moduleManager; } 
            set { _moduleManager = value; } 
        }
        public string[] ModulePrefix 
        { 
            get { return _modulePrefix; } 
            set { _modulePrefix = value; } 
        }
        public EnumPumpType Model
        {
            get { return _model; }
            set { _model = value; }
        }

        #endregion

        #region オーバーライド メソッド

        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            ResourceManager rmName;
            // Descriptions are shared by all models; only the display name strings differ for OEM
            // pump types.
            ResourceManager rmDescriotion = ValDat.PumpConfig.ResourceManager;

            switch (_model)
            {
                case EnumPumpType.LC30AD_OEM2:
                case EnumPumpType.LC20AD_OEM2:
                case EnumPumpType.LC20ADXR_OEM2:
                    rmName = Resources.NamedStrings_OEM2.ResourceManager;
                    break;
                default:
                    rmName = Resources.NamedStrings.ResourceManager;
                    break;
            }

            LoadNamedStrings(rmName);
            LoadDescriptions(rmDescriotion);
        }

        protected sealed override void LoadPropertyDescriptionComplexType()
        {
            // Rebuilt from scratch so aliases of modules dropped by a smaller ModuleCount do not
            // linger.
            _descDictEx.Clear();

            for (int i = 0; i < _moduleCount; ++i)
            {
                CreateModulePropertyDesc(i);
            }
        }
       

        #region  GetDescription,GetDescriptions, GetValue, Resource, Save, Load
        /// <summary>
        /// This method sets default value to the Dstconfiguration data.
        /// </summary>
        /// <remarks>
        /// <para>This method overrides UCPropertiyManager.SetDefaultPropertyValue().
        /// </para>
        /// </remarks>
        /// <param name="dst">The configuration data you set the default value</param>
        public override void SetDefaultPropertyValue(ConfigData dst)
        {
            base.SetDefaultPropertyValue(dst);
            dst.Type = ComponentType;

            // Without module managers or prefixes only top-level defaults apply.
            if (_moduleManager == null || _modulePrefix == null)
            {
                return;
            }

            // Clamped to ModuleCount so extra stored modules beyond the component type keep their
            // values.
            int count = dst.ModuleConfigDataList.Count;
            if (count > _moduleCount)
            {
                count = _moduleCount;
            }

            for (int i = 0; i < count; ++i)
            {
                _moduleManager[i].SetDefaultPropertyValue(dst.ModuleConfigDataList[i]);
            }
        }

        /// <summary>
        /// Returns a description of a specified-ID property.  
        /// </summary>
        /// <remarks>
        /// This method returns NULL if there is no property with the specified ID.
        /// Please make the string given to ID the public constant of required class.
        /// </remarks>
        /// <param name="id">property ID</param>
        /// <returns>a description of the property,or NULL</returns>
        public override IUCKeyIdentification GetDescription(string id)
        {
            if (string.IsNullOrEmpty(id))
                return null;

            IUCKeyIdentification desc;
            // Prefixed module keys are checked first and hide a base property of the same ID.
            if (_descDictEx.TryGetValue(id, out desc)) 
            {
                return desc;
            }

            return base.GetDescription(id);
        }

        /// <summary>
        /// This method finds properties that belong to the specified category and 
        /// returns their descriptions.
        /// </summary>
        /// <remarks>
        /// The descriptions of the module properties are appended to those of the base class.
        /// </remarks>
        /// <param name="category">category name of the target property</param>
        /// <returns>an array of descriptions of the requested properties and of the module properties.</returns>
        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            // Module descriptions are appended whatever the category, so every category query
            // includes them.
            IUCKeyIdentification[] descs1 = base.GetDescriptions(category);
            IUCKeyIdentification[] descs2 = new IUCKeyIdentification[_descDictEx.Count];
            int index = 0;

            foreach (KeyValuePair<string, IUCKeyIdentification> kvp in _descDictEx)
            {
                descs2[index++] = kvp.Value;
            }

            IUCKeyIdentification[] descAll = new IUCKeyIdentification[descs1.Length + descs2.Length];
            descs1.CopyTo(descAll, 0);
            descs2.CopyTo(descAll, descs1.Length);

            return descAll;
        }

        /// <summary>
        /// This method obtains a specified-ID property value.
        /// </summary>
        /// <remarks>
        /// If no specified-ID property is there,
        /// it returns IUCResourceResult.Unavailable stored in Calvetix.LCDriver.DataHelper.UCResourceResult.Unavailable.  
        /// value is invalid about the thing it returns by considering error with value set to null.
        /// </remarks>
        /// <param name="src">a source configuration data</param>
        /// <param name="ID">id (constant defined by this class) of the property you want to "get"</param>
        /// <param name="value">the obtained property value</param>
        /// <returns>the result of obtaining property value</returns>
        public override IUCResourceResult GetValue(ConfigData src, string ID, out IUCKeyValue value)
        {
            if (!_descDictEx.ContainsKey(ID))
            {
                return base.GetValue(src, ID, out value);
            }

            int count = src.ModuleConfigDataList.Count;
            if (count > _moduleCount)
            {
                count = _moduleCount;
            }

            for (int i = 0; i < count; ++i)
            {
                // First matching prefix wins; a prefix that is the start of another would route
                // keys to the wrong module.
                if (ID.StartsWith(_modulePrefix[i]))
                {
                    ModuleConfigData moduledata = src.ModuleConfigDataList[i];
                    int prefixLen = _modulePrefix[i].Length;
                    string originalID = ID.Substring(prefixLen);
                    IUCResourceResult result = _moduleManager[i].GetValue(moduledata, originalID, out value);
                    // The returned key is re-prefixed so callers see the same ID they asked for.
                    value.ID = _modulePrefix[i] + value.ID;
                    return result;
                }
            }

            // Reached when the key names a module beyond the data's module count.
            value = null;
            return UCResourceResult.Unavailable;
        }

        /// <summary>
        /// This method checks that a resource with the specified ID exists.
        /// </summary>
        /// <remarks>
        /// If the specified id is not a module property, the check is done by the base class.
        /// </remarks>
        /// <param name="id">a property ID</param>
        /// <returns>the check result</returns>
        public override IUCResourceResult CheckResource(string id)
        {
            if (_descDictEx.ContainsKey(id))
            {
                return UCResourceResult.OK;
            }

            return base.CheckResource(id);
        }
        #endregion

        #endregion

        private void CreateModulePropertyDesc(int port)
        {
            if (_moduleManager == null || _modulePrefix == null)
            {
                return;
            }

            IUCKeyIdentification[] descs = _moduleManager[port].GetDescriptions(null);

            foreach (IUCKeyIdentification desc in descs)
            {
                // Aliases are keyed by prefix plus the module's own ID; a null alias is skipped.
                IUCKeyIdentification newDesc = UCPropertyDescription.CreateAlias(_modulePrefix[port] + desc.ID, desc);
                if (newDesc != null)
                {
                    _descDictEx[newDesc.ID] = newDesc;
                }
            }
        }
    }
}
