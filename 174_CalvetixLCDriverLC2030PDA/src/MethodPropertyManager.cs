/*
 * Supplies property descriptions and value access for a PDA method record, on top of a generic
 * property-manager base class. Simple descriptions come from resource sets chosen by the target
 * model, plus an extra resource set when the lamp flag is on. Per-item wavelength descriptions are
 * then assembled into one collection description per 2D channel and per analog channel. GetValue,
 * SetValue and the check methods send those channel IDs to handlers that read the channel number
 * from the ID, and the 3D wavelength pair to a from/to order check. Every other ID goes to the
 * base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LC2030.PDA.Resources;
using Calvetix.LCDriver.LC2030.PDA.ValDat;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;


namespace Calvetix.LCDriver.LC2030.PDA
{
    /// <summary>
    /// ユニバーサルのプロパティマネージャー基底クラスを継承した、
    /// Pdaのプロパティマネージャークラス2030/2040ファミリPdaメソッドのプロパティ情報クラス
    /// </summary>
    public class MethodPropertyManager : UCPropertiyManager<MethodData>
    {
        /// <summary>
        /// Channel IDs are this prefix followed by a 1-based channel number. The get and set
        /// handlers strip the prefix to recover the index, so the prefix and format must stay in
        /// step.
        /// </summary>
        private readonly static string IDWavelengthSetting2DPrifix = "WavelengthSetting2D_Ch";
        private readonly static string IDFormatWavelengthSetting2D = IDWavelengthSetting2DPrifix + "{0}";
        /// <summary>
        /// Prepended to a channel ID to form the _namedStringDict key that holds that channel's
        /// description text, for example "DESC_WavelengthSetting2D_Ch1".
        /// </summary>
        private readonly static string DESC_NAMEID_PRIFIX = "DESC_";
        private readonly static string IDWavelengthSettingAnalogPrifix = "WavelengthSettingAnalog_Ch";
        private readonly static string IDFormatWavelengthSettingAnalog = IDWavelengthSettingAnalogPrifix + "{0}";
        private readonly static string ID_FromWavelength3D = "FromWavelength3D";
        private readonly static string ID_ToWavelength3D = "ToWavelength3D";
        /// <summary>
        /// CheckSetValue uses this list to send either 3D endpoint to CheckWavelength3D.
        /// CheckSetValues matches the two IDs directly.
        /// </summary>
        private readonly static string[] IDList_Wavelength3D = { ID_FromWavelength3D, ID_ToWavelength3D };

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodPropertyManager(): base()
        {
            // The defaults are an LC2030 without the lamp option. The load methods read these
            // fields, so Model and WLampInstalled must be set before descriptions are loaded for
            // another model to take effect.
            this._model = EnumIntegratedLCModel.LC2030;
            this._wLampInstalled = false;

            this._descWavelengthSettings2D = new Dictionary<string, IUCKeyIdentification>();
            this._descWavelengthSettingsAnalog = new Dictionary<string, IUCKeyIdentification>();
            this._descWavelengthSettingItems = new Dictionary<string, IUCKeyIdentification>();
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Loads named strings from the shared NamedStrings resource, then loads descriptions from
        /// a model-specific resource set and, if the lamp flag is set, from the lamp-option set as
        /// well.
        /// </summary>
        protected override sealed void LoadPropertyDescriptionSimpleType()
        {
            // The same local is used twice: first for named strings, then reassigned by the switch
            // to the description resource for the model family.
            ResourceManager manager_NamedStrings = NamedStrings.ResourceManager;
            this.LoadNamedStrings(manager_NamedStrings);

			// LC2030ファミリ
            // LC2040ファミリ
            switch (this._model) {
                // Every LC2030 variant, with or without Plus, maps to the LC2030 method resources.
                // Every LC2040 variant maps to the LC2040 ones.
                case EnumIntegratedLCModel.LC2030:
                case EnumIntegratedLCModel.LC2030C:
                case EnumIntegratedLCModel.LC2030C3D:
                case EnumIntegratedLCModel.LC2030CS:
                case EnumIntegratedLCModel.LC2030CLT:
                    manager_NamedStrings = LC2030_PdaMethod.ResourceManager;
                    break;
                case EnumIntegratedLCModel.LC2040C:
                case EnumIntegratedLCModel.LC2040C3D:
                case EnumIntegratedLCModel.LC2040CLT:
                case EnumIntegratedLCModel.LC2040CMT:
                case EnumIntegratedLCModel.LC2040C3DMT:
                    manager_NamedStrings = LC2040_PdaMethod.ResourceManager;
                    break;
                case EnumIntegratedLCModel.LC2030Plus:
                case EnumIntegratedLCModel.LC2030CPlus:
                case EnumIntegratedLCModel.LC2030C3DPlus:
                case EnumIntegratedLCModel.LC2030CLTPlus:
                    manager_NamedStrings = LC2030_PdaMethod.ResourceManager;
                    break;
                case EnumIntegratedLCModel.LC2040CPlus:
                case EnumIntegratedLCModel.LC2040C3DPlus:
                case EnumIntegratedLCModel.LC2040CLTPlus:
                case EnumIntegratedLCModel.LC2040CMTPlus:
                case EnumIntegratedLCModel.LC2040C3DMTPlus:
                    manager_NamedStrings = LC2040_PdaMethod.ResourceManager;
                    break;
                default:
                    manager_NamedStrings = LC2030_PdaMethod.ResourceManager; //万一、機種Unknwon場合はLC2030用リソースを読む。
                    break;
            }

            // The family description resource is loaded before the lamp-option resource.
            this.LoadDescriptions(manager_NamedStrings);

            // The lamp-option descriptions are loaded only when _wLampInstalled was true at load
            // time. Changing WLampInstalled afterwards does not add or remove them.
            if (_wLampInstalled)
            {
                ResourceManager manager_Lamp = PdaMethod_LampOption.ResourceManager;
                this.LoadDescriptions(manager_Lamp);
            }
        }

        /// <summary>
        /// The order matters. Both channel builders index _descWavelengthSettingItems by name, so
        /// the item descriptions must be loaded first, or the builders would throw
        /// KeyNotFoundException.
        /// </summary>
        protected override sealed void LoadPropertyDescriptionComplexType()
        {
            // Fills the shared per-item dictionary that both the 2D and analog structures are
            // built from.
            this.LoadWavelengthSettingItems();
            this.CreateWavelengthSettings2D();
            this.CreateWavelengthSettingsAnalog();
        }

        /// <summary>
        /// Clears and refills _descWavelengthSettingItems from the wavelength-setting-items
        /// resource. Every later lookup of "Acquire", "Wavelength", "OutputRange" and the rest
        /// depends on those names existing in it.
        /// </summary>
        private void LoadWavelengthSettingItems()
        {
            this._descWavelengthSettingItems.Clear();

            LoadDescriptions(PdaMethod_WavelengthSettingItems.ResourceManager, _descWavelengthSettingItems);

            LoadDescriptions(PdaMethod_WavelengthSettingItems.ResourceManager, _descWavelengthSettingItems);
        }

        #region Overrides private
        #region WavelengthSetting 2D
        /// <summary>
        /// Builds one collection description per 2D channel, keyed by its ID. For example,
        /// Max2DChannel = 4 gives WavelengthSetting2D_Ch1 through _Ch4. The dictionary is cleared
        /// first, so a reload replaces rather than accumulates entries.
        /// </summary>
        private void CreateWavelengthSettings2D()
        {
            this._descWavelengthSettings2D.Clear();
            // The entry list is stored in a field because each channel's description and default
            // value reuse the same item descriptions.
            this._wavelengthSettingStructEntries2D = CreateWavelengthSettingStructEntries2D();
            // Channel numbers are 1-based here because they become part of the public ID.
            for (int channel = 1; channel <= MethodData.Max2DChannel; channel++)
            {
                IUCKeyIdentification desc = CreateWavelengthSettingDescricption2D(channel);
                this._descWavelengthSettings2D[desc.ID] = desc;
            }
        }

        /// <summary>
        /// Fixes the fields of a 2D channel and their order: seven items, with UseReference and
        /// without OutputRange. Each name must be present in _descWavelengthSettingItems.
        /// </summary>
        private List<IUCKeyIdentification> CreateWavelengthSettingStructEntries2D()
        {
            return new List<IUCKeyIdentification>() {
                this._descWavelengthSettingItems["Acquire"],
                this._descWavelengthSettingItems["ChromatogramType"],
                this._descWavelengthSettingItems["FromWavelength"],
                this._descWavelengthSettingItems["ToWavelength"],
                this._descWavelengthSettingItems["Wavelength"],
                this._descWavelengthSettingItems["Bandwidth"],
                this._descWavelengthSettingItems["UseReference"],
            };
        }

		/// <summary>
		/// Forms the ID, reads the display text stored under "DESC_" plus that ID, builds a default
		/// collection from the item defaults, and wraps it all in a read-write collection
		/// description.
		/// </summary>
		private IUCKeyIdentification CreateWavelengthSettingDescricption2D(int channel)
		{
            // Id
            string id = string.Format(IDFormatWavelengthSetting2D, channel);

            // Desc
			string desc = this._namedStringDict[DESC_NAMEID_PRIFIX + id].DisplayValue;

			// DefaultValue
            IUCKeyValueCollection defaultvalues = this.CreateDefaultValueWavelengthSetting(id, this._wavelengthSettingStructEntries2D);
            // In the description's default value, channel 1 has Acquire set to true whatever the
            // item default says. The other channels keep the item default.
            if (channel == 1) {
                ((defaultvalues.Entries.First(entry => entry.ID == "Acquire")) as IUCKeyValueBool).Value = true;
            }

            // The description carries the item entries as its structure and the collection built
            // above as its default. GetValueWavelengthSettings2D later clones this default through
            // CreateDefaultValue.
            return UCPropertyDescription.CreateCollection(
				id, desc,
                this._wavelengthSettingStructEntries2D.ToArray(), defaultvalues, eKeyIdentificationAccessModeTypes.ReadWrite);
		}
		#endregion

        /// <summary>
        /// Creates an empty collection named with the channel ID and adds one default value per
        /// entry, in the entry list's order. Every entry must implement
        /// IUCKeyIdentificationDefault, or Cast throws InvalidCastException.
        /// </summary>
        private IUCKeyValueCollection CreateDefaultValueWavelengthSetting(string id, List<IUCKeyIdentification> entries)
        {
            IUCKeyValueCollection defaultValue = UCProperties.CreateCollection();
            defaultValue.ID = id;
            // Each entry produces its own fresh default value, so channels do not share value
            // objects.
            entries.Cast<IUCKeyIdentificationDefault>().ToList().ForEach(entry => defaultValue.Add(entry.CreateDefaultValue()));
            return defaultValue;
        }
		#region WavelengthSetting analog 2D

		/// <summary>
		/// Same scheme as the 2D builder, run over MaxAnalogChannel. The IDs become
		/// WavelengthSettingAnalog_Ch1, _Ch2, and so on.
		/// </summary>
		private void CreateWavelengthSettingsAnalog()
		{
            this._descWavelengthSettingsAnalog.Clear();
            // Analog channels have six fields: OutputRange instead of Acquire and UseReference.
            this._wavelengthSettingStructEntriesAnalog = CreateWavelengthSettingStructEntriesAnalog();
            for (int channel = 1; channel <= MethodData.MaxAnalogChannel; channel++)
			{
                IUCKeyIdentification desc = CreateWavelengthSettingDescricptionAnalog(channel);
                this._descWavelengthSettingsAnalog[desc.ID] = desc;
			}
		}

        /// <summary>
        /// Fixes the analog field set and its order, which the analog default collection and the
        /// get and set handlers all assume.
        /// </summary>
        private List<IUCKeyIdentification> CreateWavelengthSettingStructEntriesAnalog()
        {
            return new List<IUCKeyIdentification>() {
                this._descWavelengthSettingItems["ChromatogramType"],
                this._descWavelengthSettingItems["FromWavelength"],
                this._descWavelengthSettingItems["ToWavelength"],
                this._descWavelengthSettingItems["Wavelength"],
                this._descWavelengthSettingItems["Bandwidth"],
                this._descWavelengthSettingItems["OutputRange"],
            };
        }

		/// <summary>
		/// Same as the 2D version, except that no channel is given a special default.
		/// </summary>
		private IUCKeyIdentification CreateWavelengthSettingDescricptionAnalog(int channel)
		{
            // Id
            string id = string.Format(IDFormatWavelengthSettingAnalog, channel);

			// Desc
			string desc = this._namedStringDict[DESC_NAMEID_PRIFIX + id].DisplayValue;

			// DefaultValue
            IUCKeyValueCollection defaultvalues = this.CreateDefaultValueWavelengthSetting(id, this._wavelengthSettingStructEntriesAnalog);

            // The analog collection description is read-write, like the 2D one.
            return UCPropertyDescription.CreateCollection(
				id, desc,
                this._wavelengthSettingStructEntriesAnalog.ToArray(), defaultvalues, eKeyIdentificationAccessModeTypes.ReadWrite);
		}
		#endregion

        /// <summary>
        /// Fills a method record with defaults. The base class sets the simple properties first,
        /// then the model is copied in, and both channel lists are rebuilt from scratch.
        /// </summary>
        public override void SetDefaultPropertyValue(MethodData dst)
        {
            // The base class handles all simple properties. The per-channel lists below are
            // replaced, not merged.
            base.SetDefaultPropertyValue(dst);

            // The record is stamped with this manager's current Model, so the record follows
            // whatever model was set on the manager.
            dst.Model = this.Model;

            this.SetDefaultPropertyWavelengthSettings2D(dst);

            this.SetDefaultPropertyWavelengthSettingsAnalog(dst);
        }


        #endregion Overrides private
        #region Wavelength Setting 2D SetDefault private

        /// <summary>
        /// Parses a chromatogram type name into the enum and returns false for an unknown name,
        /// leaving Absorbance in value. Enum.IsDefined compares names exactly, including case, so
        /// "absorbance" would return false.
        /// </summary>
        private bool EnumTryParse(Type type, string name, out MethodData.EnumChromatogramType value)
        {
            value = MethodData.EnumChromatogramType.Absorbance;

            // Checking IsDefined first keeps Enum.Parse from throwing on an unknown name.
            if (!Enum.IsDefined(type, name))
                return false;

            value = (MethodData.EnumChromatogramType)Enum.Parse(type, name);
            return true;
        }

        /// <summary>
        /// Reads every default once from the item descriptions, then creates Max2DChannel new
        /// channel objects numbered from 1. Channel index 0 is always set to acquire, matching the
        /// description default built for channel 1.
        /// </summary>
        private void SetDefaultPropertyWavelengthSettings2D(MethodData dst)
        {
            // Each default is cast to its concrete value type with "as". The resource-defined item
            // type must match, or .Value dereferences null.
            bool Acquire = ((this._descWavelengthSettingItems["Acquire"] as IUCKeyIdentificationDefault).CreateDefaultValue() as IUCKeyValueBool).Value;
            MethodData.EnumChromatogramType ChromatogramType;
            IUCKeyValueString str = (IUCKeyValueString)(this._descWavelengthSettingItems["ChromatogramType"] as IUCKeyIdentificationDefault).CreateDefaultValue();
            // The bool result is not used. An unknown default name leaves ChromatogramType as
            // Absorbance.
            this.EnumTryParse(typeof(MethodData.EnumChromatogramType), str.Value, out ChromatogramType);
            double FromWavelength = ((this._descWavelengthSettingItems["FromWavelength"] as IUCKeyIdentificationDefault).CreateDefaultValue() as IUCKeyValueDouble).Value;
            double ToWavelength = ((this._descWavelengthSettingItems["ToWavelength"] as IUCKeyIdentificationDefault).CreateDefaultValue() as IUCKeyValueDouble).Value;
            double Wavelength = ((this._descWavelengthSettingItems["Wavelength"] as IUCKeyIdentificationDefault).CreateDefaultValue() as IUCKeyValueDouble).Value;
            double Bandwidth = ((this._descWavelengthSettingItems["Bandwidth"] as IUCKeyIdentificationDefault).CreateDefaultValue() as IUCKeyValueDouble).Value;
            
            bool UseReference = ((this._descWavelengthSettingItems["UseReference"] as IUCKeyIdentificationDefault).CreateDefaultValue() as IUCKeyValueBool).Value;
            
            dst.WavelengthSetting2DList = new List<MethodWavelengthSetting2D>();
            for (int channel = 0; channel < MethodData.Max2DChannel; channel++)
            {
                // The Wavelength limits are truncated to int before they reach the channel. For
                // example, limits of 190.0 and 800.9 pass 190 and 800.
                int min = (int)((this._descWavelengthSettingItems["Wavelength"] as IUCKeyIdentificationLimitDouble).MinValue);
                int max = (int)((this._descWavelengthSettingItems["Wavelength"] as IUCKeyIdentificationLimitDouble).MaxValue);
                MethodWavelengthSetting2D wavelengthSetting2D = new MethodWavelengthSetting2D();
                wavelengthSetting2D.ChannelNumber = channel + 1;
                // Index 0 is ChannelNumber 1, the channel whose description default also forces
                // Acquire on.
                wavelengthSetting2D.Acquire = channel == 0 ? true : Acquire;
                wavelengthSetting2D.ChromatogramType = ChromatogramType;
                wavelengthSetting2D.FromWavelength = FromWavelength;
                wavelengthSetting2D.ToWavelength = ToWavelength;
                wavelengthSetting2D.Wavelength = Wavelength;
                wavelengthSetting2D.Bandwidth = Bandwidth;
                wavelengthSetting2D.UseReference = UseReference;
                wavelengthSetting2D.UpdateWavelengthMinMax(min, max);

                dst.WavelengthSetting2DList.Add(wavelengthSetting2D);
            }
        }

        /// <summary>
        /// Builds MaxAnalogChannel analog channel objects from the item defaults, numbered from 1.
        /// Unlike the 2D path, it sets no wavelength limits.
        /// </summary>
        private void SetDefaultPropertyWavelengthSettingsAnalog(MethodData dst)
        {
            MethodData.EnumChromatogramType ChromatogramType;
            IUCKeyValueString str = (IUCKeyValueString)(this._descWavelengthSettingItems["ChromatogramType"] as IUCKeyIdentificationDefault).CreateDefaultValue();
            this.EnumTryParse(typeof(MethodData.EnumChromatogramType), str.Value, out ChromatogramType);
            double FromWavelength = ((this._descWavelengthSettingItems["FromWavelength"] as IUCKeyIdentificationDefault).CreateDefaultValue() as IUCKeyValueDouble).Value;
            double ToWavelength = ((this._descWavelengthSettingItems["ToWavelength"] as IUCKeyIdentificationDefault).CreateDefaultValue() as IUCKeyValueDouble).Value;
            double Wavelength = ((this._descWavelengthSettingItems["Wavelength"] as IUCKeyIdentificationDefault).CreateDefaultValue() as IUCKeyValueDouble).Value;
            double Bandwidth = ((this._descWavelengthSettingItems["Bandwidth"] as IUCKeyIdentificationDefault).CreateDefaultValue() as IUCKeyValueDouble).Value;
            // OutputRange is read as an int value, so its item description must produce an
            // IUCKeyValueInt default.
            int OutputRange = ((this._descWavelengthSettingItems["OutputRange"] as IUCKeyIdentificationDefault).CreateDefaultValue() as IUCKeyValueInt).Value;

            dst.AnalogSettingList = new List<MethodWavelengthSettingAnalog>();
            for (int channel = 0; channel < MethodData.MaxAnalogChannel; channel++)
            {
                MethodWavelengthSettingAnalog wavelengthSettingAnalog = new MethodWavelengthSettingAnalog();
                wavelengthSettingAnalog.ChannelNumber = channel + 1;
                wavelengthSettingAnalog.ChromatogramType = ChromatogramType;
                wavelengthSettingAnalog.FromWavelength = FromWavelength;
                wavelengthSettingAnalog.ToWavelength = ToWavelength;
                wavelengthSettingAnalog.Wavelength = Wavelength;
                wavelengthSettingAnalog.Bandwidth = Bandwidth;
                wavelengthSettingAnalog.OutputRange = OutputRange;

                dst.AnalogSettingList.Add(wavelengthSettingAnalog);
            }
        }
        #endregion Wavelength Setting SetDefault private

        #region Overrides private
        /// <summary>
        /// Copies values from src into dst. The base class copies simple properties, then the
        /// channel fields are copied into dst's existing channel objects.
        /// </summary>
        public override void SetPropertyValue(MethodData dst, MethodData src)
        {
            base.SetPropertyValue(dst, src);

            SetPropertyValueWavelengthSettings2D(dst, src);
            SetPropertyValueWavelengthSettingsAnalog(dst, src);
        }

        /// <summary>
        /// Copies field by field into dst's existing channel objects, so ChannelNumber and anything
        /// set by UpdateWavelengthMinMax stay as dst had them. Both lists need at least
        /// Max2DChannel entries, or indexing throws ArgumentOutOfRangeException.
        /// </summary>
        private void SetPropertyValueWavelengthSettings2D(MethodData dst, MethodData src)
        {
            for (int channel = 0; channel < MethodData.Max2DChannel; channel++)
            {
                dst.WavelengthSetting2DList[channel].Acquire = src.WavelengthSetting2DList[channel].Acquire;
                dst.WavelengthSetting2DList[channel].ChromatogramType = src.WavelengthSetting2DList[channel].ChromatogramType;
                dst.WavelengthSetting2DList[channel].FromWavelength = src.WavelengthSetting2DList[channel].FromWavelength;
                dst.WavelengthSetting2DList[channel].ToWavelength = src.WavelengthSetting2DList[channel].ToWavelength;
                dst.WavelengthSetting2DList[channel].Wavelength = src.WavelengthSetting2DList[channel].Wavelength;
                dst.WavelengthSetting2DList[channel].Bandwidth = src.WavelengthSetting2DList[channel].Bandwidth;
                dst.WavelengthSetting2DList[channel].UseReference = src.WavelengthSetting2DList[channel].UseReference;
            }
        }

        /// <summary>
        /// Copies the six analog fields per channel into dst's existing objects. Both lists need at
        /// least MaxAnalogChannel entries.
        /// </summary>
        private void SetPropertyValueWavelengthSettingsAnalog(MethodData dst, MethodData src)
        {
            for (int channel = 0; channel < MethodData.MaxAnalogChannel; channel++)
            {
                dst.AnalogSettingList[channel].ChromatogramType = src.AnalogSettingList[channel].ChromatogramType;
                dst.AnalogSettingList[channel].FromWavelength = src.AnalogSettingList[channel].FromWavelength;
                dst.AnalogSettingList[channel].ToWavelength = src.AnalogSettingList[channel].ToWavelength;
                dst.AnalogSettingList[channel].Wavelength = src.AnalogSettingList[channel].Wavelength;
                dst.AnalogSettingList[channel].Bandwidth = src.AnalogSettingList[channel].Bandwidth;
                dst.AnalogSettingList[channel].OutputRange = src.AnalogSettingList[channel].OutputRange;
            }
        }
        #endregion Overrides private
        #region  Overrides
        /// <summary>
        /// A null or empty ID returns null before any lookup. Channel IDs resolve to the collection
        /// descriptions built here, and all other IDs go to the base class.
        /// </summary>
        public override IUCKeyIdentification GetDescription(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }
            else if (_descWavelengthSettings2D.ContainsKey(id))
            {
                return _descWavelengthSettings2D[id];
            }
            else if (_descWavelengthSettingsAnalog.ContainsKey(id))
            {
                return _descWavelengthSettingsAnalog[id];
            }

            return base.GetDescription(id);
        }

        /// <summary>
        /// The category filter applies only to the base descriptions. All 2D and analog channel
        /// descriptions are appended to every result, 2D first.
        /// </summary>
        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            return base.GetDescriptions(category)
                .Concat(this._descWavelengthSettings2D.Values)
                .Concat(this._descWavelengthSettingsAnalog.Values)
                .ToArray();
        }

        /// <summary>
        /// Channel IDs are read from the record's channel lists. All other IDs go to the base
        /// class.
        /// </summary>
        public override IUCResourceResult GetValue(MethodData src, string ID, out IUCKeyValue value)
        {
            if (_descWavelengthSettings2D.ContainsKey(ID))
            {
                return GetValueWavelengthSettings2D(src, ID, out value);
            }
            else if (_descWavelengthSettingsAnalog.ContainsKey(ID))
            {
                return GetValueWavelengthSettingsAnalog(src, ID, out value);
            }

            return base.GetValue(src, ID, out value);
        }

        #region WavelengthSetting 2D(get) private
        /// <summary>
        /// Produces a fresh collection by cloning the description's default, then overwrites each
        /// of the seven entries with the stored channel's values. The result has the same shape as
        /// a value SetValue accepts.
        /// </summary>
        private IUCResourceResult GetValueWavelengthSettings2D(MethodData src, string ID, out IUCKeyValue value)
        {
            IUCKeyIdentificationDefault description = _descWavelengthSettings2D[ID] as IUCKeyIdentificationDefault;

            // Unavailable is returned only if the stored description does not implement
            // IUCKeyIdentificationDefault.
            if (description == null)
            {
                value = null;
                return UCResourceResult.Unavailable;
            }

            // Starting from the default gives the correct IDs and value types for every entry.
            // Each First call throws InvalidOperationException if an entry is missing from the
            // structure.
            IUCKeyValueCollection valueTemp = description.CreateDefaultValue() as IUCKeyValueCollection;
            IUCKeyValueBool Acquire = valueTemp.Entries
                .First(entry => entry.ID == "Acquire") as IUCKeyValueBool;
            IUCKeyValueString ChromatogramType = valueTemp.Entries
                .First(entry => entry.ID == "ChromatogramType") as IUCKeyValueString;
            IUCKeyValueDouble FromWavelength = valueTemp.Entries
                .First(entry => entry.ID == "FromWavelength") as IUCKeyValueDouble;
            IUCKeyValueDouble ToWavelength = valueTemp.Entries
                .First(entry => entry.ID == "ToWavelength") as IUCKeyValueDouble;
            IUCKeyValueDouble Wavelength = valueTemp.Entries
                .First(entry => entry.ID == "Wavelength") as IUCKeyValueDouble;
            IUCKeyValueDouble Bandwidth = valueTemp.Entries
                .First(entry => entry.ID == "Bandwidth") as IUCKeyValueDouble;
            IUCKeyValueBool UseReference = valueTemp.Entries
                .First(entry => entry.ID == "UseReference") as IUCKeyValueBool;

            // Recovers the list index from the ID. For example, "WavelengthSetting2D_Ch3" becomes
            // "3", then 3, then index 2. This relies on the ID matching a key built by
            // CreateWavelengthSettings2D.
            int channel = int.Parse(ID.Replace(IDWavelengthSetting2DPrifix, "")) - 1;

            Acquire.Value = src.WavelengthSetting2DList[channel].Acquire;
            // The enum travels as its name string, which the set path turns back into the enum
            // through EnumTryParse.
            ChromatogramType.Value = src.WavelengthSetting2DList[channel].ChromatogramType.ToString();
            FromWavelength.Value = src.WavelengthSetting2DList[channel].FromWavelength;
            ToWavelength.Value = src.WavelengthSetting2DList[channel].ToWavelength;
            Wavelength.Value = src.WavelengthSetting2DList[channel].Wavelength;
            Bandwidth.Value = src.WavelengthSetting2DList[channel].Bandwidth;
            UseReference.Value = src.WavelengthSetting2DList[channel].UseReference;

            value = valueTemp;
            return UCResourceResult.OK;
        }

        #endregion WavelengthSetting 2D

        #region WavelengthSetting Analog 2D(get) private
        /// <summary>
        /// Analog counterpart of the 2D getter. It fills the six analog entries from
        /// AnalogSettingList at the index taken from the ID.
        /// </summary>
        private IUCResourceResult GetValueWavelengthSettingsAnalog(MethodData src, string ID, out IUCKeyValue value)
        {
            IUCKeyIdentificationDefault description = _descWavelengthSettingsAnalog[ID] as IUCKeyIdentificationDefault;

            if (description == null)
            {
                value = null;
                return UCResourceResult.Unavailable;
            }

            IUCKeyValueCollection valueTemp = description.CreateDefaultValue() as IUCKeyValueCollection;
            IUCKeyValueString ChromatogramType = valueTemp.Entries
                .First(entry => entry.ID == "ChromatogramType") as IUCKeyValueString;
            IUCKeyValueDouble FromWavelength = valueTemp.Entries
                .First(entry => entry.ID == "FromWavelength") as IUCKeyValueDouble;
            IUCKeyValueDouble ToWavelength = valueTemp.Entries
                .First(entry => entry.ID == "ToWavelength") as IUCKeyValueDouble;
            IUCKeyValueDouble Wavelength = valueTemp.Entries
                .First(entry => entry.ID == "Wavelength") as IUCKeyValueDouble;
            IUCKeyValueDouble Bandwidth = valueTemp.Entries
                .First(entry => entry.ID == "Bandwidth") as IUCKeyValueDouble;
            IUCKeyValueInt OutputRange = valueTemp.Entries
                .First(entry => entry.ID == "OutputRange") as IUCKeyValueInt;

            // For example, "WavelengthSettingAnalog_Ch2" gives index 1.
            int channel = int.Parse(ID.Replace(IDWavelengthSettingAnalogPrifix, "")) - 1;

            ChromatogramType.Value = src.AnalogSettingList[channel].ChromatogramType.ToString();
            FromWavelength.Value = src.AnalogSettingList[channel].FromWavelength;
            ToWavelength.Value = src.AnalogSettingList[channel].ToWavelength;
            Wavelength.Value = src.AnalogSettingList[channel].Wavelength;
            Bandwidth.Value = src.AnalogSettingList[channel].Bandwidth;
            OutputRange.Value = src.AnalogSettingList[channel].OutputRange;

            value = valueTemp;
            return UCResourceResult.OK;
        }

        #endregion WavelengthSetting Analog(get) private

        /// <summary>
        /// Channel IDs are validated and stored by the handlers below. Everything else goes to
        /// base.SetValue. value must not be null, because its ID is read first.
        /// </summary>
        public override IUCResourceResult SetValue(MethodData dst, IUCKeyValue value)
        {
            if (_descWavelengthSettings2D.ContainsKey(value.ID))
            {
                return SetValueWavelengthSettings2D(dst, value);
            }
            else if (_descWavelengthSettingsAnalog.ContainsKey(value.ID))
            {
                return SetValueWavelengthSettingsAnalog(dst, value);
            }

            return base.SetValue(dst, value);
        }

        #region WavelengthSetting 2D(set) private
        /// <summary>
        /// Builds a new channel object from the collection. If validation fails, that failure is
        /// returned and dst is left unchanged. Otherwise the object replaces the list element and a
        /// change notification is raised.
        /// </summary>
        private IUCResourceResult SetValueWavelengthSettings2D(MethodData dst, IUCKeyValue value)
        {
            MethodWavelengthSetting2D wavelengthSetting2D;
            // A null setting means validation failed. result then holds the first failing item's
            // error.
            IUCResourceResult result = CreateWavelength2DSettingData(value, out wavelengthSetting2D);
            if (wavelengthSetting2D == null)
            {
                return result;
            }

            // The channel number is set from the ID, not from the incoming data. For example, _Ch2
            // writes index 1 with ChannelNumber 2.
            int channel = int.Parse(value.ID.Replace(IDWavelengthSetting2DPrifix, "")) - 1;
            wavelengthSetting2D.ChannelNumber = channel + 1; //XMLモード時にChannelNumberがダミーの0が設定されていてPdaExeで1からSetValueするので1から開始するように修正
            // The whole element is replaced with a new object, so earlier references to the old
            // channel object no longer reflect the record.
            dst.WavelengthSetting2DList[channel] = wavelengthSetting2D;

            // The notification is raised only after the record has been updated, and carries the
            // channel's collection ID.
            NotifyPropertyChanged(dst, value.ID);

            return result;
        }

        /// <summary>
        /// Validates the entries in a fixed order: Acquire, ChromatogramType, the wavelengths,
        /// Bandwidth, UseReference. The first failing entry's result is returned with a null
        /// setting. On success it builds an unnumbered channel with the Wavelength limits applied.
        /// A non-collection value returns InvalidType.
        /// </summary>
        private IUCResourceResult CreateWavelength2DSettingData(IUCKeyValue value, out MethodWavelengthSetting2D setting)
        {
            IUCKeyValueCollection sourceValue = value as IUCKeyValueCollection;
            if (sourceValue == null)
            {
                setting = null;
                return UCResourceResult.InvalidType;
            }

            EResourceResult result;

            IUCKeyValueBool Acquire = sourceValue.Entries
                .First(entry => entry.ID == "Acquire") as IUCKeyValueBool;
            // Each entry is checked against its per-item description, so the limits defined in the
            // item resources apply to every channel.
            if (!UCPropertyDescription.CheckSetValue(this._descWavelengthSettingItems["Acquire"], Acquire, out result))
            {
                setting = null;
                return UCResourceResult.Create(result);
            }

            MethodData.EnumChromatogramType ChromatogramType;
            IUCKeyValueString str = sourceValue.Entries
                .First(entry => entry.ID == "ChromatogramType") as IUCKeyValueString;
            // The name is parsed before it is checked. If the check fails, the parsed value is
            // discarded along with the rest.
            this.EnumTryParse(typeof(MethodData.EnumChromatogramType), str.Value, out ChromatogramType);
            if (!UCPropertyDescription.CheckSetValue(this._descWavelengthSettingItems["ChromatogramType"], str, out result))
            {
                setting = null;
                return UCResourceResult.Create(result);
            }

            IUCKeyValueDouble FromWavelength = sourceValue.Entries
                .First(entry => entry.ID == "FromWavelength") as IUCKeyValueDouble;
            if (!UCPropertyDescription.CheckSetValue(this._descWavelengthSettingItems["FromWavelength"], FromWavelength, out result))
            {
                setting = null;
                return UCResourceResult.Create(result);
            }

            IUCKeyValueDouble ToWavelength = sourceValue.Entries
                .First(entry => entry.ID == "ToWavelength") as IUCKeyValueDouble;
            if (!UCPropertyDescription.CheckSetValue(this._descWavelengthSettingItems["ToWavelength"], ToWavelength, out result))
            {
                setting = null;
                return UCResourceResult.Create(result);
            }

            IUCKeyValueDouble Wavelength = sourceValue.Entries
               .First(entry => entry.ID == "Wavelength") as IUCKeyValueDouble;
            if (!UCPropertyDescription.CheckSetValue(this._descWavelengthSettingItems["Wavelength"], Wavelength, out result))
            {
                setting = null;
                return UCResourceResult.Create(result);
            }
            IUCKeyValueDouble Bandwidth = sourceValue.Entries
                .First(entry => entry.ID == "Bandwidth") as IUCKeyValueDouble;
            if (!UCPropertyDescription.CheckSetValue(this._descWavelengthSettingItems["Bandwidth"], Bandwidth, out result))
            {
                setting = null;
                return UCResourceResult.Create(result);
            }

            IUCKeyValueBool UseReference = sourceValue.Entries
                .First(entry => entry.ID == "UseReference") as IUCKeyValueBool;
            if (!UCPropertyDescription.CheckSetValue(this._descWavelengthSettingItems["UseReference"], UseReference, out result))
            {
                setting = null;
                return UCResourceResult.Create(result);
            }

            // The limits are truncated to int, as in the default path, so defaults and set values
            // get the same bounds.
            int min = (int)((this._descWavelengthSettingItems["Wavelength"] as IUCKeyIdentificationLimitDouble).MinValue);
            int max = (int)((this._descWavelengthSettingItems["Wavelength"] as IUCKeyIdentificationLimitDouble).MaxValue);
            setting = new MethodWavelengthSetting2D();
            setting.Acquire = Acquire.Value;
            setting.ChromatogramType = ChromatogramType;
            setting.FromWavelength = FromWavelength.Value;
            setting.ToWavelength = ToWavelength.Value;
            setting.Wavelength = Wavelength.Value;
            setting.Bandwidth = Bandwidth.Value;
            setting.UseReference = UseReference.Value;
            setting.UpdateWavelengthMinMax(min, max);

            return UCResourceResult.OK;
        }
        #endregion WavelengthSetting 2D(set) private

        #region WavelengthSetting Analog 2D(set) private
        /// <summary>
        /// A non-collection value is rejected here with InvalidArgument, so the InvalidType branch
        /// in the builder is not reached from this path.
        /// </summary>
        private IUCResourceResult SetValueWavelengthSettingsAnalog(MethodData dst, IUCKeyValue value)
        {
            // The analog setter returns OK on success, not the builder's result.
            if (!(value is IUCKeyValueCollection))
            {
                return UCResourceResult.InvalidArgument;
            }

            MethodWavelengthSettingAnalog wavelengthSettingAnalog;
            IUCResourceResult result = CreateWavelengthAnalogSettingData(value, out wavelengthSettingAnalog);

            if (wavelengthSettingAnalog == null)
            {
                return result;
            }

            // Index and ChannelNumber are taken from the ID, as in the 2D setter.
            int channel = int.Parse(value.ID.Replace(IDWavelengthSettingAnalogPrifix, "")) - 1;
            wavelengthSettingAnalog.ChannelNumber = channel + 1; //XMLモード時にChannelNumberがダミーの0が設定されていてPdaExeで1からSetValueするので1から開始するように修正
            dst.AnalogSettingList[channel] = wavelengthSettingAnalog;

            NotifyPropertyChanged(dst, value.ID);

            return UCResourceResult.OK;
        }

        /// <summary>
        /// Analog version of the builder. It checks ChromatogramType, the wavelengths, Bandwidth
        /// and OutputRange in that order, and the first failure returns a null setting. It applies
        /// no wavelength limits to the object.
        /// </summary>
        private IUCResourceResult CreateWavelengthAnalogSettingData(IUCKeyValue value, out MethodWavelengthSettingAnalog setting)
        {
            IUCKeyValueCollection sourceValue = value as IUCKeyValueCollection;
            if (sourceValue == null)
            {
                setting = null;
                return UCResourceResult.InvalidType;
            }
            EResourceResult result;

            MethodData.EnumChromatogramType ChromatogramType;
            IUCKeyValueString str = sourceValue.Entries
                .First(entry => entry.ID == "ChromatogramType") as IUCKeyValueString;
            this.EnumTryParse(typeof(MethodData.EnumChromatogramType), str.Value, out ChromatogramType);
            if (!UCPropertyDescription.CheckSetValue(this._descWavelengthSettingItems["ChromatogramType"], str, out result))
            {
                setting = null;
                return UCResourceResult.Create(result);
            }

            IUCKeyValueDouble FromWavelength = sourceValue.Entries
                .First(entry => entry.ID == "FromWavelength") as IUCKeyValueDouble;
            if (!UCPropertyDescription.CheckSetValue(this._descWavelengthSettingItems["FromWavelength"], FromWavelength, out result))
            {
                setting = null;
                return UCResourceResult.Create(result);
            }

            IUCKeyValueDouble ToWavelength = sourceValue.Entries
                .First(entry => entry.ID == "ToWavelength") as IUCKeyValueDouble;
            if (!UCPropertyDescription.CheckSetValue(this._descWavelengthSettingItems["ToWavelength"], ToWavelength, out result))
            {
                setting = null;
                return UCResourceResult.Create(result);
            }

            IUCKeyValueDouble Wavelength = sourceValue.Entries
               .First(entry => entry.ID == "Wavelength") as IUCKeyValueDouble;
            if (!UCPropertyDescription.CheckSetValue(this._descWavelengthSettingItems["Wavelength"], Wavelength, out result))
            {
                setting = null;
                return UCResourceResult.Create(result);
            }
            IUCKeyValueDouble Bandwidth = sourceValue.Entries
                .First(entry => entry.ID == "Bandwidth") as IUCKeyValueDouble;
            if (!UCPropertyDescription.CheckSetValue(this._descWavelengthSettingItems["Bandwidth"], Bandwidth, out result))
            {
                setting = null;
                return UCResourceResult.Create(result);
            }

            IUCKeyValueInt OutputRange = sourceValue.Entries
                .First(entry => entry.ID == "OutputRange") as IUCKeyValueInt;
            if (!UCPropertyDescription.CheckSetValue(this._descWavelengthSettingItems["OutputRange"], OutputRange, out result))
            {
                setting = null;
                return UCResourceResult.Create(result);
            }

            setting = new MethodWavelengthSettingAnalog();
            setting.ChromatogramType = ChromatogramType;
            setting.FromWavelength = FromWavelength.Value;
            setting.ToWavelength = ToWavelength.Value;
            setting.Wavelength = Wavelength.Value;
            setting.Bandwidth = Bandwidth.Value;
            setting.OutputRange = OutputRange.Value;

            return UCResourceResult.OK;
        }
        #endregion WavelengthSetting Analog(set) private

        /// <summary>
        /// Checks a batch of values and returns one result per input, in input order. It returns
        /// true only if every result is OK. An empty batch gives an empty array and true. Both 3D
        /// endpoints are collected first so that they can be checked against each other.
        /// </summary>
        public override bool CheckSetValues(MethodData dst, IUCKeyValue[] values, out IUCResourceResult[] results)
        {

            // チェック上限下限用に取得
            IUCKeyValueDouble fromWavelength = null;
            IUCKeyValueDouble toWavelength = null;


            // When the batch holds the same 3D ID more than once, the last occurrence is kept for
            // the cross-check.
            foreach (IUCKeyValue item in values)
            {
                if (item.ID == ID_FromWavelength3D)
                {
                    fromWavelength = item as IUCKeyValueDouble;
                    continue;
                }
                if (item.ID == ID_ToWavelength3D)
                {
                    toWavelength = item as IUCKeyValueDouble;
                    continue;
                }
            }

            // Each branch adds exactly one result, so results line up with values index by index.
            List<IUCResourceResult> resultResults = new List<IUCResourceResult>();

            foreach (IUCKeyValue item in values)
            {
                if (item.ID == ID_FromWavelength3D) 
                {
                    // With both endpoints in the batch, they are compared with each other. For
                    // example, from 500 and to 400 mark both as InvalidValue. Equal values pass.
                    if (toWavelength != null)
                    {
                        double fromValue = ((IUCKeyValueDouble)item).Value;
                        if (toWavelength.Value < fromValue)
                        {
                            resultResults.Add(UCResourceResult.InvalidValue);
                            continue;
                        }
                    }
                }
                else if (item.ID == ID_ToWavelength3D)
                {
                    if (fromWavelength != null)
                    {
                        if (((IUCKeyValueDouble)item).Value < fromWavelength.Value)
                        {
                            resultResults.Add(UCResourceResult.InvalidValue);
                            continue;
                        }
                    }
                }

                // Values that pass the cross-check still go through the per-ID check. A 3D
                // endpoint whose partner is in the same batch is not compared again against dst's
                // stored partner; it only goes through the base check. For example, dst has
                // 200–300 and the batch sets 400–500: the pair is judged against itself.
                if ((item.ID == ID_FromWavelength3D && toWavelength != null) ||
                    (item.ID == ID_ToWavelength3D && fromWavelength != null))
                {
                    resultResults.Add(base.CheckSetValue(dst, item));
                    continue;
                }
                resultResults.Add(this.CheckSetValue(dst, item));
                continue;
            }

            results = resultResults.ToArray();
            // Any non-OK result, from the cross-check or from a per-ID check, makes the method
            // return false.
            return resultResults.All(result => result.ResourceResult == EResourceResult.OK);
        }

        /// <summary>
        /// Checks a single value without changing dst. Channel values are built exactly as SetValue
        /// would build them, then validated by the channel object. The 3D endpoints are
        /// order-checked against dst's stored partner, and other IDs go to the base class.
        /// </summary>
        public override IUCResourceResult CheckSetValue(MethodData dst, IUCKeyValue value)
        {
            if (_descWavelengthSettings2D.ContainsKey(value.ID))
            {
                MethodWavelengthSetting2D wavelengthSetting2D;
                IUCResourceResult result = CreateWavelength2DSettingData(value, out wavelengthSetting2D);
                if(result.ResourceResult != EResourceResult.OK)
                {
                    return result;
                }
                string strResult;
                // The channel object's validation message is returned with InvalidValue.
                if (!(wavelengthSetting2D.ValidateData(out strResult)))
                {
                    return UCResourceResult.Create(EResourceResult.InvalidValue, strResult);
                }
                return UCResourceResult.OK;
            }
            else if (_descWavelengthSettingsAnalog.ContainsKey(value.ID))
            {
                MethodWavelengthSettingAnalog wavelengthSettingAnalog;
                IUCResourceResult result = CreateWavelengthAnalogSettingData(value, out wavelengthSettingAnalog);
                if (result.ResourceResult != EResourceResult.OK)
                {
                    return result;
                }

                string strResult;
                if (!(wavelengthSettingAnalog.ValidateData(out strResult)))
                {
                    return UCResourceResult.Create(EResourceResult.InvalidValue, strResult);
                }

                return UCResourceResult.OK;
            }
            else if (IDList_Wavelength3D.Any(id => id == value.ID))
            {
                // The endpoint is compared with the other endpoint already stored in dst.
                return CheckWavelength3D(dst, value);
            }
            else 
            {
                return base.CheckSetValue(dst, value);
            }

        }
        #region WavelengthSetting 3D (check) private
        /// <summary>
        /// 3D波長パラメータチェック。
        /// 開始＞終了の時にエラーを返す
        /// </summary>
        /// <param name="dst"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private IUCResourceResult CheckWavelength3D(MethodData dst, IUCKeyValue value)
        {
            // The incoming value replaces only its own endpoint, and the other side comes from
            // dst. For example, if FromWavelength3D is set to 350 while dst.ToWavelength3D is 300,
            // the check yields InvalidValue.
            double fromWavelength = value.ID == ID_FromWavelength3D ? 
                ((IUCKeyValueDouble)value).Value : dst.FromWavelength3D;
            double toWavelength = value.ID == ID_ToWavelength3D ?
                ((IUCKeyValueDouble)value).Value : dst.ToWavelength3D;

            // Only a from greater than to fails. Equal endpoints pass on to the base range check.
            if (toWavelength < fromWavelength) 
            {
                return UCResourceResult.InvalidValue;
            }

            return base.CheckSetValue(dst, value);
        }
        #endregion WavelengthSetting 3D (check) private

        /// <summary>
        /// Every per-channel collection ID reports OK. Other IDs are answered by the base class.
        /// </summary>
        public override IUCResourceResult CheckResource(string id)
        {
            if(_descWavelengthSettings2D.ContainsKey(id))
            {
                return UCResourceResult.OK;
            }
            else if (_descWavelengthSettingsAnalog.ContainsKey(id))
            {
                return UCResourceResult.OK;
            }

            return base.CheckResource(id);
        }

        #endregion  Overrides

        #endregion Overrides

        #region Properties

        /// <summary>
        /// Setting Model after descriptions are loaded changes the value stamped into records by
        /// SetDefaultPropertyValue, but not the resource set already loaded.
        /// </summary>
        public EnumIntegratedLCModel Model
        {
            get { return _model; }
            set { _model = value; }
        }

        /// <summary>
        /// Read only while simple descriptions are loaded, to decide whether the lamp-option
        /// resource is added.
        /// </summary>
        public bool WLampInstalled
        {
            get { return _wLampInstalled; }
            set { _wLampInstalled = value; }
        }
        #endregion

        #region Private
        /// <summary>
        /// ターゲットとなるEnumIntegratedLCModel
        /// </summary>
        private EnumIntegratedLCModel _model;

		/// <summary>
		/// ターゲットとなるWランプ装備の有無
		/// </summary>
		/// <remarks>
		/// true:Wランプ付き,false:Wランプなし
		/// </remarks>
		private bool _wLampInstalled;

		/// <summary>
		/// 各プロパティの説明
		/// </summary>
        private Dictionary<string, IUCKeyIdentification> _descWavelengthSettings2D;
        /// <summary>
        /// Analog channel collection descriptions, keyed by channel ID. They are rebuilt on each
        /// complex-type load.
        /// </summary>
        private Dictionary<string, IUCKeyIdentification> _descWavelengthSettingsAnalog;
        /// <summary>
        /// Per-item descriptions shared by both channel kinds. They supply the defaults, the value
        /// checks and the Wavelength limits.
        /// </summary>
        private Dictionary<string, IUCKeyIdentification> _descWavelengthSettingItems;
        /// <summary>
        /// Item descriptions used as the structure of every 2D channel. The analog list below plays
        /// the same role for analog channels.
        /// </summary>
        private List<IUCKeyIdentification> _wavelengthSettingStructEntries2D;
        private List<IUCKeyIdentification> _wavelengthSettingStructEntriesAnalog;

        #endregion
    }
}
