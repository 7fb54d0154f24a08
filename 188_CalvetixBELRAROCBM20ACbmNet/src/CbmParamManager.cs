/*
 * Maps the public properties of a data object type to device parameters, then uses that map to
 * copy live values from a CBM connection into an object and to convert between object properties
 * and LCPAR entries. A derived class supplies LoadParameterMap and can fill the map by calling the
 * protected LoadParameterMap(ResourceManager). That method reads each resource entry as a property
 * name plus a comma-separated definition and files it both by name and by parameter code. Both
 * maps are empty until Initialize runs, so before that the simple path finds nothing. Derived
 * classes can add complex parameters by overriding the virtual hooks, which the public methods
 * call alongside or in place of the simple path.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using System.Globalization;
using System.Resources;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// CBMパラメータ管理クラス
    /// </summary>
    public abstract class CbmParamManager<TDataObject> where TDataObject : class
    {
        #region 内部クラス

        /// <summary>
        /// パラメータ定義クラス
        /// </summary>
        protected class ParamDef
        {
            private ICbmParameter _param;
            private PropertyInfo _info;

            public ParamDef(ICbmParameter param, PropertyInfo info)
            {
                _param = param;
                _info = info;
            }

            public ICbmParameter Param
            {
                get { return _param; }
            }

            public PropertyInfo Info
            {
                get { return _info; }
            }
        }

        #endregion

        #region フィールド

        /// <summary>
        /// Keyed by property name; used to look up a parameter by id and to walk every parameter
        /// when updating or exporting values.
        /// </summary>
        protected Dictionary<string, ParamDef> _paramDict;
        /// <summary>
        /// Keyed by parameter Code so that SetSimpleParam can find the definition for an incoming
        /// LCPAR by its code.
        /// </summary>
        protected SortedList<int, ParamDef> _paramList;
        private static char[] _splitter = new char[] { ',' };
        protected bool _initialized = false;

        #endregion

        #region プロパティ

        public bool Initialized
        {
            get { return _initialized; }
        }
        #endregion

        #region コンストラクタ

        public CbmParamManager()
        {
            _paramDict = new Dictionary<string, ParamDef>();
            _paramList = new SortedList<int, ParamDef>();
        }
        #endregion

        #region パブリック メソッド

        /// <summary>
        /// The maps are cleared only when Initialized reports true; in either case LoadParameterMap
        /// writes entries by key, so an entry loaded again under the same name or code replaces the
        /// old one.
        /// </summary>
        public void Initialize()
        {
            if (Initialized)
            {
                _paramDict.Clear();
                _paramList.Clear();
            }
            LoadParameterMap();
        }

        /// <summary>
        /// Simple values are written first, so an override of UpdateComplexValues sees them and can
        /// overwrite them.
        /// </summary>
        public void UpdateValues(TDataObject dst, ICbmConnection cbm)
        {
            UpdateSimpleValues(dst, cbm);
            UpdateComplexValues(dst, cbm);
        }

        /// <summary>
        /// The complex hook is asked first; the simple map is used only when the hook returns null,
        /// and an id found in neither gives null.
        /// </summary>
        public LCPAR GetLCParam(string id, TDataObject src)
        {
            LCPAR param = GetComplexParam(id, src);
            ParamDef def;
            if (param == null && _paramDict.TryGetValue(id, out def))
            {
                param = def.Param.GetLCPar(src, def.Info);
            }

            return param;
        }

        public List<LCPAR> GetLCParams(TDataObject src)
        {
            List<LCPAR> list = new List<LCPAR>();
            GetSimpleParams(src, list);
            GetComplexParams(src, list);
            return list;
        }

        /// <summary>
        /// Each entry is first matched against the simple map by its code, and only entries with no
        /// match go to SetComplexParam. Its result is ignored, so an entry that neither path
        /// accepts is dropped without error.
        /// </summary>
        public void SetLCParams(TDataObject dst, List<LCPAR> lcparams)
        {
            foreach (LCPAR p in lcparams)
            {
                if (!SetSimpleParam(dst, p))
                {
                    SetComplexParam(dst, p);
                }
            }
        }
        #endregion

        #region プロテクテッド メソッド
        protected abstract void LoadParameterMap();

        /// <summary>
        /// Definitions whose GetLCPar returns null, such as monitor parameters, add nothing to the
        /// list.
        /// </summary>
        protected void GetSimpleParams(TDataObject src, List<LCPAR> lcparams)
        {
            LCPAR lcpar;
            foreach (ParamDef def in _paramDict.Values)
            {
                lcpar = def.Param.GetLCPar(src, def.Info);
                if (lcpar != null)
                {
                    lcparams.Add(lcpar);
                }
            }
        }

        protected bool SetSimpleParam(TDataObject dst, LCPAR param)
        {
            ParamDef def;
            // The bool result tells SetLCParams whether to fall back to the complex hook.
            bool result = _paramList.TryGetValue((int)param.Code, out def);
            if (result)
            {
                def.Param.SetLCPar(dst, def.Info, param);
            }

            return result;
        }

        protected virtual LCPAR GetComplexParam(string id, TDataObject src)
        {
            return null;
        }

        protected virtual void GetComplexParams(TDataObject src, List<LCPAR> lcparams)
        {
        }

        protected virtual bool SetComplexParam(TDataObject dst, LCPAR param)
        {
            return false;
        }

        protected void UpdateSimpleValues(TDataObject dst, ICbmConnection cbm)
        {
            foreach (ParamDef def in _paramDict.Values)
            {
                def.Param.GetValue(dst, def.Info, cbm);
            }
        }

        protected virtual void UpdateComplexValues(TDataObject dst, ICbmConnection cbm)
        {
        }

        protected void LoadParameterMap(ResourceManager rmMap)
        {
            // Passing true for both flags loads the resource set if needed and lets it fall back
            // to parent cultures when the current culture has no resources of its own.
            ResourceSet resourceSet = rmMap.GetResourceSet(CultureInfo.CurrentCulture, true, true);

            ParamDef def;
            foreach (DictionaryEntry Item in resourceSet)
            {
                // Any failure while parsing one entry, such as an unknown enum name, a missing
                // field or a bad number, only skips that entry; loading continues with the next.
                try
                {
                    def = LoadParameterDefinition(Item.Key.ToString(), Item.Value.ToString());
                }
                catch (System.Exception)
                {
                    def = null;
                }
                if (def != null)
                {
                    _paramDict[Item.Key.ToString()] = def;
                    // Two definitions with the same Code both stay in _paramDict, but only the
                    // later one stays in _paramList, so SetSimpleParam reaches only that one.
                    _paramList[def.Param.Code] = def;
                }
            }
        }
        #endregion

        #region プリープート メソッド

        private ParamDef LoadParameterDefinition(string key, string strDefinition)
        {
            // The resource key must match a public property name of TDataObject exactly; a key
            // with no such property yields no definition.
            PropertyInfo info = typeof(TDataObject).GetProperty(key);
            if (info == null)
            {
                return null;
            }

            ICbmParameter param = null;
            // A definition reads "fileType,paramType,index,command[,factor]"; for example
            // "LMON,I2,12,,10" builds a monitor parameter of type I2 at index 12 with no command
            // and factor 10. A file type other than LPAR or LMON yields null.
            string[] token = strDefinition.Split(_splitter);
            EnumCbmFileType type = (EnumCbmFileType)Enum.Parse(typeof(EnumCbmFileType), token[0]);
            switch (type)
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
            else
            {
                return null;
            }
        }

        private ICbmParameter CreateParameter_LMON(string[] token)
        {
            EnumCbmParamType type;
            int index;
            string cmd = string.Empty;
            double factor = 0;

            type = (EnumCbmParamType)Enum.Parse(typeof(EnumCbmParamType), token[1]);
            index = Int32.Parse(token[2]);
            // token[3] must exist even when empty, so a definition with only three fields throws
            // here and the entry is skipped by the caller.
            if (!string.IsNullOrEmpty(token[3]))
            {
                cmd = token[3];
            }

            // The factor field is optional and is parsed with the invariant culture, so "0.1"
            // reads the same whatever the current locale; without it the factor stays 0.
            if (token.Length > 4 && !string.IsNullOrEmpty(token[4]))
            {
                factor = Double.Parse(token[4], CultureInfo.InvariantCulture);
            }

            return new CbmMonParam(type, index, cmd, factor);
        }

        /// <summary>
        /// Parses exactly like CreateParameter_LMON but builds a CbmParParam.
        /// </summary>
        private ICbmParameter CreateParameter_LPAR(string[] token)
        {
            EnumCbmParamType type;
            int index;
            string cmd = string.Empty;
            double factor = 0;

            type = (EnumCbmParamType)Enum.Parse(typeof(EnumCbmParamType), token[1]);
            index = Int32.Parse(token[2]);
            if (!string.IsNullOrEmpty(token[3]))
            {
                cmd = token[3];
            }

            if (token.Length > 4 && !string.IsNullOrEmpty(token[4]))
            {
                factor = Double.Parse(token[4], CultureInfo.InvariantCulture);
            }

            return new CbmParParam(type, index, cmd, factor);
        }
        #endregion
    }
}
