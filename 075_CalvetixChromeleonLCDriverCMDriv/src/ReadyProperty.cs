using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.CMDriver {
	/// <summary>
	/// ステータスのReadyプロパティ.
	/// </summary>
	public class ReadyProperty : ICMProperty, ICMMonitoringPropery, ICMMProperyUpdateWithValue<bool> {
		/// <summary>
		/// The DDK ID.
		/// </summary>
		private const string DDK_ID = "Ready";
		/// <summary>
		/// The _control.
		/// </summary>
		private IDeviceControl _control;
		
		/// <summary>
		/// The _ddk property.
		/// </summary>
		private IIntProperty _ddkProperty;
		
		/// <summary>
		/// The type of the _property.
		/// </summary>
		private PropertyType _propertyType;
		
		/// <summary>
		/// The _logger.
		/// </summary>
		private DriverLogger _logger;

		/// <summary>
		/// 生成.
		/// - Min: Not Ready
		/// - Max: Ready
		/// </summary>
		public ReadyProperty(IDDK ddk,IDevice ddkDevice, IDeviceControl control, DriverLogger logger,string helpText)
        {
            //- Min: Not Ready
            //- Max: Ready
            ITypeInt type = ddk.CreateInt(0, 1);
            // 0 and 1 are the only values and both are named, so the property shows a label and
            // not a number.
            type.AddNamedValue(Properties.Resources.NotReayStateLabel, 0);
            type.AddNamedValue(Properties.Resources.ReadyStateLabel, 1);

            _ddkProperty = ddkDevice.CreateStandardProperty(StandardPropertyID.Ready, type);
            _ddkProperty.HelpText = helpText;
            // Starts as Ready until the first monitoring update.
            _ddkProperty.Update(1);

            _propertyType = new PropertyType(PropertyCategory.Status, PropertyOption.NeedsMonitoring);
            _control = control;
            _logger = logger;
        }
		
		#region ICMMonitoringPropery
		
		/// <summary>
		/// Update this instance.
		/// </summary>
		public void Update() {
			// Both Update overloads lock this instance, so a poll and a pushed value never write
			// the property at the same time.
			lock(this)	{
				// Any state other than Online forces Not Ready, whatever the run state.
				if(_control.ConnectionState != Calvetix.ChromeleonLCDriver.DeviceControl.DDKConnectionState.Online) {
					//オフラインなのでNotReadyに更新
					_ddkProperty.Update(0);
					return;
				}
				IDeviceControlRun control = _control as IDeviceControlRun;
				// A control without run support keeps the last value written.
				if (control == null)	{
					return;
				}

				// Recomputed only while in the Idle state; in other run states the value
				// stays as last pushed through Update(bool).
				if(control.DDKRunState == DDKRunState.Idle) {
					_ddkProperty.Update(control.IsReadyForRun() ? 1 : 0);
				}
            }
        }
		
		#endregion
		

		#region ICMMProperyUpdateWithValue
		
		/// <summary>
		/// Update the specified ready flag.
		/// </summary>
		/// <param name="newValue">Ready flag.</param>
		public void Update(bool newValue) {
			_logger.Trace(string.Format("ReadyProperty is Set value {0}" , newValue));
			lock(this)	{
                // true maps to 1 (Ready) and false to 0 (Not Ready).
                _ddkProperty.Update(newValue?1:0);
            }
        }
		
		#endregion

		
		#region ICMProperty

		/// <summary>
		/// Gets the type of the property.
		/// </summary>
		/// <value>The type of the property.</value>
		public PropertyType PropertyType {
			get{ return _propertyType;}
		}
		
		/// <summary>
		/// Gets the DD k key.
		/// </summary>
		/// <value>The DD k key.</value>
		public string DDKKey {
			get { return DDK_ID; }
		}

		/// <summary>
		/// Gets the name.
		/// </summary>
		/// <value>The name.</value>
		public string Name {
			get { return _ddkProperty.Name; }
		}

		/// <summary>
		/// Gets the UC key.
		/// </summary>
		/// <value>The UC key.</value>
		public string UCKey {
			// An empty UC key is returned for this property.
			get { return string.Empty; }
		}
		
		/// <summary>
		/// Gets the symbol.
		/// </summary>
		/// <value>The symbol.</value>
		public ISymbol Symbol {
			get { return _ddkProperty as ISymbol; }
		}
		
		#endregion
		
	}
}
