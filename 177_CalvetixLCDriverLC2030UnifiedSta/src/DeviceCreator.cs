/*
 * Turns a component's XML configuration into a status UI object that is loaded at run time from a
 * separate plug-in assembly. GetComponentID reads the component type from the XML's Type element
 * and works out the port from ModulePort, the analog model or the component ID itself.
 * CreateStatusUI takes such a component ID and has CreateStatusUIAssemblyInfo map it to an
 * assembly file beside the running assembly and a full class name. CreateObject then builds that
 * class by reflection, and CreateStatusUI passes it the tile panel and the XML. No state is shared
 * between calls apart from the constant name strings. XML and enum errors come back as false, and
 * load or setup errors come back as null.
 */
using System;
using System.Reflection;
using System.IO;
using System.Runtime.Remoting;
using System.Xml;

using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.UI.StatusInterfaces;

namespace Calvetix.LCDriver.LC2030.UnifiedStatus
{
    /// <summary>
    /// All members are static, and the only fields are read-only name constants, so calls do not
    /// depend on each other or on their order.
    /// </summary>
    public static class DeviceCreator
    {
        #region Fields

        /// <summary>
        /// Plug-in file names, one per component family; CreateStatusUIAssemblyInfo joins each with
        /// the directory of the running assembly, so the files have to sit beside it.
        /// </summary>
        private static readonly string AssemblyName_SystemController = "Calvetix.LCDriver.LC2030.SystemController.dll";
        
        private static readonly string AssemblyName_Pump = "Calvetix.LCDriver.LC2030.Pump.dll";

        private static readonly string AssemblyName_Autosampler = "Calvetix.LCDriver.LC2030.Autosampler.dll";

        private static readonly string AssemblyName_Oven = "Calvetix.LCDriver.LC2030.Oven.dll";

        private static readonly string AssemblyName_FLD = "Calvetix.LCDriver.CBM20A.FLD.dll";

        private static readonly string AssemblyName_UVD = "Calvetix.LCDriver.LC2030.UVD.dll";

        private static readonly string AssemblyName_RID = "Calvetix.LCDriver.CBM20A.RID.dll";

        private static readonly string AssemblyName_Analog = "Calvetix.LCDriver.CBM20A.Analog.dll";

        private static readonly string AssemblyName_Subcontroller = "Calvetix.LCDriver.CBM20A.Subcontroller.dll";

        private static readonly string AssemblyName_PDA = "Calvetix.LCDriver.LC2030.PDA.dll";

        /// <summary>
        /// Namespaces are joined with a class name by string.Format("{0}.{1}") to give the full
        /// type name that Activator looks up, for example the Pump namespace plus ".StatusUI".
        /// </summary>
        private static readonly string NameSpace_SystemController = "Calvetix.LCDriver.LC2030.SystemController";

        private static readonly string NameSpace_Pump = "Calvetix.LCDriver.LC2030.Pump";

        private static readonly string NameSpace_Autosampler = "Calvetix.LCDriver.LC2030.Autosampler";

        private static readonly string NameSpace_Oven = "Calvetix.LCDriver.LC2030.Oven";

        private static readonly string NameSpace_FLD = "Calvetix.LCDriver.CBM20A.FLD";

        private static readonly string NameSpace_UVD = "Calvetix.LCDriver.LC2030.UVD";

        private static readonly string NameSpace_RID = "Calvetix.LCDriver.CBM20A.RID";

        private static readonly string NameSpace_Analog = "Calvetix.LCDriver.CBM20A.Analog";

        private static readonly string NameSpace_Subcontroller = "Calvetix.LCDriver.CBM20A.Subcontroller";

        private static readonly string NameSpace_PDA = "Calvetix.LCDriver.LC2030.PDA";

        /// <summary>
        /// Default class name looked up in every plug-in assembly.
        /// </summary>
        private static readonly string ClassName_StatusUI = "StatusUI";

        /// <summary>
        /// Alternative system controller class, chosen only when the system type string matches
        /// exactly.
        /// </summary>
        private static readonly string ClassName_Oem2StatusUI = "Oem2StatusUI";

        #endregion

        #region Methods

        /// <summary>
        /// コンポーネントIDを取得する
        /// </summary>
        /// <param name="xmlConfigSettings">コンポーネントの設定情報を表現するXML</param>
        /// <param name="componentID">コンポーネントID</param>
        /// <param name="port">コンポーネント搭載位置</param>
        /// <returns>成功：true、失敗：false</returns>
        public static bool GetComponentID(string xmlConfigSettings, out EnumComponentID componentID, out EnumModulePort port)
        {
            // Fallbacks when the XML holds no recognised value: an undefined Type leaves SUBCONB,
            // and the switch below then sets port B for it.
            componentID = EnumComponentID.SUBCONB;
            port = EnumModulePort.A;
            XmlDocument xmlDocument = new XmlDocument();
            try
            {
                // LoadXml throws XmlException on malformed text; the catch below turns that into
                // false, and the out values keep these defaults.
                xmlDocument.LoadXml(xmlConfigSettings);
             
                {
                    // Takes the first Type element anywhere in the document; Enum.IsDefined
                    // compares names case-sensitively, so "pump" would not match PUMP and the
                    // default ID would remain.
                    string componentIdItem = xmlDocument.DocumentElement.SelectSingleNode("//Type").InnerText;
                    if (Enum.IsDefined(typeof(Calvetix.LCDriver.CommonData.EnumComponentID), componentIdItem))
                    {
                        componentID = (Calvetix.LCDriver.CommonData.EnumComponentID)Enum.Parse(typeof(EnumComponentID), componentIdItem);
                    }
                }

                // The port depends on the kind of component: detectors read it from the XML, the
                // analog board derives it from its model, sub controllers get it from their ID,
                // and every other ID uses A.
                switch (componentID)
                {
                    case Calvetix.LCDriver.CommonData.EnumComponentID.UV:
                    case Calvetix.LCDriver.CommonData.EnumComponentID.RF:
                    case Calvetix.LCDriver.CommonData.EnumComponentID.RID:
                        {
                            // UVD, FLD and RID each name their own slot, so the port comes from
                            // ModulePort and stays none if it is missing or not a defined name.
                            XmlNode portNode = xmlDocument.DocumentElement.SelectSingleNode("//ModulePort");
                            string portItem = portNode != null ? portNode.InnerText : string.Empty;
                            if (Enum.IsDefined(typeof(Calvetix.LCDriver.CommonData.EnumModulePort), portItem))
                            {
                                port = (Calvetix.LCDriver.CommonData.EnumModulePort)Enum.Parse(typeof(EnumModulePort), portItem);
                            }
                        }
                        break;

                    case Calvetix.LCDriver.CommonData.EnumComponentID.AD:
                        {
                            // The Model element chooses the analog board slot: AD2 gives port B,
                            // while AD1, Unknown and any undefined model all leave port A.
                            string modelItem = xmlDocument.DocumentElement.SelectSingleNode("//Model").InnerText;
                            if (Enum.IsDefined(typeof(Calvetix.LCDriver.CommonData.EnumAnalogType), modelItem))
                            {
                                switch ((Calvetix.LCDriver.CommonData.EnumAnalogType)Enum.Parse(typeof(EnumAnalogType), modelItem))
                                {
                                    // AD1 keeps the initial port A.
                                    case Calvetix.LCDriver.CommonData.EnumAnalogType.AD1:
                                        break;

                                    case Calvetix.LCDriver.CommonData.EnumAnalogType.Unknown:
                                        {
                                            // ポート割り当てなし
                                            port = EnumModulePort.A;
                                        }
                                        break;

                                    case Calvetix.LCDriver.CommonData.EnumAnalogType.AD2:
                                        {
                                            port = EnumModulePort.B;
                                        }
                                        break;

                                    default:
                                        break;
                                }
                            }
                        }
                        break;
                        
                    case Calvetix.LCDriver.CommonData.EnumComponentID.SUBCON:
                        {
                            // Sub Controller 
                            port = EnumModulePort.A;
                        }
                        break;

                    case Calvetix.LCDriver.CommonData.EnumComponentID.SUBCONB:
                        {
                            // Sub Controller 2
                            port = EnumModulePort.B;
                        }
                        break;

                    default:
                        {
                            port = EnumModulePort.A;
                        }
                        break;

                }

            }
            catch (XmlException)
            {
                // Malformed XML; the out parameters keep whatever had been assigned before the
                // failure.
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ステータスUIのインスタンスを生成する。
        /// </summary>
        /// <param name="componentID">COMPONENT種別</param>
        /// <param name="xmlConfigSettings">コンポーネント構成情報</param>
        /// <param name="tilePanel">TilePanel</param>
        /// <returns>ステータスUIのインスタンス</returns>
        public static IUCUIStatusControl CreateStatusUI(
            EnumComponentID componentID,
            string xmlConfigSettings,
            ITilePanel tilePanel,
            string systemtype)
        {
            IUCUIStatusControl statusUI = null;

            // CreateObject gives null when the assembly or class cannot be loaded, and the as cast
            // gives null when the created object does not implement IUCUIStatusControl; in either
            // case the method returns null. The empty directory argument means the rooted path
            // built from the running assembly's location is used unchanged.
            statusUI = CreateObject(CreateStatusUIAssemblyInfo(componentID, systemtype), "") as IUCUIStatusControl;

            if (statusUI != null)
            {
                try
                {
                    // コンポーネント設定
                    Calvetix.LCDriver.CommonData.ITilePanelTile tile = statusUI as Calvetix.LCDriver.CommonData.ITilePanelTile;
                    // Only UIs that also implement ITilePanelTile receive the tile panel; others
                    // are configured without it.
                    if (tile != null)
                    {
                        tile.SetTilePanel(tilePanel);
                    }
                    // Runs after SetTilePanel, so the panel is already attached when the
                    // configuration is applied.
                    statusUI.SetConfigSettings(xmlConfigSettings);
                }
                catch (Exception)
                {
                    // Any exception from SetTilePanel or SetConfigSettings discards the instance,
                    // so the caller gets null instead of a partly set up UI.
                    statusUI = null;
                }
            }

            return statusUI;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// ステータスUI生成に必要な情報を返す。
        /// </summary>
        /// <param name="componentID">コンポーネントID</param>
        /// <returns>ステータスUIの生成に必要な情報</returns>
        private static UCAssemblyInfo CreateStatusUIAssemblyInfo(EnumComponentID componentID, string systemtype)
        {
            UCAssemblyInfo assemblyInfo = new UCAssemblyInfo();

            // Plug-in assemblies are resolved against the folder of the assembly that holds this
            // class, not against the current working directory.
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            string assemblyName = "";
            string className = "";

            switch (componentID)
            {
                case Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON:
                    assemblyName = AssemblyName_SystemController;

                    // Exact, case-sensitive comparison; any other system type, including null,
                    // selects the standard StatusUI class.
                    if (systemtype == @"OEM_AB100")
                    {
                        className = string.Format("{0}.{1}", NameSpace_SystemController, ClassName_Oem2StatusUI);
                    }
                    else
                    {
                        className = string.Format("{0}.{1}", NameSpace_SystemController, ClassName_StatusUI);
                    }
                    break;

                // All pump variants share one assembly and one class.
                case Calvetix.LCDriver.CommonData.EnumComponentID.PUMP:
                case Calvetix.LCDriver.CommonData.EnumComponentID.LPGE:
                case Calvetix.LCDriver.CommonData.EnumComponentID.ISO:
                case Calvetix.LCDriver.CommonData.EnumComponentID.BGE:
                case Calvetix.LCDriver.CommonData.EnumComponentID.TGE:
                    assemblyName = AssemblyName_Pump;
                    className = string.Format("{0}.{1}", NameSpace_Pump, ClassName_StatusUI);
                    break;

                case Calvetix.LCDriver.CommonData.EnumComponentID.SAMPLER:
                    assemblyName = AssemblyName_Autosampler;
                    className = string.Format("{0}.{1}", NameSpace_Autosampler, ClassName_StatusUI);
                    break;

                case Calvetix.LCDriver.CommonData.EnumComponentID.OVEN:
                    assemblyName = AssemblyName_Oven;
                    className = string.Format("{0}.{1}", NameSpace_Oven, ClassName_StatusUI);
                    break;

                case Calvetix.LCDriver.CommonData.EnumComponentID.UV:
                    assemblyName = AssemblyName_UVD;
                    className = string.Format("{0}.{1}", NameSpace_UVD, ClassName_StatusUI);
                    break;

                case Calvetix.LCDriver.CommonData.EnumComponentID.RF:
                    assemblyName = AssemblyName_FLD;
                    className = string.Format("{0}.{1}", NameSpace_FLD, ClassName_StatusUI);
                    break;

                case Calvetix.LCDriver.CommonData.EnumComponentID.RID:
                    assemblyName = AssemblyName_RID;
                    className = string.Format("{0}.{1}", NameSpace_RID, ClassName_StatusUI);
                    break;

                case Calvetix.LCDriver.CommonData.EnumComponentID.AD:
                    assemblyName = AssemblyName_Analog;
                    className = string.Format("{0}.{1}", NameSpace_Analog, ClassName_StatusUI);
                    break;

                // Both sub controller slots use the same class; they differ only in the port that
                // GetComponentID assigns.
                case Calvetix.LCDriver.CommonData.EnumComponentID.SUBCON:
                case Calvetix.LCDriver.CommonData.EnumComponentID.SUBCONB:
                    assemblyName = AssemblyName_Subcontroller;
                    className = string.Format("{0}.{1}", NameSpace_Subcontroller, ClassName_StatusUI);
                    break;

                case Calvetix.LCDriver.CommonData.EnumComponentID.PDA:
                    assemblyName = AssemblyName_PDA;
                    className = string.Format("{0}.{1}", NameSpace_PDA, ClassName_StatusUI);
                    break;
            }

            // For an ID that matches no case, both names stay empty: Path.Combine then returns
            // just the directory and the class name is empty, so CreateObject fails, returns null,
            // and CreateStatusUI returns null.
            assemblyInfo.AssemblyName = Path.Combine(path, assemblyName);
            // Left empty; CreateObject never reads AssemblyVersion.
            assemblyInfo.AssemblyVersion = "";
            assemblyInfo.ClassName = className;

            return assemblyInfo;
        }

        /// <summary>
        /// オブジェクトを生成する。
        /// </summary>
        /// <param name="assemblyInfo">アセンブリ－情報</param>
        /// <param name="assemblyDirectory">アセンブリ－が存在するパス</param>
        /// <returns>オブジェクトのインスタンス</returns>
        private static object CreateObject(UCAssemblyInfo assemblyInfo, string assemblyDirectory)
        {
            object instance = null;
            try
            {
                string path = assemblyInfo.AssemblyName;
                string className = assemblyInfo.ClassName;
                // A relative name is joined with assemblyDirectory only when that directory is
                // non-empty; CreateStatusUI passes an empty string and an already rooted path, so
                // the join is skipped on that route.
                if (!Path.IsPathRooted(path) && !string.IsNullOrEmpty(assemblyDirectory))
                {
                    path = Path.Combine(assemblyDirectory, path);
                }

                // CreateInstanceFrom loads the assembly file and runs the parameterless
                // constructor of the named type, returning a handle; Unwrap returns the object
                // itself.
                ObjectHandle handle = Activator.CreateInstanceFrom(path, className);
                if (handle != null)
                {
                    instance = handle.Unwrap();
                }
            }
            catch (Exception)
            {
                // Missing files, unknown type names and exceptions thrown by constructors all end
                // here as null, so the caller only has to check for null.
                instance = null;
            }

            return instance;
        }

        #endregion

        #region UC Class

        /// <summary>
        /// UCアセンブリー情報クラス。
        /// </summary>
        public class UCAssemblyInfo
        {
            #region プロパティ

            /// <summary>
            /// アセンブリ名
            /// </summary>
            public string AssemblyName { get; set; }

            /// <summary>
            /// アセンブリバージョン
            /// </summary>
            public string AssemblyVersion { get; set; }

            /// <summary>
            /// クラス名
            /// </summary>
            public string ClassName { get; set; }

            #endregion
        }

        #endregion
    }
}
