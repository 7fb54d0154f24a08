/*
 * Exposes one read-write string resource, "MobilePhaseSettings", through the Universal Control
 * resource interfaces; it carries the solvent settings of three reservoirs as XML text. A read
 * calls the CBM connection's GetSilElu, copies its R0, R1 and R2 fields into a MobilePhaseSettings
 * object and serializes that object with the shared MobilePhaseSettings.Serializer. A write
 * deserializes the XML, checks that it holds exactly three entries and sends them back through
 * SetSilElu. The batch methods loop over the single-item methods and return arrays that line up
 * with their input. Both the read path and the write path check the connection for null before
 * they use it.
 */
using System;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    /// UC Resources for Mobile phase setting
    /// </summary>
    internal class SolventSettingResources : IUCResourceDescriptions, IUCResources
    {
        #region private field
        /// <summary>
        /// The CbmConnection is read from this object on each call, so the next request sees a
        /// connection that appears or drops between calls.
        /// </summary>
        private ControlIF _control;
        #endregion

        #region Implementation of IUCResourceDescriptions

        /// <summary>
        /// Get Resource description.
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public IUCKeyIdentification GetResourceDescription(string ID)
        {
            // Any other ID returns null rather than throwing, and
            // GetResourceDescriptions(string[]) passes such nulls into its result.
            switch (ID)
            {
                case "MobilePhaseSettings" :
                    return UCPropertyDescription.CreateString(
                        ID,
                        "MobilePhaseSettings",
                        eKeyIdentificationAccessModeTypes.ReadWrite
                        );
            }
            return null;
        }

        /// <summary>
        /// Get Resource description with category
        /// </summary>
        /// <param name="strCategory"></param>
        /// <returns></returns>
        public IUCKeyIdentification[] GetResourceDescriptions(string strCategory)
        {
            // 我々はカテゴリをサポートしません
            return new List<IUCKeyIdentification>()
            {
                UCPropertyDescription.CreateString(
                "MobilePhaseSettings",
                "MobilePhaseSettings",
                eKeyIdentificationAccessModeTypes.ReadWrite
                )
            }.ToArray();
        }

        /// <summary>
        /// Get Resource description with IDs
        /// </summary>
        /// <param name="IDs"></param>
        /// <returns></returns>
        public IUCKeyIdentification[] GetResourceDescriptions(string[] IDs)
        {
            List<IUCKeyIdentification> descriptions = new List<IUCKeyIdentification>();
            // The array has one entry per requested ID in the same order, with null at each
            // position whose ID is not MobilePhaseSettings.
            foreach (string id in IDs)
                descriptions.Add(GetResourceDescription(id));

            return descriptions.ToArray();
        }
        #endregion

        #region Implementation of IUCResources

        /// <summary>
        /// Check resource
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public IUCResourceResult CheckResource(string ID)
        {
            switch (ID)
            {
                case "MobilePhaseSettings":
                    return UCResourceResult.OK;
                default:
                    // Every ID except MobilePhaseSettings ends up here, and so does a null ID,
                    // because a C# string switch sends null to default.
                    return UCResourceResult.UnknownID;
            }
        }

        /// <summary>
        /// Check resources
        /// </summary>
        /// <param name="IDs"></param>
        /// <param name="results"></param>
        /// <returns></returns>
        public bool CheckResources(string[] IDs, out IUCResourceResult[] results)
        {
            results = null;

            // Every ID is checked even after a failure; the method returns false if any single
            // result was not OK, and results keeps the same positions as IDs.
            bool succeeded = true;

            var resultList = new List<IUCResourceResult>();

            foreach(string id in IDs)
            {
                var result = this.CheckResource(id);
                if (result.ResourceResult != EResourceResult.OK)
                    succeeded = false;
                resultList.Add(result);
            }

            results = resultList.ToArray();

            return succeeded;
        }

        /// <summary>
        /// Execute resource
        /// </summary>
        /// <param name="resourceID"></param>
        /// <param name="inParameters"></param>
        /// <param name="outParameters"></param>
        /// <returns></returns>
        public IUCResourceResult ExecuteResourceAction(string resourceID, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters)
        {
            // No actions are defined for this resource, so every action ID is reported as unknown
            // with no output.
            outParameters = null;
            return UCResourceResult.UnknownID;

        }

        /// <summary>
        /// Get resource properties
        /// </summary>
        /// <param name="IDs"></param>
        /// <param name="values"></param>
        /// <param name="results"></param>
        /// <returns></returns>
        public bool GetResourceProperties(string[] IDs, out IUCKeyValue[] values, out IUCResourceResult[] results)
        {
            values = null;
            results = null;

            bool succeeded = true;

            var valueList = new List<IUCKeyValue>();
            var resultList = new List<IUCResourceResult>();

            // Each ID adds one entry to both lists at the same index, including a null value
            // beside a failed result, so callers can pair values with results by position.
            foreach (string id in IDs)
            {
                IUCKeyValue value;
                var result = this.GetResourceProperty(id, out value);
                if (result.ResourceResult != EResourceResult.OK)
                    succeeded = false;
                valueList.Add(value);
                resultList.Add(result);
            }

            values = valueList.ToArray();
            results = resultList.ToArray();

            return succeeded;
        }

        /// <summary>
        /// Get resource property
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public IUCResourceResult GetResourceProperty(string ID, out IUCKeyValue value)
        {
            value = null;

            switch (ID)
            {
                case "MobilePhaseSettings":
                    // This check comes before GetMobilePhaseSettings, which dereferences the
                    // connection without testing it.
                    if (this._control.CbmConnection == null)
                        return UCResourceResult.Unavailable;

                    MobilePhaseSettings settings = GetMobilePhaseSettings();
                    // Null here means the device returned no SilElu data.
                    if (settings == null)
                        return UCResourceResult.Unavailable;

                    // The XML travels as a plain string key value whose ID echoes the requested
                    // ID.
                    value = DataFactory.CreateKeyValueString();
                    value.ID = ID;
                    XmlSerializer serializer = MobilePhaseSettings.Serializer;

                    using (StringWriter sw = new StringWriter())
                    {
                        try
                        {
                            serializer.Serialize(sw, settings);
                            ((IUCKeyValueString)value).Value = sw.ToString();
                        }
                        catch (Exception)
                        {
                            // Clearing the value here means a failed read always pairs Unavailable
                            // with a null value.
                            value = null;
                            return UCResourceResult.Unavailable;
                        }
                    }

                    return UCResourceResult.OK;
            }
            return UCResourceResult.UnknownID;
        }
        
        /// <summary>
        /// Set resource properties
        /// </summary>
        /// <param name="values"></param>
        /// <param name="rollbackOnUnavailableProperties"></param>
        /// <param name="results"></param>
        /// <returns></returns>
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results)
        {
            // Each value is written on its own in input order, and processing continues after a
            // failure; the method returns false if any result is not OK.
            bool succeeded = true;
            var resultList = new List<IUCResourceResult>();

            foreach (IUCKeyValue value in values)
            {
                var result = this.SetResourceProperty(value);
                if (result.ResourceResult != EResourceResult.OK)
                    succeeded = false;
                resultList.Add(result);
            }

            results = resultList.ToArray();

            return succeeded;
        }

        /// <summary>
        /// Set resource property
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public IUCResourceResult SetResourceProperty(IUCKeyValue value)
        {
            switch (value.ID)
            {
                case "MobilePhaseSettings":
                    IUCKeyValueString v = value as IUCKeyValueString;
                    // Anything that is not a non-empty string value is rejected as the wrong type
                    // before any parsing.
                    if (v == null || string.IsNullOrEmpty(v.Value))
                        return UCResourceResult.InvalidType;

                    MobilePhaseSettings settings = null;
                    StringReader sr = new StringReader(v.Value);

                    XmlSerializer serializer = MobilePhaseSettings.Serializer;

                    // データまでUC側で期待している構造と異なる場合はfalseで返却する
                    try
                    {
                        // DTD processing is prohibited and no resolver is set, so the reader
                        // neither expands entity declarations nor fetches external resources while
                        // parsing.
                        XmlReaderSettings readerSettings = new XmlReaderSettings()
                        {
                            DtdProcessing = DtdProcessing.Prohibit,
                            XmlResolver = null,
                        };
                        using (XmlReader xr = XmlReader.Create(sr, readerSettings))
                        {
                            settings = serializer.Deserialize(xr) as MobilePhaseSettings;
                        }
                    }
                    catch (Exception)
                    {
                        // 見ようによってはInvalidTypeと考えられるけど、値の中身がおかしかったものとして。
                        return UCResourceResult.InvalidValue;
                    }
                    
                    // This covers a deserialization that yields no MobilePhaseSettings object.
                    if (settings == null)
                        return UCResourceResult.InvalidValue;

                    // Validation runs before the connection check, so malformed settings give
                    // InvalidValue even while the device is disconnected.
                    if (!this.ValidateMobilePhaseSettings(settings))
                        return UCResourceResult.InvalidValue;

                    if (this._control.CbmConnection == null)
                        return UCResourceResult.Unavailable;

                    // A false return from SetSilElu becomes AccessDenied, which keeps a refused
                    // write distinct from a missing connection (Unavailable).
                    if (!this.SetMobilePhaseSettings(settings))
                        return UCResourceResult.AccessDenied;

                    return UCResourceResult.OK;
            }
            return UCResourceResult.UnknownID;
        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="control"></param>
        public SolventSettingResources(ControlIF control)
        {
            this._control = control;
        }

        /// <summary>
        /// Get Mobile phase settings
        /// </summary>
        private MobilePhaseSettings GetMobilePhaseSettings()
        {
            // This method is called only after GetResourceProperty has checked CbmConnection for
            // null.
            SilElu data = this._control.CbmConnection.GetSilElu();
            if (data == null)
                return null;

            // The collection initializer adds to the list that MobilePhaseSettings already holds
            // instead of assigning a new one. List indexes 0, 1 and 2 take the device's R0, R1 and
            // R2 fields, the same order SetMobilePhaseSettings uses to write them back.
            MobilePhaseSettings settings = new MobilePhaseSettings()
            {
                MobilePhaseDataList =
                {
                    new MobilePhaseData()
                    {
                        SetVolume = data.SetR0,
                        AlarmLevel = data.AlarmR0,
                        SolventName = data.NameR0,
                    },
                    new MobilePhaseData()
                    {
                        SetVolume = data.SetR1,
                        AlarmLevel = data.AlarmR1,
                        SolventName = data.NameR1,
                    },
                    new MobilePhaseData()
                    {
                        SetVolume = data.SetR2,
                        AlarmLevel = data.AlarmR2,
                        SolventName = data.NameR2,
                    }
                }
            };
            return settings;
        }

        /// <summary>
        /// Set MobilePhaseSettings
        /// </summary>
        /// <param name="settings"></param>
        private bool SetMobilePhaseSettings(MobilePhaseSettings settings)
        {
            // Indexes 0 to 2 stay in range because ValidateMobilePhaseSettings has already
            // required exactly three non-null entries; entry i goes to the Ri fields, mirroring
            // GetMobilePhaseSettings.
            SilElu data = new SilElu()
            {
                SetR0 = settings.MobilePhaseDataList[0].SetVolume,
                AlarmR0 = settings.MobilePhaseDataList[0].AlarmLevel,
                NameR0 = settings.MobilePhaseDataList[0].SolventName,
                
                SetR1 = settings.MobilePhaseDataList[1].SetVolume,
                AlarmR1 = settings.MobilePhaseDataList[1].AlarmLevel,
                NameR1 = settings.MobilePhaseDataList[1].SolventName,

                SetR2 = settings.MobilePhaseDataList[2].SetVolume,
                AlarmR2 = settings.MobilePhaseDataList[2].AlarmLevel,
                NameR2 = settings.MobilePhaseDataList[2].SolventName,
            };
            
            // The connection's result is returned unchanged, and SetResourceProperty maps false to
            // AccessDenied.
            bool result = _control.CbmConnection.SetSilElu(data);

            return result;
        }

        /// <summary>
        /// Validate MobilePhaseSettings
        /// </summary>
        /// <param name="settings"></param>
        private bool ValidateMobilePhaseSettings(MobilePhaseSettings settings)
        {
            // Exactly three non-null entries are required, matching the three reservoirs that
            // SilElu carries; a list of two entries, or one with a null slot, is refused.
            if (settings.MobilePhaseDataList == null)
                return false;

            if (settings.MobilePhaseDataList.Count != 3)
                return false;

            foreach (MobilePhaseData d in settings.MobilePhaseDataList)
            {
                if (d == null)
                    return false;
            }

            return true;
        }
    }
}
