/*
 * Carries the system information of a check report: module info entries plus three pressure unit
 * tables keyed by Kpa, Bar and Psi (long names, short names and numeric coefficients). It is built
 * from module info alone, from module info plus tables, or from a SystemInfo element that must
 * contain all three tables with all three units. Create writes the tables and modules back in that
 * form, while CreateForViewer writes only a module collection that starts with the children of a
 * caller-supplied XML string. CreateMerged appends another object's modules and keeps this
 * object's tables; the nested PressureUnitInfo bundles the three tables and checks their sizes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Linq;

namespace Calvetix.GCDriver.GCDriverExtension
{
    public class ExtSysCheckReportSystemInfo
    {
        #region Public Constants
        public static readonly string XML_ID = "SystemInfo";
        #endregion
        #region Private Constants
        /// <summary>
        /// コンフィグデータを取得するためのＸＭＬ書式
        /// </summary>
        private const string XML_ID_MONITOR_LIST = "ReportModuleInfoCollection";

        /// <summary>
        /// 要素名：圧力変換係数設定データ群
        /// </summary>
        private const string XML_ID_PRESSURE_UNIT_CALIBABLE = "SystemPressureUnitCalibable";

        /// <summary>
        /// 要素名：圧力単位系文字列の最小コレクション
        /// </summary>
        private const string XML_ID_PRESSURE_UNIT_LONG = "SystemPressureUnitLongId";

        /// <summary>
        /// 要素名：圧力単位系文字列の最小コレクション
        /// </summary>
        private const string XML_ID_PRESSURE_UNIT_SHORT = "SystemPressureUnitShortId";

        /// <summary>
        /// 圧力単位系識別情報：Kpa
        /// </summary>
        private const string XML_ID_PRESSURE_UNIT_KPA = "Kpa";
        /// <summary>
        /// 圧力単位系識別情報：Bar
        /// </summary>
        private const string XML_ID_PRESSURE_UNIT_BAR = "Bar";
        /// <summary>
        /// 圧力単位系識別情報：Psi
        /// </summary>
        private const string XML_ID_PRESSURE_UNIT_PSI = "Psi";
        #endregion

        #region Private Static fields
        /// <summary>
        /// Keeps only module info entries whose IsValid is true; every constructor applies it,
        /// including the XML one entry by entry.
        /// </summary>
        private static Predicate<ExtSysCheckReportUnifiedModuleInfo> ODEL_IsValied = (ExtSysCheckReportUnifiedModuleInfo one) => { return one.IsValid(); };
        #endregion


        #region private fields
        /// <summary>
        /// Starts false, so the module-only constructor leaves the object invalid; only a complete
        /// set of three tables or a complete XML parse sets it true.
        /// </summary>
        bool _isValid = false;
        List<ExtSysCheckReportUnifiedModuleInfo> _moduleInfoList = new List<ExtSysCheckReportUnifiedModuleInfo>();
        /// <summary>
        /// Empty after the module-only constructor, so Create then writes unit table elements with
        /// no children.
        /// </summary>
        Dictionary<EExtPressureUnit, string> _pressureUnitLong = new Dictionary<EExtPressureUnit, string>();
        Dictionary<EExtPressureUnit, string> _pressureUnitShort = new Dictionary<EExtPressureUnit, string>();
        /// <summary>
        /// Coefficients are parsed with Double.Parse, so they follow the current culture's number
        /// format on read; Create writes them with Convert.ToString, which uses the same culture.
        /// </summary>
        Dictionary<EExtPressureUnit, double> _pressureUnitCoefficients = new Dictionary<EExtPressureUnit, double>();


        #endregion


        #region public method
        
        public ExtSysCheckReportSystemInfo(
            List<ExtSysCheckReportUnifiedModuleInfo> moduleInfo)
        {
            // FindAll returns a new filtered list, so later changes to the caller's list are not
            // seen here.
            _moduleInfoList = moduleInfo.FindAll(ODEL_IsValied);

        }

        public ExtSysCheckReportSystemInfo(
            List<ExtSysCheckReportUnifiedModuleInfo> moduleInfoList,
            Dictionary<EExtPressureUnit, string> pressureUnitLong,
            Dictionary<EExtPressureUnit, string> pressureUnitShort,
            Dictionary<EExtPressureUnit, double> pressureUnitCoefficients)
        {
            // Module info is filtered before the table checks, so it is stored even when a null
            // table marks the object invalid.
            _moduleInfoList = moduleInfoList.FindAll(ODEL_IsValied);

            // The dictionaries are stored by reference, not copied, so the caller and this object
            // (and any object merged from it) share the same tables.
            _pressureUnitLong = pressureUnitLong;

            // Each null check returns early, so a null long table leaves the short and coefficient
            // fields at their initial empty dictionaries.
            if (_pressureUnitLong == null)
            {
                _isValid = false;
                return;
            }
            _pressureUnitShort = pressureUnitShort;

            if (_pressureUnitShort == null)
            {
                _isValid = false;
                return;
            }

            _pressureUnitCoefficients = pressureUnitCoefficients;

            if (_pressureUnitCoefficients == null)
            {
                _isValid = false;
                return;
            }



            // Only non-null tables are required; the number of entries in them is not checked
            // here.
            _isValid = true;
        }

        /// <summary>
        /// XMLによるコンストラクタ
        /// </summary>
        /// <param name="xelement">XML要素</param>
        public ExtSysCheckReportSystemInfo(XElement xelement)
        {

            // The checks run in order and stop at the first failure: element name, long names,
            // short names, coefficients, then the module list; any failure leaves the object
            // invalid.
            if (xelement.Name.LocalName != XML_ID ) { _isValid = false; return; }
            if (ParsePressureUnitLongCollection(xelement) == false) { _isValid = false; return; }
            if (ParsePressureUnitTypeCollection(xelement) == false) { _isValid = false; return; }
            if (ParseCoefficients(xelement) == false) { _isValid = false; return; }

            XElement moduleListElement = xelement.Element(XML_ID_MONITOR_LIST);
            // The module list element is required, but an empty list is accepted and leaves the
            // object valid with no modules.
            if (moduleListElement == null) { _isValid = false; return; }


            foreach (XElement moduleElement in moduleListElement.Elements())
            {
                ExtSysCheckReportUnifiedModuleInfo one = new ExtSysCheckReportUnifiedModuleInfo(moduleElement);
                // Module entries that fail their own check are skipped without making the whole
                // system info invalid.
                if (one.IsValid() == false) { continue; }

                _moduleInfoList.Add(one);
            }

            _isValid = true;
        }

        /// <summary>
        /// Needs all three units under SystemPressureUnitLongId; if Bar is missing, the Kpa name
        /// already stored stays but the method returns false.
        /// </summary>
        private bool ParsePressureUnitLongCollection(XElement xelement)
        {
            XElement unitcoefficients = xelement.Element(XML_ID_PRESSURE_UNIT_LONG);
            if (unitcoefficients == null) { return false; }

            XElement element = unitcoefficients.Element(XML_ID_PRESSURE_UNIT_KPA);
            if (element == null) { return false; }

            _pressureUnitLong[EExtPressureUnit.Kpa] = element.Value;

            element = unitcoefficients.Element(XML_ID_PRESSURE_UNIT_BAR);
            if (element == null) { return false; }

            _pressureUnitLong[EExtPressureUnit.Bar] = element.Value;

            element = unitcoefficients.Element(XML_ID_PRESSURE_UNIT_PSI);
            if (element == null) { return false; }

            _pressureUnitLong[EExtPressureUnit.Psi] = element.Value;

            return true;
        }

        /// <summary>
        /// Same shape as the long-name parser, reading the short names under
        /// SystemPressureUnitShortId.
        /// </summary>
        private bool ParsePressureUnitTypeCollection(XElement xelement)
        {
            XElement unitShortCollection = xelement.Element(XML_ID_PRESSURE_UNIT_SHORT);
            if (unitShortCollection == null) { return false; }

            XElement element = unitShortCollection.Element(XML_ID_PRESSURE_UNIT_KPA);
            if (element == null) { return false; }

            _pressureUnitShort[EExtPressureUnit.Kpa] = element.Value;

            element = unitShortCollection.Element(XML_ID_PRESSURE_UNIT_BAR);
            if (element == null) { return false; }

            _pressureUnitShort[EExtPressureUnit.Bar] = element.Value;

            element = unitShortCollection.Element(XML_ID_PRESSURE_UNIT_PSI);
            if (element == null) { return false; }

            _pressureUnitShort[EExtPressureUnit.Psi] = element.Value;

            return true;
        }

        /// <summary>
        /// Reads the coefficients under SystemPressureUnitCalibable; Double.Parse throws on text
        /// that is not a number, so a malformed value fails with an exception rather than a false
        /// result.
        /// </summary>
        private bool ParseCoefficients(XElement xelement)
        {
            XElement unitcoefficients = xelement.Element(XML_ID_PRESSURE_UNIT_CALIBABLE);
            if (unitcoefficients == null) { return false; }

            XElement element = unitcoefficients.Element(XML_ID_PRESSURE_UNIT_KPA);
            if (element == null) { return false; }

            _pressureUnitCoefficients[EExtPressureUnit.Kpa] = Double.Parse(element.Value);

            element = unitcoefficients.Element(XML_ID_PRESSURE_UNIT_BAR);
            if (element == null) { return false; }

            _pressureUnitCoefficients[EExtPressureUnit.Bar] =  Double.Parse( element.Value);

            element = unitcoefficients.Element(XML_ID_PRESSURE_UNIT_PSI);
            if (element == null) { return false; }

            _pressureUnitCoefficients[EExtPressureUnit.Psi] =  Double.Parse( element.Value);

            return true;


        }

        /// <summary>
        /// XML要素の作成
        /// </summary>
        /// <returns></returns>
        public XElement Create()
        {
            List<XElement> moduleInfoElements = new List<XElement>();
            // Module entries are written with CreateMetaDataAdded(false), in list order.
            _moduleInfoList.ForEach(delegate(ExtSysCheckReportUnifiedModuleInfo one) { moduleInfoElements.Add(one.CreateMetaDataAdded(false)); });

            // Create writes the unit tables and the module list, so the XML constructor can read its output.
            XElement ModuleInfoCollectionElement = new XElement(XML_ID_MONITOR_LIST, moduleInfoElements.Cast<Object>().ToArray());

            // The three unit tables come before the module collection; the XML constructor looks
            // them up by name, so order does not matter for reading back.
            return new XElement(XML_ID,
                CreateUnitTable(XML_ID_PRESSURE_UNIT_LONG, _pressureUnitLong),
                CreateUnitTable(XML_ID_PRESSURE_UNIT_SHORT, _pressureUnitShort),
                CreateUnitTable(XML_ID_PRESSURE_UNIT_CALIBABLE, _pressureUnitCoefficients),
                ModuleInfoCollectionElement);
        }

        /// <summary>
        /// Writes one child per unit found in the table, always in Kpa, Bar, Psi order; a null
        /// table or missing unit yields fewer children, and the XML constructor then rejects the
        /// result.
        /// </summary>
        private static XElement CreateUnitTable<T>(string name, Dictionary<EExtPressureUnit, T> table)
        {
            XElement element = new XElement(name);
            if (table == null) { return element; }

            T value;
            // Convert.ToString turns each value into text, so strings pass through unchanged and
            // doubles use the current culture format.
            if (table.TryGetValue(EExtPressureUnit.Kpa, out value)) { element.Add(new XElement(XML_ID_PRESSURE_UNIT_KPA, Convert.ToString(value))); }
            if (table.TryGetValue(EExtPressureUnit.Bar, out value)) { element.Add(new XElement(XML_ID_PRESSURE_UNIT_BAR, Convert.ToString(value))); }
            if (table.TryGetValue(EExtPressureUnit.Psi, out value)) { element.Add(new XElement(XML_ID_PRESSURE_UNIT_PSI, Convert.ToString(value))); }

            return element;
        }

        /// <summary>
        /// Viewer向けXML要素の作成
        /// </summary>
        /// <returns></returns>
        public XElement CreateForViewer(string pressureUnitXML)
        {


            // The caller's XML string is parsed and its child elements are placed first in the
            // module collection; XElement.Parse throws on an empty or malformed string.
            List<XElement> moduleInfoElements = new List<XElement>();
            // Only the children of the parsed root are kept, so for "<U><A/><B/></U>" the
            // collection starts with A and B and the U wrapper is dropped.
            foreach (XElement item in XElement.Parse(pressureUnitXML).Elements())
            {
                moduleInfoElements.Add(item);
            }

            _moduleInfoList.ForEach(delegate(ExtSysCheckReportUnifiedModuleInfo one)
                {
                    // Module entries follow the pressure unit elements and use
                    // CreateMetaDataAdded(true), unlike the false used by Create.
                    moduleInfoElements.Add(one.CreateMetaDataAdded(true));
                });

            XElement ModuleInfoCollectionElement = new XElement(XML_ID_MONITOR_LIST, moduleInfoElements.Cast<Object>().ToArray());

            // Only the module collection is written; the pressure unit tables of this object are
            // not part of the viewer output.
            return new XElement(XML_ID, ModuleInfoCollectionElement);
        }


        /// <summary>
        /// 拡張Extensionから保存時に収集されたモジュール情報の取得
        /// </summary>
        /// <returns></returns>
        public List<ExtSysCheckReportUnifiedModuleInfo> GetSavedModuleInfo()
        {
            // Returns the internal list itself, so a caller that changes it changes this object.
            return _moduleInfoList;
        }


        /// <summary>
        /// モジュール情報を結合して新しいオブジェクトを作る
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public ExtSysCheckReportSystemInfo CreateMerged(ExtSysCheckReportSystemInfo other)
        {

            List<ExtSysCheckReportUnifiedModuleInfo> collection = new List<ExtSysCheckReportUnifiedModuleInfo>();
            collection.AddRange(_moduleInfoList);
            // Passing null for other throws here; the other object's pressure tables are ignored.
            collection.AddRange(other.GetSavedModuleInfo());

            // The new object goes through the four-argument constructor, so it is valid only if
            // all three of this object's tables are non-null, and it filters the combined module
            // list again.
            return new ExtSysCheckReportSystemInfo(collection, _pressureUnitLong, _pressureUnitShort, _pressureUnitCoefficients);
        }


        /// <summary>
        /// GCの圧力単位変換用情報
        /// </summary>
        public class PressureUnitInfo
        {

            /// <summary>
            /// The three tables passed in are kept by reference and handed back unchanged by the
            /// getters.
            /// </summary>
            Dictionary<EExtPressureUnit, string> _longId = new Dictionary<EExtPressureUnit, string>();
            Dictionary<EExtPressureUnit, string> _shortId = new Dictionary<EExtPressureUnit, string>();
            Dictionary<EExtPressureUnit, double> _coefficient = new Dictionary<EExtPressureUnit, double>();


            public PressureUnitInfo(
                Dictionary<EExtPressureUnit, string> longId,
                Dictionary<EExtPressureUnit, string> shortId,
                Dictionary<EExtPressureUnit, double> coefficient)
            {
                _longId = longId;
                _shortId = shortId;
                _coefficient = coefficient;

                return;
            }

            /// <summary>
            /// Valid only when each table holds exactly three entries; because the keys are
            /// EExtPressureUnit values with three members, that means every unit is present.
            /// </summary>
            public bool IsValid()
            {
                if (_longId.Count != 3) { return false; }
                if (_shortId.Count != 3) { return false; }
                if (_coefficient.Count != 3) { return false; }

                return true;
            }

            public Dictionary<EExtPressureUnit, string> GetLongID()
            {
                return _longId;
            }

            public Dictionary<EExtPressureUnit, string> GetShortID()
            {
                return _shortId;
            }

            public Dictionary<EExtPressureUnit, double> GetCoefficient()
            {
                return _coefficient;
            }




        }
        #endregion

    }


}
