/*
 * Turns a module's XML configuration into a live status control. GetComponentID reads the Type
 * element, plus a Model or ModulePort element for some module kinds, to get an EnumComponentID and
 * a port. CreateStatusUI maps that ID to a plug-in DLL in this assembly's folder and to a type
 * named StatusUI in the module's namespace. It loads and creates that type by reflection, then
 * gives it the tile panel and, after that, the same XML. The class keeps no changing state; the
 * only shared data are the readonly name constants. Failures while loading, creating or
 * configuring the control come back as a null result instead of an exception.
 */
using Calvetix.UniversalControl.UI.StatusInterfaces;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CbmNet;

namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
    /// <summary>
    /// コンポーネント生成クラス
    /// </summary>
    public static class DeviceCreator
    {
        #region [Const(private)]

        /// <summary>
        /// These are bare file names. CreateStatusUIAssemblyInfo joins each one with the directory
        /// of this assembly, so the module DLLs must sit in that same folder.
        /// </summary>
        private static readonly string AssemblyName_SystemController = "Calvetix.BELRARO.CBM20A.SystemController.dll";

        private static readonly string AssemblyName_Pump = "Calvetix.BELRARO.CBM20A.Pump.dll";

        private static readonly string AssemblyName_Autosampler = "Calvetix.BELRARO.CBM20A.Autosampler.dll";

        private static readonly string AssemblyName_Oven = "Calvetix.BELRARO.CBM20A.Oven.dll";

        private static readonly string AssemblyName_FLD = "Calvetix.BELRARO.CBM20A.FLD.dll";

        private static readonly string AssemblyName_UVD = "Calvetix.BELRARO.CBM20A.UVD.dll";

        private static readonly string AssemblyName_Analog = "Calvetix.BELRARO.CBM20A.Analog.dll";

        private static readonly string AssemblyName_Subcontroller = "Calvetix.BELRARO.CBM20A.Subcontroller.dll";

        private static readonly string AssemblyName_PDA = "Calvetix.BELRARO.CBM20A.PDA.dll";

        /// <summary>
        /// Each namespace is joined with ClassName_StatusUI to give the full type name, e.g.
        /// "Calvetix.BELRARO.CBM20A.Pump.StatusUI".
        /// </summary>
        private static readonly string NameSpace_SystemController = "Calvetix.BELRARO.CBM20A.SystemController";

        private static readonly string NameSpace_Pump = "Calvetix.BELRARO.CBM20A.Pump";

        private static readonly string NameSpace_Autosampler = "Calvetix.BELRARO.CBM20A.Autosampler";

        private static readonly string NameSpace_Oven = "Calvetix.BELRARO.CBM20A.Oven";

        private static readonly string NameSpace_FLD = "Calvetix.BELRARO.CBM20A.FLD";

        private static readonly string NameSpace_UVD = "Calvetix.BELRARO.CBM20A.UVD";

        private static readonly string NameSpace_Analog = "Calvetix.BELRARO.CBM20A.Analog";

        private static readonly string NameSpace_Subcontroller = "Calvetix.BELRARO.CBM20A.Subcontroller";

        private static readonly string NameSpace_PDA = "Calvetix.BELRARO.CBM20A.PDA";

        /// <summary>
        /// Every plug-in type loaded here has this same simple name, and only the namespace tells
        /// the modules apart. Changing it affects all nine plug-in mappings.
        /// </summary>
        private static readonly string ClassName_StatusUI = "StatusUI";

        #endregion

        #region [Class(Public)]

        /// <summary>
        /// RCAssemblyInfoクラス
        /// </summary>
        public class RCAssemblyInfo
        {
            #region [Property(Public)]

            /// <summary>
            /// AssemblyName
            /// </summary>
            public string AssemblyName { get; set; }

            /// <summary>
            /// AssemblyVersion
            /// </summary>
            public string AssemblyVersion { get; set; }

            /// <summary>
            /// ClassName
            /// </summary>
            public string ClassName { get; set; }

            #endregion
        }

        #endregion

        #region [Method(Public)]

        /// <summary>
        /// コンフィグ設定値からモジュールIDを取得します。
        /// </summary>
        /// <param name="xmlConfigSettings">コンフィグ設定値</param>
        /// <param name="componentID">コンポーネントID</param>
        /// <param name="port">ポート</param>
        /// <returns>取得結果</returns>
        public static bool GetComponentID(string xmlConfigSettings, out EnumComponentID componentID, out EnumModulePort port)
        {
            // These defaults stand when the Type text names no EnumComponentID member. An unknown
            // module stays SUBCONB, and the switch below gives it port 2.
            componentID = EnumComponentID.SUBCONB;
            // Both out values are written before the try block, so callers get defined values even
            // when the method returns false.
            port = EnumModulePort.A;
            XmlDocument document = new XmlDocument();

            try
            {
                // Empty or malformed text throws XmlException here, and the method returns false.
                // The Type lookup below searches the whole document and takes the first match in
                // document order. If there is no Type element, InnerText is read from a null node,
                // and the NullReferenceException that follows is not one of the caught types.
                document.LoadXml(xmlConfigSettings);

                // モジュールID
                string typeString = document.DocumentElement.SelectSingleNode("//Type").InnerText;
                // Enum.IsDefined with a string matches member names exactly and case-sensitively.
                // For example, "SAMPLER" is accepted, but "Sampler" or a numeric string such as
                // "3" is not.
                if (Enum.IsDefined(typeof(EnumComponentID), typeString))
                {
                    // Parse cannot fail here because IsDefined has just accepted the same text.
                    componentID = (EnumComponentID)Enum.Parse(typeof(EnumComponentID), typeString);
                }

                // モジュールポート番号
                switch (componentID)
                {
                    case EnumComponentID.AD:
                        {
                            // Uses the first Model element anywhere in the document. As with Type,
                            // a missing element makes InnerText throw NullReferenceException.
                            string analogType = document.DocumentElement.SelectSingleNode("//Model").InnerText;
                            if (Enum.IsDefined(typeof(EnumAnalogType), analogType))
                            {
                                EnumAnalogType enumAnalogType = (EnumAnalogType)Enum.Parse(typeof(EnumAnalogType), analogType);
                                // Only AD1 and AD2 choose a port, A and B respectively. Any other
                                // EnumAnalogType member falls to default, and an undefined Model
                                // text skips this switch, so in both cases the port stays A.
                                switch (enumAnalogType)
                                {
                                    case EnumAnalogType.AD1:
                                        port = EnumModulePort.A;
                                        break;
                                    case EnumAnalogType.AD2:
                                        port = EnumModulePort.B;
                                        break;
                                    default:
                                        break;
                                }
                            }

                        }
                        break;
                    case EnumComponentID.ISO:
                    case EnumComponentID.BGE:
                    case EnumComponentID.TGE:
                    case EnumComponentID.LPGE:
                    case EnumComponentID.BINPUMP:
                        {
                            // Pump IDs use only a ModulePort nested at any depth under a
                            // ModuleConfig element; a ModulePort found elsewhere is ignored. When
                            // no such node exists, the empty string fails IsDefined and the port
                            // stays A.
                            XmlNode portNode = document.DocumentElement.SelectSingleNode("//ModuleConfig//ModulePort");
                            string portNumber = portNode != null ? portNode.InnerText : string.Empty;
                            // Same case-sensitive name match as for Type. "B" gives port B, while
                            // "b" or "2" leaves port A.
                            if (Enum.IsDefined(typeof(EnumModulePort), portNumber))
                            {
                                port = (EnumModulePort)Enum.Parse(typeof(EnumModulePort), portNumber);
                            }
                        }
                        break;
                    case EnumComponentID.UV:
                    case EnumComponentID.RF:
                    case EnumComponentID.OVEN:
                        {
                            // Unlike the pump branch, any ModulePort in the document counts, and
                            // the first one in document order wins.
                            XmlNode portNode = document.DocumentElement.SelectSingleNode("//ModulePort");
                            string portNumber = portNode != null ? portNode.InnerText : string.Empty;
                            if (Enum.IsDefined(typeof(EnumModulePort), portNumber))
                            {
                                port = (EnumModulePort)Enum.Parse(typeof(EnumModulePort), portNumber);
                            }
                        }
                        break;
                    // The system controller and the sampler keep the default port A.
                    case EnumComponentID.SYSCON:
                    case EnumComponentID.SAMPLER:
                        break;
                    case EnumComponentID.SUBCON:
                        port = EnumModulePort.A;
                        break;
                    // The SUBCONB case is also reached when Type was not recognised, so unknown modules
                    // report port 2.
                    case EnumComponentID.SUBCONB:
                        port = EnumModulePort.B;
                        break;
                    // Reached by IDs not listed above, such as PDA.
                    default:
                        port = EnumModulePort.A;
                        break;
                }
            }
            catch (XmlException) { return false; }
            catch (ArgumentException) { return false; }
            // True only means the XML parsed. The ID may still be SUBCONB.
            return true;
        }

        /// <summary>
        /// 様々なステータスUIを作成します。
        /// </summary>
        /// <param name="componentID">フローコンポーネントID</param>
        /// <param name="xmlConfigSettings">XMLコンフィグ設定値</param>
        /// <param name="tilePanel">ITilePanel</param>
        /// <returns>作成したオブジェクト</returns>
        public static IUCUIStatusControl CreateStatusUI(EnumComponentID componentID, string xmlConfigSettings, ITilePanel tilePanel)
        {
            // An ID the mapping does not know gets an empty file name and class name, so the load
            // below fails and null is returned.
            RCAssemblyInfo assemblyInfo = CreateStatusUIAssemblyInfo(componentID);
            // The empty directory argument leaves CreateObject to use the already rooted path as
            // it is. An object that loads but does not implement IUCUIStatusControl becomes null
            // through the as cast.
            IUCUIStatusControl ctrl = CreateObject(assemblyInfo, "") as IUCUIStatusControl;
            if (ctrl != null)
            {
                try
                {
                    // Tile support is optional. A control that is not an ITilePanelTile gets no
                    // panel but is still configured and returned.
                    ITilePanelTile tileCtrl = ctrl as ITilePanelTile;
                    if (tileCtrl != null)
                    {
                        // The panel is handed over before the settings, so the control already
                        // holds it when SetConfigSettings runs.
                        tileCtrl.SetTilePanel(tilePanel);
                    }
                    // The XML text is passed through unchanged; it is the same string the caller
                    // gave GetComponentID.
                    ctrl.SetConfigSettings(xmlConfigSettings);
                }
                catch (Exception)
                {
                    // A control whose setup throws is dropped, and the caller sees null, the same
                    // as for a load failure.
                    ctrl = null;
                }
            }
            return ctrl;
        }

        #endregion

        #region [Method(private)]

        /// <summary>
        /// アセンブリ情報を作成します。
        /// </summary>
        /// <param name="componentID">フローコンポーネントID</param>
        /// <returns>アセンブリ情報</returns>
        private static RCAssemblyInfo CreateStatusUIAssemblyInfo(EnumComponentID componentID)
        {
            // アセンブリ名がフルパスで指定されていなければ、自アセンブリディレクトリを起点に相対パスを探索する。
            RCAssemblyInfo assemblyInfo = new RCAssemblyInfo();
            // The location of this assembly's own file decides where plug-ins are looked up, not
            // the working directory.
            string assemblyDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // namespace名,アセンブリ名情報
            string assemblyName = "";
            string spaceClassName = "";

            // For example, BGE gives AssemblyName "<this folder>\Calvetix.BELRARO.CBM20A.Pump.dll"
            // and ClassName "Calvetix.BELRARO.CBM20A.Pump.StatusUI". All five pump IDs share that
            // one control.
            switch (componentID)
            {
                case EnumComponentID.SYSCON:                assemblyName = AssemblyName_SystemController;   spaceClassName = string.Format("{0}.{1}", NameSpace_SystemController,ClassName_StatusUI);     break;

                case EnumComponentID.ISO:
                case EnumComponentID.BGE:
                case EnumComponentID.TGE:
                case EnumComponentID.LPGE:
                case EnumComponentID.BINPUMP:                assemblyName = AssemblyName_Pump;               spaceClassName = string.Format("{0}.{1}", NameSpace_Pump, ClassName_StatusUI);     break;

                case EnumComponentID.SAMPLER:          assemblyName = AssemblyName_Autosampler;        spaceClassName = string.Format("{0}.{1}", NameSpace_Autosampler, ClassName_StatusUI);break;

                case EnumComponentID.OVEN:              assemblyName = AssemblyName_Oven;               spaceClassName = string.Format("{0}.{1}", NameSpace_Oven,ClassName_StatusUI);         break;

                case EnumComponentID.UV:                   assemblyName = AssemblyName_UVD;                spaceClassName = string.Format("{0}.{1}", NameSpace_UVD, ClassName_StatusUI);         break;

                case EnumComponentID.RF:                   assemblyName = AssemblyName_FLD;                spaceClassName = string.Format("{0}.{1}", NameSpace_FLD, ClassName_StatusUI);         break;

                case EnumComponentID.AD:    assemblyName = AssemblyName_Analog;             spaceClassName = string.Format("{0}.{1}", NameSpace_Analog,ClassName_StatusUI);        break;

                // SUBCON and SUBCONB share the subcontroller control.
                case EnumComponentID.SUBCON:
                case EnumComponentID.SUBCONB:                assemblyName = AssemblyName_Subcontroller;      spaceClassName = string.Format("{0}.{1}", NameSpace_Subcontroller,ClassName_StatusUI);         break;

                case EnumComponentID.PDA:                   assemblyName = AssemblyName_PDA;                spaceClassName = string.Format("{0}.{1}", NameSpace_PDA,ClassName_StatusUI);          break;

                // Any other ID leaves both names empty, and Path.Combine below then returns just
                // the directory.
                default:
                    break;
            }

            // アセンブリ情報の作成
            assemblyInfo.AssemblyName = Path.Combine(assemblyDirectory, assemblyName);      // アセンブリ名
            assemblyInfo.AssemblyVersion = "";                                              // バージョンは指定させない
            assemblyInfo.ClassName = spaceClassName;                                        // クラス名(or フルネーム+クラス名)

            return assemblyInfo;
        }

        /// <summary>
        /// コンポーネントクラスを動的生成
        /// </summary>
        /// <param name="assemblyInfo">アセンブリ情報</param>
        /// <param name="assemblyDirectory">アセンブリディレクトリ</param>
        /// <returns>生成したインスタンス</returns>
        private static object CreateObject(RCAssemblyInfo assemblyInfo, string assemblyDirectory)
        {
            // Starts as null, so every path that does not reach Unwrap returns null.
            object ctrl = null;
            try
            {
                // アセンブリ名
                string assemblyName = assemblyInfo.AssemblyName;
                // クラス名
                string className = assemblyInfo.ClassName;
                // アセンブリ名がフルパスで指定されていなければ、アセンブリディレクトリを起点に相対パスを探索する。
                if (!Path.IsPathRooted(assemblyName) && !string.IsNullOrEmpty(assemblyDirectory)) { assemblyName = Path.Combine(assemblyDirectory, assemblyName); }

                // CreateInstanceFrom loads the DLL from the given path and calls the type's public
                // parameterless constructor. The type name must be namespace-qualified, as
                // CreateStatusUIAssemblyInfo builds it. For calls from CreateStatusUI the
                // path-combining step above does nothing, because the name is already rooted and
                // the directory is empty.
                System.Runtime.Remoting.ObjectHandle handle = Activator.CreateInstanceFrom(assemblyName, className);
                if (handle != null)
                {
                    // Unwrap yields the created object itself, because it was made in the current
                    // application domain.
                    ctrl = handle.Unwrap();
                }

            }
            catch (Exception)
            {
                // A missing file, an unknown type, a throwing constructor or any other exception
                // all end here as null, and the cause is not kept.
                ctrl = null;
            }
            return ctrl;
        }

        #endregion
    }
}
