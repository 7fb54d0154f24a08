/*
 * Exposes ModuleStatusData as key/value properties and adds pressure and degas-pressure
 * descriptions that depend on the chosen pressure unit. Simple descriptions come from the status
 * resource table. Complex ones come from the complex table, and CreatePressureDesc picks from it
 * the two entries whose keys end in the unit's numeric value, storing them in _descDictEx.
 * Description lookups and CheckResource check _descDictEx ahead of or together with the base.
 * GetValue builds both pressure values from the chosen descriptions' defaults. Changing
 * PressureUnitType after loading swaps the two entries in place.
 */
using System.Collections.Generic;
using System.Resources;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.Pump.Resources;
using Calvetix.LCDriver.CBM20A.Pump.ValDat;
using Calvetix.LCDriver.CBM20A.Pump.ValueConverter;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    public class ModuleStatusPropertyManager : UCPropertiyManager<ModuleStatusData>
    {
        #region フィールド
        /// <summary>
        /// New managers report pressure in MPa until PressureUnitType is changed.
        /// </summary>
        private EnumPressureUnit _pressureUnitType;
        /// <summary>
        /// Holds only the two unit-specific pressure descriptions, keyed by their own ID; it is
        /// cleared and refilled on each complex load and each unit change.
        /// </summary>
        private Dictionary<string, IUCKeyIdentification> _descDictEx;

        private IUCKeyIdentification _pressureDesc;
        private IUCKeyIdentification _degasPressureDesc;
        #endregion

        #region コンストラクタ

        public ModuleStatusPropertyManager()
            : base()
        {
            this._pressureUnitType = EnumPressureUnit.Unit_MPa;
            _descDictEx = new Dictionary<string, IUCKeyIdentification>();
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 単純タイプのプロパティの定義情報を構築する
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            ResourceManager nsListRes = Calvetix.LCDriver.CBM20A.Pump.Resources.NamedStrings.ResourceManager;
            ResourceManager descRes = Calvetix.LCDriver.CBM20A.Pump.ValDat.PumpModuleStatus.ResourceManager;

            base.LoadNamedStrings(nsListRes);
            base.LoadDescriptions(descRes);
        }

        /// <summary>
        /// 複雑なタイプのプロパティの定義情報を構築する
        /// </summary>
        protected sealed override void LoadPropertyDescriptionComplexType()
        {
            // Resetting first keeps a reload from leaving entries or references from an earlier
            // unit.
            _descDictEx.Clear();

            _pressureDesc = null;
            _degasPressureDesc = null;

            ResourceManager rm = PumpModuleStatus_Complex.ResourceManager;

            base.LoadComplexTypeDescriptions(rm);

            // Runs after LoadComplexTypeDescriptions because it reads _complexTypeDict.
            CreatePressureDesc();
        }

        public override IUCKeyIdentification GetDescription(string id)
        {
            // A null or empty id returns null without asking the base.
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }

            IUCKeyIdentification desc;

            // The unit-specific entries win over any base description with the same ID.
            if (_descDictEx.TryGetValue(id, out desc))
            {
                return desc;
            }
            else
            {
                return base.GetDescription(id);
            }
        }

        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            // The base entries for the category come first, and both pressure entries are always
            // appended whatever the category, so 5 base entries give an array of 7.
            IUCKeyIdentification[] descVals = base.GetDescriptions(category);

            IUCKeyIdentification[] descPVals = new IUCKeyIdentification[_descDictEx.Count];
            int idx = 0;

            foreach (KeyValuePair<string, IUCKeyIdentification> kv in _descDictEx)
            {
                descPVals[idx] = kv.Value;
                idx++;
            }

            IUCKeyIdentification[] ids = new IUCKeyIdentification[descVals.Length + descPVals.Length];

            descVals.CopyTo(ids, 0);
            descPVals.CopyTo(ids, descVals.Length);

            return ids;
        }

        public override IUCResourceResult GetValue(ModuleStatusData src, string ID, out IUCKeyValue value)
        {
            // ID must not be null. The pressure IDs are matched without a unit suffix. The stored
            // double is copied into the unit-specific default value and is not converted here.
            if (ID.Equals(Calvetix.LCDriver.CBM20A.Pump.Properties.Resources.PropertyID_Pressure))
            {
                // Complex descriptions must already be loaded, since _pressureDesc is null until
                // CreatePressureDesc runs.
                value = ((IUCKeyIdentificationDefault)_pressureDesc).CreateDefaultValue();
                ((IUCKeyValueDouble)value).Value = src.Pressure;

                return UCResourceResult.OK;
            }
            else if (ID.Equals(Calvetix.LCDriver.CBM20A.Pump.Properties.Resources.PropertyID_DegasPressure))
            {
                value = ((IUCKeyIdentificationDefault)_degasPressureDesc).CreateDefaultValue();
                ((IUCKeyValueDouble)value).Value = src.DegasPressure;

                return UCResourceResult.OK;
            }
            else
            {
                return base.GetValue(src, ID, out value);
            }
        }

        public override IUCResourceResult CheckResource(string id)
        {
            // Lets the two pressure descriptions count as known resources even if the base has no
            // entry under their IDs.
            if (_descDictEx.ContainsKey(id))
            {
                return UCResourceResult.OK;
            }
            else
            {
                return base.CheckResource(id);
            }
        }


        private void CreatePressureDesc()
        {
            // Lookup key is the property ID, an underscore and the unit's integer value, so a unit
            // whose value is 2 gives "<pressure ID>_2".
            string pressureKey = Calvetix.LCDriver.CBM20A.Pump.Properties.Resources.PropertyID_Pressure + "_" + ((int)_pressureUnitType).ToString();
            string deagsPressureKey = Calvetix.LCDriver.CBM20A.Pump.Properties.Resources.PropertyID_DegasPressure + "_" + ((int)_pressureUnitType).ToString();

            // The indexer throws KeyNotFoundException if the complex table has no entry for the
            // current unit.
            _pressureDesc = _complexTypeDict[pressureKey];
            _degasPressureDesc = _complexTypeDict[deagsPressureKey];

            // Entries are stored under each description's own ID, which GetDescription and
            // CheckResource look up, not under the suffixed lookup key.
            _descDictEx[_pressureDesc.ID] = _pressureDesc;
            _descDictEx[_degasPressureDesc.ID] = _degasPressureDesc;
        }

        #region プロパティ

        /// <summary>
        /// 圧力単位を取得または設定します。
        /// </summary>
        public EnumPressureUnit PressureUnitType
        {
            get { return _pressureUnitType; }
            set
            {
                // Setting the same unit does nothing. Before descriptions load, the unit is only
                // stored and is used by the next complex load.
                if (_pressureUnitType != value)
                {
                    _pressureUnitType = value;

                    if (DescriptionLoaded)
                    {
                        // Clearing first stops the previous unit's entries from staying when their
                        // IDs differ from the new ones.
                        _descDictEx.Clear();
                        CreatePressureDesc();
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
