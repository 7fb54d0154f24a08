/*
 * Reads pump status values over a CBM connection into StatusData and exposes that data as
 * described, named properties. StatusParams picks a parameter map resource, pressure-limit
 * parameter indices and a set of per-module ModuleStatusParams from the component type and module
 * port. On each update it fills every module entry and converts the pressure limits from MPa to
 * the configured unit. StatusPropertyManager loads simple descriptions from resource tables and
 * builds prefixed alias descriptions from per-module managers, routing lookups for those aliases
 * to the matching module manager. Component type, port and valve models must be set before the map
 * loads, and module count, managers and prefixes before the complex descriptions load.
 */
using System;
using System.Collections.Generic;
using System.Resources;

using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;

using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

using Calvetix.BELRARO.CBM20A.Pump.ValDat;
using Calvetix.BELRARO.CBM20A.Pump.Resources;

using data = Calvetix.BELRARO.CBM20A.CommonData;
using Color = System.Drawing.Color;
using Bitmap = System.Drawing.Bitmap;
using ValDat = Calvetix.BELRARO.CBM20A.Pump.ValDat;


namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// Holds the component layout that decides which status parameter map and which per-module
    /// readers are used, and then reads the pressure limits.
    /// </summary>
    class StatusParams : CbmParamManager<StatusData>
    {
        /// <summary>
        /// ISO is the default when no component type is assigned.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID _componentType = EnumComponentID.ISO;
        private Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort _modulePort;
        private Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType _svaModel;
        private Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType _svbModel;
        private Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType _svcModel;
        private Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType _pressureUnit;

        /// <summary>
        /// These start at the port A indices and are replaced by whichever LoadParameterMap_*
        /// branch runs.
        /// </summary>
        private int _idxPMAX = IDX_PAR_APMAX;
        private int _idxPMIN = IDX_PAR_APMIN;
        /// <summary>
        /// Holds one reader per module; UpdateComplexValues uses the same index into
        /// dst.ModuleStatusDataList, so that list must be at least as long as this array.
        /// </summary>
        private ModuleStatusParams[] _moduleParams;

        /// <summary>
        /// Parameter indices for the maximum pressure limit, one per port A to D, paired with the
        /// minimum indices below.
        /// </summary>
        private const int IDX_PAR_APMAX = 61;
        private const int IDX_PAR_BPMAX = 226;
        private const int IDX_PAR_CPMAX = 228;
        private const int IDX_PAR_DPMAX = 230;

        private const int IDX_PAR_APMIN = 62;
        private const int IDX_PAR_BPMIN = 227;
        private const int IDX_PAR_CPMIN = 229;
        private const int IDX_PAR_DPMIN = 231;

        /// <summary>
        /// Dispatches on ComponentType; any other type loads no map and leaves the module readers
        /// unset.
        /// </summary>
        protected override void LoadParameterMap()
        {
            switch (this.ComponentType)
            {
                case EnumComponentID.ISO:
                    LoadParameterMap_ISO();
                    break;

                case EnumComponentID.BGE:
                    LoadParameterMap_BGE();
                    break;

                case EnumComponentID.TGE:
                    LoadParameterMap_TGE();
                    break;

                case EnumComponentID.LPGE:
                    LoadParameterMap_LPGE();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Modules are updated first, then the two limits are read from the chosen indices and
        /// converted from MPa to _pressureUnit; the unit is also stored so readers know how to
        /// interpret the converted numbers.
        /// </summary>
        protected override void UpdateComplexValues(StatusData dst, CbmNet.ICbmConnection cbm)
        {
            for (int i = 0; i < _moduleParams.Length; i++)
            {
                _moduleParams[i].UpdateValues(dst.ModuleStatusDataList[i], cbm);
            }

            float maxPress = cbm.Par.GetValue(this._idxPMAX);
            float minPress = cbm.Par.GetValue(this._idxPMIN);

            dst.MaximumPressureLimit = UnitConverter.ConvertPressureUnitCbm(
                                    maxPress,
                                    EnumPressureUnitType.Unit_MPa,
                                    _pressureUnit);

            dst.MinimumPressureLimit = UnitConverter.ConvertPressureUnitCbm(
                                    minPress,
                                    EnumPressureUnitType.Unit_MPa,
                                    _pressureUnit);

            // Stored as the enum's integer value rather than the enum itself.
            dst.PressureUnit = (int)_pressureUnit;
        }

        /// <summary>
        /// ISO has a single module; the port selects both the map resource and the pressure
        /// indices, e.g. port C loads ISO3 and reads 228/229. A port outside A to D loads no map
        /// and keeps the previous indices.
        /// </summary>
        private void LoadParameterMap_ISO()
        {
            _moduleParams = new ModuleStatusParams[1];
            _moduleParams[0] = new ModuleStatusParams();

            switch (this.ModulePort)
            {
                case EnumModulePort.A:
                    base.LoadParameterMap(ISO1_StatusParamMap.ResourceManager);
                    _idxPMAX = IDX_PAR_APMAX;
                    _idxPMIN = IDX_PAR_APMIN;
                    break;

                case EnumModulePort.B:
                    base.LoadParameterMap(ISO2_StatusParamMap.ResourceManager);
                    _idxPMAX = IDX_PAR_BPMAX;
                    _idxPMIN = IDX_PAR_BPMIN;
                    break;

                case EnumModulePort.C:
                    base.LoadParameterMap(ISO3_StatusParamMap.ResourceManager);
                    _idxPMAX = IDX_PAR_CPMAX;
                    _idxPMIN = IDX_PAR_CPMIN;
                    break;

                case EnumModulePort.D:
                    base.LoadParameterMap(ISO4_StatusParamMap.ResourceManager);
                    _idxPMAX = IDX_PAR_DPMAX;
                    _idxPMIN = IDX_PAR_DPMIN;
                    break;
            }

            // The single module takes the component's own port and always uses the valve A model.
            _moduleParams[0].ModulePort = this.ModulePort;
            _moduleParams[0].SVModel = this.SVAModel;
            _moduleParams[0].Initialize();
        }

        /// <summary>
        /// BGE has two modules on a port pair: port A covers A and B, and port C covers C and D.
        /// Any other port loads no map and leaves both module ports at their default.
        /// </summary>
        private void LoadParameterMap_BGE()
        {
            _moduleParams = new ModuleStatusParams[2];
            _moduleParams[0] = new ModuleStatusParams();
            _moduleParams[1] = new ModuleStatusParams();

            switch (this.ModulePort)
            {
                case EnumModulePort.A:
                    base.LoadParameterMap(BGE1_StatusParamMap.ResourceManager);
                    _moduleParams[0].ModulePort = EnumModulePort.A;
                    _moduleParams[1].ModulePort = EnumModulePort.B;
                    _idxPMAX = IDX_PAR_APMAX;
                    _idxPMIN = IDX_PAR_APMIN;
                    break;

                case EnumModulePort.C:
                    base.LoadParameterMap(BGE2_StatusParamMap.ResourceManager);
                    _moduleParams[0].ModulePort = EnumModulePort.C;
                    _moduleParams[1].ModulePort = EnumModulePort.D;
                    _idxPMAX = IDX_PAR_CPMAX;
                    _idxPMIN = IDX_PAR_CPMIN;
                    break;
            }

            // Valve models follow module position, not port, so the C/D pair still uses the A and
            // B valve models.
            _moduleParams[0].SVModel = this.SVAModel;
            _moduleParams[1].SVModel = this.SVBModel;
            _moduleParams[0].Initialize();
            _moduleParams[1].Initialize();
        }

        /// <summary>
        /// TGE is only mapped from port A, with three modules on ports A, B and C.
        /// </summary>
        private void LoadParameterMap_TGE()
        {
            _moduleParams = new ModuleStatusParams[3];
            _moduleParams[0] = new ModuleStatusParams();
            _moduleParams[1] = new ModuleStatusParams();
            _moduleParams[2] = new ModuleStatusParams();

            switch (this.ModulePort)
            {
                case EnumModulePort.A:
                    base.LoadParameterMap(TGE_StatusParamMap.ResourceManager);
                    _moduleParams[0].ModulePort = EnumModulePort.A;
                    _moduleParams[1].ModulePort = EnumModulePort.B;
                    _moduleParams[2].ModulePort = EnumModulePort.C;
                    _idxPMAX = IDX_PAR_APMAX;
                    _idxPMIN = IDX_PAR_APMIN;
                    break;
            }

            _moduleParams[0].SVModel = this.SVAModel;
            _moduleParams[1].SVModel = this.SVBModel;
            _moduleParams[2].SVModel = this.SVCModel;
            _moduleParams[0].Initialize();
            _moduleParams[1].Initialize();
            _moduleParams[2].Initialize();
        }

        /// <summary>
        /// LPGE has one module on port A; no valve model is assigned, so the module keeps its
        /// default SVModel.
        /// </summary>
        private void LoadParameterMap_LPGE()
        {
            _moduleParams = new ModuleStatusParams[1];
            _moduleParams[0] = new ModuleStatusParams();

            switch (this.ModulePort)
            {
                case EnumModulePort.A:
                    base.LoadParameterMap(LPGE_StatusParamMap.ResourceManager);
                    _moduleParams[0].ModulePort = EnumModulePort.A;
                    _idxPMAX = IDX_PAR_APMAX;
                    _idxPMIN = IDX_PAR_APMIN;
                    break;
            }

            // Initialize runs only after the port has been assigned, here and in the other
            // branches.
            _moduleParams[0].Initialize();
        }

        #region === Public Properties ===

        public EnumComponentID ComponentType
        {
            get { return _componentType; }
            set { _componentType = value; }
        }

        public EnumModulePort ModulePort
        {
            get { return _modulePort; }
            set { _modulePort = value; }
        }

        public EnumSolenoidValveType SVAModel
        {
            get { return _svaModel; }
            set { _svaModel = value; }
        }
        public EnumSolenoidValveType SVBModel
        {
            get { return _svbModel; }
            set { _svbModel = value; }
        }
        public EnumSolenoidValveType SVCModel
        {
            get { return _svcModel; }
            set { _svcModel = value; }
        }

        public EnumPressureUnitType PressureUnit
        {
            get { return _pressureUnit ; }
            set { _pressureUnit = value; }
        }

        #endregion === Public Properties ===    
    }

    /// <summary>
    /// Adds per-module alias properties, such as a prefixed copy of each module property, on top of
    /// the descriptions the base class loads from resources.
    /// </summary>
    public class StatusPropertyManager : RCPropertiyManager<StatusData>
    {
        /// <summary>
        /// Alias descriptions keyed by their prefixed ID; rebuilt whenever complex descriptions are
        /// loaded.
        /// </summary>
        private Dictionary<string, IUCKeyIdentification> _descDictEx;

        public StatusPropertyManager()
            : base()
        {
            _descDictEx = new Dictionary<string, IUCKeyIdentification>();
        }

        /// <summary>
        /// Loads the common named strings, then the pump named strings, then the pump status
        /// descriptions, in that order.
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            ResourceManager namedStrings = Calvetix.BELRARO.CBM20A.CommonData.Resources.NamedStrings.ResourceManager;
            ResourceManager pumpNamedStrings = Calvetix.BELRARO.CBM20A.Pump.Resources.NamedStrings.ResourceManager;
            ResourceManager pumpDesc = PumpStatus.ResourceManager;

            base.LoadNamedStrings(namedStrings);
            base.LoadNamedStrings(pumpNamedStrings);
            base.LoadDescriptions(pumpDesc);
        }

        protected sealed override void LoadPropertyDescriptionComplexType()
        {
            // Clearing first drops aliases left over from an earlier module setup before the
            // dictionary is rebuilt for the current count.
            _descDictEx.Clear();

            for (int module = 0; module < _moduleCount; module++)
            {
                CreateModulePropertyDesc(module);
            }
        }

        /// <summary>
        /// Null or empty IDs give null; an alias shadows a base description that has the same ID.
        /// </summary>
        public override IUCKeyIdentification GetDescription(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }

            // Look up complex type descriptions first
            IUCKeyIdentification desc;
            if (_descDictEx.TryGetValue(id, out desc))
            {
                return desc;
            }

            return base.GetDescription(id);
        }

        /// <summary>
        /// Returns base results followed by all aliases, whatever category is asked for; e.g. 5
        /// base and 3 aliases give 8 entries, with the aliases at positions 5 to 7 in dictionary
        /// enumeration order.
        /// </summary>
        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            IUCKeyIdentification[] baseDescs = base.GetDescriptions(category);
            IUCKeyIdentification[] exDescs = new IUCKeyIdentification[_descDictEx.Count];

            int index = 0;
            foreach (KeyValuePair<string, IUCKeyIdentification> descEx in _descDictEx)
            {
                exDescs[index] = descEx.Value;
                index++;
            }

            IUCKeyIdentification[] ret = new IUCKeyIdentification[baseDescs.Length + exDescs.Length];
            baseDescs.CopyTo(ret, 0);
            exDescs.CopyTo(ret, baseDescs.Length);
            return ret;
        }

        /// <summary>
        /// For an alias, prefixes are tried in module order up to the smaller of the data length
        /// and the module count; the first match strips its prefix and delegates, e.g. a prefix
        /// "M1." turns "M1.Flow" into "Flow" for that module's manager. If no prefix matches, the
        /// value is null and the result is Unavailable.
        /// </summary>
        public override IUCResourceResult GetValue(StatusData src, string ID, out Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue value)
        {
            if (_descDictEx.ContainsKey(ID))
            {
                int dataLength = src.ModuleStatusDataList.Length;
                if (dataLength > this._moduleCount)
                {
                    dataLength = this._moduleCount;
                }

                for (int i = 0; i < dataLength; i++)
                {
                    if (ID.StartsWith(_modulePrefix[i]))
                    {
                        return _moduleManager[i].GetValue(src.ModuleStatusDataList[i], ID.Substring(_modulePrefix[i].Length), out value);
                    }
                }

                value = null;
                return RCResourceResult.Unavailable;
            }

            return base.GetValue(src, ID, out value);
        }

        /// <summary>
        /// Aliases report OK from the dictionary alone, without checking any module data.
        /// </summary>
        public override IUCResourceResult CheckResource(string id)
        {
            if (_descDictEx.ContainsKey(id))
            {
                return RCResourceResult.OK;
            }

            return base.CheckResource(id);
        }

        #region === Complex Type List ===

        private EnumComponentID _componentType = EnumComponentID.ISO;
        public EnumComponentID ComponentType
        {
            get { return _componentType; }
            set { _componentType = value; }
        }

        /// <summary>
        /// Sets how many modules get aliases; it must not exceed the lengths of ModuleManager and
        /// ModulePrefix.
        /// </summary>
        private int _moduleCount;
        public int ModuleCount
        {
            get { return _moduleCount; }
            set { _moduleCount = value; }
        }

        private ModuleStatusPropertyManager[] _moduleManager;
        public ModuleStatusPropertyManager[] ModuleManager
        {
            get { return this._moduleManager; }
            set { _moduleManager = value; }
        }

        private string[] _modulePrefix;
        public string[] ModulePrefix
        {
            get { return _modulePrefix; }
            set { _modulePrefix = value; }
        }

        #endregion === Complex Type List ===

        #region === Private Methods ===

        /// <summary>
        /// The port argument is a module index into both arrays. If either array is unset, no
        /// aliases are added. A null alias is skipped, and a later alias with the same ID replaces
        /// an earlier one.
        /// </summary>
        private void CreateModulePropertyDesc(int port)
        {
            if (_moduleManager == null || _modulePrefix == null)
            {
                return;
            }

            IUCKeyIdentification[] piIdents = _moduleManager[port].GetDescriptions(null);

            foreach (IUCKeyIdentification propInfoIdent in piIdents)
            {
                IUCKeyIdentification descIdent = RCPropertyDescription.CreateAlias(
                    _modulePrefix[port] + propInfoIdent.ID,
                    propInfoIdent);

                if (descIdent != null)
                {
                    _descDictEx[descIdent.ID] = descIdent;
                }
            }
        }

        #endregion === Private Methods ===

    }

    /// <summary>
    /// Binds StatusData to StatusPropertyManager through the base resource class and adds no
    /// members of its own.
    /// </summary>
    class StatusResources : RCResources<StatusData, StatusPropertyManager>
    {
    }
}
