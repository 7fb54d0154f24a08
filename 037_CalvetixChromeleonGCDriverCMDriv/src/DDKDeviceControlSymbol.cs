/*
 * Gathers one root device, its sub-devices, its channel devices and its inject handlers behind a
 * single system-control object, and passes each call on to the right members. Settings such as
 * readiness and termination go to the root first and then to every sub-device. Acquisition calls
 * go only to the channels, and injection notices go only to the inject handlers. Property lookups
 * search the root, then the sub-devices, then the channels, and stop at the first hit.
 * SetupSystemCommand adds Reset and AbortRun commands to the root device, each paired with a
 * preflight action, and both actions share one audit logger.
 */
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.ChromeleonGCDriver.PropertyConverter;

namespace Calvetix.ChromeleonGCDriver.CMDriverDevice
{
	public class DDKDeviceControlSymbol : ISystemDeviceControl
	{
		private DDKDevice _rootDevice;
		private List<DDKDevice> _subDeviceList = new List<DDKDevice>();
		private List<ChannelDevice> _chDeviceCollection = new List<ChannelDevice>();
		private List<CMInjectHandler> _cmInjectHandlers = new List<CMInjectHandler>();
		private readonly string INTERNAL_RUN_STAGE_DURATION_ID = "RunStageDuration";
		private ICMInjectionValidator _validator;

		public DDKDeviceControlSymbol(DDKDevice rootDevice,
			List<DDKDevice> subDeviceList,
			List<ChannelDevice> chDeviceCollection,
			List<CMInjectHandler> cmInjectHandlers,
			ICMInjectionValidator validator)
		{
			_rootDevice = rootDevice;
			// AddRange copies the elements, so later adds or removals in the caller's lists do not
			// change these lists; a null list argument throws ArgumentNullException.
			_subDeviceList.AddRange(subDeviceList);
			_chDeviceCollection.AddRange(chDeviceCollection);
			_cmInjectHandlers.AddRange(cmInjectHandlers);
			_validator = validator;
		}

		public IDevice RootDevice { get { return _rootDevice.Device; } }


		public LoggingAndSystemAudit CreateDDKLogger(DriverLogger logger)
		{
			return _rootDevice.CreateDDKLogger(logger);
		}

		public void SetDelayTermination(bool enabledDelay)
		{
			_rootDevice.SetDelayTermination(enabledDelay);
			_subDeviceList.ForEach(one => { one.SetDelayTermination(enabledDelay); });
		}

		public void SetTerminationTimeout(int timeout)
		{
			_rootDevice.SetTerminationTimeout(timeout);
			_subDeviceList.ForEach(one => { one.SetTerminationTimeout(timeout); });
		}

		public void UpdateReadyProperty(bool isReady)
		{
			_rootDevice.SetReady(isReady);
			_subDeviceList.ForEach(one => { one.SetReady(isReady); });
		}

		public string Name
		{
			get { return _rootDevice.GetDDKDeviceName(); }
		}

		public ELogicalDeviceSet? GetSamplerLogicalSetID(string ddkSamplerName)
		{
			// Only sub-devices are searched, never the root, and the names must match exactly,
			// case included.
			var sampler = _subDeviceList.FirstOrDefault(one => one.GetDDKDeviceName() == ddkSamplerName);
			if (sampler != null)
			{
				return sampler.ID.LogicalDeviceSet;
			}
			// Null means no sub-device had that name, which the caller can tell apart from any
			// real set such as NoUse.
			return null;
		}

		public T GetProperty<T>(ISymbol symbol)
			where T : class, ICMSymbol
		{
			// The first property that matches the symbol and is also a T wins; a match of another
			// type is ignored and the search goes on to the next device.
			T result = _rootDevice.FindProperty(symbol) as T;
			if (result != null)
			{
				return result;
			}

			foreach (var one in _subDeviceList)
			{
				T prop = one.FindProperty(symbol) as T;
				if (prop != null)
				{
					return prop;
				}
			}

			foreach (var one in _chDeviceCollection)
			{
				T prop = one.FindProperty(symbol) as T;
				if (prop != null)
				{
					return prop;
				}
			}

			return null;
		}

		public PropertyValueId CreateDurationTimeID()
		{
			return new PropertyValueId(
				EPropertyValueType.Initial,
				_rootDevice.ID.UCIFId,
				INTERNAL_RUN_STAGE_DURATION_ID,
				string.Empty,
				_rootDevice.ID.LogicalDeviceID);
		}

		/// <summary>
		/// Holds current values from the root and sub-devices only; channel devices add nothing
		/// here.
		/// </summary>
		private List<IPropertyValueInternal> CreateCurrent()
		{
			List<IPropertyValueInternal> results = new List<IPropertyValueInternal>();
			results.AddRange(_rootDevice.CreateCurrent());
			_subDeviceList.ForEach(one =>
			{
				results.AddRange(one.CreateCurrent());
			});
			return results;
		}

		/// <summary>
		/// Method-step values take priority, and current values fill the gaps. For example, a step
		/// with A and current values A and B give the step's A and then the current B. Duplicates
		/// already in the step are kept, and the result is a new list.
		/// </summary>
		public List<IPropertyValueInternal> CreateFilledByDefault(List<IPropertyValueInternal> methodStep)
		{
			var current = CreateCurrent();
			List<IPropertyValueInternal> results = new List<IPropertyValueInternal>();
			results.AddRange(methodStep);
			foreach (var oneCurrent in current)
			{
				if (!methodStep.Exists((one) => one.ID.AreSame(oneCurrent.ID)))
				{
					results.Add(oneCurrent);
				}
			}
			return results;
		}

		public void NotifyInjected(List<string> ucInjectorTypeIDList)
		{
			// An ID with no matching handler is skipped, each ID notifies only the first handler
			// that accepts it, and a repeated ID notifies twice.
			foreach(var oneID in ucInjectorTypeIDList)
			{
				CMInjectHandler handler = _cmInjectHandlers.FirstOrDefault(one => one.IsThis(oneID));
				if (handler != null)
				{
					handler.NotifyInjected();
				}
			}
		}

		public bool IsAcquisitionIdle()
		{
			// All returns true when there are no channels.
			return _chDeviceCollection.All(oneCh => oneCh.IsAcquisitionIdle());
		}

		public void NotifyAcqResults(List<AcquireResult> results)
		{
			foreach (var oneResult in results)
			{
				// Results for unknown channels are dropped. A result that has data and also ends
				// the data sends the data first and then the dummy data.
				var oneChannel = _chDeviceCollection.FirstOrDefault(one => one.ID.AreSame(oneResult.ID));
				if (oneChannel != null)
				{
					if (oneResult.HasData())
					{
						oneChannel.NotifyData(oneResult.Time, oneResult.Data);
					}
					if (oneResult.IsEndOfData())
					{
						oneChannel.NotifyDummyData();
					}
				}
			}
		}

		public void SetDataAcquisitionInfos(SystemMethodInfo systemMethodInfo)
		{
			foreach (var oneChannel in _chDeviceCollection)
			{
				// A channel with no acquisition info in the method keeps the info it had before.
				var info = systemMethodInfo.GetAcquisitionInfo(oneChannel.ID.CreateControlChannelID());
				if (info != null)
				{
					oneChannel.SetAcquisitionInfo(info);
				}
			}
		}

		public List<ControlChannelID> GetControlChannelIDs()
		{
			List<ControlChannelID> results = new List<ControlChannelID>();

			foreach (var oneChannel in _chDeviceCollection)
			{
				var id = oneChannel.ID.CreateControlChannelID();
				// Several channel devices can give the same control channel ID, so only the first
				// of each ID is kept.
				if (!results.Exists((oneID) => oneID.AreSame(id)))
				{
					results.Add(id);
				}
			}

			return results;
		}

		public List<ChannelDevice> GetChannels()
		{
			// A copy is returned, so callers cannot change the internal channel list.
			List<ChannelDevice> results = new List<ChannelDevice>();
			results.AddRange(_chDeviceCollection);
			return results;
		}

		public void SendNoMoreData()
		{
			_chDeviceCollection.ForEach(one => one.SendNoMoreData());
		}

		/// <summary>
		/// Returns true when no channel has its acquisition flag set, or when at least one flagged
		/// channel can update data. For example, if X is flagged and cannot update and Y is flagged
		/// and can, the loop returns true at Y; if only X is flagged, the result is false.
		/// </summary>
		public bool CanUpdateChannelData(SystemMethodInfo systemMethodInfo)
		{
			bool intime = true;
			foreach (var oneChannel in _chDeviceCollection)
			{
				var info = systemMethodInfo.GetAcquisitionInfo(oneChannel.ID.CreateControlChannelID());
				if (info != null && info.AcquisitionFlag)
				{
					intime = false;
					if (oneChannel.CanUpdatedata)
					{
						return true;
					}
				}
			}
			if (!intime)
			{
				return false;
			}

			return true;
		}

		public void SetEndOfTraceData(ControlChannelID channelID)
		{
			// An unknown channel ID is ignored.
			ChannelDevice device = _chDeviceCollection.FirstOrDefault(one => one.ID.AreSame(channelID));
			if (device == null)
			{
				return;
			}
			device.SetEndOfTraceData();
		}

		public void SetManualAcqMode(bool isManual)
		{
			_chDeviceCollection.ForEach(one => one.SetManualAcqMode(isManual));
		}

		public void NotifyMissingVial(string message)
		{
			_cmInjectHandlers.ForEach(one => one.NotifyMissingVial(message));
		}

		public void InitializeProperties(ControlIFCollection controlIFCollection, UnifiedControlState controlState)
		{
			// Only properties that implement ICMSymbolUseControl are initialised, and channel
			// devices are not visited.
			var allRootPropertyList = _rootDevice.GetAllProperties().OfType<ICMSymbolUseControl>().ToList();
			allRootPropertyList.ForEach(one => one.Initialize(controlIFCollection, controlState));

			foreach (var subDevice in _subDeviceList)
			{
				var allSubPropertyList = subDevice.GetAllProperties().OfType<ICMSymbolUseControl>().ToList();
				allSubPropertyList.ForEach(one => one.Initialize(controlIFCollection, controlState));
			}
		}

		public List<ICMProperty> GetStatusProperties()
		{
			List<ICMProperty> results = new List<ICMProperty>();
			var rootList = _rootDevice.GetStatusProperties();
			results.AddRange(rootList);
			foreach (var one in _subDeviceList)
			{
				var subrootList = one.GetStatusProperties();
				results.AddRange(subrootList);
			}
			return results;
		}

		public void SetupSystemCommand(ICMSystemControl systemControl, DriverLogger logger)
		{
			// The Reset and AbortRun actions and their preflight actions below all share this one
			// audit object.
			LoggingAndSystemAudit audit = new LoggingAndSystemAudit(logger, _rootDevice.Device);

			// Reset is built from the platform's standard command ID, while AbortRun below is a
			// named custom command with its own help text.
			var rawCommand = _rootDevice.Device.CreateStandardCommand(Dionex.Chromeleon.Symbols.StandardCommandID.Reset);
			CMPropertyId cmPropId = new CMPropertyId(
				_rootDevice.ID.UCIFId,
				_rootDevice.ID.LogicalDeviceID,
				false,
				false,
				false,
				"Reset",
				string.Empty);
			ResetCommandAction resetCommmandAction = new ResetCommandAction(systemControl, audit);
			ResetPreflightCommandAction resetPreflightCommandAction = new ResetPreflightCommandAction(audit);
			CMCommand resetCommand = new CMCommand(cmPropId, rawCommand, resetCommmandAction, resetPreflightCommandAction);
			_rootDevice.AddCommandProperty(resetCommand);

			var abortRawCommand = _rootDevice.Device.CreateCommand("AbortRun", PropertyResource.AbortRun_Help);
			CMPropertyId cmPropIdAbortRun = new CMPropertyId(
				_rootDevice.ID.UCIFId,
				_rootDevice.ID.LogicalDeviceID,
				false,
				false,
				false,
				"AbortRun",
				string.Empty);
			AbortRunCommandAction abortRunCommmandAction = new AbortRunCommandAction(systemControl, audit);
			AbortRunPreflightCommandAction abortRunPreflightCommandAction = new AbortRunPreflightCommandAction(audit);
			CMCommand abortRunCommand = new CMCommand(cmPropIdAbortRun, abortRawCommand, abortRunCommmandAction, abortRunPreflightCommandAction);
			_rootDevice.AddCommandProperty(abortRunCommand);
		}

		/// <summary>
		/// Collects properties from the root and sub-devices that take part in the system check;
		/// channels are left out.
		/// </summary>
		private List<ICMSymbolSystemCheck> GetSystemCheck()
		{
			List<ICMSymbolSystemCheck> results = new List<ICMSymbolSystemCheck>();
			var rootList = _rootDevice.GetAllProperties().OfType<ICMSymbolSystemCheck>();
			results.AddRange(rootList);
			foreach (var one in _subDeviceList)
			{
				var subrootList = one.GetAllProperties().OfType<ICMSymbolSystemCheck>();
				results.AddRange(subrootList);
			}
			return results;
		}

		public void InitializeSystemCheck(CMSystemCheck systemCheck)
		{
			var viewProperties = GetSystemCheck();
			foreach (var property in viewProperties)
			{
				property.Initialize(systemCheck);
			}
		}

		public bool ExistChannel(string ddkChannelName)
		{
			return _chDeviceCollection.Exists(one => one.SignalName == ddkChannelName);
		}

		/// <summary>
		/// Takes all of the root's properties but only the status properties of each sub-device,
		/// keeping those of type T.
		/// </summary>
		public List<T> GetProperties<T>() where T : ICMSymbol
		{
			List<T> results = new List<T>();
			List<T> collection = _rootDevice.GetAllProperties().OfType<T>().ToList();
			results.AddRange(collection);
			foreach (var one in _subDeviceList)
			{
				List<T> subCollection = one.GetStatusProperties().OfType<T>().ToList();
				results.AddRange(subCollection);
			}
			return results;
		}

		public bool Validate(string injectDDKDeviceName, ISamplePreflight sample, out string message)
		{
			// A null sample passes with an empty message, and the validator is not asked.
			if (sample == null)
			{
				message = string.Empty;
				return true;
			}
			return _validator.Validate(injectDDKDeviceName, sample, out message);
		}
	}
}
