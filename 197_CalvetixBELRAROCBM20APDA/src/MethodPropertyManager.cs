/*
 * Exposes a PDA method's settings as identified key values. It builds property descriptions from
 * resource tables, fills MethodData with defaults, copies one MethodData into another, and reads,
 * validates and writes single values by ID. Besides the simple properties handled by the base
 * manager, it adds one collection-valued description per 2D channel and one per analog channel,
 * each built from shared item descriptions. GetValue, SetValue, CheckSetValue, GetDescription and
 * CheckResource first look the ID up in the two per-channel dictionaries and otherwise fall back
 * to the base class. Model, IsStandAlone and the installed-option flags choose which resources are
 * read, so they must be set before descriptions are loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;
using ValDatListener = Calvetix.BELRARO.CBM20A.PDA.ValDat;
using System.Collections;
using Calvetix.BELRARO.CBM20A.PDA.ValDat;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    /// <summary>
    /// Specialises the base property manager for MethodData. The channel descriptions live in the
    /// dictionaries below, keyed by their collection ID, and FromWavelength3D/ToWavelength3D get an
    /// extra range check.
    /// </summary>
    public class MethodPropertyManager : RCPropertiyManager<MethodData>
    {
        /// <summary>
        /// Prefix of every 2D channel ID; GetValue and SetValue strip it from an ID and parse the
        /// rest as the 1-based channel number.
        /// </summary>
        static readonly string IDWavelengthSetting2DPrifix = "WavelengthSetting2D_Ch";
        /// <summary>
        /// Produces IDs such as WavelengthSetting2D_Ch1 for channel 1.
        /// </summary>
        static readonly string IDFormatWavelengthSetting2D = IDWavelengthSetting2DPrifix + "{0}";
        /// <summary>
        /// Prepended to a channel ID to form the key of its display name, e.g.
        /// DESC_WavelengthSetting2D_Ch1.
        /// </summary>
        static readonly string DESC_NAMEID_PRIFIX = "DESC_";

        /// <summary>
        /// Analog counterpart of the 2D prefix, stripped and parsed the same way.
        /// </summary>
        static readonly string IDWavelengthSettingAnalogPrifix = "WavelengthSettingAnalog_Ch";
        /// <summary>
        /// Produces IDs such as WavelengthSettingAnalog_Ch2, which GetValue and SetValue map to
        /// list index 1.
        /// </summary>
        static readonly string IDFormatWavelengthSettingAnalog = IDWavelengthSettingAnalogPrifix + "{0}";

        /// <summary>
        /// IDs of the 3D wavelength range; a value with either ID goes through CheckWavelength3D,
        /// which requires the end not to lie below the start.
        /// </summary>
        static readonly string ID_FromWavelength3D = "FromWavelength3D";
        static readonly string ID_ToWavelength3D = "ToWavelength3D";
        /// <summary>
        /// Used by CheckSetValue to recognise either 3D bound.
        /// </summary>
        static readonly string[] IDList_Wavelength3D = new string[]
        {
            ID_FromWavelength3D,
            ID_ToWavelength3D
        };

        /// <summary>
        /// 2D channel collection descriptions keyed by channel ID; an ID found here is routed to
        /// the 2D get, set and check paths.
        /// </summary>
        Dictionary<string, IUCKeyIdentification> _descWavelengthSettings2D = new Dictionary<string, IUCKeyIdentification>();
        /// <summary>
        /// Analog channel collection descriptions keyed by channel ID; an ID found here is routed
        /// to the analog paths.
        /// </summary>
        Dictionary<string, IUCKeyIdentification> _descWavelengthSettingsAnalog = new Dictionary<string, IUCKeyIdentification>();
        /// <summary>
        /// Item descriptions (Acquire, Bandwidth, OutputRange and the rest) shared by every
        /// channel; they supply the element descriptions, the defaults and the per-item validation
        /// rules.
        /// </summary>
        Dictionary<string, IUCKeyIdentification> _descWavelengthSettingItems = new Dictionary<string, IUCKeyIdentification>();
        /// <summary>
        /// Ordered element descriptions of a 2D channel collection; one list instance serves every
        /// 2D channel.
        /// </summary>
        List<IUCKeyIdentification> _wavelengthSettingStructEntries2D;
        /// <summary>
        /// Ordered element descriptions of an analog channel collection; one list instance serves
        /// every analog channel.
        /// </summary>
        List<IUCKeyIdentification> _wavelengthSettingStructEntriesAnalog;

        public MethodPropertyManager() : base()
        {
            // SPDM30A is the only model for which the BELRARO resource tables are added during
            // loading.
            this.Model = EnumPDAType.SPDM30A;
        }

        /// <summary>
        /// プロパティの説明を単純型のみ読み込みます。
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            var valDat = PdaMethod.ResourceManager;
            var namedStrings = Resources.NamedStrings.ResourceManager;
            // Stays null for any model other than SPDM30A, so only the common tables are read in
            // that case.
            System.Resources.ResourceManager belraroData = null;
            switch( Model )
            {
            case EnumPDAType.SPDM30A:
                belraroData = ValDatListener.BELRARO_Method.ResourceManager;
                break;
            }

            // The channel descriptions built later look up their display names in _namedStringDict
            // under DESC_ keys.
            LoadNamedStrings(namedStrings);
            LoadDescriptions(valDat);
            if( belraroData != null )
            {
                // Model-specific descriptions are read after the common PdaMethod ones.
                LoadDescriptions(belraroData);
            }

            // Exactly one of the two acquisition-stop-time tables is read, chosen by IsStandAlone,
            // so that flag must be set before descriptions are loaded.
            if( IsStandAlone )
            {
                LoadDescriptions(ValDatListener.CalvetixPdaMethod_UseAcquisitionStopTime.ResourceManager);
            }
            else
            {
                LoadDescriptions(ValDatListener.PdaMethod_UseAcquisitionStopTime.ResourceManager);
            }

            // Descriptions for optional hardware are added only when the matching flag is set;
            // with the flag off, those IDs stay unknown to the base manager.
            if( UVCutFilterInstalled )
            {
                LoadDescriptions(ValDatListener.PdaMethod_UVCutFilter.ResourceManager);
            }

            if( CellTemperatureControlInstalled )
            {
                LoadDescriptions(ValDatListener.PdaMethod_CellTemp.ResourceManager);
            }
        }

        /// <summary>
        /// Order matters: both Create methods index _descWavelengthSettingItems by name, so the
        /// item table must be filled first or those lookups throw KeyNotFoundException.
        /// </summary>
        protected sealed override void LoadPropertyDescriptionComplexType()
        {
            LoadWavelengthSettingItems();
            CreateWavelengthSettings2D();
            CreateWavelengthSettingsAnalog();
        }

        void LoadWavelengthSettingItems()
        {
            // Cleared so that a repeated load starts from an empty item table.
            _descWavelengthSettingItems.Clear();
            LoadDescriptions(PdaMethod_WavelengthSettingItems.ResourceManager, _descWavelengthSettingItems);
            if( this.Model == EnumPDAType.SPDM30A )
            {
                // For SPDM30A a second item table is read into the same dictionary after the
                // common one.
                LoadDescriptions(BELRARO_Method_WavelengthSettingItems.ResourceManager, _descWavelengthSettingItems);
            }
        }

        #region WavelengthSetting2D
        void CreateWavelengthSettings2D()
        {
            _descWavelengthSettings2D.Clear();
            // The entry list must exist before the loop, because each channel description reads it
            // for its elements and its default value.
            _wavelengthSettingStructEntries2D = CreateWavelengthSettingStructEntries2D();

            // Channels run from 1 to Max2DChannel inclusive, matching the numeric suffix of the
            // IDs.
            for( int ch = 1; ch <= MethodData.Max2DChannel; ch++ )
            {
                IUCKeyIdentification desc = CreateWavelengthSettingDescricption2D(ch);
                _descWavelengthSettings2D[desc.ID] = desc;
            }
        }

        List<IUCKeyIdentification> CreateWavelengthSettingStructEntries2D()
        {
            // The order here fixes the element order of every 2D collection; each name must exist
            // in the item table or the indexer throws.
            return new List<IUCKeyIdentification>()
            {
                _descWavelengthSettingItems["Acquire"],
                _descWavelengthSettingItems["ChromatogramType"],
                _descWavelengthSettingItems["FromWavelength"],
                _descWavelengthSettingItems["ToWavelength"],
                _descWavelengthSettingItems["Wavelength"],
                _descWavelengthSettingItems["Bandwidth"],
                _descWavelengthSettingItems["UseReference"]
            };
        }

        IUCKeyIdentification CreateWavelengthSettingDescricption2D(int channel)
        {
            string id = string.Format(IDFormatWavelengthSetting2D, channel);
            // Display name comes from the DESC_ entry for this channel, e.g.
            // DESC_WavelengthSetting2D_Ch3 for channel 3.
            string displayValue = this._namedStringDict[DESC_NAMEID_PRIFIX + id].DisplayValue;

            // The default collection is built from each item's own default, so only channel 1's
            // Acquire differs from the item defaults.
            IUCKeyValueCollection defaultValue = CreateDefaultValueWavelengthSetting(id, this._wavelengthSettingStructEntries2D);

            // 1ch は Default で Acquire を ON にしておく。
            if( channel == 1 )
            {
                // First throws if no Acquire element exists; the 2D entry list always contains
                // one.
                IUCKeyValueBool acquire = defaultValue.Entries.First(entry => entry.ID == "Acquire") as IUCKeyValueBool;
                acquire.Value = true;
            }

            // Read-write collection description whose elements are the shared 2D items and whose
            // default is the collection built above.
            return RCPropertyDescription.CreateCollection(
                id,
                displayValue,
                this._wavelengthSettingStructEntries2D.ToArray(),
                defaultValue,
                eKeyIdentificationAccessModeTypes.ReadWrite
                );
        }

        IUCKeyValueCollection CreateDefaultValueWavelengthSetting(string id, List<IUCKeyIdentification> entries)
        {
            // The collection carries the channel ID as its own ID.
            IUCKeyValueCollection defaultValue = RCProperties.CreateCollection();
            defaultValue.ID = id;
            // Cast throws InvalidCastException if an entry does not implement
            // IUCKeyIdentificationDefault; each entry adds its default value in list order.
            entries.Cast<IUCKeyIdentificationDefault>().ToList().ForEach(entry =>
            {
                defaultValue.Add(entry.CreateDefaultValue());
            });
            return defaultValue;
        }

        #endregion

        #region WavelengthSetting Analog

        void CreateWavelengthSettingsAnalog()
        {
            // Cleared so a repeated build replaces the analog descriptions instead of keeping
            // stale ones.
            _descWavelengthSettingsAnalog.Clear();
            _wavelengthSettingStructEntriesAnalog = CreateWavelengthSettingStructEntriesAnalog();

            // Analog channels run from 1 to MaxAnalogChannel inclusive; unlike 2D, no channel gets
            // a special default.
            for( int ch = 1; ch <= MethodData.MaxAnalogChannel; ch++ )
            {
                IUCKeyIdentification desc = CreateWavelengthSettingDescricptionAnalog(ch);
                _descWavelengthSettingsAnalog[desc.ID] = desc;
            }
        }

        List<IUCKeyIdentification> CreateWavelengthSettingStructEntriesAnalog()
        {
            // Analog collections have OutputRange instead of Acquire and UseReference; this order
            // fixes their element order.
            return new List<IUCKeyIdentification>()
            {
                _descWavelengthSettingItems["ChromatogramType"],
                _descWavelengthSettingItems["FromWavelength"],
                _descWavelengthSettingItems["ToWavelength"],
                _descWavelengthSettingItems["Wavelength"],
                _descWavelengthSettingItems["Bandwidth"],
                _descWavelengthSettingItems["OutputRange"]
            };
        }

        IUCKeyIdentification CreateWavelengthSettingDescricptionAnalog(int channel)
        {
            string id = string.Format(IDFormatWavelengthSettingAnalog, channel);
            // Display name key follows the same DESC_ pattern as for 2D channels.
            string displayValue = this._namedStringDict[DESC_NAMEID_PRIFIX + id].DisplayValue;

            IUCKeyValueCollection defaultValue = CreateDefaultValueWavelengthSetting(id, this._wavelengthSettingStructEntriesAnalog);

            return RCPropertyDescription.CreateCollection(
                id,
                displayValue,
                _wavelengthSettingStructEntriesAnalog.ToArray(),
                defaultValue,
                eKeyIdentificationAccessModeTypes.ReadWrite
                );
        }

        #endregion

        /// <summary>
        /// プロパティのデフォルト値を指定のデータへ設定します。    
        /// </summary>
        /// <param name="dst">設定先のデータ</param>
        public override void SetDefaultPropertyValue(MethodData dst)
        {
            // Base defaults are applied first, then the device model is recorded on the data.
            base.SetDefaultPropertyValue(dst);

            dst.Model = this.Model;

            // Both channel lists are replaced with new objects, so references taken earlier to
            // dst's channel objects no longer point into dst.
            SetDefaultPropertyWavelengthSettings2D(dst);
            SetDefaultPropertyWavelengthSettingsAnalog(dst);
        }

        #region WavelengthSetting2D

        void SetDefaultPropertyWavelengthSettings2D(MethodData dst)
        {
            // Each item default is read once from its description and shared by every channel
            // below.
            bool acquire = ((this._descWavelengthSettingItems["Acquire"] as IUCKeyIdentificationDefault).CreateDefaultValue() as IUCKeyValueBool).Value;
            MethodData.EnumChromatogramType chromatogramType = (MethodData.EnumChromatogramType)((this._descWavelengthSettingItems["ChromatogramType"] as IUCKeyIdentificationDefault).CreateDefaultValue() as IUCKeyValueInt).Value;
            double fromWavelength = ((this._descWavelengthSettingItems["FromWavelength"] as IUCKeyIdentificationDefault).CreateDefaultValue() as IUCKeyValueDouble).Value;
            double toWavelength = ((this._descWavelengthSettingItems["ToWavelength"] as IUCKeyIdentificationDefault).CreateDefaultValue() as IUCKeyValueDouble).Value;
            double wavelength = ((this._descWavelengthSettingItems["Wavelength"] as IUCKeyIdentificationDefault).CreateDefaultValue() as IUCKeyValueDouble).Value;
            double bandwidth = ((this._descWavelengthSettingItems["Bandwidth"] as IUCKeyIdentificationDefault).CreateDefaultValue() as IUCKeyValueDouble).Value;
            bool useReference = ((this._descWavelengthSettingItems["UseReference"] as IUCKeyIdentificationDefault).CreateDefaultValue() as IUCKeyValueBool).Value;

            // The list holds exactly Max2DChannel entries, with index i being channel i+1;
            // SetPropertyValue, GetValue and SetValue index it on that basis.
            dst.WavelengthSetting2DList = new List<MethodWavelengthSetting2D>();
            for( int i = 0; i < MethodData.Max2DChannel; i++ )
            {
                MethodWavelengthSetting2D ch = new MethodWavelengthSetting2D();
                ch.ChannelNumber = i + 1;

                // 1ch の場合はデフォルトで Acquire は True
                ch.Acquire = ( i == 0 ) ? true : acquire;

                ch.ChromatogramType = chromatogramType;
                ch.FromWavelength = fromWavelength;
                ch.ToWavelength = toWavelength;
                ch.Wavelength = wavelength;
                ch.Bandwidth = bandwidth;
                ch.UseReference = useReference;
                dst.WavelengthSetting2DList.Add(ch);
            }
        }

        #endregion

        /// <summary>
        /// Builds the analog list the same way: MaxAnalogChannel entries, index i being channel
        /// i+1, all with the item defaults.
        /// </summary>
        void SetDefaultPropertyWavelengthSettingsAnalog(MethodData dst)
        {
            // Item defaults read once and shared by every analog channel.
            MethodData.EnumChromatogramType chromatogramType = (MethodData.EnumChromatogramType)((this._descWavelengthSettingItems["ChromatogramType"] as IUCKeyIdentificationDefault).CreateDefaultValue() as IUCKeyValueInt).Value;
            double fromWavelength = ((this._descWavelengthSettingItems["FromWavelength"] as IUCKeyIdentificationDefault).CreateDefaultValue() as IUCKeyValueDouble).Value;
            double toWavelength = ((this._descWavelengthSettingItems["ToWavelength"] as IUCKeyIdentificationDefault).CreateDefaultValue() as IUCKeyValueDouble).Value;
            double wavelength = ((this._descWavelengthSettingItems["Wavelength"] as IUCKeyIdentificationDefault).CreateDefaultValue() as IUCKeyValueDouble).Value;
            double bandwidth = ((this._descWavelengthSettingItems["Bandwidth"] as IUCKeyIdentificationDefault).CreateDefaultValue() as IUCKeyValueDouble).Value;
            int outputRange = ((this._descWavelengthSettingItems["OutputRange"] as IUCKeyIdentificationDefault).CreateDefaultValue() as IUCKeyValueInt).Value;

            dst.AnalogSettingList = new List<MethodWavelengthSettingAnalog>();
            for( int i = 0; i < MethodData.MaxAnalogChannel; i++ )
            {
                MethodWavelengthSettingAnalog ch = new MethodWavelengthSettingAnalog();
                ch.ChannelNumber = i + 1;

                ch.ChromatogramType = chromatogramType;
                ch.FromWavelength = fromWavelength;
                ch.ToWavelength = toWavelength;
                ch.Wavelength = wavelength;
                ch.Bandwidth = bandwidth;
                ch.OutputRange = outputRange;
                dst.AnalogSettingList.Add(ch);
            }
        }

        /// <summary>
        /// プロパティ値を指定のデータから別のデータへ設定します。    
        /// </summary>
        /// <param name="dst">設定先のデータ</param>
        /// <param name="src">設定元のデータ</param>
        public override void SetPropertyValue(MethodData dst, MethodData src)
        {
            // Base properties are copied first, then the per-channel fields.
            base.SetPropertyValue(dst, src);

            SetPropertyValueWavelengthSettings2D(dst, src);
            SetPropertyValueWavelengthSettingsAnalog(dst, src);
        }

        /// <summary>
        /// Copies field by field into dst's existing channel objects rather than replacing them;
        /// both lists need at least Max2DChannel entries, else the indexer throws
        /// ArgumentOutOfRangeException. ChannelNumber is not copied.
        /// </summary>
        void SetPropertyValueWavelengthSettings2D(MethodData dst, MethodData src)
        {
            for( int i = 0; i < MethodData.Max2DChannel; i++ )
            {
                dst.WavelengthSetting2DList[i].Acquire = src.WavelengthSetting2DList[i].Acquire;
                dst.WavelengthSetting2DList[i].ChromatogramType = src.WavelengthSetting2DList[i].ChromatogramType;
                dst.WavelengthSetting2DList[i].FromWavelength = src.WavelengthSetting2DList[i].FromWavelength;
                dst.WavelengthSetting2DList[i].ToWavelength = src.WavelengthSetting2DList[i].ToWavelength;
                dst.WavelengthSetting2DList[i].Wavelength = src.WavelengthSetting2DList[i].Wavelength;
                dst.WavelengthSetting2DList[i].Bandwidth = src.WavelengthSetting2DList[i].Bandwidth;
                dst.WavelengthSetting2DList[i].UseReference = src.WavelengthSetting2DList[i].UseReference;
            }
        }

        void SetPropertyValueWavelengthSettingsAnalog(MethodData dst, MethodData src)
        {
            // Same in-place copy for analog channels; dst and src must each hold at least
            // MaxAnalogChannel entries.
            for( int i = 0; i < MethodData.MaxAnalogChannel; i++ )
            {
                dst.AnalogSettingList[i].ChromatogramType = src.AnalogSettingList[i].ChromatogramType;
                dst.AnalogSettingList[i].FromWavelength = src.AnalogSettingList[i].FromWavelength;
                dst.AnalogSettingList[i].ToWavelength = src.AnalogSettingList[i].ToWavelength;
                dst.AnalogSettingList[i].Wavelength = src.AnalogSettingList[i].Wavelength;
                dst.AnalogSettingList[i].Bandwidth = src.AnalogSettingList[i].Bandwidth;
                dst.AnalogSettingList[i].OutputRange = src.AnalogSettingList[i].OutputRange;
            }
        }

        public override IUCKeyIdentification GetDescription(string id)
        {
            // Returned early because a Dictionary<string, T> lookup with a null key throws
            // ArgumentNullException.
            if( string.IsNullOrEmpty(id) )
            {
                return null;
            }
            // Channel IDs are resolved here; anything else goes to the base manager.
            if( _descWavelengthSettings2D.ContainsKey(id) )
            {
                return _descWavelengthSettings2D[id];
            }
            if( _descWavelengthSettingsAnalog.ContainsKey(id) )
            {
                return _descWavelengthSettingsAnalog[id];
            }
            return base.GetDescription(id);
        }

        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            // The channel descriptions are appended after the base results whatever the category,
            // so every call includes all 2D and analog collections.
            IUCKeyIdentification[] baseDescriptions = base.GetDescriptions(category);
            IEnumerable<IUCKeyIdentification> descList =
                baseDescriptions
                .Concat(_descWavelengthSettings2D.Values)
                .Concat(_descWavelengthSettingsAnalog.Values);

            return descList.ToArray();
        }

        public override IUCResourceResult GetValue(MethodData src, string ID, out IUCKeyValue value)
        {
            // Channel IDs are answered by the collection builders below; all others by the base
            // manager.
            if( _descWavelengthSettings2D.ContainsKey(ID) )
            {
                return GetValueWavelengthSettings2D(src, ID, out value);
            }
            if( _descWavelengthSettingsAnalog.ContainsKey(ID) )
            {
                return GetValueWavelengthSettingsAnalog(src, ID, out value);
            }
            return base.GetValue(src, ID, out value);
        }

        IUCResourceResult GetValueWavelengthSettings2D(MethodData src, string ID, out IUCKeyValue value)
        {
            // If the stored description does not provide a default value, the result is
            // Unavailable with a null value.
            IUCKeyIdentificationDefault uvVisChannelDescription = this._descWavelengthSettings2D[ID] as IUCKeyIdentificationDefault;
            if( uvVisChannelDescription == null )
            {
                value = null;
                return RCResourceResult.Unavailable;
            }
            // A fresh default collection is created on each call, so the caller gets its own
            // object, and its elements are then overwritten with src's values.
            IUCKeyValueCollection wavelengthSetting = uvVisChannelDescription.CreateDefaultValue() as IUCKeyValueCollection;

            // Each First throws InvalidOperationException if the collection lacks that element.
            IUCKeyValueBool acquire = wavelengthSetting.Entries.First(entry => entry.ID == "Acquire") as IUCKeyValueBool;
            IUCKeyValueInt chromatogramType = wavelengthSetting.Entries.First(entry => entry.ID == "ChromatogramType") as IUCKeyValueInt;
            IUCKeyValueDouble fromWavelength = wavelengthSetting.Entries.First(entry => entry.ID == "FromWavelength") as IUCKeyValueDouble;
            IUCKeyValueDouble toWavelength = wavelengthSetting.Entries.First(entry => entry.ID == "ToWavelength") as IUCKeyValueDouble;
            IUCKeyValueDouble wavelength = wavelengthSetting.Entries.First(entry => entry.ID == "Wavelength") as IUCKeyValueDouble;
            IUCKeyValueDouble bandwidth = wavelengthSetting.Entries.First(entry => entry.ID == "Bandwidth") as IUCKeyValueDouble;
            IUCKeyValueBool useReference = wavelengthSetting.Entries.First(entry => entry.ID == "UseReference") as IUCKeyValueBool;

            // Strips the prefix and converts to a 0-based index, e.g. WavelengthSetting2D_Ch3
            // becomes "3" and then index 2.
            int channelNumber = int.Parse(ID.Replace(MethodPropertyManager.IDWavelengthSetting2DPrifix, "")) - 1;
            acquire.Value = src.WavelengthSetting2DList[channelNumber].Acquire;
            chromatogramType.Value = (int)src.WavelengthSetting2DList[channelNumber].ChromatogramType;
            fromWavelength.Value = src.WavelengthSetting2DList[channelNumber].FromWavelength;
            toWavelength.Value = src.WavelengthSetting2DList[channelNumber].ToWavelength;
            wavelength.Value = src.WavelengthSetting2DList[channelNumber].Wavelength;
            bandwidth.Value = src.WavelengthSetting2DList[channelNumber].Bandwidth;
            useReference.Value = src.WavelengthSetting2DList[channelNumber].UseReference;

            value = wavelengthSetting;
            return RCResourceResult.OK;
        }

        IUCResourceResult GetValueWavelengthSettingsAnalog(MethodData src, string ID, out IUCKeyValue value)
        {
            // Same flow as the 2D getter, without Acquire and UseReference and with OutputRange.
            IUCKeyIdentificationDefault uvVisChannelDescription = this._descWavelengthSettingsAnalog[ID] as IUCKeyIdentificationDefault;
            if( uvVisChannelDescription == null )
            {
                value = null;
                return RCResourceResult.Unavailable;
            }
            IUCKeyValueCollection wavelengthSetting = uvVisChannelDescription.CreateDefaultValue() as IUCKeyValueCollection;

            IUCKeyValueInt chromatogramType = wavelengthSetting.Entries.First(entry => entry.ID == "ChromatogramType") as IUCKeyValueInt;
            IUCKeyValueDouble fromWavelength = wavelengthSetting.Entries.First(entry => entry.ID == "FromWavelength") as IUCKeyValueDouble;
            IUCKeyValueDouble toWavelength = wavelengthSetting.Entries.First(entry => entry.ID == "ToWavelength") as IUCKeyValueDouble;
            IUCKeyValueDouble wavelength = wavelengthSetting.Entries.First(entry => entry.ID == "Wavelength") as IUCKeyValueDouble;
            IUCKeyValueDouble bandwidth = wavelengthSetting.Entries.First(entry => entry.ID == "Bandwidth") as IUCKeyValueDouble;
            IUCKeyValueInt outputRange = wavelengthSetting.Entries.First(entry => entry.ID == "OutputRange") as IUCKeyValueInt;

            // E.g. WavelengthSettingAnalog_Ch1 becomes "1" and then index 0.
            int channelNumber = int.Parse(ID.Replace(MethodPropertyManager.IDWavelengthSettingAnalogPrifix, "")) - 1;

            chromatogramType.Value = (int)src.AnalogSettingList[channelNumber].ChromatogramType;
            fromWavelength.Value = src.AnalogSettingList[channelNumber].FromWavelength;
            toWavelength.Value = src.AnalogSettingList[channelNumber].ToWavelength;
            wavelength.Value = src.AnalogSettingList[channelNumber].Wavelength;
            bandwidth.Value = src.AnalogSettingList[channelNumber].Bandwidth;
            outputRange.Value = src.AnalogSettingList[channelNumber].OutputRange;

            value = wavelengthSetting;
            return RCResourceResult.OK;
        }

        public override IUCResourceResult SetValue(MethodData dst, IUCKeyValue value)
        {
            // Dispatch is on value.ID, so value must not be null.
            if( _descWavelengthSettings2D.ContainsKey(value.ID) )
            {
                return SetValueWavelengthSettings2D(dst, value);
            }
            if( _descWavelengthSettingsAnalog.ContainsKey(value.ID) )
            {
                return SetValueWavelengthSettingsAnalog(dst, value);
            }
            return base.SetValue(dst, value);
        }

        IUCResourceResult SetValueWavelengthSettings2D(MethodData dst, IUCKeyValue value)
        {
            MethodWavelengthSetting2D wavelengthSetting;
            // On any failed check the helper leaves the setting null and returns the failure code,
            // which is passed back unchanged.
            IUCResourceResult result = CreateWavelength2DSettingData(value, out wavelengthSetting);
            if( wavelengthSetting == null )
            {
                return result;
            }

            // Same prefix-strip parse as in the getter; e.g. ID WavelengthSetting2D_Ch2 targets
            // list element 1.
            int channelNumber = int.Parse(value.ID.Replace(MethodPropertyManager.IDWavelengthSetting2DPrifix, "")) - 1;
            // The whole channel object is replaced, so ChannelNumber is set on the new object
            // to keep the channel's number.
            wavelengthSetting.ChannelNumber = channelNumber + 1;
            // The channel object in dst is replaced, not edited in place.
            dst.WavelengthSetting2DList[channelNumber] = wavelengthSetting;
            // The change is signalled only after the list holds the new object.
            base.NotifyPropertyChanged(dst, value.ID);

            return result;
        }

        /// <summary>
        /// Checks each element against its item description in a fixed order and stops at the first
        /// failure; a First call throws if an element is missing. The new setting's ChannelNumber
        /// is left unset for the caller to fill in.
        /// </summary>
        IUCResourceResult CreateWavelength2DSettingData(IUCKeyValue value, out MethodWavelengthSetting2D setting)
        {
            IUCKeyValueCollection wavelengthSettingValue = value as IUCKeyValueCollection;
            if( wavelengthSettingValue == null )
            {
                setting = null;
                return RCResourceResult.InvalidType;
            }

            // One result variable is reused by every check; it holds the code of whichever check
            // failed.
            EResourceResult resourceResult = default(EResourceResult);
            IUCKeyValueBool acquire = wavelengthSettingValue.Entries.First(entry => entry.ID == "Acquire") as IUCKeyValueBool;
            if( !RCPropertyDescription.CheckSetValue(_descWavelengthSettingItems["Acquire"], acquire, out resourceResult) )
            {
                setting = null;
                return RCResourceResult.Create(resourceResult);
            }

            IUCKeyValueInt chromatogramType = wavelengthSettingValue.Entries.First(entry => entry.ID == "ChromatogramType") as IUCKeyValueInt;
            if( !RCPropertyDescription.CheckSetValue(_descWavelengthSettingItems["ChromatogramType"], chromatogramType, out resourceResult) )
            {
                setting = null;
                return RCResourceResult.Create(resourceResult);
            }

            IUCKeyValueDouble fromWavelength = wavelengthSettingValue.Entries.First(entry => entry.ID == "FromWavelength") as IUCKeyValueDouble;
            if( !RCPropertyDescription.CheckSetValue(_descWavelengthSettingItems["FromWavelength"], fromWavelength, out resourceResult) )
            {
                setting = null;
                return RCResourceResult.Create(resourceResult);
            }

            IUCKeyValueDouble toWavelength = wavelengthSettingValue.Entries.First(entry => entry.ID == "ToWavelength") as IUCKeyValueDouble;
            if( !RCPropertyDescription.CheckSetValue(_descWavelengthSettingItems["ToWavelength"], toWavelength, out resourceResult) )
            {
                setting = null;
                return RCResourceResult.Create(resourceResult);
            }

            IUCKeyValueDouble wavelength = wavelengthSettingValue.Entries.First(entry => entry.ID == "Wavelength") as IUCKeyValueDouble;
            if( !RCPropertyDescription.CheckSetValue(_descWavelengthSettingItems["Wavelength"], wavelength, out resourceResult) )
            {
                setting = null;
                return RCResourceResult.Create(resourceResult);
            }

            IUCKeyValueDouble bandwidth = wavelengthSettingValue.Entries.First(entry => entry.ID == "Bandwidth") as IUCKeyValueDouble;
            if( !RCPropertyDescription.CheckSetValue(_descWavelengthSettingItems["Bandwidth"], bandwidth, out resourceResult) )
            {
                setting = null;
                return RCResourceResult.Create(resourceResult);
            }

            IUCKeyValueBool useReference = wavelengthSettingValue.Entries.First(entry => entry.ID == "UseReference") as IUCKeyValueBool;
            if( !RCPropertyDescription.CheckSetValue(_descWavelengthSettingItems["UseReference"], useReference, out resourceResult) )
            {
                setting = null;
                return RCResourceResult.Create(resourceResult);
            }

            // Built only after all seven checks have passed.
            setting = new MethodWavelengthSetting2D();
            setting.Acquire = acquire.Value;
            setting.ChromatogramType = (MethodData.EnumChromatogramType)chromatogramType.Value;
            setting.FromWavelength = fromWavelength.Value;
            setting.ToWavelength = toWavelength.Value;
            setting.Wavelength = wavelength.Value;
            setting.Bandwidth = bandwidth.Value;
            setting.UseReference = useReference.Value;

            return RCResourceResult.OK;
        }

        IUCResourceResult SetValueWavelengthSettingsAnalog(MethodData dst, IUCKeyValue value)
        {
            // A non-collection value returns InvalidArgument here, so for that input the analog
            // path answers differently from the 2D path, whose helper returns InvalidType.
            if( !(value is IUCKeyValueCollection) )
            {
                return RCResourceResult.InvalidArgument;
            }

            MethodWavelengthSettingAnalog wavelengthSetting;
            IUCResourceResult result = CreateWavelengthAnalogSettingData(value, out wavelengthSetting);
            if( wavelengthSetting == null )
            {
                return result;
            }

            // E.g. WavelengthSettingAnalog_Ch2 replaces list element 1 and gets ChannelNumber 2.
            int channelNumber = int.Parse(value.ID.Replace(MethodPropertyManager.IDWavelengthSettingAnalogPrifix, "")) - 1;
            wavelengthSetting.ChannelNumber = channelNumber + 1;
            dst.AnalogSettingList[channelNumber] = wavelengthSetting;
            // The change is signalled after the new analog object is in place.
            base.NotifyPropertyChanged(dst, value.ID);

            return RCResourceResult.OK;
        }

        IUCResourceResult CreateWavelengthAnalogSettingData(IUCKeyValue value, out MethodWavelengthSettingAnalog setting)
        {
            // Analog builder: same first-failure checks as the 2D one over ChromatogramType,
            // FromWavelength, ToWavelength, Wavelength, Bandwidth and OutputRange.
            IUCKeyValueCollection wavelengthSettingValue = value as IUCKeyValueCollection;
            if( wavelengthSettingValue == null )
            {
                setting = null;
                return RCResourceResult.InvalidType;
            }

            EResourceResult resourceResult = default(EResourceResult);

            IUCKeyValueInt chromatogramType = wavelengthSettingValue.Entries.First(entry => entry.ID == "ChromatogramType") as IUCKeyValueInt;
            if( !RCPropertyDescription.CheckSetValue(_descWavelengthSettingItems["ChromatogramType"], chromatogramType, out resourceResult) )
            {
                setting = null;
                return RCResourceResult.Create(resourceResult);
            }

            IUCKeyValueDouble fromWavelength = wavelengthSettingValue.Entries.First(entry => entry.ID == "FromWavelength") as IUCKeyValueDouble;
            if( !RCPropertyDescription.CheckSetValue(_descWavelengthSettingItems["FromWavelength"], fromWavelength, out resourceResult) )
            {
                setting = null;
                return RCResourceResult.Create(resourceResult);
            }

            IUCKeyValueDouble toWavelength = wavelengthSettingValue.Entries.First(entry => entry.ID == "ToWavelength") as IUCKeyValueDouble;
            if( !RCPropertyDescription.CheckSetValue(_descWavelengthSettingItems["ToWavelength"], toWavelength, out resourceResult) )
            {
                setting = null;
                return RCResourceResult.Create(resourceResult);
            }

            IUCKeyValueDouble wavelength = wavelengthSettingValue.Entries.First(entry => entry.ID == "Wavelength") as IUCKeyValueDouble;
            if( !RCPropertyDescription.CheckSetValue(_descWavelengthSettingItems["Wavelength"], wavelength, out resourceResult) )
            {
                setting = null;
                return RCResourceResult.Create(resourceResult);
            }

            IUCKeyValueDouble bandwidth = wavelengthSettingValue.Entries.First(entry => entry.ID == "Bandwidth") as IUCKeyValueDouble;
            if( !RCPropertyDescription.CheckSetValue(_descWavelengthSettingItems["Bandwidth"], bandwidth, out resourceResult) )
            {
                setting = null;
                return RCResourceResult.Create(resourceResult);
            }

            IUCKeyValueInt outputRange = wavelengthSettingValue.Entries.First(entry => entry.ID == "OutputRange") as IUCKeyValueInt;
            if( !RCPropertyDescription.CheckSetValue(_descWavelengthSettingItems["OutputRange"], outputRange, out resourceResult) )
            {
                setting = null;
                return RCResourceResult.Create(resourceResult);
            }

            // Built only after all six checks have passed; ChannelNumber is set by the caller.
            setting = new MethodWavelengthSettingAnalog();
            setting.ChromatogramType = (MethodData.EnumChromatogramType)chromatogramType.Value;
            setting.FromWavelength = fromWavelength.Value;
            setting.ToWavelength = toWavelength.Value;
            setting.Wavelength = wavelength.Value;
            setting.Bandwidth = bandwidth.Value;
            setting.OutputRange = outputRange.Value;

            return RCResourceResult.OK;
        }

        /// <summary>
        /// Validates a batch of values without changing dst, returning one result per input value
        /// in input order. A 3D bound is compared with its counterpart from the same batch if
        /// present, otherwise with the value stored in dst.
        /// </summary>
        public override bool CheckSetValues(MethodData dst, IUCKeyValue[] values, out IUCResourceResult[] results)
        {
            // MinMax Check
            IUCKeyValueDouble fromWavelength3d = null;
            IUCKeyValueDouble toWavelength3d = null;
            // First pass only finds the 3D bounds in the batch; if an ID occurs twice, the later
            // value wins.
            foreach( IUCKeyValue value in values )
            {
                if( value.ID == ID_FromWavelength3D )
                {
                    fromWavelength3d = value as IUCKeyValueDouble;
                }
                else if( value.ID == ID_ToWavelength3D )
                {
                    toWavelength3d = value as IUCKeyValueDouble;
                }
            }

            double from;
            double to;
            List<IUCResourceResult> listResult = new List<IUCResourceResult>();
            // Second pass yields exactly one result per value.
            foreach( IUCKeyValue value in values )
            {
                // Example: a batch with FromWavelength3D 400 and ToWavelength3D 300 marks both
                // entries InvalidValue; 300 and 300 would pass on to the base check.
                if( value.ID == ID_FromWavelength3D && toWavelength3d != null )
                {
                    from = (value as IUCKeyValueDouble).Value;
                    if( toWavelength3d.Value < from )
                    {
                        listResult.Add(RCResourceResult.InvalidValue);
                        continue;
                    }
                    // The base check is called directly, skipping CheckWavelength3D, because the
                    // counterpart is taken from the batch rather than from dst.
                    listResult.Add(base.CheckSetValue(dst, value));
                    continue;
                }
                else if( value.ID == ID_ToWavelength3D && fromWavelength3d != null )
                {
                    to = (value as IUCKeyValueDouble).Value;
                    if( to < fromWavelength3d.Value )
                    {
                        listResult.Add(RCResourceResult.InvalidValue);
                        continue;
                    }
                    listResult.Add(base.CheckSetValue(dst, value));
                    continue;
                }

                // Everything else, including a 3D bound whose partner is absent from the batch,
                // goes through this class's CheckSetValue.
                listResult.Add(CheckSetValue(dst, value));
            }
            results = listResult.ToArray();
            // True only if every result is OK; an empty batch yields an empty array and true.
            return listResult.All(result => result.ResourceResult == EResourceResult.OK);
        }

        /// <summary>
        /// Checks one value without changing dst: channel collections are built into a throwaway
        /// object and validated, 3D bounds are range-checked, and the rest go to the base manager.
        /// </summary>
        public override IUCResourceResult CheckSetValue(MethodData dst, IUCKeyValue value)
        {
            if( _descWavelengthSettings2D.ContainsKey(value.ID) )
            {
                MethodWavelengthSetting2D ets;
                // Element-level failures from the builder are returned before ValidateData is
                // tried.
                IUCResourceResult result = CreateWavelength2DSettingData(value, out ets);
                if( result.ResourceResult != EResourceResult.OK )
                {
                    return result;
                }
                string reason;
                // ValidateData checks the assembled channel as a whole, and its reason text is
                // carried into the InvalidValue result.
                if( !ets.ValidateData(out reason) )
                {
                    return RCResourceResult.Create(EResourceResult.InvalidValue, reason);
                }
                return RCResourceResult.OK;
            }
            else if( _descWavelengthSettingsAnalog.ContainsKey(value.ID) )
            {
                MethodWavelengthSettingAnalog etsa;
                // Same two-stage check for an analog channel.
                IUCResourceResult result = CreateWavelengthAnalogSettingData(value, out etsa);
                if( result.ResourceResult != EResourceResult.OK )
                {
                    return result;
                }
                string reason;
                if( !etsa.ValidateData(out reason) )
                {
                    return RCResourceResult.Create(EResourceResult.InvalidValue, reason);
                }
                return RCResourceResult.OK;
            }
            else if( IDList_Wavelength3D.Any(id => id == value.ID) )
            {
                // A single 3D bound is checked against the other bound stored in dst.
                return CheckWavelength3D(dst, value);
            }
            return base.CheckSetValue(dst, value);
        }

        /// <summary>
        /// Takes the incoming value for the bound being set and dst's stored value for the other.
        /// Example: setting FromWavelength3D to 500 while dst.ToWavelength3D is 450 gives
        /// InvalidValue; equal bounds pass on to the base check.
        /// </summary>
        IUCResourceResult CheckWavelength3D(MethodData dst, IUCKeyValue value)
        {
            double from , to;

            from = value.ID == ID_FromWavelength3D ?
                        (value as IUCKeyValueDouble).Value : dst.FromWavelength3D;

            to = value.ID == ID_ToWavelength3D ?
                        (value as IUCKeyValueDouble).Value : dst.ToWavelength3D;

            if( to < from )
            {
                return RCResourceResult.InvalidValue;
            }

            return base.CheckSetValue(dst, value);
        }

        /// <summary>
        /// Channel IDs are always reported available; all others are left to the base manager.
        /// </summary>
        public override IUCResourceResult CheckResource(string id)
        {
            if( _descWavelengthSettings2D.ContainsKey(id) )
            {
                return RCResourceResult.OK;
            }
            if( _descWavelengthSettingsAnalog.ContainsKey(id) )
            {
                return RCResourceResult.OK;
            }
            return base.CheckResource(id);
        }

        #region Properties

        /// <summary>
        /// 装置モデル
        /// </summary>
        public EnumPDAType Model { get; set; }

        /// <summary>
        /// スタンドアロンで動作させるかどうかを示す値を取得または設定します。
        /// </summary>
        public bool IsStandAlone { get; set; }

        /// <summary>
        /// Model UVCutFilter Installed
        /// </summary>
        public bool UVCutFilterInstalled { get; set; }

        /// <summary>
        /// CellTemperatureControl Installed
        /// </summary>
        public bool CellTemperatureControlInstalled { get; set; }

        #endregion
    }
}
