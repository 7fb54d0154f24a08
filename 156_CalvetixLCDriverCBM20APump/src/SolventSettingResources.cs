/*
 * Exposes one read-write resource, "MobilePhaseSettings", whose value is the solvent setup of the
 * pump's ELU data carried as an XML string. Reading goes GetResourceProperty →
 * GetMobilePhaseSettings, which copies ELU channel fields into one, two or three MobilePhaseData
 * entries chosen by the configured component type and port, and then serializes the result with
 * MobilePhaseSettings.Serializer. Writing goes SetResourceProperty → deserialize →
 * ValidateMobilePhaseSettings → SetMobilePhaseSettings, which fills a copy of the ELU data with
 * the same channel mapping and sends it with SetEluCnf. Every device access goes through the
 * shared _control, whose CbmConnection is checked for null first. The plural methods call the
 * single-ID versions in order and combine their results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.LCBase;
using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// Solvent Setting Resource implementation
    /// </summary>
    class SolventSettingResources : IUCResourceDescriptions, IUCResources
    {
        /// <summary>
        /// Supplies the connection (CbmConnection) and the configuration (Config.Type and
        /// ModuleConfigDataList) read by every get and set path. It is assigned only in the
        /// constructor.
        /// </summary>
        private ControlIF _control;

        /// <summary>
        /// Resource description access
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public IUCKeyIdentification GetResourceDescription(string ID)
        {
            // Only the ID "MobilePhaseSettings" is recognised; a C# string switch on any other
            // value, null included, falls through to the null return below.
            switch (ID)
            {
                case "MobilePhaseSettings":
                    // The settings are described as a string because they travel as serialized XML
                    // text in both directions.
                    return UCPropertyDescription.CreateString(ID, "MobilePhaseSettings", Calvetix.UniversalControl.KeyValueIdentificationInterfaces.eKeyIdentificationAccessModeTypes.ReadWrite);
            }

            // An unknown ID yields null rather than an error result, so callers must test the
            // description for null.
            return null;
        }

        /// <summary>
        /// Resource description access
        /// </summary>
        /// <param name="strCategory"></param>
        /// <returns></returns>
        public IUCKeyIdentification[] GetResourceDescriptions(string strCategory)
        {
            // strCategory is not read: every category returns the same single description, built
            // the same way as in GetResourceDescription.
            return new List<IUCKeyIdentification>()
            {
                UCPropertyDescription.CreateString("MobilePhaseSettings", "MobilePhaseSettings", Calvetix.UniversalControl.KeyValueIdentificationInterfaces.eKeyIdentificationAccessModeTypes.ReadWrite)
            }.ToArray();
        }

        /// <summary>
        /// Resource description access
        /// </summary>
        /// <param name="IDs"></param>
        /// <returns></returns>
        public IUCKeyIdentification[] GetResourceDescriptions(string[] IDs)
        {
            // One entry per requested ID, in the same order, so the array lines up with IDs; an
            // unknown ID leaves a null at its index, for example {"MobilePhaseSettings", "X"}
            // gives {description, null}.
            var ret = new List<IUCKeyIdentification>();

            // Each ID goes through GetResourceDescription, so the single and batch lookups always
            // agree.
            foreach (string id in IDs)
            {
                ret.Add(GetResourceDescription(id));
            }

            return ret.ToArray();
        }

        /// <summary>
        /// Resource method
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public IUCResourceResult CheckResource(string ID)
        {
            // Only the ID is checked here; the connection is not, so this reports OK even when
            // GetResourceProperty would return Unavailable.
            switch (ID)
            {
                case "MobilePhaseSettings":
                    return UCResourceResult.OK;
            }

            return UCResourceResult.UnknownID;
        }

        /// <summary>
        /// Resource method
        /// </summary>
        /// <param name="IDs"></param>
        /// <param name="results"></param>
        /// <returns></returns>
        public bool CheckResources(string[] IDs, out IUCResourceResult[] results)
        {
            // The out array is set to null first and replaced once the loop has finished.
            results = null;
            // Starts true and only ever changes to false, so the return value is the AND over all
            // IDs.
            bool success = true;
            var list = new List<IUCResourceResult>();

            // Every ID is checked even after a failure, so results always has one entry per ID;
            // for {"MobilePhaseSettings", "X"} it holds {OK, UnknownID} and the method returns
            // false.
            foreach (string id in IDs)
            {
                IUCResourceResult ret = CheckResource(id);
                // Any result other than OK counts as failure, the Unavailable and UnknownID cases
                // included.
                if (ret.ResourceResult != EResourceResult.OK)
                    success = false;

                list.Add(ret);
            }
            // The list order matches IDs, so results[i] belongs to IDs[i].
            results = list.ToArray();
            return success;
        }

        /// <summary>
        /// Resource method
        /// </summary>
        /// <param name="resourceID"></param>
        /// <param name="inParameters"></param>
        /// <param name="outParameters"></param>
        /// <returns></returns>
        public IUCResourceResult ExecuteResourceAction(string resourceID, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters)
        {
            // No actions are defined for this resource, so every call clears the out parameters
            // and reports UnknownID, even for "MobilePhaseSettings".
            outParameters = null;
    
            return UCResourceResult.UnknownID;
        }

        /// <summary>
        /// Resource property access
        /// </summary>
        /// <param name="IDs"></param>
        /// <param name="values"></param>
        /// <param name="results"></param>
        /// <returns></returns>
        public bool GetResourceProperties(string[] IDs, out IUCKeyValue[] values, out IUCResourceResult[] results)
        {
            // Both out arrays start as null and are filled only after the loop.
            values = null;
            results = null;
            bool success = true;
            var listValue = new List<IUCKeyValue>();
            var listResult = new List<IUCResourceResult>();

            // Values and results are collected side by side, so values[i] and results[i] both
            // belong to IDs[i].
            foreach (string id in IDs)
            {
                IUCKeyValue value;
                // GetResourceProperty leaves value null on any failure, so failed IDs show up as
                // null entries in values.
                IUCResourceResult ret = GetResourceProperty(id, out value);

                // One non-OK result makes the method return false, but the remaining IDs are still
                // read.
                if (ret.ResourceResult != EResourceResult.OK)
                    success = false;

                listValue.Add(value);
                listResult.Add(ret);
            }
            // Both arrays have exactly IDs.Length entries.
            values = listValue.ToArray();
            results = listResult.ToArray();
            return success;
        }

        /// <summary>
        /// Resource property access
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public IUCResourceResult GetResourceProperty(string ID, out IUCKeyValue value)
        {
            // Cleared first so that every early return below hands back null instead of a
            // half-built value.
            value = null;

            switch (ID)
            {
                case "MobilePhaseSettings":
                    // The connection must exist before GetMobilePhaseSettings runs, because that
                    // method reads the ELU data through it.
                    if (_control.CbmConnection == null)
                        return UCResourceResult.Unavailable;

                    // Null here means the connection holds no ELU data yet; that case is reported
                    // as Unavailable as well.
                    MobilePhaseSettings items = GetMobilePhaseSettings();
                    if (items == null)
                        return UCResourceResult.Unavailable;

                    // The key value is created before serialization and is set back to null in the
                    // catch, so the caller never receives an empty string value.
                    value = DataFactory.CreateKeyValueString();
                    value.ID = ID;

                    //用于序列化的 XmlSerializer 对象实例
                    XmlSerializer serializer = MobilePhaseSettings.Serializer;

                    //读取序列化的xml到这个StringWriter对象实例中，以便read
                    using (StringWriter sw = new StringWriter())
                    {
                        // Any serialization exception becomes Unavailable rather than escaping to
                        // the caller.
                        try
                        {
                            //读取最终的xml字符串
                            serializer.Serialize(sw, items);
                            ((IUCKeyValueString)value).Value = sw.ToString();
                        }
                        catch (Exception)
                        {
                            value = null;
                            return UCResourceResult.Unavailable;
                        }
                    }
                    // Reached only after the XML text has been stored in value.
                    return UCResourceResult.OK;
            }

            // Every ID other than "MobilePhaseSettings" ends here with value still null.
            return UCResourceResult.UnknownID;
        }

        /// <summary>
        /// Resource property access
        /// </summary>
        /// <param name="values"></param>
        /// <param name="rollbackOnUnavailableProperties"></param>
        /// <param name="results"></param>
        /// <returns></returns>
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results)
        {
            // Each value is applied on its own in array order through SetResourceProperty;
            // rollbackOnUnavailableProperties is not consulted, so a failed entry leaves earlier
            // writes in place.
            bool success = true;
            var list = new List<IUCResourceResult>();

            // Every value is processed even after a failure, so results has one entry per value.
            foreach (var keyValue in values)
            {
                IUCResourceResult ret = SetResourceProperty(keyValue);
                // Any non-OK result turns the overall return value to false.
                if (ret.ResourceResult != EResourceResult.OK)
                    success = false;

                list.Add(ret);
            }

            // results[i] is the outcome for values[i].
            results = list.ToArray();
            return success;
        }

        /// <summary>
        /// Resource property access
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public IUCResourceResult SetResourceProperty(IUCKeyValue value)
        {
            // The ID of the incoming key value picks the resource; unknown IDs return UnknownID
            // without touching the device.
            switch (value.ID)
            {
                case "MobilePhaseSettings":
                    // The value must be a string key value holding non-empty XML; any other type,
                    // or an empty string, is rejected as InvalidType before parsing starts.
                    IUCKeyValueString strValue = value as IUCKeyValueString;
                    if (strValue == null || string.IsNullOrEmpty(strValue.Value))
                        return UCResourceResult.InvalidType;

                    MobilePhaseSettings setting = null;
                    // The XML text is read from memory through this reader and the same serializer
                    // that GetResourceProperty writes with.
                    StringReader sr = new StringReader(strValue.Value);

                    //用于反序列化的 Serializer 对象实例
                    XmlSerializer serializer = MobilePhaseSettings.Serializer;

                    try
                    {
                        // The reader prohibits DTDs and has no resolver, so a document containing
                        // a DTD throws and is reported below as InvalidValue.
                        setting = (MobilePhaseSettings)serializer.Deserialize(XmlReader.Create(sr, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }));
                    }
                    catch (Exception)
                    {
                        // Malformed XML, and XML that does not map to MobilePhaseSettings, both
                        // end here.
                        return UCResourceResult.InvalidValue;
                    }

                    // A null result from deserialization is treated like a parse failure.
                    if (setting == null)
                        return UCResourceResult.InvalidValue;

                    // Validation runs before the connection check, so badly shaped input reports
                    // InvalidValue even while disconnected.
                    if (!ValidateMobilePhaseSettings(setting))
                    {
                        return UCResourceResult.InvalidValue;
                    }

                    // Checked just before the write, because SetMobilePhaseSettings reads the ELU
                    // data through the connection.
                    if (_control.CbmConnection == null)
                        return UCResourceResult.Unavailable;

                    // A false result from the device write (SetEluCnf) is reported as
                    // AccessDenied.
                    if (!SetMobilePhaseSettings(setting))
                    {
                        return UCResourceResult.AccessDenied;
                    }
                    // OK means the parsed, validated settings were accepted by SetEluCnf.
                    return UCResourceResult.OK;
            }
            // Any ID other than "MobilePhaseSettings" ends here.
            return UCResourceResult.UnknownID;
        }

        /// <summary>
        /// Constructor for SolventSettingResources
        /// </summary>
        /// <param name="control">Control</param>
        public SolventSettingResources(ControlIF control)
        {
            // Only the reference is stored; connection and configuration are read from it on each
            // call, so later changes to them are seen.
            _control = control;
        }

        /// <summary>
        /// Get MobilePhaseSettings
        /// </summary>
        /// <returns>MobilePhaseSettings</returns>
        private MobilePhaseSettings GetMobilePhaseSettings()
        {
            //ELU settings
            LELU elu = (_control.CbmConnection as ICbmConnection_CBM20A).Elu;

            // No ELU data yet: the caller turns this null into Unavailable.
            if (elu == null)
                return null;

            // Entries are appended in channel order below; for a type not handled by the switch,
            // the settings come back with no entries added.
            MobilePhaseSettings ret = new MobilePhaseSettings();

            // The component type fixes how many entries are built (ISO, LPGE and BINPUMP one, BGE
            // two, TGE three), the same counts ValidateMobilePhaseSettings demands on the write
            // path.
            switch (_control.Config.Type)
            {
                // One entry, taken from the ELU channel that the first module's port number
                // selects.
                case EnumComponentID.ISO:
                    {
                        MobilePhaseData mpd = new MobilePhaseData();
                        // Port numbers 0–3 select ELU channels 1–4; any other number still adds an
                        // entry, but with no ELU fields copied into it.
                        switch (_control.Config.ModuleConfigDataList[0].ModulePortNumber)
                        {
                            //Port#1
                            case 0:
                                // The A volume, alarm level and A name are always copied for the
                                // selected channel.
                                mpd.SetVolumeA = elu.Set1A;
                                mpd.AlarmLevel = elu.Alarm1;
                                mpd.SolventNameA = elu.Name1A;

                                // The B–D volumes and names are copied only when mixing is enabled
                                // on the first module; otherwise they keep whatever a new
                                // MobilePhaseData holds.
                                if (_control.Config.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled)
                                {
                                    mpd.SetVolumeB = elu.Set1B;
                                    mpd.SetVolumeC = elu.Set1C;
                                    mpd.SetVolumeD = elu.Set1D;
                                    mpd.SolventNameB = elu.Name1B;
                                    mpd.SolventNameC = elu.Name1C;
                                    mpd.SolventNameD = elu.Name1D;
                                }
                                break;

                            //Port#2
                            case 1:
                                mpd.SetVolumeA = elu.Set2A;
                                mpd.AlarmLevel = elu.Alarm2;
                                mpd.SolventNameA = elu.Name2A;

                                if (_control.Config.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled)
                                {
                                    mpd.SetVolumeB = elu.Set2B;
                                    mpd.SetVolumeC = elu.Set2C;
                                    mpd.SetVolumeD = elu.Set2D;
                                    mpd.SolventNameB = elu.Name2B;
                                    mpd.SolventNameC = elu.Name2C;
                                    mpd.SolventNameD = elu.Name2D;
                                }
                                break;

                            //Port#3
                            case 2:
                                mpd.SetVolumeA = elu.Set3A;
                                mpd.AlarmLevel = elu.Alarm3;
                                mpd.SolventNameA = elu.Name3A;

                                if (_control.Config.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled)
                                {
                                    mpd.SetVolumeB = elu.Set3B;
                                    mpd.SetVolumeC = elu.Set3C;
                                    mpd.SetVolumeD = elu.Set3D;
                                    mpd.SolventNameB = elu.Name3B;
                                    mpd.SolventNameC = elu.Name3C;
                                    mpd.SolventNameD = elu.Name3D;
                                }
                                break;

                            //Port#4
                            case 3:
                                mpd.SetVolumeA = elu.Set4A;
                                mpd.AlarmLevel = elu.Alarm4;
                                mpd.SolventNameA = elu.Name4A;

                                if (_control.Config.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled)
                                {
                                    mpd.SetVolumeB = elu.Set4B;
                                    mpd.SetVolumeC = elu.Set4C;
                                    mpd.SetVolumeD = elu.Set4D;
                                    mpd.SolventNameB = elu.Name4B;
                                    mpd.SolventNameC = elu.Name4C;
                                    mpd.SolventNameD = elu.Name4D;
                                }
                                break;

                        }
                        // The entry is added even when the port number matched no case.
                        ret.MobilePhaseDataList.Add(mpd);
                    }
                    break;

                // Two entries from a pair of neighbouring ELU channels: port 0 selects channels 1
                // and 2, port 2 selects channels 3 and 4.
                case EnumComponentID.BGE:
                    {
                        MobilePhaseData a_mpd = new MobilePhaseData();
                        MobilePhaseData b_mpd = new MobilePhaseData();
                        // Only ports 0 and 2 are handled; for port 1 or 3 both entries are added
                        // with nothing copied into them.
                        switch (_control.Config.ModuleConfigDataList[0].ModulePortNumber)
                        {
                            //Port#1-2
                            case 0:
                                // The first entry takes the lower channel of the pair and follows
                                // module 0's mixing flag.
                                a_mpd.SetVolumeA = elu.Set1A;
                                a_mpd.AlarmLevel = elu.Alarm1;
                                a_mpd.SolventNameA = elu.Name1A;

                                if (_control.Config.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled)
                                {
                                    a_mpd.SetVolumeB = elu.Set1B;
                                    a_mpd.SetVolumeC = elu.Set1C;
                                    a_mpd.SetVolumeD = elu.Set1D;
                                    a_mpd.SolventNameB = elu.Name1B;
                                    a_mpd.SolventNameC = elu.Name1C;
                                    a_mpd.SolventNameD = elu.Name1D;
                                }

                                // The second entry takes the higher channel and follows module 1's
                                // mixing flag. Example: port 2, mixing on for module 0 and off for
                                // module 1, fills entry 0 with Set3A–Set3D and Name3A–Name3D, but
                                // entry 1 only with Set4A, Alarm4 and Name4A.
                                b_mpd.SetVolumeA = elu.Set2A;
                                b_mpd.AlarmLevel = elu.Alarm2;
                                b_mpd.SolventNameA = elu.Name2A;

                                // Reads ModuleConfigDataList[1], so a BGE configuration needs at
                                // least two module entries.
                                if (_control.Config.ModuleConfigDataList[1].Valve_MobilePhaseMixingEnabled)
                                {
                                    b_mpd.SetVolumeB = elu.Set2B;
                                    b_mpd.SetVolumeC = elu.Set2C;
                                    b_mpd.SetVolumeD = elu.Set2D;
                                    b_mpd.SolventNameB = elu.Name2B;
                                    b_mpd.SolventNameC = elu.Name2C;
                                    b_mpd.SolventNameD = elu.Name2D;
                                }
                                break;

                            //Port#3-4
                            case 2:
                                a_mpd.SetVolumeA = elu.Set3A;
                                a_mpd.AlarmLevel = elu.Alarm3;
                                a_mpd.SolventNameA = elu.Name3A;

                                if (_control.Config.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled)
                                {
                                    a_mpd.SetVolumeB = elu.Set3B;
                                    a_mpd.SetVolumeC = elu.Set3C;
                                    a_mpd.SetVolumeD = elu.Set3D;
                                    a_mpd.SolventNameB = elu.Name3B;
                                    a_mpd.SolventNameC = elu.Name3C;
                                    a_mpd.SolventNameD = elu.Name3D;
                                }

                                b_mpd.SetVolumeA = elu.Set4A;
                                b_mpd.AlarmLevel = elu.Alarm4;
                                b_mpd.SolventNameA = elu.Name4A;

                                if (_control.Config.ModuleConfigDataList[1].Valve_MobilePhaseMixingEnabled)
                                {
                                    b_mpd.SetVolumeB = elu.Set4B;
                                    b_mpd.SetVolumeC = elu.Set4C;
                                    b_mpd.SetVolumeD = elu.Set4D;
                                    b_mpd.SolventNameB = elu.Name4B;
                                    b_mpd.SolventNameC = elu.Name4C;
                                    b_mpd.SolventNameD = elu.Name4D;
                                }
                                break;

                        }
                        // Order matters: index 0 is the lower channel and index 1 the higher one,
                        // and SetMobilePhaseSettings writes them back by the same indices.
                        ret.MobilePhaseDataList.Add(a_mpd);
                        ret.MobilePhaseDataList.Add(b_mpd);
                    }
                    break;

                // Three entries from ELU channels 1, 2 and 3 whatever the port number, each
                // following the mixing flag of the module at the same index.
                case EnumComponentID.TGE:
                    {
                        MobilePhaseData a_mpd = new MobilePhaseData();
                        MobilePhaseData b_mpd = new MobilePhaseData();
                        MobilePhaseData c_mpd = new MobilePhaseData();

                        //Port#1
                        a_mpd.SetVolumeA = elu.Set1A;
                        a_mpd.AlarmLevel = elu.Alarm1;
                        a_mpd.SolventNameA = elu.Name1A;

                        // Module 0's mixing flag decides whether channel 1's B–D volumes and names
                        // are copied.
                        if (_control.Config.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled)
                        {
                            a_mpd.SetVolumeB = elu.Set1B;
                            a_mpd.SetVolumeC = elu.Set1C;
                            a_mpd.SetVolumeD = elu.Set1D;
                            a_mpd.SolventNameB = elu.Name1B;
                            a_mpd.SolventNameC = elu.Name1C;
                            a_mpd.SolventNameD = elu.Name1D;
                        }

                        //Port#2
                        b_mpd.SetVolumeA = elu.Set2A;
                        b_mpd.AlarmLevel = elu.Alarm2;
                        b_mpd.SolventNameA = elu.Name2A;

                        // Module 1's flag governs channel 2.
                        if (_control.Config.ModuleConfigDataList[1].Valve_MobilePhaseMixingEnabled)
                        {
                            b_mpd.SetVolumeB = elu.Set2B;
                            b_mpd.SetVolumeC = elu.Set2C;
                            b_mpd.SetVolumeD = elu.Set2D;
                            b_mpd.SolventNameB = elu.Name2B;
                            b_mpd.SolventNameC = elu.Name2C;
                            b_mpd.SolventNameD = elu.Name2D;
                        }

                        //Port#3
                        c_mpd.SetVolumeA = elu.Set3A;
                        c_mpd.AlarmLevel = elu.Alarm3;
                        c_mpd.SolventNameA = elu.Name3A;

                        // Module 2's flag governs channel 3, so a TGE configuration needs at least
                        // three module entries.
                        if (_control.Config.ModuleConfigDataList[2].Valve_MobilePhaseMixingEnabled)
                        {
                            c_mpd.SetVolumeB = elu.Set3B;
                            c_mpd.SetVolumeC = elu.Set3C;
                            c_mpd.SetVolumeD = elu.Set3D;
                            c_mpd.SolventNameB = elu.Name3B;
                            c_mpd.SolventNameC = elu.Name3C;
                            c_mpd.SolventNameD = elu.Name3D;
                        }
                        // The list order 0, 1, 2 matches channels 1, 2, 3 and the indices
                        // SetMobilePhaseSettings reads.
                        ret.MobilePhaseDataList.Add(a_mpd);
                        ret.MobilePhaseDataList.Add(b_mpd);
                        ret.MobilePhaseDataList.Add(c_mpd);
                    }
                    break;

                // One entry from ELU channel 1 with all four volumes and names, whatever the port
                // number or mixing flag.
                case EnumComponentID.LPGE:
                    // Port#1-4
                    MobilePhaseData lpgu = new MobilePhaseData();
                    lpgu.SetVolumeA = elu.Set1A;
                    lpgu.SetVolumeB = elu.Set1B;
                    lpgu.SetVolumeC = elu.Set1C;
                    lpgu.SetVolumeD = elu.Set1D;
                    lpgu.AlarmLevel = elu.Alarm1;
                    lpgu.SolventNameA = elu.Name1A;
                    lpgu.SolventNameB = elu.Name1B;
                    lpgu.SolventNameC = elu.Name1C;
                    lpgu.SolventNameD = elu.Name1D;
                    // Channels 2–4 of the ELU data are not read for this type.
                    ret.MobilePhaseDataList.Add(lpgu);
                    break;

                // One entry from the channel that the port number selects, with only the A and B
                // volumes and names; C and D are not copied and no mixing flag is checked.
                case EnumComponentID.BINPUMP:
                    {
                        MobilePhaseData iso = new MobilePhaseData();

                        // Port numbers 0–3 select ELU channels 1–4; any other number adds an entry
                        // with nothing copied.
                        switch (_control.Config.ModuleConfigDataList[0].ModulePortNumber)
                        {
                            //Port#1
                            case 0:
                                iso.SetVolumeA = elu.Set1A;
                                iso.SetVolumeB = elu.Set1B;
                                iso.AlarmLevel = elu.Alarm1;
                                iso.SolventNameA = elu.Name1A;
                                iso.SolventNameB = elu.Name1B;
                                break;

                            //Port#2
                            case 1:
                                iso.SetVolumeA = elu.Set2A;
                                iso.SetVolumeB = elu.Set2B;
                                iso.AlarmLevel = elu.Alarm2;
                                iso.SolventNameA = elu.Name2A;
                                iso.SolventNameB = elu.Name2B;
                                break;

                            //Port#3
                            case 2:
                                iso.SetVolumeA = elu.Set3A;
                                iso.SetVolumeB = elu.Set3B;
                                iso.AlarmLevel = elu.Alarm3;
                                iso.SolventNameA = elu.Name3A;
                                iso.SolventNameB = elu.Name3B;
                                break;

                            //Port#4
                            case 3:
                                iso.SetVolumeA = elu.Set4A;
                                iso.SetVolumeB = elu.Set4B;
                                iso.AlarmLevel = elu.Alarm4;
                                iso.SolventNameA = elu.Name4A;
                                iso.SolventNameB = elu.Name4B;
                                break;

                        }
                        // Added even when the port number matched no case.
                        ret.MobilePhaseDataList.Add(iso);
                    }
                    break;

            }

            // The list order here is the order the XML carries and the order the write path
            // expects.
            return ret;

        }

        /// <summary>
        /// Set MobilePhaseSettings
        /// </summary>
        /// <param name="settings">MobilePhaseSettings</param>
        /// <returns></returns>
        private bool SetMobilePhaseSettings(MobilePhaseSettings settings)
        {
            LELU elu;

            // The connection is only non-null here because SetResourceProperty checks it just
            // before calling this method.
            ICbmConnection_CBM20A cbmCon = _control.CbmConnection as ICbmConnection_CBM20A;

            // Work is done on a clone of the current ELU data, or on a new LELU when there is
            // none, so every field not assigned below keeps the value of that starting object when
            // it is sent.
            LELU cbmElu = cbmCon.Elu;
            if (cbmElu == null)
                elu = new LELU();
            else
                elu = cbmElu.Clone();

            // The code page is set to 65001 on every write, whatever the starting object held.
            elu.CodePage = 65001;
            // Every Set field, channels 1–4 A–D and R0–R2, is reset to -1 before the switch, so
            // only the volumes for the configured channels are sent with real values. Example: ISO
            // on port 1 without mixing assigns only Set2A; Set2B–Set2D are sent as -1, while
            // Name2B–Name2D keep their cloned values.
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

            // This switch mirrors GetMobilePhaseSettings, mapping list indices to the same ELU
            // channels; the index reads depend on ValidateMobilePhaseSettings having checked the
            // entry count for the type.
            switch (_control.Config.Type)
            {
                case EnumComponentID.ISO:
                    // The first module's port number picks which channel gets entry 0; any other
                    // port number writes nothing, so all volumes go out as -1.
                    switch (_control.Config.ModuleConfigDataList[0].ModulePortNumber)
                    {
                        //Port#1
                        case 0:
                            elu.Set1A = settings.MobilePhaseDataList[0].SetVolumeA;
                            elu.Alarm1 = settings.MobilePhaseDataList[0].AlarmLevel;
                            elu.Name1A = settings.MobilePhaseDataList[0].SolventNameA;

                            // The B–D volumes and names are written only with mixing enabled on
                            // module 0; otherwise the B–D volumes stay at -1 and the names stay as
                            // cloned.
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

                        //Port#2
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

                        //Port#3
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

                        //Port#4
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
                    // Port 0 writes entries 0 and 1 to channels 1 and 2, and port 2 writes them to
                    // channels 3 and 4; ports 1 and 3 write no volumes.
                    switch (_control.Config.ModuleConfigDataList[0].ModulePortNumber)
                    {
                        //Port#1-2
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

                            // Entry 1's B–D fields follow module 1's mixing flag, just as on the
                            // read path.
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

                        //Port#3-4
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

                            // Module 1's flag again decides the B–D fields of the second channel
                            // in the pair.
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

                // Entries 0, 1 and 2 go to channels 1, 2 and 3 regardless of port; channel 4's
                // volumes stay at -1.
                case EnumComponentID.TGE:
                    //Port#1
                    elu.Set1A = settings.MobilePhaseDataList[0].SetVolumeA;
                    elu.Alarm1 = settings.MobilePhaseDataList[0].AlarmLevel;
                    elu.Name1A = settings.MobilePhaseDataList[0].SolventNameA;

                    // Each channel's B–D fields follow the mixing flag of the module with the same
                    // index.
                    if (_control.Config.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled)
                    {
                        elu.Set1B = settings.MobilePhaseDataList[0].SetVolumeB;
                        elu.Set1C = settings.MobilePhaseDataList[0].SetVolumeC;
                        elu.Set1D = settings.MobilePhaseDataList[0].SetVolumeD;
                        elu.Name1B = settings.MobilePhaseDataList[0].SolventNameB;
                        elu.Name1C = settings.MobilePhaseDataList[0].SolventNameC;
                        elu.Name1D = settings.MobilePhaseDataList[0].SolventNameD;

                    }

                    //Port#2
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

                    //Port#3
                    elu.Set3A = settings.MobilePhaseDataList[2].SetVolumeA;
                    elu.Alarm3 = settings.MobilePhaseDataList[2].AlarmLevel;
                    elu.Name3A = settings.MobilePhaseDataList[2].SolventNameA;

                    // Reads ModuleConfigDataList[2], so this path needs three module entries as
                    // well as three settings entries.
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
                // All four volumes and names of entry 0 go to channel 1 with no mixing check;
                // channels 2–4 stay at -1.
                case EnumComponentID.LPGE:
                    // Port#1-4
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

                // Only the A and B volumes, alarm and names go to the channel that the port number
                // selects; the C and D volumes stay at -1.
                case EnumComponentID.BINPUMP:
                    switch (_control.Config.ModuleConfigDataList[0].ModulePortNumber)
                    {
                        //Port#1
                        case 0:
                            elu.Set1A = settings.MobilePhaseDataList[0].SetVolumeA;
                            elu.Set1B = settings.MobilePhaseDataList[0].SetVolumeB;
                            elu.Alarm1 = settings.MobilePhaseDataList[0].AlarmLevel;
                            elu.Name1A = settings.MobilePhaseDataList[0].SolventNameA;
                            elu.Name1B = settings.MobilePhaseDataList[0].SolventNameB;
                            break;

                        //Port#2
                        case 1:
                            elu.Set2A = settings.MobilePhaseDataList[0].SetVolumeA;
                            elu.Set2B = settings.MobilePhaseDataList[0].SetVolumeB;
                            elu.Alarm2 = settings.MobilePhaseDataList[0].AlarmLevel;
                            elu.Name2A = settings.MobilePhaseDataList[0].SolventNameA;
                            elu.Name2B = settings.MobilePhaseDataList[0].SolventNameB;
                            break;

                        //Port#3
                        case 2:
                            elu.Set3A = settings.MobilePhaseDataList[0].SetVolumeA;
                            elu.Set3B = settings.MobilePhaseDataList[0].SetVolumeB;
                            elu.Alarm3 = settings.MobilePhaseDataList[0].AlarmLevel;
                            elu.Name3A = settings.MobilePhaseDataList[0].SolventNameA;
                            elu.Name3B = settings.MobilePhaseDataList[0].SolventNameB;
                            break;

                        //Port#4
                        case 3:
                            elu.Set4A = settings.MobilePhaseDataList[0].SetVolumeA;
                            elu.Set4B = settings.MobilePhaseDataList[0].SetVolumeB;
                            elu.Alarm4 = settings.MobilePhaseDataList[0].AlarmLevel;
                            elu.Name4A = settings.MobilePhaseDataList[0].SolventNameA;
                            elu.Name4B = settings.MobilePhaseDataList[0].SolventNameB;
                            break;

                    }
                    break;

            }

            // The device's answer decides the outcome: false becomes AccessDenied in
            // SetResourceProperty.
            return cbmCon.SetEluCnf(elu);

        }

        /// <summary>
        /// Validate Mobile Phase Settings
        /// </summary>
        /// <param name="settings">MobilePhaseSettings</param>
        /// <returns></returns>
        private bool ValidateMobilePhaseSettings(MobilePhaseSettings settings)
        {
            // A missing list fails validation, which the caller reports as InvalidValue.
            if (settings.MobilePhaseDataList == null)
                return false;

            int itemCount;
            // The expected entry count per component type matches what GetMobilePhaseSettings
            // produces and the indices SetMobilePhaseSettings reads.
            switch (_control.Config.Type)
            {
                case EnumComponentID.BGE:
                    itemCount = 2;
                    break;
                case EnumComponentID.TGE:
                    itemCount = 3;
                    break;
                // ISO, LPGE, BINPUMP and any other type expect exactly one entry.
                default:
                    itemCount = 1;
                    break;
            }

            // The count must match exactly: for example TGE with two entries, or ISO with two, is
            // rejected rather than trimmed or padded.
            if (settings.MobilePhaseDataList.Count != itemCount)
                return false;

            // Null entries are rejected because SetMobilePhaseSettings reads properties from each
            // entry it indexes.
            foreach (var data in settings.MobilePhaseDataList)
            {
                if (data == null)
                    return false;
            }

            // Only the structure is checked; volumes, alarm levels and solvent names are passed to
            // the device as given.
            return true;
        }

    }
}
