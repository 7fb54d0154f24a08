/*
 * Builds the Chromeleon DDK symbols (properties and structs) for one logical device of the GC
 * driver. MapPropertyFactory reads three map files in the order status, method, config. For each
 * map entry that belongs to its logical device, it looks up the key identification and value in
 * cached resource descriptions and creates a typed DDK property, placed under a named struct when
 * the entry has a parent. It then attaches preflight, direct-control and status-update behaviour
 * to that property. Its _parents dictionary is shared by all three map passes of one Create call,
 * so entries from different maps that name the same parent end up in one struct.
 * HS20DDKStatusPropertyNoMapFactory builds a fixed set of HS20 vial, status and valve properties
 * with no map file at all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;
using Calvetix.UniversalControl.ResourceInterfaces;
using Dionex.Chromeleon.Symbols;
using Dionex.Chromeleon.DDK;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.ChromeleonGCDriver.GC2030.Property;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using System.IO;
using Calvetix.ChromeleonGCDriver.AbstructConfig;

namespace Calvetix.ChromeleonGCDriver.GC2030.Driver {
	/// <summary>
	/// Turns map-file entries into DDK symbols for the single logical device given at construction.
	/// </summary>
	class MapPropertyFactory {
		private string _configMapFileName;
		private string _methodMapFileName;
		private string _statusMapFileName;
		private GCDriverConfig _config;
		private UCIFUniqueID _uid;
		private string _logicalDeviceID = string.Empty;
		/// <summary>
		/// Built once in the constructor, so the resource descriptions are fetched once and reused
		/// by every later Create call.
		/// </summary>
		private ResourceCache _cache;
		/// <summary>
		/// Parent name to struct, so every property naming the same parent is added to one IStruct;
		/// cleared at the start of each public Create.
		/// </summary>
		private Dictionary<string,IStruct> _parents = new Dictionary<string,IStruct>();

		public MapPropertyFactory(UCIFUniqueID uid,GCDriverConfig config,string logicalDeviceID,string configFileName,string methodFileName,string statusFileName) {
			this._uid = uid;
			this._config = config;
			this._logicalDeviceID = logicalDeviceID;
			this._cache = new ResourceCache(config,uid);
			this._configMapFileName = configFileName;
			this._methodMapFileName = methodFileName;
			this._statusMapFileName = statusFileName;

		}

		/// <summary>
		/// Runs status, method and config maps in that order, passing the list built so far to each
		/// pass; because later passes skip IDs already in that list, a property defined in several
		/// maps is taken from the earliest one.
		/// </summary>
		public List<ICMSymbol> Create(IDevice ddkDevice,IDDK ddkIF) {
			this._parents.Clear();
			DDKPropertyTypeFactory ddkTypes = new DDKPropertyTypeFactory(ddkIF,new GCValueResourceProvider());
			List<ICMSymbol> ret = new List<ICMSymbol>();
			List<ICMSymbol> statusIfs = this.Create(this._statusMapFileName,ddkDevice,ddkIF,ret);
			ret.AddRange(statusIfs);
			List<ICMSymbol> methodIfs = this.Create(this._methodMapFileName,ddkDevice,ddkIF,ret);
			ret.AddRange(methodIfs);
			List<ICMSymbol> configIfs = this.Create(this._configMapFileName,ddkDevice,ddkIF,ret);
			ret.AddRange(configIfs);

			return ret;
		}

		/// <summary>
		/// Returns only the symbols created in this pass; the caller appends them to created.
		/// </summary>
		private List<ICMSymbol> Create(string mapFileName,IDevice ddkDevice,IDDK ddkIF,List<ICMSymbol> created) {
			// The ID table is read from the map file using the device order taken from the unique
			// ID.
			PropertyIDTable idTable = new PropertyIDTable(mapFileName,this._uid.GetDeviceOrder());
			List<ICMSymbol> ret = new List<ICMSymbol>();
			DDKPropertyTypeFactory ddkTypes = new DDKPropertyTypeFactory(ddkIF,new GCValueResourceProvider());
			List<FullIDMap> fullIDs = idTable.CreateIDMap();
			GC2030.Property.PropertyHelpList helpList = new GC2030.Property.PropertyHelpList(this._uid);
			IUCGenericIF genericIF = _config.CreateGenericIF(this._uid);
			DriverLogger logger = _config.CreateLogger();
			LoggingAndSystemAudit audit = new LoggingAndSystemAudit(logger,ddkDevice);

			IEnumerable<FullIDMap> targetIDs = 
				fullIDs.Where(one => (one.LogicalDeviceID == this._logicalDeviceID));
			// With no matching entries only a warning is logged; the loop then runs zero times and
			// an empty list is returned.
			if(targetIDs.Count() <= 0) {
				logger.LogMessage(EAuditLevel.Warning,
					string.Format("[LogicalID:{0}]No maps, {1}",this._logicalDeviceID,mapFileName));
			}

			foreach(FullIDMap one in targetIDs) {
				IUCKeyIdentification keyIdentification;
				IUCKeyValue keyValue;
				// Chooses the config, method or status resources according to the entry's source
				// type.
				this.GetKeyValue(one,_cache,out keyIdentification,out keyValue);
				if((keyIdentification == null) || (keyValue == null)) {
					logger.LogMessage(EAuditLevel.Warning,
						string.Format("[LogicalID:{0} UCID;{1}]No KeyValue",this._logicalDeviceID,one.CreateIDForLogging()));
					continue;
				}
				PropertyValueId ddkID = one.DDKID;
				// Only entries whose source is the method map are marked as control properties.
				bool isControl = one.UCSourceType == UCSrcType.Method;
				CMPropertyId propertyId = new CMPropertyId(ddkID.UCIFId,
					ddkID.GetLogicalDeviceID(),ddkID.IsTimeOrRamp(),ddkID.IsRamp(),isControl,
					ddkID.Key,ddkID.Parent);
				// Duplicates are checked against symbols from earlier map files, through created,
				// using AreSame on the full property ID.
				if(created.Exists(symbol => symbol.ID.AreSame(propertyId))) {
					logger.LogMessage(EAuditLevel.Warning,
						string.Format("[LogicalID:{0} UCID;{1}]Already created. DDKID:{2}", 
						this._logicalDeviceID,one.CreateIDForLogging(),propertyId.CreateLogIDString()));
					continue;
				}
				bool isReadOnly = one.IsReadOnly();
				UCIdDDKPropertyType useType = ddkTypes.Create(keyIdentification,keyValue,isReadOnly);
				// Entries with a parent go into a shared struct; entries without one are created
				// directly on the device.
				if(string.IsNullOrEmpty(ddkID.Parent) == false) {
					if(this._parents.ContainsKey(ddkID.Parent) == false) {
						// The struct is created by the first entry that names this parent, so that
						// entry's help text becomes the struct's help.
						IStruct newStruct = ddkDevice.CreateStruct(ddkID.Parent,helpList.Get(propertyId));
						this._parents.Add(ddkID.Parent,newStruct);
					}
					IStruct parent = this._parents[ddkID.Parent];
					ICMSymbol property = useType.CreateCMProeprty(parent,propertyId,helpList.Get(propertyId));
					if(property != null) {
						ret.Add(property);
						this.SetUpStatus(one,property,genericIF,audit);
					}
					continue;
				}
				ICMSymbol noParentProperty = useType.CreateCMProeprty(ddkDevice,propertyId,helpList.Get(propertyId));
				if(noParentProperty != null) {
					this.SetUpStatus(one,noParentProperty,genericIF,audit);
					ret.Add(noParentProperty);
				}
			}
			return ret;
		}
		/// <summary>
		/// Decides what happens when the property is set, and whether it gets live status updates.
		/// Unmonitored entries get preflight only and no updater. Monitored entries always get an
		/// updater, then either preflight only (UseCommand false) or direct control plus preflight.
		/// </summary>
		private void SetUpStatus(FullIDMap fullID,ICMSymbol property,IUCGenericIF genericIF,LoggingAndSystemAudit loggingAndAudit) {
			ICMSymbolUseSetAction setProeprty = property as ICMSymbolUseSetAction;
			// Monitoring preflight
			if(fullID.NeedMonitoring == false) {
				setProeprty.SetOnSetAction(null,new PreflightSetMethodPropertyAction(loggingAndAudit));
				return;
			}

			// Monitoring capable
			this.SetUpdater(fullID,property);

			// Preflight and direct control
			if(fullID.UseCommand == false) {
				setProeprty.SetOnSetAction(null,new PreflightSetMethodPropertyAction(loggingAndAudit));
				return;
			}
			IUCGenericItemBase genericControllerAction_obsolete;
			// The generic item is looked up by the entry's command ID; direct control is wired
			// only when that item is an action and the property accepts set actions, otherwise no
			// set action is attached here.
			genericIF.GetItem(fullID.CommandID,out genericControllerAction_obsolete);
			IUCGenericItemAction genericControllerAction = genericControllerAction_obsolete as IUCGenericItemAction;
			if((genericControllerAction != null) && (setProeprty != null)) {
				DirectControlSetAction directControl = new DirectControlSetAction(this._uid,genericControllerAction,loggingAndAudit);
				DirectControlPreflightSetAction preflight = new DirectControlPreflightSetAction(property.ID,loggingAndAudit);
				setProeprty.SetOnSetAction(directControl,preflight);
			}
		}

		/// <summary>
		/// Config and Method entries use the plain key lookups on their resources; every other
		/// source type falls through to the status-specific lookups on the status resources.
		/// </summary>
		private void GetKeyValue(FullIDMap validID,ResourceCache cache,out IUCKeyIdentification identification,out IUCKeyValue keyValue) {
			if(validID.UCSourceType == UCSrcType.Config) {
				identification = validID.GetKeyIdentification(cache.Config);
				keyValue = validID.GetKeyValue(cache.Config);
				return;
			} else if (validID.UCSourceType == UCSrcType.Method) {
				identification = validID.GetKeyIdentification(cache.Method);
				keyValue = validID.GetKeyValue(cache.Method);
				return;
			} 
			identification = validID.GetStatusKeyIdentification(cache.Status);
			keyValue = validID.GetStatusKeyValue(cache.Status);
		}

		/// <summary>
		/// Tries int, double and string in that order and attaches an updater for the first type
		/// the property supports; a property of any other type gets no updater and nothing is
		/// reported.
		/// </summary>
		private void SetUpdater(FullIDMap validID,ICMSymbol property) {
			ICMPropertyUseUpdater<IIntProperty> intProperty = property as ICMPropertyUseUpdater<IIntProperty>;
			if(intProperty != null) {
				ChangeIDStatusUpdater<IIntProperty> propertyUpdater =
							new ChangeIDStatusUpdater<IIntProperty>(validID.UCStatusID,validID.DDKID);
				intProperty.SetUpdater(propertyUpdater);
				return;
			}
			ICMPropertyUseUpdater<IDoubleProperty> doubleProperty = property as ICMPropertyUseUpdater<IDoubleProperty>;
			if(doubleProperty != null) {
				ChangeIDStatusUpdater<IDoubleProperty> propertyUpdater =
							new ChangeIDStatusUpdater<IDoubleProperty>(validID.UCStatusID,validID.DDKID);
				doubleProperty.SetUpdater(propertyUpdater);
				return;
			}
			ICMPropertyUseUpdater<IStringProperty> stringProperty = property as ICMPropertyUseUpdater<IStringProperty>;
			if(stringProperty != null) {
				ChangeIDStatusUpdater<IStringProperty> propertyUpdater =
							new ChangeIDStatusUpdater<IStringProperty>(validID.UCStatusID,validID.DDKID);
				stringProperty.SetUpdater(propertyUpdater);
				return;
			}
		}
		/// <summary>
		/// Holds the status, method and config resource descriptions for one unique ID; each is
		/// cast with as, so a resource that is not an IUCResourceDescriptions is stored as null.
		/// </summary>
		class ResourceCache {
			private IUCResourceDescriptions _statusResources;
			private IUCResourceDescriptions _methodResources;
			private IUCResourceDescriptions _configResources;
			public ResourceCache(GCDriverConfig config,UCIFUniqueID uid) {
				this._statusResources = (config.CreateStatusResources(uid)) as IUCResourceDescriptions;
				this._methodResources = (config.CreateMethodResources(uid)) as IUCResourceDescriptions;
				this._configResources = (config.CreateConfigResources(uid)) as IUCResourceDescriptions;
			}
			public IUCResourceDescriptions Status {
				get {
					return this._statusResources;
				}
			}
			public IUCResourceDescriptions Method {
				get {
					return this._methodResources;
				}
			}
			public IUCResourceDescriptions Config {
				get {
					return this._configResources;
				}
			}
		}

	}

	/// <summary>
	/// Creates a fixed HS20 property set in code rather than from map files.
	/// </summary>
	class HS20DDKStatusPropertyNoMapFactory {
		/// <summary>
		/// Standard property IDs handed to each valve's on and off properties.
		/// </summary>
		private const StandardPropertyID ValveOnPropertyID = (StandardPropertyID)31;
		private const StandardPropertyID ValveOffPropertyID = (StandardPropertyID)32;

		private string _logicalDeviceID;
		private GCDriverConfig _config;
		private UCIFUniqueID _uid;

		public HS20DDKStatusPropertyNoMapFactory(UCIFUniqueID uid,string logicalID,GCDriverConfig config) {
			this._config = config;
			this._logicalDeviceID = logicalID;
			this._uid = uid;
		}

		private void AddToList(ICMSymbol proeprty,List<ICMSymbol> target) {
			if(proeprty == null) {
				return;
			}
			target.Add(proeprty);
		}

		/// <summary>
		/// Builds, in this order, one status summary, four properties for each of vials 1 to 12,
		/// three for the transport position, three for the injector position, then an on and off
		/// property for each of two switching valves: 1 + 48 + 3 + 3 + 4 = 59 symbols.
		/// </summary>
		public List<ICMSymbol> Create(IDevice ddkDevice,IDDK ddkIF) {
			List<ICMSymbol> ret = new List<ICMSymbol>();
			HSSStatusTypeProperty statusSummary = new HSSStatusTypeProperty(this._uid,this._logicalDeviceID,ddkIF,ddkDevice,"HS20StatusSummary");
			ret.Add(statusSummary);

			// Each vial gets its number, status type, status message and wait time.
			for(int vialNo = 1; vialNo <= 12; vialNo++) {
				HSSVialNoProperty vialNoProperty = new HSSVialNoProperty(this._uid,this._logicalDeviceID,ddkIF,ddkDevice,
					EHSVialStatusType.Vial,vialNo,EHSModelNo.HS20);
				ret.Add(vialNoProperty);
				HSSVialStatusTypeProperty vialStatusType = new HSSVialStatusTypeProperty(this._uid,this._logicalDeviceID,ddkIF,ddkDevice,
					EHSVialStatusType.Vial,vialNo,EHSModelNo.HS20);
				ret.Add(vialStatusType);
				HSSVialStatusMessageProperty vialStatusMessage = new HSSVialStatusMessageProperty(this._uid,this._logicalDeviceID,ddkIF,ddkDevice,
					EHSVialStatusType.Vial,vialNo,EHSModelNo.HS20);
				ret.Add(vialStatusMessage);
				HSSVialWaitTimeProperty vialWaitTime = new HSSVialWaitTimeProperty(this._uid,this._logicalDeviceID,ddkIF,ddkDevice,
					EHSVialStatusType.Vial,vialNo,EHSModelNo.HS20);
				ret.Add(vialWaitTime);
			}

			// Transport and injector positions pass -1 as the vial number and have no vial-number
			// property.
			HSSVialStatusTypeProperty currentStatusType = new HSSVialStatusTypeProperty(this._uid,this._logicalDeviceID,ddkIF,ddkDevice,
				EHSVialStatusType.Transport,-1,EHSModelNo.HS20);
			ret.Add(currentStatusType);
			HSSVialStatusMessageProperty currentStatusMessage = new HSSVialStatusMessageProperty(this._uid,this._logicalDeviceID,ddkIF,ddkDevice,
				EHSVialStatusType.Transport,-1,EHSModelNo.HS20);
			ret.Add(currentStatusMessage);
			HSSVialWaitTimeProperty currentWaitTime = new HSSVialWaitTimeProperty(this._uid,this._logicalDeviceID,ddkIF,ddkDevice,
				EHSVialStatusType.Transport,-1,EHSModelNo.HS20);
			ret.Add(currentWaitTime);

			HSSVialStatusTypeProperty nextStatusType = new HSSVialStatusTypeProperty(this._uid,this._logicalDeviceID,ddkIF,ddkDevice,
				EHSVialStatusType.Injector,-1,EHSModelNo.HS20);
			ret.Add(nextStatusType);
			HSSVialStatusMessageProperty nextStatusMessage = new HSSVialStatusMessageProperty(this._uid,this._logicalDeviceID,ddkIF,ddkDevice,
				EHSVialStatusType.Injector,-1,EHSModelNo.HS20);
			ret.Add(nextStatusMessage);
			HSSVialWaitTimeProperty nextWaitTime = new HSSVialWaitTimeProperty(this._uid,this._logicalDeviceID,ddkIF,ddkDevice,
				EHSVialStatusType.Injector,-1,EHSModelNo.HS20);
			ret.Add(nextWaitTime);

			IUCGenericIF genericIF = this._config.CreateGenericIF(this._uid);
			DriverLogger logger = this._config.CreateLogger();

			// Passed by ref to both valve properties, so whatever the first constructor stores in
			// this variable is what the second constructor receives.
			IStruct firstValveStruct = null;
			HSSValveOnOffProperty firstValveOn = new HSSValveOnOffProperty(this._uid,this._logicalDeviceID,ddkIF,ddkDevice,
				HSSValveOnOffProperty.EHSValveType.SwitchingValveV1,ValveOnPropertyID,ref firstValveStruct,genericIF,logger,EHSModelNo.HS20);
			HSSValveOnOffProperty firstValveOff = new HSSValveOnOffProperty(this._uid,this._logicalDeviceID,ddkIF,ddkDevice,
				HSSValveOnOffProperty.EHSValveType.SwitchingValveV1,ValveOffPropertyID,ref firstValveStruct,genericIF,logger,EHSModelNo.HS20);
			ret.Add(firstValveOn);
			ret.Add(firstValveOff);

			// The second valve uses its own struct variable, so its properties are kept apart from
			// the first valve's.
			IStruct secondValveStruct = null;
			HSSValveOnOffProperty secondValveOn = new HSSValveOnOffProperty(this._uid,this._logicalDeviceID,ddkIF,ddkDevice,
				HSSValveOnOffProperty.EHSValveType.SwitchingValveV2,ValveOnPropertyID,ref secondValveStruct,genericIF,logger,EHSModelNo.HS20);
			HSSValveOnOffProperty secondValveOff = new HSSValveOnOffProperty(this._uid,this._logicalDeviceID,ddkIF,ddkDevice,
				HSSValveOnOffProperty.EHSValveType.SwitchingValveV2,ValveOffPropertyID,ref secondValveStruct,genericIF,logger,EHSModelNo.HS20);
			ret.Add(secondValveOn);
			ret.Add(secondValveOff);

			return ret;
		}
	}
}
