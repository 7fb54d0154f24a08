using System;
using System.Collections.Generic;
using System.Resources;
using System.Reflection;
using System.Collections;
using System.Globalization;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// CBM parameter managenement class
    /// </summary>
    /// <typeparam name="TDataObject">Type of data object</typeparam>
    public abstract class CbmParamManager<TDataObject> where TDataObject : class
    {
        /// <summary>
        /// Save a definition data of ICbmParameter for each CBM property name
        /// </summary>
        protected class ParamDef
        {
            /// <summary>
            /// Pairs one parameter definition with the data object property it reads and writes.
            /// </summary>
            private ICbmParameter _param;
            private PropertyInfo _info;

            /// <summary>
            /// Definition infomation of CBM parameter
            /// </summary>
            /// <param name="param">Instance of ICbmParameter</param>
            /// <param name="info">PropertyInfo for reference and setting value</param>
            public ParamDef(ICbmParameter param, PropertyInfo info)
            {
                _param = param;
                _info = info;
            }

            /// <summary>
            /// Get the instance that implements ICbmParameter.
            /// </summary>
            public ICbmParameter Param
            {
                get { return _param; }
            }

            /// <summary>
            /// PropertyInfo for reference and setting value
            /// </summary>
            public PropertyInfo Info
            {
                get { return _info; }
            }
        }

        /// <summary>
        /// CBM parameter management dictionary.
        /// <para>Key is the name of the CBM property name and</para>
        /// <para>value is the class that implements the ICbmParameter interface</para>
        /// </summary>
        protected Dictionary<string, ParamDef> _paramDict;

        /// <summary>
        /// CBM parameter management list.
        /// <para>Key is index number and</para>
        /// <para>value is the class that implements the ICbmParameter interface</para>
        /// </summary>
        protected SortedList<int, ParamDef> _paramList;

        /// <summary>
        /// Constructor
        /// </summary>
        public CbmParamManager()
        {
            _paramDict = new Dictionary<string, ParamDef>();
            _paramList = new SortedList<int, ParamDef>();
        }

        /// <summary>
        /// The CBM parameter definition of each models will be read and
        /// will prepare _paramDict and _paramList.
        /// Should be implemented by the inherited class.
        /// </summary>
        protected abstract void LoadParameterMap();

        /// <summary>
        /// Initialize the management dictionary.
        /// </summary>
        public void Initialize()
        {
            // Both maps are cleared before reloading so entries removed from the definition
            // resource do not linger from an earlier Initialize.
            _paramDict.Clear();
            _paramList.Clear();
            LoadParameterMap();
        }

        /// <summary>
        /// Update the management dictionary to the latest value.
        /// <para>Access CBM and update the values of the property defined in _paramDict</para>
        /// </summary>
        /// <param name="dst">Data object to be updated</param>
        /// <param name="cbm">CBM connection interface</param>
        public void UpdateValues(TDataObject dst, ICbmConnection cbm)
        {
            // Simple values are read first, so any value also set by UpdateComplexValues in a
            // subclass wins.
            UpdateSimpleValues(dst, cbm);
            UpdateComplexValues(dst, cbm);
        }

        /// <summary>
        /// Do conversion of the data type of CBM properties with LCPAR type to LCPAR.
        /// </summary>
        /// <param name="id">Propertty name</param>
        /// <param name="src">Data object</param>
        /// <returns>LCPAR</returns>
        public LCPAR GetLCParam(string id, TDataObject src)
        {
            // A subclass mapping is tried first and overrides a dictionary entry with the same
            // name.
            LCPAR lcpar = GetComplexParam(id, src);
            ParamDef param;
            if (lcpar == null && _paramDict.TryGetValue(id, out param))
            {
                lcpar = param.Param.GetLCPar(src, param.Info);
            }
            return lcpar;
        }

        /// <summary>
        /// Acquire data which can create a .cnf file as LCPAR.
        /// </summary>
        /// <param name="src">Data object</param>
        /// <returns>List of LCPAR</returns>
        public List<LCPAR> GetLCParams(TDataObject src)
        {
            var lcparams = new List<LCPAR>();
            GetSimpleParams(src, lcparams);
            GetComplexParams(src, lcparams);

            return lcparams;
        }

        /// <summary>
        /// Set the value of LCPAR in the instance.
        /// </summary>
        /// <param name="dst">Data object to be set</param>
        /// <param name="lcparams">Data list of LCPAR or List created from .cnf file</param>
        public void SetLCParams(TDataObject dst, List<LCPAR> lcparams)
        {
            foreach (var lcparam in lcparams)
            {
                // An entry that matches no code in _paramList falls through to the subclass; if
                // neither handles it, the entry is ignored.
                if (!SetSimpleParam(dst, lcparam))
                {
                    SetComplexParam(dst, lcparam);
                }
            }
        }

        /// <summary>
        /// Acquire data which can create a .cnf file as LCPAR.<para></para>
        /// ref) GetLCParams()
        /// </summary>
        /// <param name="src">Data object</param>
        /// <param name="lcparams">LCPAR list</param>
        protected void GetSimpleParams(TDataObject src, List<LCPAR> lcparams)
        {
            foreach (var param in _paramDict.Values)
            {
                // Monitor parameters return null here and are left out of the list.
                var lcpar = param.Param.GetLCPar(src, param.Info);
                if (lcpar != null)
                {
                    lcparams.Add(lcpar);
                }
            }
        }

        /// <summary>
        /// Set the LCPAR to the data object. ref) SetLCParams()
        /// </summary>
        /// <param name="dst">Data object</param>
        /// <param name="param">LCPAR</param>
        /// <returns>The method was executed.</returns>
        protected bool SetSimpleParam(TDataObject dst, LCPAR param)
        {
            ParamDef def;
            // Lookup is by code, not name, so an LPAR and an LMON definition with equal index
            // collide; whichever loaded last handles the value.
            var ret = _paramList.TryGetValue(param.Code, out def);
            if (ret)
            {
                def.Param.SetLCPar(dst, def.Info, param);
            }
            return ret;
        }

        /// <summary>
        /// Create LCPAR from all parameters.<para></para>
        /// <para>Reads a parameter that could not be imported from manager dictionary. Ref) GetLCParam()</para>
        /// </summary>
        /// <param name="id">Parameter name</param>
        /// <param name="src">Data object</param>
        /// <returns>LCPAR</returns>
        protected virtual LCPAR GetComplexParam(string id, TDataObject src)
        {
            return null;
        }

        /// <summary>
        /// Acquire data which can create a .cnf file as LCPAR.
        /// <para>Reads a parameter that could not be imported from manager dictionary. Ref) GetLCParams()</para>
        /// </summary>
        /// <param name="src">Data object</param>
        /// <param name="lcparams">LCPAR list</param>
        protected virtual void GetComplexParams(TDataObject src, List<LCPAR> lcparams)
        {
        }

        /// <summary>
        /// Set the LCPAR to the data object.
        /// <para>Reads a parameter that could not be imported from manager dictionary. Ref) SetLCParams()</para>
        /// </summary>
        /// <param name="dst">Data object</param>
        /// <param name="param">LCPAR</param>
        /// <returns>The method was executed.</returns>
        protected virtual bool SetComplexParam(TDataObject dst, LCPAR param)
        {
            return false;
        }
        
        /// <summary>
        /// Get values from CBM according to the definition of CBM property defined in the _paramDict.
        /// </summary>
        /// <param name="dst">Data object to be updated.</param>
        /// <param name="cbm">CBM connection interface</param>
        protected void UpdateSimpleValues(TDataObject dst, ICbmConnection cbm)
        {
            foreach (ParamDef param in _paramDict.Values)
            {
                param.Param.GetValue(dst, param.Info, cbm);
            }
        }

        /// <summary>
        /// Get the parameters that could not be read in the UpdateSimpleValues method.
        /// <para>Reads a parameter that could not be imported from manager dictionary. Ref) UpdateValues()</para>
        /// </summary>
        /// <param name="dst">Data object to be updated.</param>
        /// <param name="cbm">CBM connection interface</param>
        protected virtual void UpdateComplexValues(TDataObject dst, ICbmConnection cbm)
        {
        }

        /// <summary>
        /// It reads a list of CBM property names and CBM parameter definition from ResourceManager.
        /// </summary>
        /// <param name="rmMap">ResourceManager</param>
        protected void LoadParameterMap(ResourceManager rmMap)
        {
            // Resources are read for the current UI culture, with fallback to parents, and in
            // whatever order the resource set yields.
            foreach (DictionaryEntry de in rmMap.GetResourceSet(CultureInfo.CurrentUICulture, true, true))
            {
                ParamDef pdef;
                // A malformed definition (bad enum name, bad number, too few fields) is skipped
                // silently instead of stopping the load.
                try
                {
                    pdef = LoadParameterDefinition(de.Key.ToString(), de.Value.ToString());
                }
                catch (Exception)
                {
                    pdef = null;
                }

                if (pdef != null)
                {
                    // A later entry with the same name or code replaces the earlier one.
                    _paramDict[de.Key.ToString()] = pdef;
                    _paramList[pdef.Param.Code] = pdef;
                }
            }
        }

        /// <summary>
        /// It interprets the character string of the CBM parameters definition.
        /// </summary>
        /// <param name="key">Parameter name</param>
        /// <param name="strDefinition">Parameter definition (character string)</param>
        /// <returns>Definition infomation</returns>
        private ParamDef LoadParameterDefinition(string key, string strDefinition)
        {
            // Keys that match no public property of TDataObject are ignored, so the resource may
            // hold definitions for other models.
            var info = typeof(TDataObject).GetProperty(key);
            if (info == null)
            {
                return null;
            }

            ICbmParameter param;
            EnumCbmFileType ft;
            // Format: file type, value type, index, WFC command, optional factor, comma separated.
            // Example: "LPAR,I4,12,,1000". Fewer than four fields throws in the creation methods
            // and the entry is dropped by the caller.
            string[] token = strDefinition.Split(_splitter);

            // Enum.Parse is case-sensitive here and throws on an unknown name; file types other
            // than LPAR and LMON give no definition.
            ft = (EnumCbmFileType)Enum.Parse(typeof(EnumCbmFileType), token[0]);
            param = null;
            switch (ft)
            {
                case EnumCbmFileType.LPAR:
                    param = CreateParameter_LPAR(token);
                    break;

                case EnumCbmFileType.LMON:
                    param = CreateParameter_LMON(token);
                    break;
            }

            if (param != null)
            {
                return new ParamDef(param, info);
            }

            return null;
        }

        /// <summary>
        /// Analysis of LMON file parameter.
        /// </summary>
        /// <param name="token">data</param>
        /// <returns>Instance of implemented ICbmParameter</returns>
        private ICbmParameter CreateParameter_LMON(string[] token)
        {
            int index;
            string wfcCommand = string.Empty;
            double factor = 0.0;

            EnumCbmParamType type = (EnumCbmParamType)Enum.Parse(typeof(EnumCbmParamType), token[1]);
            index = int.Parse(token[2]);

            // An empty command field keeps the command empty.
            if (!string.IsNullOrEmpty(token[3]))
            {
                wfcCommand = token[3];
            }

            // A missing or empty factor field leaves the factor at 0.0, which means no scaling.
            if (token.Length > 4 && !string.IsNullOrEmpty(token[4]))
            {
                // Parsed with InvariantCulture so a '.' decimal separator works on any system
                // locale.
                factor = double.Parse(token[4], CultureInfo.InvariantCulture);
            }

            return new CbmMonParam(type, index, wfcCommand, factor);
        }

        /// <summary>
        /// Analysis of LPAR file parameter.
        /// </summary>
        /// <param name="token">data</param>
        /// <returns>Instance of implemented ICbmParameter</returns>
        private ICbmParameter CreateParameter_LPAR(string[] token)
        {
            int index;
            string wfcCommand = string.Empty;
            double factor = 0.0;

            EnumCbmParamType type = (EnumCbmParamType)Enum.Parse(typeof(EnumCbmParamType), token[1]);
            index = int.Parse(token[2]);

            if (!string.IsNullOrEmpty(token[3]))
            {
                wfcCommand = token[3];
            }

            // A missing or empty factor leaves 0.0, which the parameter classes treat as no
            // scaling.
            if (token.Length > 4 && !string.IsNullOrEmpty(token[4]))
            {
                factor = double.Parse(token[4], CultureInfo.InvariantCulture);
            }

            return new CbmParParam(type, index, wfcCommand, factor);
        }

        /// <summary>
        /// Delimita char
        /// </summary>
        private static char[] _splitter = new char[] { ',' };
    }
}
