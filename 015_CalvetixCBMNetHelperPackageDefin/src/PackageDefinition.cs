/*
 * Describes an installed package as XML-serializable objects: a name, auto-configuration assembly
 * entries, a list of module entries, and a package-level unified control entry. Each assembly
 * entry names an assembly by name, version and class. LoadFromKeyName reads the package folder and
 * XML file name from the local-machine registry and passes the combined path to LoadFile. It then
 * records the folder in Directory, which the XML never carries. SaveFile writes the same shape
 * back, and the module lookups return copies, so callers can edit results without changing the
 * loaded package.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using Microsoft.Win32;

namespace Calvetix.CBMNetHelper.PackageDefinitions
{
	/// <summary>
	/// Root element of the package XML. The serializer relies on the public parameterless
	/// constructor and the read/write properties below. Because of the field initializers, an
	/// element missing from the file leaves an empty default object rather than null.
	/// </summary>
	public class PackageDefinition
	{
		protected string _name = string.Empty;

		protected AutoConfigAssemblyInfo _autoConfigInfo = new AutoConfigAssemblyInfo();

		/// <summary>
		/// Each module is written as its own Component element directly under the root, with no
		/// wrapping list element, because the property uses XmlElement rather than XmlArray.
		/// </summary>
		protected List<ModuleInfo> _moduleList = new List<ModuleInfo>();

		protected RCAssemblyInfo _unifiedControlIF = new RCAssemblyInfo();

		/// <summary>
		/// Excluded from the XML, so it stays empty after LoadFile alone and is filled by
		/// LoadFromKeyName or by a caller.
		/// </summary>
		protected string _dir = string.Empty;

        #region static method
        /// <summary>
        /// Builds a package from the registry entry under
        /// HKLM\SoftWare\Calvetix\&lt;category&gt;\Packages\&lt;keyName&gt;. Returns null if the key
        /// is missing, a value cannot be read, or the XML fails to load. Any exception is turned
        /// into null.
        /// </summary>
        public static PackageDefinition LoadFromKeyName(string productCategoryKey, string keyName)
        {
            PackageDefinition package = null;

            try
            {
                // Opened read-only; registry key names are case-insensitive, so this segment
                // matches SOFTWARE.
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SoftWare\\Calvetix\\" + productCategoryKey + "\\Packages\\" + keyName, false);
                if (key != null)
                {
                    string packageDir = (string)key.GetValue("Path");
                    string packageFile = (string)key.GetValue("PackageDefinition");
                    // Only the two strings are needed, so the key is closed before the file is
                    // read. A missing value comes back null and makes Path.Combine throw, which
                    // the catch turns into null.
                    key.Close();

                    string packageDefinition = Path.Combine(packageDir, packageFile);
                    package = PackageDefinition.LoadFile(packageDefinition);
                    // LoadFile reports failure as null, so the folder is set only on a package
                    // that parsed.
                    if (package != null)
                    {
                        package.Directory = packageDir;
                    }
                }
            }
            catch (Exception)
            {
                package = null;
            }

            return package;
        }

        /// <summary>
        /// XMLファイルから情報を読み込む
        /// </summary>
        /// <param name="filePath">XMLファイルのフルパス</param>
        /// <returns></returns>
        public static PackageDefinition LoadFile(string filePath)
        {
            PackageDefinition package = new PackageDefinition();
            XmlSerializer xs = new XmlSerializer(typeof(PackageDefinition));
            XmlTextReader xtr = null;

            try
            {
                xtr = new XmlTextReader(filePath);
                // With no resolver, external resources the document refers to, such as an external
                // DTD or entities, are not fetched while parsing.
                xtr.XmlResolver = null;
                package = (PackageDefinition)xs.Deserialize(xtr);
                xtr.Close();
            }
            catch (Exception)
            {
                package = null;
            }

            // A missing file, malformed XML, or content that does not fit the class shape all
            // yield null rather than an exception.
            return package;
        }

        /// <summary>
        /// パッケージ情報をXMLファイルに書き出す
        /// </summary>
        /// <param name="package"></param>
        /// <param name="filePath"></param>
        public static void SaveFile(PackageDefinition package, string filePath)
        {
            XmlSerializer xs = new XmlSerializer(typeof(PackageDefinition));
            XmlTextWriter xtw = null;

            try
            {
                // Creates or overwrites the file in UTF-8; with the writer's default formatting
                // the output has no indentation.
                xtw = new XmlTextWriter(filePath, System.Text.Encoding.UTF8);
                xs.Serialize(xtw, package);
                xtw.Close();
            }
            catch (Exception)
            {
                // The writer is null if its own constructor failed; otherwise it is closed to
                // release the file before the exception is rethrown with its stack trace kept.
                if (xtw != null)
                {
                    xtw.Close();
                }
                throw;
            }
        }
        #endregion

		/// <summary>
		/// システム名
		/// </summary>
        [XmlElement("Name")]
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

        /// <summary>
        /// AutoConfig情報
        /// </summary>
        [XmlElement("AutoConfig")]
        public AutoConfigAssemblyInfo AutoConfig
        {
            get { return _autoConfigInfo; }
            set { _autoConfigInfo = value; }
        }

        /// <summary>
        /// 機器情報リスト
        /// </summary>
		[XmlElement("Component")]
		public List<ModuleInfo> ModuleList
		{
			get { return _moduleList; }
			set { _moduleList = value; }
		}

        /// <summary>
        /// UnifiedRC情報
        /// </summary>
        [XmlElement("UnifiedControlIF")]
		public RCAssemblyInfo UnifiedControlIF
		{
			get { return _unifiedControlIF; }
			set { _unifiedControlIF = value; }
		}

        /// <summary>
        /// パッケージフォルダ
        /// </summary>
        [XmlIgnore]
        public string Directory
        {
            get { return _dir; }
            set { _dir = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
		public PackageDefinition()
		{
		}

        /// <summary>
        /// 機器情報を取得する
        /// </summary>
        /// <param name="autoConfigID">AutoConfigで使用するID</param>
        /// <returns>機器情報</returns>
        public ModuleInfo GetModuleInfoFromAutoConfigID(string autoConfigID)
        {
            // Find returns the first module whose AutoConfigID matches by ordinal, case-sensitive
            // string equality. With duplicate IDs, only the earliest list entry can be found.
            ModuleInfo info = _moduleList.Find(delegate (ModuleInfo m) { return m.AutoConfigID == autoConfigID; });
            if (info != null)
            {
                // A deep copy is returned, so edits by the caller do not change the module held in
                // this package.
                return info.Clone();
            }
            return null;
        }
        /// <summary>
        /// 機器情報リストを取得する
        /// </summary>
        /// <param name="autoConfigIDs">AutoConfigで使用するID配列</param>
        /// <returns>機器情報</returns>
        public List<ModuleInfo> GetModuleInfoListFromAutoConfigID(string[] autoConfigIDs)
        {
            List<ModuleInfo> modules = new List<ModuleInfo>();
            ModuleInfo info;

            // The result has one entry per input ID, in the same order, with null where nothing
            // matched. For example, IDs {"A","Z"} with only "A" defined give [copy of A, null]. A
            // null array throws when enumerated.
            foreach (string id in autoConfigIDs)
            {
                info = this.GetModuleInfoFromAutoConfigID(id);
                modules.Add(info);
            }

            return modules;
        }

        /// <summary>
        /// 機器情報を取得する
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>機器情報</returns>
        public ModuleInfo GetModuleInfoFromID(string id)
        {
            // Same lookup as the AutoConfigID version but matched on ID; the first match wins and
            // a copy or null is returned.
            ModuleInfo info = _moduleList.Find(delegate (ModuleInfo m) { return m.ID == id; });
            if (info != null)
            {
                return info.Clone();
            }
            return null;
        }
        /// <summary>
        /// 機器情報リストを取得する
        /// </summary>
        /// <param name="ids">ID配列</param>
        /// <returns>機器情報</returns>
        public List<ModuleInfo> GetModuleInfoListFromID(string[] ids)
        {
            List<ModuleInfo> modules = new List<ModuleInfo>();
            ModuleInfo info;

            // As in the AutoConfigID list, length and order follow the input and each unmatched ID
            // adds null.
            foreach (string id in ids)
            {
                info = this.GetModuleInfoFromID(id);
                modules.Add(info);
            }

            return modules;
        }
	}

    /// <summary>
	/// アセンブリ情報
	/// </summary>
	public class RCAssemblyInfo
	{
		private string _assemblyName = string.Empty;
		private string _assemblyVersion = string.Empty;
		private string _className = string.Empty;

        /// <summary>
        /// アセンブリ名
        /// </summary>
		public string AssemblyName
		{
			get { return _assemblyName; }
			set { _assemblyName = value; }
		}

        /// <summary>
        /// アセンブリバージョン
        /// </summary>
		public string AssemblyVersion
		{
			get { return _assemblyVersion; }
			set { _assemblyVersion = value; }
		}

        /// <summary>
        /// クラス名
        /// </summary>
		public string ClassName
		{
			get { return _className; }
			set { _className = value; }
		}

        public RCAssemblyInfo()
        {
        }

        public RCAssemblyInfo Clone()
        {
            // A shallow copy is enough because all three fields are immutable strings.
            return (RCAssemblyInfo)this.MemberwiseClone();
        }
	}

    /// <summary>
    /// 機器パッケージ情報
    /// </summary>
    public class ModuleInfo
	{
		private string _id = string.Empty;
		private string _autoConfigID = string.Empty;
		private string _name = string.Empty;
		private string _unitID = string.Empty;
		/// <summary>
		/// Every assembly entry except SimpleMethodUI starts as an empty object, so it is non-null
		/// unless something replaces it with null.
		/// </summary>
		private RCAssemblyInfo _configUI = new RCAssemblyInfo();
		private RCAssemblyInfo _methodUI = new RCAssemblyInfo();
		private RCAssemblyInfo _configIF = new RCAssemblyInfo();
		private RCAssemblyInfo _processIF = new RCAssemblyInfo();
		private RCAssemblyInfo _controlIF = new RCAssemblyInfo();
		private RCAssemblyInfo _unifiedControlIF = new RCAssemblyInfo();
		private RCAssemblyInfo _statusUI = new RCAssemblyInfo();

        /// <summary>
        /// ID
        /// </summary>
        public string ID
		{
			get { return _id; }
			set { _id = value; }
		}

        /// <summary>
        /// AutoConfigで使用するID
        /// </summary>
		public string AutoConfigID
		{
			get { return _autoConfigID; }
			set { _autoConfigID = value; }
		}

        /// <summary>
        /// 機器名
        /// </summary>
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

        /// <summary>
        /// UnitID
        /// </summary>
		public string UnitID
		{
			get { return _unitID; }
			set { _unitID = value; }
		}

        /// <summary>
        /// ConfigUI情報
        /// </summary>
		public RCAssemblyInfo ConfigUI
		{
			get { return _configUI; }
			set { _configUI = value; }
		}

        /// <summary>
        /// MethodUI情報
        /// </summary>
		public RCAssemblyInfo MethodUI
		{
			get { return _methodUI; }
			set { _methodUI = value; }
		}

        /// <summary>
        /// SimpleMethodUI情報
        /// </summary>
        public RCAssemblyInfo SimpleMethodUI
        {
            get { return _simpleMethodUI; }
            set { _simpleMethodUI = value; }
        }
        /// <summary>
        /// Unlike the other entries this has no initializer, so it is null when the XML has no
        /// SimpleMethodUI element.
        /// </summary>
        private RCAssemblyInfo _simpleMethodUI;

        /// <summary>
        /// ConfigIF情報
        /// </summary>
		public RCAssemblyInfo ConfigIF
		{
			get { return _configIF; }
			set { _configIF = value; }
		}

        /// <summary>
        /// ProcessIF情報
        /// </summary>
		public RCAssemblyInfo ProcessIF
		{
			get { return _processIF; }
			set { _processIF = value; }
		}

        /// <summary>
        /// ControlIF情報
        /// </summary>
		public RCAssemblyInfo ControlIF
		{
			get { return _controlIF; }
			set { _controlIF = value; }
		}

        /// <summary>
        /// UnifiedControlIF情報
        /// </summary>
		public RCAssemblyInfo UnifiedControlIF
		{
			get { return _unifiedControlIF; }
			set { _unifiedControlIF = value; }
		}

        /// <summary>
        /// ステータス監視UI情報
        /// </summary>
        public RCAssemblyInfo StatusUI
        {
            get { return _statusUI; }
            set { _statusUI = value; }
        }

        public ModuleInfo()
        {
        }

        public ModuleInfo Clone()
        {
            // MemberwiseClone copies the strings and references, then each of the seven listed
            // assembly entries is replaced with its own copy. SimpleMethodUI is not among them, so
            // the copy refers to the same object, or null, as the original. Each of the seven must
            // be non-null or this throws NullReferenceException.
            ModuleInfo cloneObj = (ModuleInfo)this.MemberwiseClone();
            cloneObj.ConfigUI = ConfigUI.Clone();
            cloneObj.MethodUI = MethodUI.Clone();
            cloneObj.ConfigIF = ConfigIF.Clone();
            cloneObj.ProcessIF = ProcessIF.Clone();
            cloneObj.ControlIF = ControlIF.Clone();
            cloneObj.UnifiedControlIF = UnifiedControlIF.Clone();
            cloneObj.StatusUI = StatusUI.Clone();

            return cloneObj;
        }
	}

    /// <summary>
    /// AutoConfigアセンブリ情報
    /// </summary>
    public class AutoConfigAssemblyInfo
    {
        /// <summary>
        /// Each entry defaults to an empty object, so Clone still works when the XML omits one of
        /// them.
        /// </summary>
        private RCAssemblyInfo _autoConfigUI = new RCAssemblyInfo();
        private RCAssemblyInfo _virtualAutoConfigUI = new RCAssemblyInfo();
        private RCAssemblyInfo _autoConfigIF = new RCAssemblyInfo();
        private RCAssemblyInfo _postAutoConfigUI = new RCAssemblyInfo();
        private RCAssemblyInfo _postAutoConfigIF = new RCAssemblyInfo();

        /// <summary>
        /// AutoConfigUI情報
        /// </summary>
        public RCAssemblyInfo AutoConfigUI
        {
            get { return _autoConfigUI; }
            set { _autoConfigUI = value; }
        }

        /// <summary>
        /// VirtualAutoConfigUI情報
        /// </summary>
        public RCAssemblyInfo VirtualAutoConfigUI
        {
            get { return _virtualAutoConfigUI; }
            set { _virtualAutoConfigUI = value; }
        }

        /// <summary>
        /// AutoConfigIF情報
        /// </summary>
        public RCAssemblyInfo AutoConfigIF
        {
            get { return _autoConfigIF; }
            set { _autoConfigIF = value; }
        }

        /// <summary>
        /// PostAutoConfigUI情報
        /// </summary>
        public RCAssemblyInfo PostAutoConfigUI
        {
            get { return _postAutoConfigUI; }
            set { _postAutoConfigUI = value; }
        }

        /// <summary>
        /// PostAutoConfigIF情報
        /// </summary>
        public RCAssemblyInfo PostAutoConfigIF
        {
            get { return _postAutoConfigIF; }
            set { _postAutoConfigIF = value; }
        }

        public AutoConfigAssemblyInfo()
        {
        }

        public AutoConfigAssemblyInfo Clone()
        {
            // Starts from a fresh instance and copies each of the five entries, so none is shared
            // with the original; each must be non-null or the copy throws NullReferenceException.
            AutoConfigAssemblyInfo cloneObj = new AutoConfigAssemblyInfo();
            cloneObj.AutoConfigUI = this.AutoConfigUI.Clone();
            cloneObj.VirtualAutoConfigUI = this.VirtualAutoConfigUI.Clone();
            cloneObj.AutoConfigIF = this.AutoConfigIF.Clone();
            cloneObj.PostAutoConfigUI = this.PostAutoConfigUI.Clone();
            cloneObj.PostAutoConfigIF = this.PostAutoConfigIF.Clone();

            return cloneObj;
        }
    }
}
