/*
 * Turns a PDA detector's configuration and status data into unit-suffixed display strings for an
 * About screen, and raises PropertyChanged for each one. The lamp time limits come from ConfigData
 * once, in the constructor. The flow cell and lamp-time values are filled only when the model
 * raises StatusDataChanged, so they stay null until that first event. The flow cell function bit
 * mask becomes a comma-separated list of names. Dispose unsubscribes from the model and drops it,
 * after which Close does nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using Calvetix.LCDriver.CBM20A.PDA.Properties;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A.PDA.Action
{
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	internal class AboutUIViewModel : INotifyPropertyChanged, IDisposable
	{
		/// <summary>
		/// Appended after every function name; its trailing characters are trimmed off the finished
		/// list.
		/// </summary>
		private static readonly string FunctionDelimiter = ", ";

		/// <summary>
		/// Set to null by Dispose; the null checks in Close and Dispose depend on this.
		/// </summary>
		private IAboutUIModel<ConfigData, StatusData> _model;

		/// <summary>
		/// ConfigData-based limits are formatted here once and never refreshed; only
		/// StatusDataChanged updates the other properties afterward.
		/// </summary>
		public AboutUIViewModel(IAboutUIModel<ConfigData, StatusData> model)
		{
			this._model = model;

			this.UpdateConfigData();

			this._model.StatusDataChanged += OnStatusDataChanged;
		}

		private void UpdateConfigData()
		{
			this.D2LampOperatingTimeLimit = string.Format("{0} {1}", this._model.ConfigData.SystemCheck_D2LampChangeInterval, UnitString.Unit_Hour);
			this.WLampOperatingTimeLimit = string.Format("{0} {1}", this._model.ConfigData.SystemCheck_WLampChangeInterval, UnitString.Unit_Hour);
		}

		/// <summary>
		/// Rebuilds all nine status-based strings from the model's current data. Each setter raises
		/// PropertyChanged only when its text actually changes. FlowCellType joins the configured
		/// model name with the cell type reported in the status.
		/// </summary>
		private void OnStatusDataChanged(object sender, EventArgs e)
		{
			this.FlowCellType = string.Format("{0} {1}", this._model.ConfigData.ModelName, this._model.StatusData.FlowCellType);
			this.FlowCellID = this._model.StatusData.FlowCellID;
			this.FlowCellFunction = GetCellFunctionString(this._model.StatusData.FlowCellFunction);
			this.FlowCellOpticalPathLength = string.Format("{0} {1}", this._model.StatusData.FlowCellOpticalPathLength, UnitString.Unit_mm);
			this.FlowCellVolume = string.Format("{0} {1}", this._model.StatusData.FlowCellVolume, UnitString.Unit_uL);
			this.FlowCellInletVolume = string.Format("{0} {1}", this._model.StatusData.FlowCellInletVolume, UnitString.Unit_uL);
			this.FlowCellOutletVolume = string.Format("{0} {1}", this._model.StatusData.FlowCellOutletVolume, UnitString.Unit_uL);
			this.D2LampOperatingTime = string.Format("{0} {1}", this._model.StatusData.D2LampOperatingTime, UnitString.Unit_Hour);
			this.WLampOperatingTime = string.Format("{0} {1}", this._model.StatusData.WLampOperatingTime, UnitString.Unit_Hour);
		}

		/// <summary>
		/// Returns the None resource for 0, otherwise one name per set bit, lowest bit first. A
		/// negative value is written by Convert.ToString as its 32-bit two's-complement form, so
		/// bit 31 is included.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private string GetCellFunctionString(int cellFunction)
		{
			if (cellFunction == 0)
			{
				return Properties.Resources.CellFunctionString_None;
			}

			// Convert.ToString(value, 2) writes the most significant set bit first, so the bits
			// are reversed and index i counts from bit 0. Example: 5 gives "101", so names
			// are added for indexes 0 and 2 and index 1 is skipped.
			List<bool> functionBits = Convert.ToString(cellFunction, 2).Select(bitString => bitString == '1').Reverse().ToList();
			StringBuilder functionBuilder = new StringBuilder();
			for (int i = 0; i < functionBits.Count(); i++)
			{
				if (functionBits[i])
				{
					functionBuilder.Append(GetCellFunctionName(i));
					functionBuilder.Append(AboutUIViewModel.FunctionDelimiter);
				}
			}
			// TrimEnd treats the delimiter as a set of characters and removes every trailing comma
			// and space, which strips the final ", ".
			return functionBuilder.ToString().TrimEnd(AboutUIViewModel.FunctionDelimiter.ToArray());
		}

		/// <summary>
		/// Indexes 0 and 1 have fixed names, and any higher bit uses the Extra format with its
		/// index. For example, a mask of 6 yields the variable-path-length name followed by the
		/// Extra text for index 2.
		/// </summary>
		private string GetCellFunctionName(int index)
		{
			if (index == 0)
			{
				return Properties.Resources.CellFunctionString_TemperatureControl;
			}
			else if (index == 1)
			{
				return Properties.Resources.CellFunctionString_VariableOpticalPathLength;
			}
			else
			{
				return string.Format(Properties.Resources.CellFunctionFormat_Extra, index);
			}
		}

		/// <summary>
		/// Forwards the close request to the model; once Dispose has cleared the model this returns
		/// without doing anything.
		/// </summary>
		public void Close()
		{
			if (this._model == null)
			{
				return;
			}
			this._model.RequestClose();
		}

		/// <summary>
		/// Each property below follows one pattern: an equality check so that unchanged values
		/// raise no notification, then PropertyChanged with the property's literal name, which must
		/// match the property name for bindings to update.
		/// </summary>
		private string _FlowCellType;
		public string FlowCellType
		{
			get
			{
				return this._FlowCellType;
			}
			set
			{
				if (this._FlowCellType == value)
				{
					return;
				}
				this._FlowCellType = value;

				this.RaisePropertyChanged("FlowCellType");
			}
		}

		private string _FlowCellID;
		public string FlowCellID
		{
			get
			{
				return this._FlowCellID;
			}
			set
			{
				if (this._FlowCellID == value)
				{
					return;
				}
				this._FlowCellID = value;

				this.RaisePropertyChanged("FlowCellID");
			}
		}

		private string _FlowCellFunction;
		public string FlowCellFunction
		{
			get
			{
				return this._FlowCellFunction;
			}
			set
			{
				if (this._FlowCellFunction == value)
				{
					return;
				}
				this._FlowCellFunction = value;

				this.RaisePropertyChanged("FlowCellFunction");
			}
		}

		private string _FlowCellOpticalPathLength;
		public string FlowCellOpticalPathLength
		{
			get
			{
				return this._FlowCellOpticalPathLength;
			}
			set
			{
				if (this._FlowCellOpticalPathLength == value)
				{
					return;
				}
				this._FlowCellOpticalPathLength = value;

				this.RaisePropertyChanged("FlowCellOpticalPathLength");
			}
		}

		private string _FlowCellVolume;
		public string FlowCellVolume
		{
			get
			{
				return this._FlowCellVolume;
			}
			set
			{
				if (this._FlowCellVolume == value)
				{
					return;
				}
				this._FlowCellVolume = value;

				this.RaisePropertyChanged("FlowCellVolume");
			}
		}

		private string _FlowCellInletVolume;
		public string FlowCellInletVolume
		{
			get
			{
				return this._FlowCellInletVolume;
			}
			set
			{
				if (this._FlowCellInletVolume == value)
				{
					return;
				}
				this._FlowCellInletVolume = value;

				this.RaisePropertyChanged("FlowCellInletVolume");
			}
		}

		private string _FlowCellOutletVolume;
		public string FlowCellOutletVolume
		{
			get
			{
				return this._FlowCellOutletVolume;
			}
			set
			{
				if (this._FlowCellOutletVolume == value)
				{
					return;
				}
				this._FlowCellOutletVolume = value;

				this.RaisePropertyChanged("FlowCellOutletVolume");
			}
		}

		private string _D2LampOperatingTimeLimit;
		public string D2LampOperatingTimeLimit
		{
			get
			{
				return this._D2LampOperatingTimeLimit;
			}
			set
			{
				if (this._D2LampOperatingTimeLimit == value)
				{
					return;
				}
				this._D2LampOperatingTimeLimit = value;

				this.RaisePropertyChanged("D2LampOperatingTimeLimit");
			}
		}

		private string _D2LampOperatingTime;
		public string D2LampOperatingTime
		{
			get
			{
				return this._D2LampOperatingTime;
			}
			set
			{
				if (this._D2LampOperatingTime == value)
				{
					return;
				}
				this._D2LampOperatingTime = value;

				this.RaisePropertyChanged("D2LampOperatingTime");
			}
		}

		private string _WLampOperatingTimeLimit;
		public string WLampOperatingTimeLimit
		{
			get
			{
				return this._WLampOperatingTimeLimit;
			}
			set
			{
				if (this._WLampOperatingTimeLimit == value)
				{
					return;
				}

				this._WLampOperatingTimeLimit = value;

				this.RaisePropertyChanged("WLampOperatingTimeLimit");
			}
		}

		private string _WLampOperatingTime;
		public string WLampOperatingTime
		{
			get
			{
				return this._WLampOperatingTime;
			}
			set
			{
				if (this._WLampOperatingTime == value)
				{
					return;
				}
				this._WLampOperatingTime = value;

				this.RaisePropertyChanged("WLampOperatingTime");
			}
		}

		/// <summary>
		/// The null check skips raising the event when there are no subscribers.
		/// </summary>
		private void RaisePropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// A second call returns early because the model is already null. Unsubscribing removes the
		/// model's reference to this handler.
		/// </summary>
		public void Dispose()
		{
			if (this._model == null)
			{
				return;
			}
			this._model.StatusDataChanged -= OnStatusDataChanged;
			this._model = null;
		}

		/// <summary>
		/// True only when the configured model is SPDM30A. It reads _model directly, so it is meant
		/// to be used before Dispose.
		/// </summary>
		public bool HasCellInformation
		{
			get
			{
				return (this._model.ConfigData.Model == EnumPDAType.SPDM30A);
			}
		}

		/// <summary>
		/// True only when the configured model is SPDM20A; like HasCellInformation, it reads the
		/// model directly.
		/// </summary>
		public bool HasWLamp
		{
			get
			{
				return (this._model.ConfigData.Model == EnumPDAType.SPDM20A);
			}
		}
	}
}
