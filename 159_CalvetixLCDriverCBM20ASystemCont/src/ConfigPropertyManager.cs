/*
 * Supplies property descriptions for the system controller's ConfigData. It extends the base
 * lookups with an extra dictionary that holds the two system-pressure-limit descriptions for the
 * current pressure unit. Simple descriptions come from a resource chosen by Model. Complex
 * descriptions are loaded from one resource, and the pressure entries are then picked from them by
 * appending the unit's number to their IDs. GetDescription, GetValue and CheckResource check the
 * extra dictionary before the base, and GetDescriptions appends its entries. A unit change after
 * loading swaps in that unit's entries at once, while a model change only takes effect at the next
 * load.
 */
using System;
using System.Collections.Generic;
using System.Resources;

using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using LCBase = Calvetix.LCDriver.LCBase;
using CommonUI= Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.SystemController.ValDat;
using Calvetix.LCDriver.CBM20A.SystemController.Properties;

using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    public class ConfigPropertyManager : UCPropertiyManager<ConfigData>
    {
        private EnumSysconType _model;

        private EnumPressureUnit _pressureUnitType;

        /// <summary>
        /// Extra descriptions, keyed by their ID, that sit in front of the base lookups. It is
        /// filled only by CreatePressureDesc.
        /// </summary>
        private Dictionary<string, IUCKeyIdentification> _descDictEx =
            new Dictionary<string, IUCKeyIdentification>();

        private IUCKeyIdentification _systemPMaxValueDesc;
        private IUCKeyIdentification _systemPMaxAultValueDesc;

        /// <summary>
        /// Defaults used until a caller sets Model and PressureUnitType before loading
        /// descriptions.
        /// </summary>
        public ConfigPropertyManager()
        {
            _model = EnumSysconType.CBM20A;
            _pressureUnitType = EnumPressureUnit.Unit_MPa;
        }

        /// <summary>
        /// Calvetix.LCDriver.CBM20A.SystemController.ValDAT から単純なプロパティを表す情報を読み込みます。
        /// </summary>
        protected override sealed void LoadPropertyDescriptionSimpleType()
        {
            ResourceManager namedRM = Resources.NamedStrings.ResourceManager;
            ResourceManager descRM;

            switch (_model)
            {
                // Any model not listed falls through to the CBM20A resource, because the default
                // label shares its case.
                default:
                case EnumSysconType.CBM20A:
                    descRM = CBM20A_Config.ResourceManager;
                    break;
                case EnumSysconType.CBM20Alite:
                    descRM = CBM20Alite_Config.ResourceManager;
                    break;
            }

            LoadNamedStrings(namedRM);
            LoadDescriptions(descRM);
        }

        /// <summary>
        /// Calvetix.LCDriver.CBM20A.SystemController.ValDAT から複合的なプロパティを表す情報を読み込みます。
        /// </summary>
        protected override sealed void LoadPropertyDescriptionComplexType()
        {
            // Reset first so a reload does not keep pressure entries from an earlier load.
            _descDictEx.Clear();
            _systemPMaxValueDesc = null;
            _systemPMaxAultValueDesc = null;

            ResourceManager descRM = SysconConfig_Complex.ResourceManager;

            LoadComplexTypeDescriptions(descRM);

            // Must come after LoadComplexTypeDescriptions, because it reads the pressure entries
            // from _complexTypeDict that this call fills.
            CreatePressureDesc();
        }

        public override void SetDefaultPropertyValue(ConfigData dst)
        {
            // After the base defaults are applied, the extra pressure descriptions supply their
            // own defaults too.
            base.SetDefaultPropertyValue(dst);

            foreach (IUCKeyIdentification desc in _descDictEx.Values)
            {
                SetDefaultPropertySimpleType(desc, dst);
            }
        }

        #region IUCCommonPropertyManagerInterface メンバ

        public override IUCKeyIdentification GetDescription(string id)
        {
            //シンタックスチェック
            if (String.IsNullOrEmpty(id))
            {
                return null;
            }

            IUCKeyIdentification desc;
            // The extra entries take precedence over a base description with the same ID.
            if (_descDictEx.TryGetValue(id, out desc))
            {
                return desc;
            }

            return base.GetDescription(id);
        }

        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            // The extra descriptions are appended for every category passed in, after the base
            // results for that category.
            IUCKeyIdentification[] BaseDescriptions = base.GetDescriptions(category);

            IUCKeyIdentification[] exDescriptions = new IUCKeyIdentification[_descDictEx.Count];
            int index = 0;
            foreach (KeyValuePair<string, IUCKeyIdentification> pair in _descDictEx)
            {
                exDescriptions[index] = pair.Value;
                ++index;
            }

            IUCKeyIdentification[] b_exDesc = new IUCKeyIdentification[
                BaseDescriptions.Length + exDescriptions.Length];

            BaseDescriptions.CopyTo(b_exDesc, 0);
            exDescriptions.CopyTo(b_exDesc, BaseDescriptions.Length);

            return b_exDesc;
        }

        #endregion

        #region オブジェクトの値をテキストの表示形式に変換

        public override Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult GetValue(
            ConfigData src, string ID, out IUCKeyValue value)
        {
            // The value is read through the extra description itself, using the base overload that
            // takes a description.
            if (_descDictEx.ContainsKey(ID))
            {
                return base.GetValue(_descDictEx[ID], src, out value);
            }

            return base.GetValue(src, ID, out value);
        }

        #endregion

        public override IUCResourceResult CheckResource(string id)
        {
            if (_descDictEx.ContainsKey(id))
            {
                // The extra IDs are reported as valid without consulting the base.
                return global::Calvetix.LCDriver.DataHelper.UCResourceResult.OK;
            }

            return base.CheckResource(id);
        }

        #region プロパティ
        public EnumSysconType Model
        {
            get { return _model; }
            // Setting the model does not reload descriptions; LoadPropertyDescription must be
            // called afterwards for it to take effect.
            set { _model = value; }
        }

        public EnumPressureUnit PressureUnitType
        {
            get { return _pressureUnitType; }
            set
            {
                if (_pressureUnitType != value)
                {
                    _pressureUnitType = value;
                    // Before the first load there is nothing to swap.
                    // LoadPropertyDescriptionComplexType picks up the unit when it runs.
                    if (DescriptionLoaded)
                    {
                        CreatePressureDesc();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds the lookup IDs as base ID + "_" + the unit's enum number. Example: with a unit
        /// value of 2, the key is PropertyID_SPMax followed by "_2". The dictionary indexer throws
        /// if the complex resource has no entry for that unit.
        /// </summary>
        private void CreatePressureDesc()
        {
            string sysconMaxID =
                global::Calvetix.LCDriver.CBM20A.SystemController.Properties.Resources.PropertyID_SPMax + "_" + ((int)_pressureUnitType).ToString();

            string sysconAultID =
                global::Calvetix.LCDriver.CBM20A.SystemController.Properties.Resources.PropertyID_SPMaxAuto+ "_" + ((int)_pressureUnitType).ToString();


            _systemPMaxValueDesc = _complexTypeDict[sysconMaxID];
            _systemPMaxAultValueDesc = _complexTypeDict[sysconAultID];

            // Stored under the description's own ID, which GetDescription and GetValue then match.
            _descDictEx[_systemPMaxValueDesc.ID] = _systemPMaxValueDesc;
            _descDictEx[_systemPMaxAultValueDesc.ID] = _systemPMaxAultValueDesc;

        }

    }
}
