/*
 * Holds one device's identity, its underlying IDevice and the symbols it publishes. Command
 * properties are kept in a list with no duplicate IDs, and the optional ready property is kept
 * apart from that list. GetAllProperties and FindProperty add the ready property back in;
 * GetStatusProperties and AddCommandProperty work on the list alone. The name and termination
 * setters do nothing harmful when no IDevice was supplied. CreateCurrent turns the method-step
 * properties into internal value objects through PropertyValueInternalFactory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.PropertyConverter;


namespace Calvetix.ChromeleonGCDriver.CMDriverDevice
{
    /// <summary>
	/// Device information. Includes Physical devices like GC, AS,
	/// and Logical devices like injector
	/// </summary>
	public class DDKDevice
	{
		/// <summary>
		/// Properties in the order they were added. The ready property is never stored here.
		/// </summary>
		private List<ICMSymbol> _properties = new List<ICMSymbol>();
		
        private DDKDeviceId _deviceID;
        private IDevice _ddkDevice;
        private CMReadyProperty _readyProperty;

		public DDKDevice(DDKDeviceId deviceID, IDevice ddkDevice)
		{
			_deviceID = deviceID;
            _ddkDevice = ddkDevice;
		}

        public DDKDeviceId ID
		{
			get { return _deviceID; }
		}

        public void RegisterReady(CMReadyProperty readyProperty)
        {
            _readyProperty = readyProperty;
        }

        public void AddCommandProperty(ICMSymbol commandProperty)
        {
            // A duplicate ID is ignored, so the first property registered under an ID wins.
            if (_properties.Exists(one => one.ID.AreSame(commandProperty.ID)))
            {
                return;
            }

            _properties.Add(commandProperty);
        }

		public List<ICMSymbol> GetAllProperties()
		{
            // Builds a new list on each call, so callers cannot change _properties through it. The
            // ready property, when registered, comes last.
            List<ICMSymbol> list = new List<ICMSymbol>();
			list.AddRange(_properties);
            if (_readyProperty != null)
            {
                list.Add(_readyProperty);
            }

            return list;
		}

		public List<ICMProperty> GetStatusProperties()
		{
            // Only entries from _properties are checked, so the ready property is never returned
            // here.
            IEnumerable<ICMProperty> list = _properties.OfType<ICMProperty>();
            return list.Where(one => one.NeedMonitoring()).ToList();
		}

		public ICMSymbol FindProperty(ISymbol symbol)
		{
            // The symbols are interfaces, so == compares references. The ready property is checked
            // before the list.
            if (_readyProperty != null && symbol == _readyProperty.Symbol)
            {
                return _readyProperty;
            }

			// Returns null when no symbol matches.
			return _properties.FirstOrDefault(one => one.Symbol == symbol);
		}

        public IDevice Device
        {
            get { return _ddkDevice; }
        }


        public LoggingAndSystemAudit CreateDDKLogger(DriverLogger logger)
        {
            return new LoggingAndSystemAudit(logger, _ddkDevice);
        }

        public string GetDDKDeviceName()
        {
            // A missing device yields an empty name rather than an exception.
            if (_ddkDevice == null)
            {
                return string.Empty;
            }

            return _ddkDevice.Name;
        }

        public void SetDelayTermination(bool enabled)
        {
            if (_ddkDevice == null)
			{
				return;
			}

            _ddkDevice.DelayTermination = enabled;
        }

        public void SetTerminationTimeout(int timeout)
        {
			if (_ddkDevice == null)
			{
				return;
			}

            _ddkDevice.TerminationTimeout = timeout;       
		}

        public void SetReady(bool isReady)
        {
			// Does nothing until RegisterReady has been called.
			if (_readyProperty == null)
			{
				return;
			}

            _readyProperty.Update(isReady);

        }

		public List<IPropertyValueInternal> CreateCurrent()
		{
			List<IPropertyValueInternal> list = new List<IPropertyValueInternal>();
			
            PropertyValueInternalFactory factory = new PropertyValueInternalFactory();

			// The ready property is included if it is an ICMProperty with a method-step ID. Null
			// results from the factory are skipped.
			foreach (ICMProperty cmProperty in GetAllProperties().OfType<ICMProperty>().Where(one => one.ID.IsMethodStep()))
			{
				IPropertyValueInternal propInternal = factory.Create(cmProperty);
				
				if (propInternal != null)
				{
                    list.Add(propInternal);
				}
			}

			return list;
		}

    }
}
