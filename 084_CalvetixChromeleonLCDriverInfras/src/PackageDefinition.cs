/*
 * Builds a read-only in-memory model of an instrument package from definition data, resolving
 * display names and bitmaps through a ResourceManager. PackageDefinition creates its modules,
 * combined modules, auto-config entries, roles and connections in the order the data lists them.
 * Combined modules build their sub-modules as full ModuleCategory objects, and modules build
 * optional injector, fraction collector and component descriptors. All state is set in
 * constructors and read through getters only. Names come from ResourceManager.GetString, while
 * component paths, class names and wellplate resource keys are copied without resolving.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Resources;

namespace Calvetix.ChromeleonLCDriver.Infrastructure
{
    /// <summary>
    /// One package, the root of the tree the helper lookups walk. The lists are filled once in the
    /// constructor and only read afterwards.
    /// </summary>
    internal class PackageDefinition : IPackageDefinition
    {
        public string ID
        {
            get { return _id; }
        }

        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Null when the package data names no bitmap resource.
        /// </summary>
        public Bitmap Bitmap
        {
            get { return _bitmap; }
        }

        /// <summary>
        /// Copied unchanged; nothing in this file sorts by Order.
        /// </summary>
        public int Order
        {
            get { return _order; }
        }

        /// <summary>
        /// Top-level modules only; modules nested in a combined module appear only under that
        /// combined module's SubModuleCategory, which is why the helper lookups search both.
        /// </summary>
        public IEnumerable<IModuleCategory> ModuleCategory
        {
            get { return _moduleCategory; }
        }

        /// <summary>
        /// Combined modules in data order; their own IDs are matched only by FindCombinedModule,
        /// FindCombineModuleFromAutoConfigID and AutoConfigIDFromModuleID.
        /// </summary>
        public IEnumerable<ICombinedModuleCategory> CombinedModuleCategory
        {
            get { return _combinedModuleCategory; }
        }

        public IEnumerable<IAutoConfig> AutoConfig
        {
            get { return _autoConfig; }
        }

        public IEnumerable<IRole> Role
        {
            get { return _role; }
        }

        public IEnumerable<IConnection> Connection
        {
            get { return _connection; }
        }

        private string _id;
        private string _name;
        private Bitmap _bitmap;
        private int _order;
        /// <summary>
        /// The lists start empty at declaration, so a data collection with no entries gives an
        /// empty sequence, not null. A null data collection instead makes the constructor's foreach
        /// throw.
        /// </summary>
        private List<IModuleCategory> _moduleCategory = new List<IModuleCategory>();
        private List<ICombinedModuleCategory> _combinedModuleCategory = new List<ICombinedModuleCategory>();
        private List<IAutoConfig> _autoConfig = new List<IAutoConfig>();
        private List<IRole> _role = new List<IRole>();
        private List<IConnection> _connection = new List<IConnection>();

        public PackageDefinition(string id, PackageDefinitionType data, ResourceManager resources)
        {
            _id = id;
            // GetString throws ArgumentNullException for a null resource name and returns null
            // when the name is not in the resources, so Name can be null.
            _name = resources.GetString(data.NameResource);
            // The bitmap is optional: a null or empty key leaves _bitmap null. A key naming a
            // resource that is not a Bitmap makes the cast throw InvalidCastException.
            if (!string.IsNullOrEmpty(data.BitmapResource))
            {
                _bitmap = (Bitmap)resources.GetObject(data.BitmapResource);
            }
            _order = data.Order;
            // Entries are added in data order, and the lookups return the first match, so this
            // order decides which of two modules sharing an ID is found.
            foreach (ModuleCategoryType module in data.ModuleCategory)
            {
                _moduleCategory.Add(new ModuleCategory(module, resources));
            }
            foreach (CombinedModuleCategoryType combinedModule in data.CombinedModuleCategory)
            {
                _combinedModuleCategory.Add(new CombinedModuleCategory(combinedModule, resources));
            }
            foreach (AutoConfigType ac in data.AutoConfig)
            {
                _autoConfig.Add(new AutoConfig(ac, resources));
            }
            foreach (RoleType role in data.Role)
            {
                _role.Add(new Role(role, resources));
            }
            foreach (ConnectionType connect in data.Connection)
            {
                _connection.Add(new Connection(connect, resources));
            }
        }


    }

    /// <summary>
    /// One module of a package or of a combined module; it carries its role, component descriptors
    /// and optional device details.
    /// </summary>
    internal class ModuleCategory : IModuleCategory
    {
        /// <summary>
        /// String == is ordinal and case-sensitive, so only a RoleID of exactly SYSCON marks a
        /// module as master.
        /// </summary>
        private readonly string MASTER_ROLEID = "SYSCON";
        public string ID
        {
            get { return _id; }
        }

        public string Name
        {
            get { return _name; }
        }

        public string AutoConfigID
        {
            get { return _autoConfigID; }
        }

        public string RoleID
        {
            get { return _roleID; }
        }

        public IComponentInfo ConfigUI
        {
            get { return _configUI; }
        }

        public IComponentInfo SoftConfigUI
        {
            get { return _softConfigUI; }
        }

        public IComponentInfo MethodUI
        {
            get { return _methodUI; }
        }

        public IComponentInfo PretreatmentUI
        {
            get { return _pretreatmentUI; }
        }

        public IComponentInfo StatusUI
        {
            get { return _statusUI; }
        }

        public IComponentInfo UnifiedStatusUI
        {
            get { return _unifiedStatusUI; }
        }

        public IComponentInfo ConfigIF
        {
            get { return _configIF; }
        }

        public IComponentInfo ControlIF
        {
            get { return _controlIF; }
        }

        public IComponentInfo UnifiedControlIF
        {
            get { return _unifiedControlIF; }
        }

        public IComponentInfo ProcessIF
        {
            get { return _processIF; }
        }

        public IComponentInfo GenericIF
        {
            get { return _genericIF; }
        }

        public string ConnectionID
        {
            get { return _connectionID; }
        }

        public IInjector Injector
        {
            get { return _injector; }
        }

        public IFractionCollector FractionCollector
        {
            get { return _fractionCollector; }
        }

        public Bitmap Bitmap
        {
            get { return _bitmap; }
        }

        public int Order
        {
            get { return _order; }
        }

        public bool IsMaster
        {
            get { return _isMaster; }
        }

        /// <summary>
        /// True for every AvailableType except Normal, including values not defined in
        /// EAvailableType, because only equality with Normal is tested.
        /// </summary>
        public bool ScanOnly
        {
            get
            {
                if (_availableType == (int)EAvailableType.Normal)
                {
                    return false;
                }
                return true;
            }
        }

        private string _id;
        private string _name;
        private string _autoConfigID;
        private string _roleID;
        private IComponentInfo _configUI;
        private IComponentInfo _softConfigUI;
        private IComponentInfo _methodUI;
        private IComponentInfo _pretreatmentUI;
        private IComponentInfo _statusUI;
        private IComponentInfo _unifiedStatusUI;
        private IComponentInfo _configIF;
        private IComponentInfo _controlIF;
        private IComponentInfo _unifiedControlIF;
        private IComponentInfo _processIF;
        private IComponentInfo _genericIF;
        private string _connectionID;
        private IInjector _injector;
        private IFractionCollector _fractionCollector;
        private Bitmap _bitmap;
        private int _order;
        private bool _isMaster;
        /// <summary>
        /// Kept as the raw int from the data and compared with the enum value cast to int.
        /// </summary>
        private int _availableType;

        public ModuleCategory(ModuleCategoryType data, ResourceManager resources)
        {
            _id = data.ID;
            _name = resources.GetString(data.NameResource);
            _autoConfigID = data.AutoConfigID;
            _order = data.Order;
            _roleID = data.RoleID;
            // Each optional descriptor goes through CreateComponentInfo, so absent data gives a
            // null property; IsUnifiedStatus and IsUnifiedControl in the helper rely on that null.
            _configUI = CreateComponentInfo(data.ConfigUI, resources);
            _softConfigUI = CreateComponentInfo(data.SoftConfigUI, resources);
            _methodUI = CreateComponentInfo(data.MethodUI, resources);
            _pretreatmentUI = CreateComponentInfo(data.PretreatmentUI, resources);
            _statusUI = CreateComponentInfo(data.StatusUI, resources);
            _unifiedStatusUI = CreateComponentInfo(data.UnifiedStatusUI, resources);
            _configIF = CreateComponentInfo(data.ConfigIF, resources);
            _controlIF = CreateComponentInfo(data.ControlIF, resources);
            _unifiedControlIF = CreateComponentInfo(data.UnifiedControlIF, resources);
            _processIF = CreateComponentInfo(data.ProcessIF, resources);
            _genericIF = CreateComponentInfo(data.GenericIF, resources);
            _connectionID = data.ConnectionID;
            // The injector and fraction collector exist only when the data supplies them;
            // otherwise their properties stay null.
            if (data.Injector != null)
            {
                _injector = new Injector(data.Injector, resources);
            }
            if (data.FractionCollector != null)
            {
                _fractionCollector = new FractionCollector(data.FractionCollector, resources);
            }

            if (!string.IsNullOrEmpty(data.BitmapResource))
            {
                _bitmap = (Bitmap)resources.GetObject(data.BitmapResource);
            }
            // Computed after _roleID is assigned; if this moved earlier it would compare null and
            // no module would be master.
            _isMaster = _roleID == MASTER_ROLEID;
            _availableType = data.AvailableType;
        }

        /// <summary>
        /// Maps a missing descriptor to null instead of passing null into the ComponentInfo
        /// constructor, which would dereference it.
        /// </summary>
        private ComponentInfo CreateComponentInfo(ComponentInfoType data, ResourceManager resources)
        {
            if (data == null)
            {
                return null;
            }

            return new ComponentInfo(data, resources);
        }
    }

    /// <summary>
    /// A module group with its own ID and AutoConfigID. The helper searches its sub-modules after
    /// the top-level modules.
    /// </summary>
    internal class CombinedModuleCategory : ICombinedModuleCategory
    {
        public string ID
        {
            get { return _id; }
        }

        public string Name
        {
            get { return _name; }
        }

        public string AutoConfigID
        {
            get { return _autoConfigID; }
        }

        public IComponentInfo CombinedConfigUI
        {
            get { return _combinedConfigUI; }
        }

        public IComponentInfo CombinedConfigIF
        {
            get { return _combinedConfigIF; }
        }


        public IEnumerable<IModuleCategory> SubModuleCategory
        {
            get { return _subModuleCategory; }
        }

        public Bitmap Bitmap
        {
            get { return _bitmap; }
        }

        /// <summary>
        /// Same rule as ModuleCategory.ScanOnly, applied to the combined module's own AvailableType
        /// only; it does not look at its sub-modules.
        /// </summary>
        public bool ScanOnly
        {
            get
            {
                if (_availableType == (int)EAvailableType.Normal)
                {
                    return false;
                }
                return true;
            }
        }

        private string _id;
        private string _name;
        private string _autoConfigID;
        private IComponentInfo _combinedConfigUI;
        private IComponentInfo _combinedConfigIF;
        private List<IModuleCategory> _subModuleCategory = new List<IModuleCategory>();
        private Bitmap _bitmap;
        private int _availableType;

        public CombinedModuleCategory(CombinedModuleCategoryType data, ResourceManager resources)
        {
            _id = data.ID;
            _name = resources.GetString(data.NameResource);
            _autoConfigID = data.AutoConfigID;
            // Unlike in ModuleCategory, these two descriptors are built without a null check, so
            // the data must supply both or ComponentInfo's constructor throws
            // NullReferenceException.
            _combinedConfigUI = new ComponentInfo(data.CombinedConfigUI, resources);
            _combinedConfigIF = new ComponentInfo(data.CombinedConfigIF, resources);
            // Sub-modules are full ModuleCategory objects, so each gets its own master flag,
            // scan-only flag and optional devices.
            foreach (ModuleCategoryType module in data.SubModuleCategory)
            {
                _subModuleCategory.Add(new ModuleCategory(module, resources));
            }
            if (!string.IsNullOrEmpty(data.BitmapResource))
            {
                _bitmap = (Bitmap)resources.GetObject(data.BitmapResource);
            }
            _availableType = data.AvailableType;
        }


    }

    /// <summary>
    /// Auto-configuration entry. Only OfflineAutoConfigUI may be absent; the other descriptors and
    /// Connection must be present in the data, since they are built without null checks.
    /// </summary>
    internal class AutoConfig : IAutoConfig
    {
        public string ID
        {
            get { return _id; }
        }

        public string Name
        {
            get { return _name; }
        }

        public bool InitiallySelected
        {
            get { return _initiallySelected; }
        }

        public bool UseCombinedConfig
        {
            get { return _useCombinedConfig; }
        }

        public IComponentInfo AutoConfigUI
        {
            get { return _autoConfigUI; }
        }

        public IComponentInfo OfflineAutoConfigUI
        {
            get { return _offlineAutoConfigUI; }
        }

        public IComponentInfo AutoConfigIF
        {
            get { return _autoConfigIF; }
        }

        public IComponentInfo PostAutoConfigUI
        {
            get { return _postAutoConfigUI; }
        }

        public IComponentInfo PostAutoConfigIF
        {
            get { return _postAutoConfigIF; }
        }

        public IConnectionInfo Connection
        {
            get { return _connection; }
        }

        private string _id;
        private string _name;
        private bool _initiallySelected;
        private bool _useCombinedConfig;
        private IComponentInfo _autoConfigUI;
        private IComponentInfo _offlineAutoConfigUI;
        private IComponentInfo _autoConfigIF;
        private IComponentInfo _postAutoConfigUI;
        private IComponentInfo _postAutoConfigIF;
        private IConnectionInfo _connection;

        public AutoConfig(AutoConfigType data, ResourceManager resources)
        {
            _id = data.ID;
            _name = resources.GetString(data.NameResource);
            _initiallySelected = data.InitiallySelected;
            _useCombinedConfig = data.UseCombinedConfig;
            _autoConfigUI = new ComponentInfo(data.AutoConfigUI, resources);
            // Left null when the data has no offline UI.
            if (data.OfflineAutoConfigUI != null)
            {
                _offlineAutoConfigUI = new ComponentInfo(data.OfflineAutoConfigUI, resources);
            }
            _autoConfigIF = new ComponentInfo(data.AutoConfigIF, resources);
            _postAutoConfigUI = new ComponentInfo(data.PostAutoConfigUI, resources);
            _postAutoConfigIF = new ComponentInfo(data.PostAutoConfigIF, resources);
            // Each auto-config entry owns its own ConnectionInfo, separate from the package-level
            // Connection list.
            _connection = new ConnectionInfo(data.Connection, resources);
        }
    }

    internal class Role : IRole
    {
        public string ID
        {
            get { return _id; }
        }

        public string Name
        {
            get { return _name; }
        }

        private string _id;
        private string _name;

        /// <summary>
        /// Role IDs are what ModuleCategory.RoleID refers to; FindRoleFromModuleID matches them by
        /// string equality.
        /// </summary>
        public Role(RoleType data, ResourceManager resources)
        {
            _id = data.ID;
            _name = resources.GetString(data.NameResource);
        }
    }

    /// <summary>
    /// Named connection with its details.
    /// </summary>
    internal class Connection : IConnection
    {
        public string ID
        {
            get { return _id; }
        }

        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Implemented explicitly because C# forbids a member with the same name as its enclosing
        /// class, so it is reachable only through an IConnection reference.
        /// </summary>
        IConnectionInfo IConnection.Connection
        {
            get { return _connection; }
        }

        private string _id;
        private string _name;
        private IConnectionInfo _connection;

        public Connection(ConnectionType data, ResourceManager resources)
        {
            _id = data.ID;
            _name = resources.GetString(data.NameResource);
            _connection = new ConnectionInfo(data.Connection, resources);
        }
    }

    /// <summary>
    /// Describes a loadable component by relative assembly path, version and class name. The three
    /// strings are copied as given, with no resource lookup.
    /// </summary>
    internal class ComponentInfo : IComponentInfo
    {
        public string RelativeAssemblyPath
        {
            get { return _relativeAssemblyPath; }
        }

        public string AssemblyVersion
        {
            get { return _assemblyVersion; }
        }

        public string ClassName
        {
            get { return _className; }
        }

        private string _relativeAssemblyPath;
        private string _assemblyVersion;
        private string _className;

        public ComponentInfo(ComponentInfoType data, ResourceManager resources)
        {
            _relativeAssemblyPath = data.RelativeAssemblyPath;
            _assemblyVersion = data.AssemblyVersion;
            _className = data.ClassName;
        }

    }

    internal class ConnectionInfo : IConnectionInfo
    {
        public string ID
        {
            get { return _id; }
        }

        public string Name
        {
            get { return _name; }
        }

        public IEnumerable<IConnectionParameter> Parameter
        {
            get { return _parameter; }
        }

        public string RapidControlProtocol
        {
            get { return _rapidControlProtocol; }
        }

        public string RapidControlProtocolDescription
        {
            get { return _rapidControlProtocolDescription; }
        }

        public bool IsRapidControlSharedPort
        {
            get { return _isRapidControlSharedPort; }
        }

        private string _id;
        private string _name;
        /// <summary>
        /// Parameters keep data order; a null Parameter collection in the data makes the
        /// constructor throw.
        /// </summary>
        private List<IConnectionParameter> _parameter = new List<IConnectionParameter>();
        private string _rapidControlProtocol;
        private string _rapidControlProtocolDescription;
        private bool _isRapidControlSharedPort;


        public ConnectionInfo(ConnectionInfoType data, ResourceManager resources)
        {
            _id = data.ID;
            // The connection name is resolved through resources like the other display names, so
            // it can be null for a missing key.
            _name = resources.GetString(data.NameResource);
            foreach (ConnectionParameterType param in data.Parameter)
            {
                _parameter.Add(new ConnectionParameter(param, resources));
            }
            _rapidControlProtocol = data.RapidControlProtocol;
            _rapidControlProtocolDescription = data.RapidControlProtocolDescription;
            _isRapidControlSharedPort = data.IsRapidControlSharedPort;
        }

    }

    internal class ConnectionParameter : IConnectionParameter
    {
        public string ID
        {
            get { return _id; }
        }

        public string Name
        {
            get { return _name; }
        }

        public int RapidControlParameterIndex
        {
            get { return _rapidControlParameterIndex; }
        }

        public string DefaultValue
        {
            get { return _defaultValue; }
        }

        private string _id;
        private string _name;
        private int _rapidControlParameterIndex;
        private string _defaultValue;

        /// <summary>
        /// Only the name goes through resources; ID, index and DefaultValue are copied raw.
        /// </summary>
        public ConnectionParameter(ConnectionParameterType data, ResourceManager resources)
        {
            _id = data.ID;
            _name = resources.GetString(data.NameResource);
            _rapidControlParameterIndex = data.RapidControlParameterIndex;
            _defaultValue = data.DefaultValue;
        }

    }


    /// <summary>
    /// Injector details. LCWellplates is null when the data has none, and HasPretreatment is copied
    /// directly.
    /// </summary>
    internal class Injector : IInjector
    {
        public ILCWellplates LCWellplates
        {
            get { return _lcWellplates; }
        }

        public bool HasPretreatment
        {
            get { return _hasPretreatment; }
        }

        private ILCWellplates _lcWellplates;
        private bool _hasPretreatment;

        public Injector(InjectorType data, ResourceManager resources)
        {
            if (data.LCWellplates != null)
            {
                _lcWellplates = new LCWellplates(data.LCWellplates, resources);
            }
            _hasPretreatment = data.HasPretreatment;
        }

    }

    /// <summary>
    /// Same optional LCWellplates rule as Injector.
    /// </summary>
    internal class FractionCollector : IFractionCollector
    {
        public ILCWellplates LCWellplates
        {
            get { return _lcWellplates; }
        }

        private ILCWellplates _lcWellplates;

        public FractionCollector(FractionCollectorType data, ResourceManager resources)
        {
            if (data.LCWellplates != null)
            {
                _lcWellplates = new LCWellplates(data.LCWellplates, resources);
            }
        }


    }

    /// <summary>
    /// Stores the wellplate resource key as text; nothing is loaded from the ResourceManager here.
    /// </summary>
    internal class LCWellplates : ILCWellplates
    {
        public string XmlResource
        {
            get { return _xmlResource; }
        }

        private string _xmlResource;

        public LCWellplates(LCWellplatesType data, ResourceManager resources)
        {
            _xmlResource = data.XmlResource;
        }

    }
}
