/*
 * Exposes the instrument's three-slot solvent configuration (R0 to R2) as a single read-write
 * string resource named MobilePhaseSettings through the UniversalControl resource interfaces. A
 * read takes the connection's Elu object, copies its R0 to R2 slots into a MobilePhaseSettings and
 * serializes that to XML. A write parses the XML back, checks its shape, overlays it on a copy of
 * Elu and sends it with SetEluCnf. The batch methods loop over the single-item methods and return
 * result arrays in input order, together with an overall success flag.
 */
using System;
using System.Collections.Generic;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    class SolventSettingResources : Calvetix.UniversalControl.ResourceInterfaces.IUCResourceDescriptions, Calvetix.UniversalControl.ResourceInterfaces.IUCResources
    {
        /// <summary>
        /// Source of CbmConnection. It is read again on every property access, so a connection that
        /// is null gives Unavailable at that moment.
        /// </summary>
        private ControlIF _control;

        #region IUCResourceDescriptions メンバ

        /// <summary>
        /// Only MobilePhaseSettings is known; any other ID yields null.
        /// </summary>
        public Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification GetResourceDescription(string ID)
        {
            switch (ID)
            {
                case "MobilePhaseSettings":
                    return RCPropertyDescription.CreateString(ID, "MobilePhaseSettings", Calvetix.UniversalControl.KeyValueIdentificationInterfaces.eKeyIdentificationAccessModeTypes.ReadWrite);
            }

            return null;
        }

        /// <summary>
        /// Returns the same one-entry array for any category string.
        /// </summary>
        public Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification[] GetResourceDescriptions(string strCategory)
        {
            var list = new List<Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification>()
            {
                RCPropertyDescription.CreateString("MobilePhaseSettings", "MobilePhaseSettings", Calvetix.UniversalControl.KeyValueIdentificationInterfaces.eKeyIdentificationAccessModeTypes.ReadWrite),
            };

            return list.ToArray();
        }

        /// <summary>
        /// Unknown IDs contribute null entries, so the result keeps one slot per input ID in input
        /// order. For example, {"MobilePhaseSettings", "X"} gives {description, null}.
        /// </summary>
        public Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification[] GetResourceDescriptions(string[] IDs)
        {
            var list = new List<Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification>();
            foreach (var id in IDs)
            {
                list.Add(GetResourceDescription(id));
            }

            return list.ToArray();
        }

        #endregion

        #region IUCResources メンバ

        /// <summary>
        /// Only checks that the ID is known and never looks at the connection. It can therefore
        /// report OK while GetResourceProperty returns Unavailable.
        /// </summary>
        public Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult CheckResource(string ID)
        {
            switch (ID)
            {
                case "MobilePhaseSettings":
                    return RCResourceResult.OK;
            }

            return RCResourceResult.UnknownID;
        }

        /// <summary>
        /// Checks every ID even after a failure. Returns false if any result is not OK; an empty
        /// IDs array yields true and an empty results array.
        /// </summary>
        public bool CheckResources(string[] IDs, out Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult[] results)
        {
            results = null;
            var ret = true;
            var list = new List<Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult>();

            foreach (var id in IDs)
            {
                var result = this.CheckResource(id);
                if (result.ResourceResult != Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.OK)
                {
                    ret = false;
                }

                list.Add(result);
            }

            results = list.ToArray();

            return ret;
        }

        /// <summary>
        /// No actions are handled, so every resource ID returns UnknownID with null output.
        /// </summary>
        public Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult ExecuteResourceAction(string resourceID, Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueCollection inParameters, out Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueCollection outParameters)
        {
            outParameters = null;
            return RCResourceResult.UnknownID;
        }

        /// <summary>
        /// values and results are parallel to IDs. A failed ID leaves null in its values slot, and
        /// the return value is true only if every ID came back OK.
        /// </summary>
        public bool GetResourceProperties(string[] IDs, out Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue[] values, out Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult[] results)
        {
            values = null;
            results = null;
            var ret = true;
            var valueList = new List<Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue>();
            var resultList = new List<Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult>();

            foreach (var id in IDs)
            {
                Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue value;
                var result = this.GetResourceProperty(id, out value);
                if (result.ResourceResult != Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.OK)
                {
                    ret = false;
                }

                valueList.Add(value);
                resultList.Add(result);
            }

            values = valueList.ToArray();
            results = resultList.ToArray();

            return ret;
        }

        /// <summary>
        /// Unknown ID gives UnknownID. A missing connection or missing Elu data gives Unavailable,
        /// and so does a serialization exception, in which case value is reset to null. Otherwise
        /// the result is OK and value holds the XML text.
        /// </summary>
        public Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult GetResourceProperty(string ID, out Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue value)
        {
            value = null;

            if (ID == "MobilePhaseSettings")
            {
                if (this._control.CbmConnection == null)
                {
                    return RCResourceResult.Unavailable;
                }

                var settings = this.GetMobilePhaseSettings();
                if (settings == null)
                {
                    return RCResourceResult.Unavailable;
                }

                value = DataFactory.CreateKeyValueString();
                value.ID = ID;
                var serializer = MobilePhaseSettings.Serializer;

                using (var swriter = new System.IO.StringWriter())
                {
                    try
                    {
                        serializer.Serialize(swriter, settings);
                        ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString)value).Value = swriter.ToString();
                    }
                    catch (Exception)
                    {
                        // Clears the partly built key value so a failed read hands back no value
                        // with an ID but no string.
                        value = null;
                        return RCResourceResult.Unavailable;
                    }
                }

                return RCResourceResult.OK;
            }

            return RCResourceResult.UnknownID;
        }

        /// <summary>
        /// Each value is written on its own through SetResourceProperty. Results stay in input
        /// order, and the return value is false if any write was not OK.
        /// </summary>
        public bool SetResourceProperties(Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult[] results)
        {
            var ret = true;
            var resultList = new List<Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult>();

            foreach (var val in values)
            {
                var result = this.SetResourceProperty(val);
                if (result.ResourceResult != Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.OK)
                {
                    ret = false;
                }

                resultList.Add(result);
            }

            results = resultList.ToArray();

            return ret;
        }

        /// <summary>
        /// Input checks come first. A non-string or empty value gives InvalidType; unparsable XML,
        /// a null result or a list that fails validation gives InvalidValue. Only then is the
        /// connection checked (Unavailable) and the write attempted (AccessDenied if SetEluCnf
        /// returns false). As a result, malformed input reports InvalidValue even while
        /// disconnected.
        /// </summary>
        public Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult SetResourceProperty(Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue value)
        {
            if (value.ID == "MobilePhaseSettings")
            {
                var valStr = value as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString;
                if (valStr == null || String.IsNullOrEmpty(valStr.Value))
                {
                    return RCResourceResult.InvalidType;
                }

                MobilePhaseSettings settings = null;
                var reader = new System.IO.StringReader(valStr.Value);
                var serializer = MobilePhaseSettings.Serializer;

                try
                {
                    // DTDs are prohibited and no resolver is set, so a document containing a DTD
                    // makes the reader throw and ends in the catch as InvalidValue.
                    var xmlSettings = new System.Xml.XmlReaderSettings();
                    xmlSettings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                    xmlSettings.XmlResolver = null;
                    using (var xmlReader = System.Xml.XmlReader.Create(reader, xmlSettings))
                    {
                        settings = (MobilePhaseSettings)serializer.Deserialize(xmlReader);
                    }
                }
                catch (Exception)
                {
                    return RCResourceResult.InvalidValue;
                }

                if (settings == null)
                {
                    return RCResourceResult.InvalidValue;
                }

                // Must pass before SetMobilePhaseSettings runs, because that method indexes
                // entries 0 to 2 directly.
                if (!this.ValidateMobilePhaseSettings(settings))
                {
                    return RCResourceResult.InvalidValue;
                }

                if (this._control.CbmConnection == null)
                {
                    return RCResourceResult.Unavailable;
                }

                if (!this.SetMobilePhaseSettings(settings))
                {
                    return RCResourceResult.AccessDenied;
                }

                return RCResourceResult.OK;
            }

            return RCResourceResult.UnknownID;
        }

        #endregion

        #region ConstructorとPrivateメソッド

        /// <summary>
        /// The property methods dereference _control.CbmConnection without a null check on
        /// _control, so control must be non-null.
        /// </summary>
        public SolventSettingResources(ControlIF control)
        {
            this._control = control;
        }

        /// <summary>
        /// Builds the entries in the fixed order R0, R1, R2 from the matching Set, Alarm and Name
        /// fields, so list index i always corresponds to slot Ri. Returns null when the connection
        /// has no Elu yet.
        /// </summary>
        private MobilePhaseSettings GetMobilePhaseSettings()
        {
            var elu = this._control.CbmConnection.Elu;
            if (elu == null)
            {
                return null;
            }

            var settings = new MobilePhaseSettings();

            var d1 = new MobilePhaseData();
            d1.SetVolume = elu.SetR0;
            d1.AlarmLevel = elu.AlarmR0;
            d1.SolventName = elu.NameR0;
            settings.MobilePhaseDataList.Add(d1);

            var d2 = new MobilePhaseData();
            d2.SetVolume = elu.SetR1;
            d2.AlarmLevel = elu.AlarmR1;
            d2.SolventName = elu.NameR1;
            settings.MobilePhaseDataList.Add(d2);

            var d3 = new MobilePhaseData();
            d3.SetVolume = elu.SetR2;
            d3.AlarmLevel = elu.AlarmR2;
            d3.SolventName = elu.NameR2;
            settings.MobilePhaseDataList.Add(d3);

            return settings;
        }

        /// <summary>
        /// Writes the three validated entries into slots R0 to R2. Its return value, taken from
        /// SetEluCnf, becomes OK or AccessDenied in SetResourceProperty.
        /// </summary>
        private bool SetMobilePhaseSettings(MobilePhaseSettings settings)
        {
            CbmNet.LELU elu;

            // Edits go to the object returned by Clone, not to the connection's cached Elu. When
            // nothing is cached, a new LELU supplies the values of every field not assigned below.
            var cachedElu = this._control.CbmConnection.Elu;
            if (cachedElu == null)
            {
                elu = new CbmNet.LELU();
            }
            else
            {
                elu = cachedElu.Clone();
            }

            // On every write the code page is set to 65001 and all sixteen fields from Set1A to
            // Set4D are set to -1, whatever the source object held.
            elu.CodePage = 65001;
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

            // Index i goes to slot Ri, mirroring GetMobilePhaseSettings, so settings that are read
            // and written back unchanged land in the same slots.
            elu.SetR0 = settings.MobilePhaseDataList[0].SetVolume;
            elu.AlarmR0 = settings.MobilePhaseDataList[0].AlarmLevel;
            elu.NameR0 = settings.MobilePhaseDataList[0].SolventName;
            elu.SetR1 = settings.MobilePhaseDataList[1].SetVolume;
            elu.AlarmR1 = settings.MobilePhaseDataList[1].AlarmLevel;
            elu.NameR1 = settings.MobilePhaseDataList[1].SolventName;
            elu.SetR2 = settings.MobilePhaseDataList[2].SetVolume;
            elu.AlarmR2 = settings.MobilePhaseDataList[2].AlarmLevel;
            elu.NameR2 = settings.MobilePhaseDataList[2].SolventName;

            return this._control.CbmConnection.SetEluCnf(elu);
        }

        /// <summary>
        /// Checks shape only: a non-null list of exactly three non-null entries. For example, two
        /// entries, or three with one null, are rejected. The volume, alarm and name values pass
        /// through unchecked.
        /// </summary>
        private bool ValidateMobilePhaseSettings(MobilePhaseSettings settings)
        {
            if (settings.MobilePhaseDataList == null)
            {
                return false;
            }

            if (settings.MobilePhaseDataList.Count != 3)
            {
                return false;
            }

            foreach (var data in settings.MobilePhaseDataList)
            {
                if (data == null)
                {
                    return false;
                }
            }

            return true;
        }


        #endregion
    }
}
