/*
 * Exposes a single resource, "MobilePhaseSettings", through the IUC resource interfaces, as an XML
 * string of a MobilePhaseSettings object. A read goes GetResourceProperty →
 * GetMobilePhaseSettings, which copies solvent volumes, alarm levels and names from the
 * connection's LELU into one to three MobilePhaseData entries. The configured component type and
 * module port decide that count and which LELU slots are used. A write goes SetResourceProperty →
 * XML deserialize → ValidateMobilePhaseSettings → SetMobilePhaseSettings, which maps the entries
 * back into a LELU and sends it with SetEluCnf. The batch methods loop over the single-item
 * methods and return false if any item is not OK. All state comes from the ControlIF given to the
 * constructor, and the public methods check its CbmConnection before the private helpers use it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CbmNet;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// Both interfaces share one ID switch per method. Adding a resource therefore means adding a
    /// case to GetResourceDescription, GetResourceDescriptions(string), CheckResource,
    /// GetResourceProperty and SetResourceProperty, or the methods will disagree about which IDs
    /// exist.
    /// </summary>
    class SolventSettingResources: IUCResourceDescriptions, IUCResources
    {
        #region Members
        /// <summary>
        /// Source of both CbmConnection and Config. CbmConnection is read fresh on every call and
        /// never cached here. Config (Type, ModuleConfigDataList and their port and mixing flags)
        /// decides how list entries map to LELU slots.
        /// </summary>
        private ControlIF _control;
        #endregion

        #region IUCResourceDescriptions メンバー

        /// <summary>
        /// Matching is exact and case-sensitive. Any other ID, including null (a null string in a
        /// C# switch falls to default), returns null instead of a description.
        /// </summary>
        public IUCKeyIdentification GetResourceDescription(string ID)
        {
            switch (ID)
            {
                case "MobilePhaseSettings":
                    // 暫定的にStringとしてGETを許可するように
                    return RCPropertyDescription.CreateString(ID, "MobilePhaseSettings", eKeyIdentificationAccessModeTypes.ReadOnly);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns a one-element array holding the same description that GetResourceDescription
        /// gives for "MobilePhaseSettings", for any category passed in.
        /// </summary>
        public IUCKeyIdentification[] GetResourceDescriptions(string strCategory)
        {
            List<IUCKeyIdentification> result = new List<IUCKeyIdentification>();
            result.Add(RCPropertyDescription.CreateString("MobilePhaseSettings", "MobilePhaseSettings", eKeyIdentificationAccessModeTypes.ReadOnly));
            
            return result.ToArray();
        }

        /// <summary>
        /// The result has one entry per input ID, in the same order. An unknown ID adds a null
        /// entry rather than being skipped, so the array length always equals IDs.Length and
        /// callers must null-check each element. A null IDs array throws in the foreach.
        /// </summary>
        public IUCKeyIdentification[] GetResourceDescriptions(string[] IDs)
        {
            List<IUCKeyIdentification> result = new List<IUCKeyIdentification>();
            foreach (string ID in IDs)
            {
                result.Add(GetResourceDescription(ID));
            }
            return result.ToArray();
        }

        #endregion

        #region IUCResources メンバー

        /// <summary>
        /// Only says whether the ID is known. It does not look at the connection, so OK here does
        /// not promise that a later GetResourceProperty will succeed.
        /// </summary>
        public IUCResourceResult CheckResource(string ID)
        {
            switch (ID)
            {
                case "MobilePhaseSettings":
                    return RCResourceResult.OK;
                default:
                    return RCResourceResult.UnknownID;
            }
        }

        /// <summary>
        /// Every ID is checked even after a failure, so results stays parallel to IDs. For example,
        /// {"MobilePhaseSettings", "X"} gives [OK, UnknownID] and returns false. An empty array
        /// returns true with an empty results array.
        /// </summary>
        public bool CheckResources(string[] IDs, out IUCResourceResult[] results)
        {
            results = null;
            bool result = true;

            List<IUCResourceResult> r = new List<IUCResourceResult>();
            foreach (string ID in IDs)
            {
                IUCResourceResult actResult = CheckResource(ID);
                if (actResult.ResourceResult != EResourceResult.OK)
                {
                    result = false;
                }
                r.Add(actResult);
            }
            results = r.ToArray();
            return result;
        }

        /// <summary>
        /// No actions are defined. Every resourceID, known or not, gets UnknownID with null
        /// outParameters.
        /// </summary>
        public IUCResourceResult ExecuteResourceAction(string resourceID, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters)
        {
            outParameters = null;
            return RCResourceResult.UnknownID;
        }

        /// <summary>
        /// values and results are parallel to IDs. A failed ID still adds an entry, with a null
        /// value beside its error result, so indexes line up. The return is true only when every ID
        /// gave OK.
        /// </summary>
        public bool GetResourceProperties(string[] IDs, out IUCKeyValue[] values, out IUCResourceResult[] results)
        {
            values = null;
            results = null;
            bool result = true;

            List<IUCKeyValue> v = new List<IUCKeyValue>();
            List<IUCResourceResult> r = new List<IUCResourceResult>();
            foreach (string ID in IDs)
            {
                IUCKeyValue value;
                IUCResourceResult actResult = GetResourceProperty(ID, out value);
                if (actResult.ResourceResult != EResourceResult.OK)
                {
                    result = false;
                }
                v.Add(value);
                r.Add(actResult);
            }
            values = v.ToArray();
            results = r.ToArray();

            return result;
        }

        /// <summary>
        /// On success, value is a string key value whose text is the XML form of the current
        /// settings. On every failure path, value is null.
        /// </summary>
        public IUCResourceResult GetResourceProperty(string ID, out IUCKeyValue value)
        {
            value = null;

            switch (ID)
            {
                case "MobilePhaseSettings":
                    {
                        // Checked first because GetMobilePhaseSettings reads CbmConnection.Elu
                        // without testing the connection for null.
                        if (_control.CbmConnection == null)
                        {
                            return RCResourceResult.Unavailable;
                        }

                        // Null means the connection has no LELU yet, for example before the device
                        // has reported one.
                        MobilePhaseSettings settings = GetMobilePhaseSettings();
                        if (settings == null)
                        {
                            return RCResourceResult.Unavailable;
                        }
                        value = DataFactory.CreateKeyValueString();
                        value.ID = ID;
                        // Uses the shared static serializer from MobilePhaseSettings rather than
                        // building one per call, so the XML shape matches what SetResourceProperty
                        // deserializes.
                        System.Xml.Serialization.XmlSerializer serializer = MobilePhaseSettings.Serializer;
                        using (System.IO.StringWriter writer = new System.IO.StringWriter())
                        {
                            try
                            {
                                serializer.Serialize(writer, settings);
                                ((IUCKeyValueString)value).Value = writer.ToString();
                            }
                            catch (Exception)
                            {
                                // The key value was already created above, so it is cleared here.
                                // This way the caller never gets an entry with empty or partial
                                // XML beside an Unavailable result.
                                value = null;
                                return RCResourceResult.Unavailable;
                            }
                        }

                        return RCResourceResult.OK;
                    }
                    
                default:
                    return RCResourceResult.UnknownID;
            }
        }

        /// <summary>
        /// Each value goes through SetResourceProperty in order, and results stays parallel to
        /// values. Every successful MobilePhaseSettings item sends a full LELU to the device. Two
        /// such items in one batch therefore cause two writes, and the last one decides the device
        /// state. The return is true only if all items gave OK.
        /// </summary>
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results)
        {
            bool result = true;

            List<IUCResourceResult> r = new List<IUCResourceResult>();
            foreach (IUCKeyValue value in values)
            {
                IUCResourceResult actResult = SetResourceProperty(value);
                if (actResult.ResourceResult != EResourceResult.OK)
                {
                    result = false;
                }
                r.Add(actResult);
            }
            results = r.ToArray();

            return result;
        }

        /// <summary>
        /// The checks run in order: type, parse, shape, connection, then write. Only a failed write
        /// returns AccessDenied and a missing connection Unavailable; every earlier failure returns
        /// InvalidValue or InvalidType. A null or empty string is rejected before parsing.
        /// </summary>
        public IUCResourceResult SetResourceProperty(IUCKeyValue value)
        {
            // A null value throws here, because its ID is read before any check.
            switch (value.ID)
            {
                case "MobilePhaseSettings":
                    {
                        // A key value of another type fails the cast and gives the same
                        // InvalidType result as a null or empty string.
                        IUCKeyValueString sv = value as IUCKeyValueString;
                        if (sv == null || string.IsNullOrEmpty(sv.Value))
                        {
                            return RCResourceResult.InvalidType;
                        }
                        MobilePhaseSettings settings = null;
                        // Malformed XML, or XML whose root does not match MobilePhaseSettings,
                        // makes Deserialize throw, and the catch below maps that to InvalidValue.
                        System.IO.StringReader reader = new System.IO.StringReader(sv.Value);
                        System.Xml.Serialization.XmlSerializer serializer = MobilePhaseSettings.Serializer;
                        try
                        {
                            settings = (MobilePhaseSettings)serializer.Deserialize(reader);
                        }
                        catch (Exception)
                        {
                            return RCResourceResult.InvalidValue;
                        }
                        if (settings == null)
                        {
                            return RCResourceResult.InvalidValue;
                        }
                        // Only the list's shape is checked against the configured Type. Volumes,
                        // alarm levels and names pass through to the device unchanged.
                        if (!ValidateMobilePhaseSettings(settings))
                        {
                            return RCResourceResult.InvalidValue;
                        }
                        if (_control.CbmConnection == null)
                        {
                            return RCResourceResult.Unavailable;
                        }
                        // SetMobilePhaseSettings returns the device call's boolean unchanged, so
                        // false here means SetEluCnf refused or failed the write.
                        if (!SetMobilePhaseSettings(settings))
                        {
                            return RCResourceResult.AccessDenied;
                        }
                        return RCResourceResult.OK;
                    }

                default:
                    return RCResourceResult.UnknownID;
            }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Only stores the control. Nothing is read until a resource call, so the connection may be
        /// attached to the control after construction.
        /// </summary>
        public SolventSettingResources(ControlIF control)
        {
            _control = control;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// Builds a MobilePhaseSettings object from the connection's current LELU, or returns null
        /// when there is none. The caller must have checked CbmConnection. ISO and LPGE give one
        /// entry, BGE two and TGE three. Any other Type adds no entries, and the object is still
        /// returned. Channels B to D are copied only when the matching module's
        /// Valve_MobilePhaseMixingEnabled is set; otherwise they keep MobilePhaseData's defaults.
        /// </summary>
        private MobilePhaseSettings GetMobilePhaseSettings()
        {
            LELU elu = _control.CbmConnection.Elu;
            if (elu == null)
            {
                return null;
            }

            MobilePhaseSettings settings = new MobilePhaseSettings();

            // The component Type decides how many entries are built and which of the four LELU
            // slots (Set1x to Set4x) they come from.
            switch (_control.Config.Type)
            {
                case EnumComponentID.ISO:
                    {
                        MobilePhaseData data = new MobilePhaseData();
                        // ISO uses one slot, picked by module 0's port: port N reads slot N+1. For
                        // example, port 2 fills the entry from Set3A, Alarm3 and Name3A. Any other
                        // port number adds an entry holding only defaults.
                        switch (_control.Config.ModuleConfigDataList[0].ModulePortNumber)
                        {
                            case 0:
                                data.SetVolumeA = elu.Set1A;
                                data.AlarmLevel = elu.Alarm1;
                                data.SolventNameA = elu.Name1A;
                                if (_control.Config.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled)
                                {
                                    data.SetVolumeB = elu.Set1B;
                                    data.SetVolumeC = elu.Set1C;
                                    data.SetVolumeD = elu.Set1D;
                                    data.SolventNameB = elu.Name1B;
                                    data.SolventNameC = elu.Name1C;
                                    data.SolventNameD = elu.Name1D;
                                }
                                break;
                            case 1:
                                data.SetVolumeA = elu.Set2A;
                                data.AlarmLevel = elu.Alarm2;
                                data.SolventNameA = elu.Name2A;
                                if (_control.Config.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled)
                                {
                                    data.SetVolumeB = elu.Set2B;
                                    data.SetVolumeC = elu.Set2C;
                                    data.SetVolumeD = elu.Set2D;
                                    data.SolventNameB = elu.Name2B;
                                    data.SolventNameC = elu.Name2C;
                                    data.SolventNameD = elu.Name2D;
                                }
                                break;
                            case 2:
                                data.SetVolumeA = elu.Set3A;
                                data.AlarmLevel = elu.Alarm3;
                                data.SolventNameA = elu.Name3A;
                                if (_control.Config.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled)
                                {
                                    data.SetVolumeB = elu.Set3B;
                                    data.SetVolumeC = elu.Set3C;
                                    data.SetVolumeD = elu.Set3D;
                                    data.SolventNameB = elu.Name3B;
                                    data.SolventNameC = elu.Name3C;
                                    data.SolventNameD = elu.Name3D;
                                }
                                break;
                            case 3:
                                data.SetVolumeA = elu.Set4A;
                                data.AlarmLevel = elu.Alarm4;
                                data.SolventNameA = elu.Name4A;
                                if (_control.Config.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled)
                                {
                                    data.SetVolumeB = elu.Set4B;
                                    data.SetVolumeC = elu.Set4C;
                                    data.SetVolumeD = elu.Set4D;
                                    data.SolventNameB = elu.Name4B;
                                    data.SolventNameC = elu.Name4C;
                                    data.SolventNameD = elu.Name4D;
                                }
                                break;
                        }
                        settings.MobilePhaseDataList.Add(data);
                    }
                    break;

                case EnumComponentID.BGE:
                    {
                        MobilePhaseData data1 = new MobilePhaseData();
                        MobilePhaseData data2 = new MobilePhaseData();
                        // BGE reads two adjacent slots picked by module 0's port: port 0 reads
                        // slots 1 and 2, and port 2 reads slots 3 and 4. Any other port number,
                        // including 1 and 3, adds two entries holding only defaults.
                        switch (_control.Config.ModuleConfigDataList[0].ModulePortNumber)
                        {
                            case 0:
                                data1.SetVolumeA = elu.Set1A;
                                data1.AlarmLevel = elu.Alarm1;
                                data1.SolventNameA = elu.Name1A;
                                if (_control.Config.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled)
                                {
                                    data1.SetVolumeB = elu.Set1B;
                                    data1.SetVolumeC = elu.Set1C;
                                    data1.SetVolumeD = elu.Set1D;
                                    data1.SolventNameB = elu.Name1B;
                                    data1.SolventNameC = elu.Name1C;
                                    data1.SolventNameD = elu.Name1D;
                                }

                                data2.SetVolumeA = elu.Set2A;
                                data2.AlarmLevel = elu.Alarm2;
                                data2.SolventNameA = elu.Name2A;
                                // The second entry's mixing flag comes from module 1, not module
                                // 0, so each of the two modules controls its own B to D channels.
                                if (_control.Config.ModuleConfigDataList[1].Valve_MobilePhaseMixingEnabled)
                                {
                                    data2.SetVolumeB = elu.Set2B;
                                    data2.SetVolumeC = elu.Set2C;
                                    data2.SetVolumeD = elu.Set2D;
                                    data2.SolventNameB = elu.Name2B;
                                    data2.SolventNameC = elu.Name2C;
                                    data2.SolventNameD = elu.Name2D;
                                }
                                break;
                            case 2:
                                data1.SetVolumeA = elu.Set3A;
                                data1.AlarmLevel = elu.Alarm3;
                                data1.SolventNameA = elu.Name3A;
                                if (_control.Config.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled)
                                {
                                    data1.SetVolumeB = elu.Set3B;
                                    data1.SetVolumeC = elu.Set3C;
                                    data1.SetVolumeD = elu.Set3D;
                                    data1.SolventNameB = elu.Name3B;
                                    data1.SolventNameC = elu.Name3C;
                                    data1.SolventNameD = elu.Name3D;
                                }

                                data2.SetVolumeA = elu.Set4A;
                                data2.AlarmLevel = elu.Alarm4;
                                data2.SolventNameA = elu.Name4A;
                                if (_control.Config.ModuleConfigDataList[1].Valve_MobilePhaseMixingEnabled)
                                {
                                    data2.SetVolumeB = elu.Set4B;
                                    data2.SetVolumeC = elu.Set4C;
                                    data2.SetVolumeD = elu.Set4D;
                                    data2.SolventNameB = elu.Name4B;
                                    data2.SolventNameC = elu.Name4C;
                                    data2.SolventNameD = elu.Name4D;
                                }
                                break;
                        }
                        settings.MobilePhaseDataList.Add(data1);
                        settings.MobilePhaseDataList.Add(data2);
                    }
                    break;

                // TGE ignores the port number. It always reads slots 1, 2 and 3 and uses modules
                // 0, 1 and 2 for their mixing flags, so ModuleConfigDataList must hold at least
                // three entries.
                case EnumComponentID.TGE:
                    {
                        MobilePhaseData data1 = new MobilePhaseData();
                        MobilePhaseData data2 = new MobilePhaseData();
                        MobilePhaseData data3 = new MobilePhaseData();

                        data1.SetVolumeA = elu.Set1A;
                        data1.AlarmLevel = elu.Alarm1;
                        data1.SolventNameA = elu.Name1A;
                        if (_control.Config.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled)
                        {
                            data1.SetVolumeB = elu.Set1B;
                            data1.SetVolumeC = elu.Set1C;
                            data1.SetVolumeD = elu.Set1D;
                            data1.SolventNameB = elu.Name1B;
                            data1.SolventNameC = elu.Name1C;
                            data1.SolventNameD = elu.Name1D;
                        }

                        data2.SetVolumeA = elu.Set2A;
                        data2.AlarmLevel = elu.Alarm2;
                        data2.SolventNameA = elu.Name2A;
                        if (_control.Config.ModuleConfigDataList[1].Valve_MobilePhaseMixingEnabled)
                        {
                            data2.SetVolumeB = elu.Set2B;
                            data2.SetVolumeC = elu.Set2C;
                            data2.SetVolumeD = elu.Set2D;
                            data2.SolventNameB = elu.Name2B;
                            data2.SolventNameC = elu.Name2C;
                            data2.SolventNameD = elu.Name2D;
                        }

                        data3.SetVolumeA = elu.Set3A;
                        data3.AlarmLevel = elu.Alarm3;
                        data3.SolventNameA = elu.Name3A;
                        if (_control.Config.ModuleConfigDataList[2].Valve_MobilePhaseMixingEnabled)
                        {
                            data3.SetVolumeB = elu.Set3B;
                            data3.SetVolumeC = elu.Set3C;
                            data3.SetVolumeD = elu.Set3D;
                            data3.SolventNameB = elu.Name3B;
                            data3.SolventNameC = elu.Name3C;
                            data3.SolventNameD = elu.Name3D;
                        }

                        settings.MobilePhaseDataList.Add(data1);
                        settings.MobilePhaseDataList.Add(data2);
                        settings.MobilePhaseDataList.Add(data3);
                    }
                    break;

                // LPGE always uses slot 1 and copies all four channels without checking a mixing
                // flag.
                case EnumComponentID.LPGE:
                    {
                        MobilePhaseData data = new MobilePhaseData();

                        data.SetVolumeA = elu.Set1A;
                        data.SetVolumeB = elu.Set1B;
                        data.SetVolumeC = elu.Set1C;
                        data.SetVolumeD = elu.Set1D;
                        data.AlarmLevel = elu.Alarm1;
                        data.SolventNameA = elu.Name1A;
                        data.SolventNameB = elu.Name1B;
                        data.SolventNameC = elu.Name1C;
                        data.SolventNameD = elu.Name1D;

                        settings.MobilePhaseDataList.Add(data);
                    }
                    break;
            }

            // Entry order matches slot order, which SetMobilePhaseSettings relies on when it
            // writes the list back.
            return settings;
        }

        /// <summary>
        /// Maps validated settings back into a LELU and sends it with SetEluCnf. It relies on
        /// ValidateMobilePhaseSettings having matched the list length to the Type. The LELU starts
        /// from Clone() of the current one, or a new LELU when none exists. Fields the switch does
        /// not assign, such as names and alarms of unused slots, therefore carry over from the
        /// current LELU when there is one.
        /// </summary>
        private bool SetMobilePhaseSettings(MobilePhaseSettings settings)
        {
            LELU elu;
            LELU current = _control.CbmConnection.Elu;
            if (current == null)
            {
                elu = new LELU();
            }
            else
            {
                elu = current.Clone();
            }

            // FastLC-Fix_3-00
            elu.CodePage = 65001;

            // Every volume field is reset to -1 first, including SetR0 to SetR2, which no branch
            // assigns. Any slot the switch does not fill is sent as -1 rather than keeping its
            // current value. Names and alarms are not reset this way.
            elu.Set1A = -1;
            elu.Set1B = -1;
            elu.Set1C = -1;
            elu.Set1D = -1;
            elu.Set2A = -1;
            elu.Set2B = -1;
            elu.Set2C = -1;
            elu.Set2D = -1;
            elu.Set3A = -1;
            elu.Set3B = -1;
            elu.Set3C = -1;
            elu.Set3D = -1;
            elu.Set4A = -1;
            elu.Set4B = -1;
            elu.Set4C = -1;
            elu.Set4D = -1;
            elu.SetR0 = -1;
            elu.SetR1 = -1;
            elu.SetR2 = -1;

            // This mirrors the slot mapping in GetMobilePhaseSettings, so a settings string read
            // with GetResourceProperty and written back unchanged lands in the same slots.
            switch (_control.Config.Type)
            {
                case EnumComponentID.ISO:
                    // ISO writes entry 0 into slot port+1. For example, port 3 fills Set4A, Alarm4
                    // and Name4A, and all other volumes stay -1. B to D are written only when
                    // mixing is enabled; otherwise they stay -1 as well.
                    switch (_control.Config.ModuleConfigDataList[0].ModulePortNumber)
                    {
                        case 0:
                            elu.Set1A = settings.MobilePhaseDataList[0].SetVolumeA;
                            elu.Alarm1 = settings.MobilePhaseDataList[0].AlarmLevel;
                            elu.Name1A = settings.MobilePhaseDataList[0].SolventNameA;
                            if (_control.Config.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled)
                            {
                                elu.Set1B = settings.MobilePhaseDataList[0].SetVolumeB;
                                elu.Set1C = settings.MobilePhaseDataList[0].SetVolumeC;
                                elu.Set1D = settings.MobilePhaseDataList[0].SetVolumeD;
                                elu.Name1B = settings.MobilePhaseDataList[0].SolventNameB;
                                elu.Name1C = settings.MobilePhaseDataList[0].SolventNameC;
                                elu.Name1D = settings.MobilePhaseDataList[0].SolventNameD;
                            }
                            break;

                        case 1:
                            elu.Set2A = settings.MobilePhaseDataList[0].SetVolumeA;
                            elu.Alarm2 = settings.MobilePhaseDataList[0].AlarmLevel;
                            elu.Name2A = settings.MobilePhaseDataList[0].SolventNameA;
                            if (_control.Config.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled)
                            {
                                elu.Set2B = settings.MobilePhaseDataList[0].SetVolumeB;
                                elu.Set2C = settings.MobilePhaseDataList[0].SetVolumeC;
                                elu.Set2D = settings.MobilePhaseDataList[0].SetVolumeD;
                                elu.Name2B = settings.MobilePhaseDataList[0].SolventNameB;
                                elu.Name2C = settings.MobilePhaseDataList[0].SolventNameC;
                                elu.Name2D = settings.MobilePhaseDataList[0].SolventNameD;
                            }
                            break;

                        case 2:
                            elu.Set3A = settings.MobilePhaseDataList[0].SetVolumeA;
                            elu.Alarm3 = settings.MobilePhaseDataList[0].AlarmLevel;
                            elu.Name3A = settings.MobilePhaseDataList[0].SolventNameA;
                            if (_control.Config.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled)
                            {
                                elu.Set3B = settings.MobilePhaseDataList[0].SetVolumeB;
                                elu.Set3C = settings.MobilePhaseDataList[0].SetVolumeC;
                                elu.Set3D = settings.MobilePhaseDataList[0].SetVolumeD;
                                elu.Name3B = settings.MobilePhaseDataList[0].SolventNameB;
                                elu.Name3C = settings.MobilePhaseDataList[0].SolventNameC;
                                elu.Name3D = settings.MobilePhaseDataList[0].SolventNameD;
                            }
                            break;

                        case 3:
                            elu.Set4A = settings.MobilePhaseDataList[0].SetVolumeA;
                            elu.Alarm4 = settings.MobilePhaseDataList[0].AlarmLevel;
                            elu.Name4A = settings.MobilePhaseDataList[0].SolventNameA;
                            if (_control.Config.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled)
                            {
                                elu.Set4B = settings.MobilePhaseDataList[0].SetVolumeB;
                                elu.Set4C = settings.MobilePhaseDataList[0].SetVolumeC;
                                elu.Set4D = settings.MobilePhaseDataList[0].SetVolumeD;
                                elu.Name4B = settings.MobilePhaseDataList[0].SolventNameB;
                                elu.Name4C = settings.MobilePhaseDataList[0].SolventNameC;
                                elu.Name4D = settings.MobilePhaseDataList[0].SolventNameD;
                            }
                            break;
                    }
                    break;

                case EnumComponentID.BGE:
                    // BGE at port 0 writes entries 0 and 1 into slots 1 and 2. At port 2, entries
                    // [a, b] go to Set3A = a.SetVolumeA and Set4A = b.SetVolumeA, and slots 1 and
                    // 2 stay -1. Any other port writes no volumes, so the whole LELU goes out with
                    // every volume at -1.
                    switch (_control.Config.ModuleConfigDataList[0].ModulePortNumber)
                    {
                        case 0:
                            elu.Set1A = settings.MobilePhaseDataList[0].SetVolumeA;
                            elu.Alarm1 = settings.MobilePhaseDataList[0].AlarmLevel;
                            elu.Name1A = settings.MobilePhaseDataList[0].SolventNameA;
                            if (_control.Config.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled)
                            {
                                elu.Set1B = settings.MobilePhaseDataList[0].SetVolumeB;
                                elu.Set1C = settings.MobilePhaseDataList[0].SetVolumeC;
                                elu.Set1D = settings.MobilePhaseDataList[0].SetVolumeD;
                                elu.Name1B = settings.MobilePhaseDataList[0].SolventNameB;
                                elu.Name1C = settings.MobilePhaseDataList[0].SolventNameC;
                                elu.Name1D = settings.MobilePhaseDataList[0].SolventNameD;
                            }

                            elu.Set2A = settings.MobilePhaseDataList[1].SetVolumeA;
                            elu.Alarm2 = settings.MobilePhaseDataList[1].AlarmLevel;
                            elu.Name2A = settings.MobilePhaseDataList[1].SolventNameA;
                            if (_control.Config.ModuleConfigDataList[1].Valve_MobilePhaseMixingEnabled)
                            {
                                elu.Set2B = settings.MobilePhaseDataList[1].SetVolumeB;
                                elu.Set2C = settings.MobilePhaseDataList[1].SetVolumeC;
                                elu.Set2D = settings.MobilePhaseDataList[1].SetVolumeD;
                                elu.Name2B = settings.MobilePhaseDataList[1].SolventNameB;
                                elu.Name2C = settings.MobilePhaseDataList[1].SolventNameC;
                                elu.Name2D = settings.MobilePhaseDataList[1].SolventNameD;
                            }
                            break;

                        case 2:
                            elu.Set3A = settings.MobilePhaseDataList[0].SetVolumeA;
                            elu.Alarm3 = settings.MobilePhaseDataList[0].AlarmLevel;
                            elu.Name3A = settings.MobilePhaseDataList[0].SolventNameA;
                            if (_control.Config.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled)
                            {
                                elu.Set3B = settings.MobilePhaseDataList[0].SetVolumeB;
                                elu.Set3C = settings.MobilePhaseDataList[0].SetVolumeC;
                                elu.Set3D = settings.MobilePhaseDataList[0].SetVolumeD;
                                elu.Name3B = settings.MobilePhaseDataList[0].SolventNameB;
                                elu.Name3C = settings.MobilePhaseDataList[0].SolventNameC;
                                elu.Name3D = settings.MobilePhaseDataList[0].SolventNameD;
                            }

                            elu.Set4A = settings.MobilePhaseDataList[1].SetVolumeA;
                            elu.Alarm4 = settings.MobilePhaseDataList[1].AlarmLevel;
                            elu.Name4A = settings.MobilePhaseDataList[1].SolventNameA;
                            if (_control.Config.ModuleConfigDataList[1].Valve_MobilePhaseMixingEnabled)
                            {
                                elu.Set4B = settings.MobilePhaseDataList[1].SetVolumeB;
                                elu.Set4C = settings.MobilePhaseDataList[1].SetVolumeC;
                                elu.Set4D = settings.MobilePhaseDataList[1].SetVolumeD;
                                elu.Name4B = settings.MobilePhaseDataList[1].SolventNameB;
                                elu.Name4C = settings.MobilePhaseDataList[1].SolventNameC;
                                elu.Name4D = settings.MobilePhaseDataList[1].SolventNameD;
                            }
                            break;
                    }
                    break;

                // TGE always writes entries 0, 1 and 2 into slots 1, 2 and 3, whatever the port.
                // Slot 4 stays -1.
                case EnumComponentID.TGE:
                    elu.Set1A = settings.MobilePhaseDataList[0].SetVolumeA;
                    elu.Alarm1 = settings.MobilePhaseDataList[0].AlarmLevel;
                    elu.Name1A = settings.MobilePhaseDataList[0].SolventNameA;
                    if (_control.Config.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled)
                    {
                        elu.Set1B = settings.MobilePhaseDataList[0].SetVolumeB;
                        elu.Set1C = settings.MobilePhaseDataList[0].SetVolumeC;
                        elu.Set1D = settings.MobilePhaseDataList[0].SetVolumeD;
                        elu.Name1B = settings.MobilePhaseDataList[0].SolventNameB;
                        elu.Name1C = settings.MobilePhaseDataList[0].SolventNameC;
                        elu.Name1D = settings.MobilePhaseDataList[0].SolventNameD;
                    }
                    
                    elu.Set2A = settings.MobilePhaseDataList[1].SetVolumeA;
                    elu.Alarm2 = settings.MobilePhaseDataList[1].AlarmLevel;
                    elu.Name2A = settings.MobilePhaseDataList[1].SolventNameA;
                    if (_control.Config.ModuleConfigDataList[1].Valve_MobilePhaseMixingEnabled)
                    {
                        elu.Set2B = settings.MobilePhaseDataList[1].SetVolumeB;
                        elu.Set2C = settings.MobilePhaseDataList[1].SetVolumeC;
                        elu.Set2D = settings.MobilePhaseDataList[1].SetVolumeD;
                        elu.Name2B = settings.MobilePhaseDataList[1].SolventNameB;
                        elu.Name2C = settings.MobilePhaseDataList[1].SolventNameC;
                        elu.Name2D = settings.MobilePhaseDataList[1].SolventNameD;
                    }

                    elu.Set3A = settings.MobilePhaseDataList[2].SetVolumeA;
                    elu.Alarm3 = settings.MobilePhaseDataList[2].AlarmLevel;
                    elu.Name3A = settings.MobilePhaseDataList[2].SolventNameA;
                    if (_control.Config.ModuleConfigDataList[2].Valve_MobilePhaseMixingEnabled)
                    {
                        elu.Set3B = settings.MobilePhaseDataList[2].SetVolumeB;
                        elu.Set3C = settings.MobilePhaseDataList[2].SetVolumeC;
                        elu.Set3D = settings.MobilePhaseDataList[2].SetVolumeD;
                        elu.Name3B = settings.MobilePhaseDataList[2].SolventNameB;
                        elu.Name3C = settings.MobilePhaseDataList[2].SolventNameC;
                        elu.Name3D = settings.MobilePhaseDataList[2].SolventNameD;
                    }
                    break;

                // LPGE writes all four channels of slot 1 from entry 0 without checking a mixing
                // flag, matching the read side.
                case EnumComponentID.LPGE:
                    elu.Set1A = settings.MobilePhaseDataList[0].SetVolumeA;
                    elu.Set1B = settings.MobilePhaseDataList[0].SetVolumeB;
                    elu.Set1C = settings.MobilePhaseDataList[0].SetVolumeC;
                    elu.Set1D = settings.MobilePhaseDataList[0].SetVolumeD;
                    elu.Alarm1 = settings.MobilePhaseDataList[0].AlarmLevel;
                    elu.Name1A = settings.MobilePhaseDataList[0].SolventNameA;
                    elu.Name1B = settings.MobilePhaseDataList[0].SolventNameB;
                    elu.Name1C = settings.MobilePhaseDataList[0].SolventNameC;
                    elu.Name1D = settings.MobilePhaseDataList[0].SolventNameD;
                    break;
            }

            // The result is returned as-is. SetResourceProperty reports false as AccessDenied.
            var retval = _control.CbmConnection.SetEluCnf(elu);

            return retval;
        }

        /// <summary>
        /// Returns true only when the list is non-null, has exactly the count the write mapping
        /// indexes for the configured Type, and holds no null entries. This keeps the
        /// MobilePhaseDataList indexing in SetMobilePhaseSettings within bounds. For example, a TGE
        /// configuration with two entries returns false, which SetResourceProperty turns into
        /// InvalidValue.
        /// </summary>
        private bool ValidateMobilePhaseSettings(MobilePhaseSettings settings)
        {
            if (settings.MobilePhaseDataList == null)
            {
                return false;
            }
            int ExpectedCount;
            switch (_control.Config.Type)
            {
                case EnumComponentID.BGE:
                    ExpectedCount = 2;
                    break;

                case EnumComponentID.TGE:
                    ExpectedCount = 3;
                    break;

                // Covers ISO, LPGE and any other Type, each of which expects exactly one entry.
                default:
                    ExpectedCount = 1;
                    break;
            }
            if (settings.MobilePhaseDataList.Count != ExpectedCount)
            {
                return false;
            }
            // A null element (for example, from an empty XML element the serializer could not
            // fill) would otherwise be dereferenced during the write.
            foreach (MobilePhaseData item in settings.MobilePhaseDataList)
            {
                if (item == null)
                {
                    return false;
                }
            }

            return true;
        }

        #endregion
    }
}
