/*
 * Holds a GC configuration together with an optional extension sampler configuration (HS20 or
 * HS10) and a flag for whether that sampler is in use, and converts the pair to and from one
 * combined XML document. GetXml and GetDefaultXml wrap each part's XML text in an element with
 * Using and XML children under a single root. The CreateChanged overloads and
 * CreateChangedByAutoConfigXML read input back and return a new combined object instead of
 * reassigning this one's fields. The extension ID stored in the GC configuration decides which
 * sampler element or key is read, and the four-argument constructor links the two configurations
 * to each other when the sampler supports it.
 */
using Calvetix.GCUCDriverDomain;
using Calvetix.GCDriver.SupportedDevices;

namespace Calvetix.GCDriver.GC2030HSS
{
    public class CombinedConfigData : ICombinedConfigData
    {
        #region fields
        /// <summary>
        /// Null after the GC-only constructor; GetDefaultXml, GetCombinedConfigModuleInfoList and
        /// Validate check for that, while GetXml and GetConfigXML read it only when _usingHS is
        /// true.
        /// </summary>
        private IConfigData _hssConfig;
        private GCDriver.GC2030Config.GCZConfigData _gcConfig;
        /// <summary>
        /// Not read by any logic here; it is passed unchanged into every combined object that the
        /// Create methods return.
        /// </summary>
        private EDllID _gcDeviceID = EDllID.GCZ;
        /// <summary>
        /// Child element names used inside each GC, HS20 and HS10 element of the combined XML:
        /// Using holds a boolean and XML holds that part's own XML text.
        /// </summary>
        private readonly string ID_USING = "Using";
        private readonly string ID_XML = "XML";
        /// <summary>
        /// False after the GC-only constructor. It selects the GC-only output of GetXml and decides
        /// whether the sampler is listed by GetCombinedConfigModuleInfoList or returned by
        /// GetConfigXML.
        /// </summary>
        private bool _usingHS = true;
        #endregion

        #region constructor
        /// <summary>
        /// GC-only form: there is no sampler configuration, and the sampler is marked as not in
        /// use.
        /// </summary>
        public CombinedConfigData(EDllID gcDeviceID, GCDriver.GC2030Config.GCZConfigData gcConfig)
        {
            _gcDeviceID = gcDeviceID;        
            _gcConfig = gcConfig;
            _usingHS = false;
        }

        /// <summary>
        /// When the sampler configuration implements IExtensionConfigData, each side is told about
        /// the other: the sampler receives the GC's association key and the GC stores the sampler.
        /// Other IConfigData types, and a null hssConfig (the cast then yields null), are stored
        /// without this link.
        /// </summary>
        public CombinedConfigData(EDllID gcDeviceID, GCDriver.GC2030Config.GCZConfigData gcConfig, IConfigData hssConfig, bool usingHS)
        {
            _gcDeviceID = gcDeviceID;
            _gcConfig = gcConfig;
            _hssConfig = hssConfig;
            _usingHS = usingHS;
            var extConfigData = _hssConfig as GCDriver.GCDriverExtension.IExtensionConfigData;
            if (extConfigData != null)
            {
                extConfigData.SetAssociatedGC(gcConfig.GetAssociationGCKey());
                _gcConfig.SetAssociatedHSS(extConfigData);
            }
        }
        #endregion

        #region public method

        public string GetHSSConfigXML()
        {
            return _hssConfig.GetXmlValue();
        }

        public string GetGCConfigXML()
        {
            return _gcConfig.GetXmlValue();
        }

        public bool IsUsingUSS()
        {
            return _usingHS;
        }

        /// <summary>
        /// Compares exact runtime types, so a subclass of HS20ConfigData or HS10ConfigData is not
        /// matched. Any other type yields an empty string, which GetXml and GetDefaultXml handle as
        /// an unrecognised sampler.
        /// </summary>
        private string GetHSSTagName()
        {
            string tagName = string.Empty;

            if (_hssConfig.GetType() == typeof(GCDriver.HS20Config.HS20ConfigData))
            {
                tagName = IDDefinitions.HS20_XML_ID;
            }
            else if (_hssConfig.GetType() == typeof(GCDriver.HS10Config.HS10ConfigData))
            {
                tagName = IDDefinitions.HS10_XML_ID;
            }

            return tagName;
        }

        /// <summary>
        /// The root element named by COMBINED_XML_ID holds a GC element and, unless the sampler is
        /// out of use, an HS20 element and an HS10 element. The GC element's Using is always true.
        /// Each part's XML is added as text content, so XElement escapes it instead of nesting it
        /// as markup.
        /// </summary>
        public string GetXml()
        {
            string gcXML = _gcConfig.GetXmlValue();
            var gcXElement = new System.Xml.Linq.XElement(IDDefinitions.GC_XML_ID,
                                                            new System.Xml.Linq.XElement(ID_USING, true),
                                                            new System.Xml.Linq.XElement(ID_XML, gcXML)
                                                          );

            // GC-only case: the root holds just the GC element, with no HS20 or HS10 elements.
            if (_usingHS == false)
            {
                var combinedXElement = new System.Xml.Linq.XElement(IDDefinitions.COMBINED_XML_ID, gcXElement);
                // XDocument.ToString does not write the declaration, so the returned text starts
                // at the root element.
                var document = new System.Xml.Linq.XDocument(new System.Xml.Linq.XDeclaration("1.0", "utf-8", "true"), combinedXElement);

                return document.ToString();
            }
            string hssXML = _hssConfig.GetXmlValue();
            string tagName = GetHSSTagName();


            System.Xml.Linq.XElement hs20XElement, hs10XElement;
            // Both sampler elements are always written, so the layout stays fixed. The matched
            // element carries the real XML and _usingHS, which is true at this point because the
            // false case returned above. The other element carries Using false and empty XML.
            // Example: an HS10 sampler gives HS20 with Using false and empty XML, and HS10 with
            // Using true and its XML.
            if (IDDefinitions.HS20_XML_ID.Equals(tagName) == true)
            {
                hs20XElement = new System.Xml.Linq.XElement(IDDefinitions.HS20_XML_ID,
                                                                new System.Xml.Linq.XElement(ID_USING, _usingHS),
                                                                new System.Xml.Linq.XElement(ID_XML, hssXML)
                                                            );
                hs10XElement = new System.Xml.Linq.XElement(IDDefinitions.HS10_XML_ID,
                                                                new System.Xml.Linq.XElement(ID_USING, false),
                                                                new System.Xml.Linq.XElement(ID_XML, string.Empty)
                                                            );
            }
            else if (IDDefinitions.HS10_XML_ID.Equals(tagName) == true)
            {
                hs20XElement = new System.Xml.Linq.XElement(IDDefinitions.HS20_XML_ID,
                                                                new System.Xml.Linq.XElement(ID_USING, false),
                                                                new System.Xml.Linq.XElement(ID_XML, string.Empty)
                                                            );
                hs10XElement = new System.Xml.Linq.XElement(IDDefinitions.HS10_XML_ID,
                                                                new System.Xml.Linq.XElement(ID_USING, _usingHS),
                                                                new System.Xml.Linq.XElement(ID_XML, hssXML)
                                                            );
            }
            else
            {
                // Unrecognised sampler type: both elements are written as unused and empty.
                hs20XElement  = new System.Xml.Linq.XElement(IDDefinitions.HS20_XML_ID,
                                                                new System.Xml.Linq.XElement(ID_USING, false),
                                                                new System.Xml.Linq.XElement(ID_XML, string.Empty)
                                                            );
                hs10XElement = new System.Xml.Linq.XElement(IDDefinitions.HS10_XML_ID,
                                                                new System.Xml.Linq.XElement(ID_USING, false),
                                                                new System.Xml.Linq.XElement(ID_XML, string.Empty)
                                                            );

            }

            var rootXElement = new System.Xml.Linq.XElement(IDDefinitions.COMBINED_XML_ID,
                                                            gcXElement,
                                                            hs20XElement,
                                                            hs10XElement
                                                            );
                                                                                                       
            var document2 = new System.Xml.Linq.XDocument(new System.Xml.Linq.XDeclaration("1.0", "utf-8", "true"), rootXElement);
            return document2.ToString();
        }

        /// <summary>
        /// Builds the same layout as GetXml from each part's default XML, with two differences. It
        /// returns an empty string when there is no sampler configuration. It ignores _usingHS and
        /// marks the matched sampler element Using true.
        /// </summary>
        public string GetDefaultXml()
        {
            var gcXML = _gcConfig.GetDefaultXmlValue();

            var gcXElement = new System.Xml.Linq.XElement(IDDefinitions.GC_XML_ID,
                                                            new System.Xml.Linq.XElement(ID_USING, true),
                                                            new System.Xml.Linq.XElement(ID_XML, gcXML)
                                                          );

            // The GC element built above is dropped in this case, so a GC-only object produces no
            // default document at all.
            if (_hssConfig == null)
            {
                return string.Empty;
            }

            string hssXML = _hssConfig.GetDefaultXmlValue();
            System.Xml.Linq.XElement hs20XElement, hs10XElement;
            string tagName = GetHSSTagName();

            if (IDDefinitions.HS20_XML_ID.Equals(tagName) == true)
            {
                hs20XElement = new System.Xml.Linq.XElement(IDDefinitions.HS20_XML_ID,
                                                                new System.Xml.Linq.XElement(ID_USING, true),
                                                                new System.Xml.Linq.XElement(ID_XML, hssXML)
                                                            );
                hs10XElement = new System.Xml.Linq.XElement(IDDefinitions.HS10_XML_ID,
                                                                new System.Xml.Linq.XElement(ID_USING, false),
                                                                new System.Xml.Linq.XElement(ID_XML, string.Empty)
                                                            );
            }
            else if (IDDefinitions.HS10_XML_ID.Equals(tagName) == true)
            {
                hs20XElement = new System.Xml.Linq.XElement(IDDefinitions.HS20_XML_ID,
                                                                new System.Xml.Linq.XElement(ID_USING, false),
                                                                new System.Xml.Linq.XElement(ID_XML, string.Empty)
                                                            );
                hs10XElement = new System.Xml.Linq.XElement(IDDefinitions.HS10_XML_ID,
                                                                new System.Xml.Linq.XElement(ID_USING, true),
                                                                new System.Xml.Linq.XElement(ID_XML, hssXML)
                                                            );
            }
            else
            {
                hs20XElement = new System.Xml.Linq.XElement(IDDefinitions.HS20_XML_ID,
                                                                new System.Xml.Linq.XElement(ID_USING, false),
                                                                new System.Xml.Linq.XElement(ID_XML, string.Empty)
                                                            );
                hs10XElement = new System.Xml.Linq.XElement(IDDefinitions.HS10_XML_ID,
                                                                new System.Xml.Linq.XElement(ID_USING, false),
                                                                new System.Xml.Linq.XElement(ID_XML, string.Empty)
                                                            );
            }

            var rootXElement = new System.Xml.Linq.XElement(IDDefinitions.COMBINED_XML_ID,
                                                            gcXElement,
                                                            hs20XElement,
                                                            hs10XElement
                                                            );

            var document2 = new System.Xml.Linq.XDocument(new System.Xml.Linq.XDeclaration("1.0", "utf-8", "true"), rootXElement);
            return document2.ToString();
        }

        /// <summary>
        /// The sampler type follows the extension ID recorded in the given GC configuration, and a
        /// fresh default instance is created. Any other ID returns null.
        /// </summary>
        private IConfigData CreateHSSConfig(GCDriver.GC2030Config.GCZConfigData gcConfig)
        {
            if (gcConfig.Modules.GCAutoSamplers.ExtHSS.ExtensionID.GetEnumValue() == EDllID.HS20)
            {
                return new GCDriver.HS20Config.HS20ConfigData(true);//USS
            }
            else if (gcConfig.Modules.GCAutoSamplers.ExtHSS.ExtensionID.GetEnumValue() == EDllID.HS10)
            {
                return new GCDriver.HS10Config.HS10ConfigData();//HS-10
            }
            return null;
        }

        /// <summary>
        /// Reads a combined XML string in the layout GetXml writes. Each missing piece falls back
        /// to the corresponding current value instead of failing, although XElement.Parse throws on
        /// malformed text. The GC part is rebuilt first because its extension ID decides which
        /// sampler element is looked up, and the other sampler element is ignored.
        /// </summary>
        public ICombinedConfigData CreateChanged(string xmlValue)
        {
            var document = System.Xml.Linq.XElement.Parse(xmlValue);
            var gcXElement = document.Element(IDDefinitions.GC_XML_ID);
            // No GC element: the result is a copy holding the current parts and flag.
            if (gcXElement == null)
            {
                return new CombinedConfigData(_gcDeviceID, _gcConfig, _hssConfig, _usingHS);
            }

            var gcXmlValue = gcXElement.Element(ID_XML);
            if (gcXmlValue == null)
            {
                return new CombinedConfigData(_gcDeviceID, _gcConfig, _hssConfig, _usingHS);
            }

            // The GC text fills a new object, so the current _gcConfig is not modified.
            var gcConfig = new GCDriver.GC2030Config.GCZConfigData();
            gcConfig.UpdateByXML(gcXmlValue.Value);

            System.Xml.Linq.XElement hssElement = null;
            if (gcConfig.Modules.GCAutoSamplers.ExtHSS.ExtensionID.GetEnumValue() == EDllID.HS20)
            {
                hssElement = document.Element(IDDefinitions.HS20_XML_ID);
            }
            else if (gcConfig.Modules.GCAutoSamplers.ExtHSS.ExtensionID.GetEnumValue() == EDllID.HS10)
            {
                hssElement = document.Element(IDDefinitions.HS10_XML_ID);
            }

            // The sampler element for the new extension ID is absent, or the ID names neither
            // type: the new GC is paired with the old sampler configuration and flag.
            if (hssElement == null)
            {
                return new CombinedConfigData(_gcDeviceID, gcConfig, _hssConfig, _usingHS);
            }

            System.Xml.Linq.XElement hssXmlValue = hssElement.Element(ID_XML);
            if (hssXmlValue == null)
            {
                return new CombinedConfigData(_gcDeviceID, gcConfig, _hssConfig, _usingHS);
            }

            // A fresh sampler configuration of the new model reads the XML; the current one is
            // left as it is.
            var newHSSConfig = CreateHSSConfig(gcConfig);
            if (newHSSConfig == null)
            {
                return new CombinedConfigData(_gcDeviceID, gcConfig);                
            }

            var hssConfig = newHSSConfig.CreateChangedByXML(hssXmlValue.Value) as IConfigData;
            // If CreateChangedByXML returns null or something that is not IConfigData, the fresh
            // default sampler is used in place of the current one.
            if (hssConfig == null)
            {
                return new CombinedConfigData(_gcDeviceID, gcConfig, newHSSConfig, _usingHS);
            }

            var usingHSElement = hssElement.Element(ID_USING);
            if (usingHSElement == null)
            {
                return new CombinedConfigData(_gcDeviceID, gcConfig, hssConfig, _usingHS);
            }

            // bool.TryParse accepts true or false in any letter case. Text such as "1" fails, and
            // the current flag is then kept.
            bool using_HS;
            if (bool.TryParse(usingHSElement.Value, out using_HS) == true)
            {
                return new CombinedConfigData(_gcDeviceID, gcConfig, hssConfig, using_HS);
            }

            return new CombinedConfigData(_gcDeviceID, gcConfig, hssConfig, _usingHS);
        }

        /// <summary>
        /// Builds a combined configuration from auto-configuration text. The GC part is read into a
        /// new object, and the GC's extension line is set to Line1 or NotInLine according to
        /// usingHS. The sampler part is rebuilt by CreateHssConfigData from its own text.
        /// </summary>
        public ICombinedConfigData CreateChangedByAutoConfigXML(string autoConfigXML)
        {
            var gcHSCombinedAutoConfigData = new GCHSCombinedAutoConfigData(autoConfigXML);
            bool existHSSinL1 = gcHSCombinedAutoConfigData.UseHSS();
            string gcAotoConfigXML = gcHSCombinedAutoConfigData.GetGCAutoConfigXML();
            // Without GC auto-config text, the current parts are kept but marked not in use.
            if (string.IsNullOrEmpty(gcAotoConfigXML) == true)
            {
                return new CombinedConfigData(_gcDeviceID, _gcConfig, _hssConfig, false);
            }

            var newGCConfig = new GCDriver.GC2030Config.GCZConfigData();
            newGCConfig.UpdateByXML(gcHSCombinedAutoConfigData.GetGCAutoConfigXML());

            bool existAOCinL1 = newGCConfig.Modules.GCAutoSamplers.AOCExists(Calvetix.GCDriver.GC2030Definitions.ELineNo.Line1);
            bool usingHS = existHSSinL1 && !existAOCinL1;
            Calvetix.GCDriver.GC2030Definitions.ELineNo lineNo = (usingHS == true) ? GCDriver.GC2030Definitions.ELineNo.Line1 : GCDriver.GC2030Definitions.ELineNo.NotInLine;

            newGCConfig.Modules.GCAutoSamplers.ExtHSS.LineNo.UpdateByEnum(lineNo);

            string changedHssAutoConfigXML = gcHSCombinedAutoConfigData.GetHSSAutoConfigXML();
            // No sampler text, or an unknown sampler root element below, keeps the previous
            // sampler configuration with the flag false.
            if (string.IsNullOrEmpty(changedHssAutoConfigXML) == true)
            {
                return new CombinedConfigData(_gcDeviceID, newGCConfig, _hssConfig, false);
            }
                        
            var newHssConfig = CreateHssConfigData(changedHssAutoConfigXML, usingHS);
            if (newHssConfig == null)
            {
                return new CombinedConfigData(_gcDeviceID, newGCConfig, _hssConfig, false);
            }

            return new CombinedConfigData(_gcDeviceID, newGCConfig, newHssConfig, existHSSinL1);

        }

        /// <summary>
        /// The sampler type is chosen from the root element's local name, not from the GC's
        /// extension ID. The flag is written into UsingHS after the XML is applied, so it overrides
        /// any value in the text. Any other root name returns null.
        /// </summary>
        private IConfigData CreateHssConfigData(string hssAutoConfigXML, bool initialExistHSSinL1)
        {
            var document = System.Xml.Linq.XElement.Parse(hssAutoConfigXML);
            string tagName = document.Name.LocalName;
            if (tagName == GCDriver.HS20Config.HS20ConfigData.CONFIG_DATA_ID)
            {
                var hs20Config = new GCDriver.HS20Config.HS20ConfigData(true);
                hs20Config.UpdateByXML(hssAutoConfigXML);
                hs20Config.UsingHS.UpdateByBoolValue(initialExistHSSinL1);

                return hs20Config;
            }
            else if (tagName == GCDriver.HS10Config.HS10ConfigData.CONFIG_DATA_ID)
            {
                var hs10Config = new GCDriver.HS10Config.HS10ConfigData();
                hs10Config.UpdateByXML(hssAutoConfigXML);
                hs10Config.UsingHS.UpdateByBoolValue(initialExistHSSinL1);

                return hs10Config;
            }

            return null;

        }

        /// <summary>
        /// The GC entry is always first. A sampler entry follows only when the sampler is in use
        /// and present. Its ID comes from GetID: the HS20 ID maps to the HS20 auto-config ID, and
        /// anything else maps to the HS10 one.
        /// </summary>
        public System.Collections.Generic.List<Calvetix.UniversalControl.DataInterfaces.IUCCombinedConfigModuleInfo> GetCombinedConfigModuleInfoList()
        {
            var list = new System.Collections.Generic.List<Calvetix.UniversalControl.DataInterfaces.IUCCombinedConfigModuleInfo>();

            var info1 = new GCUCInformation.UCCombinedConfigModuleInfo(IDDefinitions.GC_AUTOCONFIG_ID, _gcConfig.GetXmlValue());
            list.Add(info1);

            if ((_usingHS == true) && (_hssConfig != null))
            {
                string id = (_hssConfig.GetID().Equals(GCDriver.HS20Config.HS20ConfigData.CONFIG_DATA_ID) == true) ?
                            IDDefinitions.HS20_AUTOCONFIG_ID : IDDefinitions.HS10_AUTOCONFIG_ID;
                var info2 = new GCUCInformation.UCCombinedConfigModuleInfo(id, _hssConfig.GetXmlValue());
                list.Add(info2);
            }

            return list;
        }

        /// <summary>
        /// Takes per-part XML keyed by the same IDs used as element names in GetXml. A missing GC
        /// key reuses the current _gcConfig object itself. The sampler key looked up follows that
        /// GC's extension ID. Unlike the string overload, the new sampler is derived from the
        /// current _hssConfig, so its type does not change.
        /// </summary>
        public ICombinedConfigData CreateChanged(System.Collections.Generic.Dictionary<string, string> idXMLTable)
        {
            string gcXml;
            bool ret = idXMLTable.TryGetValue(IDDefinitions.GC_XML_ID, out gcXml);
            var gcConfig = new GCDriver.GC2030Config.GCZConfigData();

            if (ret == true)
            {
                gcConfig.UpdateByXML(gcXml);
            }
            else
            {
                gcConfig = _gcConfig;
            }


            string hssXml = null;
            bool hssRet = false;
            if (gcConfig.Modules.GCAutoSamplers.ExtHSS.ExtensionID.GetEnumValue() == EDllID.HS20)
            {
                hssRet = idXMLTable.TryGetValue(IDDefinitions.HS20_XML_ID, out hssXml);
            }
            else if (gcConfig.Modules.GCAutoSamplers.ExtHSS.ExtensionID.GetEnumValue() == EDllID.HS10)
            {
                hssRet = idXMLTable.TryGetValue(IDDefinitions.HS10_XML_ID, out hssXml);
            }
            // When no sampler text is found, or it cannot be applied, the current sampler is kept
            // and the flag is set to false. Otherwise the current flag carries over.
            if (hssRet == false)
            {
                return new CombinedConfigData(_gcDeviceID, gcConfig, _hssConfig, false);
            }

            var hssConfig = _hssConfig.CreateChangedByXML(hssXml) as IConfigData;
            if (hssConfig == null)
            {
                return new CombinedConfigData(_gcDeviceID, gcConfig, _hssConfig, false);
            }

            return new CombinedConfigData(_gcDeviceID, gcConfig, hssConfig, _usingHS);
        }

        /// <summary>
        /// Either sampler ID returns the current sampler's XML, whether that sampler is HS20 or
        /// HS10. The result is empty when the sampler is not in use or the ID is unknown.
        /// </summary>
        public string GetConfigXML(string id)
        {
            if (id == IDDefinitions.GC_XML_ID)
            {
                return _gcConfig.GetXmlValue();
            }
            else if (id == IDDefinitions.HS20_XML_ID || id == IDDefinitions.HS10_XML_ID)
            {
                if (_usingHS == true)
                {
                    return _hssConfig.GetXmlValue();
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// A GC failure returns first, with its message. When the GC passes, the sampler's result
        /// and message decide the outcome, and that check runs even when _usingHS is false. A
        /// GC-only object yields true with an empty message.
        /// </summary>
        public bool Validate(out string message)
        {
            var result = _gcConfig.Validate();
            if (result.GetResult() == false)
            {
                message = result.GetMessage();
                return false;
            }

            if (_hssConfig != null)
            {
                var result2 = _hssConfig.Validate();
                message = result2.GetMessage();
                return result2.GetResult();
            }
            message = string.Empty;
            return true;
        }

        /// <summary>
        /// Options and connection info come from the GC configuration alone.
        /// </summary>
        public UniversalControl.DataInterfaces.IUCConfigOptions CreateConfigOptions()
        {
            var options = _gcConfig.CreateConfigOptions();
            return options;
        }

        public UniversalControl.DataInterfaces.IUCConnectionInfo CreateConnectionInfo()
        {
            var info = _gcConfig.CreateConnectionInfo();
            return info;
        }
        #endregion
    }
}
