/*
 * Reads a device's XML configuration to find its component ID and module port, and builds that
 * device's status control by loading a per-device DLL that sits beside the executing assembly.
 * CreateStatusUI has CreateStatusUIAssemblyInfo map the component ID to a DLL path and a
 * namespace-qualified class name; for the system controller, the system type also picks the class.
 * CreateObject then instantiates that class through Activator.CreateInstanceFrom. The new control
 * receives the tile panel, if it accepts one, and then the XML settings. Load or configuration
 * failures come back as null, while GetComponentID reports XML and argument errors as false. The
 * two public methods share no state beyond the constant name strings.
 */
using System;
using System.Xml;
using Calvetix.LCDriver.CommonData;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting;
using Calvetix.UniversalControl.UI.StatusInterfaces;

namespace Calvetix.LCDriver.CBM20A.UnifiedStatus
{
    public static class DeviceCreator
    {
        /// <summary>
        /// File names of the device DLLs; CreateStatusUIAssemblyInfo joins one of them to the
        /// folder of the executing assembly, so each DLL must sit in that folder.
        /// </summary>
        private static readonly string AssemblyName_SystemController = "Calvetix.LCDriver.CBM20A.SystemController.dll";
        private static readonly string AssemblyName_Pump = "Calvetix.LCDriver.CBM20A.Pump.dll";
        private static readonly string AssemblyName_Autosampler = "Calvetix.LCDriver.CBM20A.Autosampler.dll";
        private static readonly string AssemblyName_Oven = "Calvetix.LCDriver.CBM20A.Oven.dll";
        private static readonly string AssemblyName_FLD = "Calvetix.LCDriver.CBM20A.FLD.dll";
        private static readonly string AssemblyName_UVD = "Calvetix.LCDriver.CBM20A.UVD.dll";
        private static readonly string AssemblyName_RID = "Calvetix.LCDriver.CBM20A.RID.dll";
        private static readonly string AssemblyName_Analog = "Calvetix.LCDriver.CBM20A.Analog.dll";
        private static readonly string AssemblyName_Subcontroller = "Calvetix.LCDriver.CBM20A.Subcontroller.dll";
        private static readonly string AssemblyName_PDA = "Calvetix.LCDriver.CBM20A.PDA.dll";
        private static readonly string AssemblyName_FractionCollector = "Calvetix.LCDriver.CBM20A.FractionCollector.dll";
        
        /// <summary>
        /// Namespaces that prefix a class name to form the full type name Activator needs, as in
        /// Calvetix.LCDriver.CBM20A.Pump.StatusUI.
        /// </summary>
        private static readonly string NameSpace_SystemController = "Calvetix.LCDriver.CBM20A.SystemController";
        private static readonly string NameSpace_Pump = "Calvetix.LCDriver.CBM20A.Pump";
        private static readonly string NameSpace_Autosampler = "Calvetix.LCDriver.CBM20A.Autosampler";
        private static readonly string NameSpace_Oven = "Calvetix.LCDriver.CBM20A.Oven";
        private static readonly string NameSpace_FLD = "Calvetix.LCDriver.CBM20A.FLD";
        private static readonly string NameSpace_UVD = "Calvetix.LCDriver.CBM20A.UVD";
        private static readonly string NameSpace_RID = "Calvetix.LCDriver.CBM20A.RID";
        private static readonly string NameSpace_Analog = "Calvetix.LCDriver.CBM20A.Analog";
        private static readonly string NameSpace_Subcontroller = "Calvetix.LCDriver.CBM20A.Subcontroller";
        private static readonly string NameSpace_PDA = "Calvetix.LCDriver.CBM20A.PDA";
        private static readonly string NameSpace_FractionCollector = "Calvetix.LCDriver.CBM20A.FractionCollector";

        /// <summary>
        /// Every device uses StatusUI except the system controller, which takes one of the other
        /// two names when the system type is OEM_AB or JASPER.
        /// </summary>
        private static readonly string ClassName_StatusUI = "StatusUI";
        private static readonly string ClassName_Oem2StatusUI = "Oem2StatusUI";
        private static readonly string ClassName_JasperStatusUI = "JasperStatusUI";

        /// <summary>
        /// XML設定文字から指定された構成デバイスのポート情報を返す
        /// </summary>
        /// <remarks>ポンプの場合はモジュールポート情報を返す（A液、B液がないため）</remarks>
        /// <param name="xmlConfigSettings">デバイス情報設定文字列</param>
        /// <param name="componentID">コンポーネントID</param>
        /// <param name="port">ポート情報（引数がポンプの場合はモジュールポート情報）</param>
        public static bool GetComponentID(string xmlConfigSettings, out EnumComponentID componentID, out EnumModulePort port)
        {
            // These defaults are what the caller gets when the Type text is not a defined enum
            // name, so an unknown Type is handled as SUBCONB and ends with port B.
            componentID = EnumComponentID.SUBCONB;
            port = EnumModulePort.A;

            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities that the text
            // refers to.
            xmlDoc.XmlResolver = null;
            try
            {
                // Malformed text throws XmlException here, and the method returns false with
                // componentID and port still at their defaults.
                xmlDoc.LoadXml(xmlConfigSettings);

                // TypeからデバイスIDを割り出す
                string compTypeString = xmlDoc.DocumentElement.SelectSingleNode("//Type").InnerText;
                // Enum.IsDefined with a string matches only an exact, case-sensitive member name,
                // so a Type written in another case, or as a digit string, is not parsed and the
                // default ID stays.
                if (Enum.IsDefined(typeof(EnumComponentID), compTypeString))
                {
                    componentID = (EnumComponentID)Enum.Parse(typeof(EnumComponentID), compTypeString);                    
                }

                // モジュールポート情報（XMLがなければA）
                switch (componentID)
                {
                    case EnumComponentID.ISO:
                    case EnumComponentID.BGE:
                    case EnumComponentID.TGE:
                    case EnumComponentID.LPGE:
                    case EnumComponentID.BINPUMP:
                        // ポンプの場合、モジュールポート情報を返す
                        XmlNode pumpPortNode = xmlDoc.DocumentElement.SelectSingleNode("//ModuleConfig//ModulePort");
                        string pumpPortString = pumpPortNode != null ? pumpPortNode.InnerText : string.Empty;
                        if (Enum.IsDefined(typeof(EnumModulePort), pumpPortString))
                        {
                            port = (EnumModulePort)Enum.Parse(typeof(EnumModulePort), pumpPortString);
                        }
                        break;
                    case EnumComponentID.OVEN:
                    case EnumComponentID.UV:
                    case EnumComponentID.RF:
                    case EnumComponentID.RID:
                        // オーブン等は共通のポート情報を返す
                        XmlNode componentPortNode = xmlDoc.DocumentElement.SelectSingleNode("//ModulePort");
                        string componentPortString = componentPortNode != null ? componentPortNode.InnerText : string.Empty;
                        if (Enum.IsDefined(typeof(EnumModulePort), componentPortString))
                        {
                            port = (EnumModulePort)Enum.Parse(typeof(EnumModulePort), componentPortString);
                        }
                        break;
                    case EnumComponentID.AD:
                        // アナログはファン基板、UVDなどのコントローラ依存
                        string analogModel = xmlDoc.DocumentElement.SelectSingleNode("//Model").InnerText;
                        if (Enum.IsDefined(typeof(EnumAnalogType), analogModel))
                        {
                            switch ((EnumAnalogType)Enum.Parse(typeof(EnumAnalogType), analogModel))
                            {
                                // Unknown leaves port at its initial A.
                                case EnumAnalogType.Unknown:
                                    // PDAなし：Aを返す
                                    break;

                                case EnumAnalogType.AD1:
                                    port = EnumModulePort.A;
                                    break;

                                case EnumAnalogType.AD2:
                                    port = EnumModulePort.B;
                                    break;
                            }
                        }
                        break;

                    // The subcontroller port follows the ID alone and reads nothing from the XML:
                    // SUBCON gives A and SUBCONB gives B.
                    case EnumComponentID.SUBCON:
                        port = EnumModulePort.A;
                        break;
                    case EnumComponentID.SUBCONB:
                        port = EnumModulePort.B;
                        break;

                    // The system controller and autosampler keep A from the start of the
                    // method.
                    case EnumComponentID.SYSCON:
                    case EnumComponentID.SAMPLER:
                        break;

                    // Any other defined ID, such as FRC or PDA, gets A without reading a port from
                    // the XML.
                    default:
                        port = EnumModulePort.A;
                        break;

                }
            }
            catch (XmlException)
            {
                // The out values keep whatever was assigned before the exception, which for a
                // LoadXml failure is SUBCONB and A.
                return false;
            }
            catch (ArgumentException)
            {
                // This catch also takes subclasses such as ArgumentNullException, which are
                // reported as false in the same way.
                return false;
            }
            // True means the XML loaded and the lookups ran; a Type that is not a defined name
            // still returns true with the defaults.
            return true;
        }

        /// <summary>
        /// 指定したデバイスIDのステータス情報を生成する。
        /// </summary>
        /// <param name="componentID">作成するデバイスのコンポーネントID</param>
        /// <param name="xmlConfigSettings">デバイス情報設定文字列</param>
        /// <returns>デバイスIDステータス情報を返す。失敗時はnull</returns>
        public static IUCUIStatusControl CreateStatusUI(EnumComponentID componentID, string xmlConfigSettings, ITilePanel tilePanel, String systemtype)
        {
            // CreateObject returns null on any load or construction failure, and the as cast also
            // gives null when the class does not implement IUCUIStatusControl. The empty directory
            // argument adds nothing, because the path built by CreateStatusUIAssemblyInfo is
            // already rooted.
            IUCUIStatusControl statusInstance =
                 CreateObject(CreateStatusUIAssemblyInfo(componentID, systemtype), string.Empty) as
                 IUCUIStatusControl;
            if (statusInstance != null)
            {
                try
                {
                    // Only controls that also implement ITilePanelTile receive the panel, and they
                    // receive it before SetConfigSettings runs.
                    ITilePanelTile tiled = statusInstance as ITilePanelTile;
                    if (tiled != null)
                    {
                        tiled.SetTilePanel(tilePanel);
                    }
                    statusInstance.SetConfigSettings(xmlConfigSettings);
                }
                catch (Exception)
                {
                    // An exception from SetTilePanel or SetConfigSettings drops the created
                    // control, so the caller gets null, the same as for a load failure.
                    statusInstance = null;
                }
            }

            return statusInstance;
        }

        /// <summary>
        /// Maps a component ID to a rooted DLL path and a namespace-qualified class name;
        /// systemtype matters only for SYSCON.
        /// </summary>
        private static UCAssemblyInfo CreateStatusUIAssemblyInfo(EnumComponentID componentID, String systemtype)
        {
            UCAssemblyInfo assemblyInfo = new UCAssemblyInfo();
            // This is the location of the assembly that holds DeviceCreator, so device DLLs are
            // looked for in its folder rather than in the process working directory.
            string assemblyDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string assemblyName = String.Empty;
            string className = String.Empty;
            switch (componentID)
            {
                case EnumComponentID.SYSCON:
                    assemblyName = AssemblyName_SystemController;
                    // The switch compares exactly, so a lower-case system type or a null one falls
                    // to default; for example, JASPER gives
                    // Calvetix.LCDriver.CBM20A.SystemController.JasperStatusUI.
                    switch (systemtype)
                    {
                        case "OEM_AB":
                            className = string.Format("{0}.{1}", NameSpace_SystemController, ClassName_Oem2StatusUI);
                            break;
                        case "JASPER":
                            className = string.Format("{0}.{1}", NameSpace_SystemController, ClassName_JasperStatusUI);
                            break;
                        default:
                            className = string.Format("{0}.{1}", NameSpace_SystemController, ClassName_StatusUI);
                            break;
                    }
                    break;

                // All five pump IDs share one DLL and one class.
                case EnumComponentID.ISO:
                case EnumComponentID.BGE:
                case EnumComponentID.TGE:
                case EnumComponentID.LPGE:
                case EnumComponentID.BINPUMP:
                    assemblyName = AssemblyName_Pump;
                    className = string.Format("{0}.{1}", NameSpace_Pump, ClassName_StatusUI);
                    break;

                case EnumComponentID.SAMPLER:
                    assemblyName = AssemblyName_Autosampler;
                    className = string.Format("{0}.{1}", NameSpace_Autosampler, ClassName_StatusUI);
                    break;

                case EnumComponentID.OVEN:
                    assemblyName = AssemblyName_Oven;
                    className = string.Format("{0}.{1}", NameSpace_Oven, ClassName_StatusUI);
                    break;

                case EnumComponentID.UV:
                    assemblyName = AssemblyName_UVD;
                    className = string.Format("{0}.{1}", NameSpace_UVD, ClassName_StatusUI);
                    break;

                case EnumComponentID.RF:
                    assemblyName = AssemblyName_FLD;
                    className = string.Format("{0}.{1}", NameSpace_FLD, ClassName_StatusUI);
                    break;

                case EnumComponentID.RID:
                    assemblyName = AssemblyName_RID;
                    className = string.Format("{0}.{1}", NameSpace_RID, ClassName_StatusUI);
                    break;

                case EnumComponentID.AD:
                    assemblyName = AssemblyName_Analog;
                    className = string.Format("{0}.{1}", NameSpace_Analog, ClassName_StatusUI);
                    break;

                // Both subcontroller IDs load the same class; the A or B port difference between
                // them comes only from GetComponentID.
                case EnumComponentID.SUBCON:
                case EnumComponentID.SUBCONB:
                    assemblyName = AssemblyName_Subcontroller;
                    className = string.Format("{0}.{1}", NameSpace_Subcontroller, ClassName_StatusUI);
                    break;

                case EnumComponentID.FRC:
                    assemblyName = AssemblyName_FractionCollector;
                    className = string.Format("{0}.{1}", NameSpace_FractionCollector, ClassName_StatusUI);
                    break;

                case EnumComponentID.PDA:
                    assemblyName = AssemblyName_PDA;
                    className = string.Format("{0}.{1}", NameSpace_PDA, ClassName_StatusUI);
                    break;
                // An ID with no case leaves both names empty, so the path is only the folder and
                // the class name is empty; creation then throws inside CreateObject, and
                // CreateStatusUI returns null.
                default:
                    break;
            }

            // For example, an assembly in C:\App gives C:\App\Calvetix.LCDriver.CBM20A.Pump.dll for
            // every pump.
            assemblyInfo.AssemblyName = Path.Combine(assemblyDirectory, assemblyName);
            assemblyInfo.AssemblyVersion = String.Empty;
            assemblyInfo.ClassName = className;
            return assemblyInfo;
        }

        /// <summary>
        /// Loads the assembly at the given path and creates the named class with its parameterless
        /// constructor; any exception, such as a missing file, an unknown class or a failing
        /// constructor, yields null.
        /// </summary>
        private static object CreateObject(UCAssemblyInfo assemblyInfo, string assemblyDirectory)
        {
            object instance = null;
            try
            {
                string assemblyName = assemblyInfo.AssemblyName;
                string className = assemblyInfo.ClassName;
                // A relative name is joined to assemblyDirectory only when a directory is given;
                // CreateStatusUI passes an empty directory with a rooted path, so this branch does
                // not run for it.
                if (!Path.IsPathRooted(assemblyName) && !string.IsNullOrEmpty(assemblyDirectory))
                {
                    assemblyName = Path.Combine(assemblyDirectory, assemblyName);
                }
                ObjectHandle handle = Activator.CreateInstanceFrom(assemblyName, className);
                if (handle != null)
                {
                    // Unwrap returns the object itself, because CreateInstanceFrom created it in
                    // the current application domain.
                    instance = handle.Unwrap();
                }
            }
            catch (Exception)
            {
                instance = null;
            }

            return instance;
        }

        /// <summary>
        /// Carries the DLL path and the full namespace-qualified class name that CreateObject
        /// reads, along with a version string.
        /// </summary>
        public class UCAssemblyInfo
        {
            public string AssemblyName { get; set; }

            public string AssemblyVersion { get; set; }

            public string ClassName { get; set; }
        }
    }
}
