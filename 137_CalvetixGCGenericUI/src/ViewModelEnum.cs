/*
 * A view model for a field whose value is one string from a set of named choices, with display
 * text kept beside each choice. It holds the current value, a baseline copy that dirty tracking
 * compares against, and an optional snapshot. Each change is checked by a dependent action object,
 * which also supplies the choice table, the enabled and read-only state and the range text.
 * Setting Value validates, notifies listeners, marks the dirty receiver and, when the value really
 * changed without error, fires value-provider actions to linked view models. FireDependentAction
 * later reloads state from the dependent action and pushes a changed choice table to the
 * registered UI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
	public class ViewModelEnum : IViewModelPossibleString, IViewModelDependent
	{
		private IIDMetaData _idMetaData;
		private IMetaDataPossibleString _possibleString;
		private IValueString _value;
		/// <summary>
		/// Baseline for IsDirty; it is reset after a successful SetDataTo and when Update brings in
		/// outside data.
		/// </summary>
		private IValueString _oldValue;
		/// <summary>
		/// Filled only by TakeSnapShot, which must run before ResetToSnapShot reads it.
		/// </summary>
		private IValueString _snapshot;
		private DependentActionTrigger _triggerAction = new DependentActionTrigger();

		private string _errorMessage;
		private bool _readOnly;
		private bool _enabled = true;
		private IDependentActionEnum _dependentAction;
		private string _displayName = string.Empty;
		private IUIDirtyFlagReceiver _receiver;
		/// <summary>
		/// Pairs of internal value (Key) and display text (Value), loaded from the metadata's named
		/// values and replaced by FireDependentAction.
		/// </summary>
		private List<KeyValuePair<string, string>> _rangeTable = new List<KeyValuePair<string, string>>();
		private IPossibleStringUIRangeUpdate _targetUI;
		private bool _inError;

		public ViewModelEnum(IIDData idDataValue)
		{
			_idMetaData = idDataValue;
			_value = idDataValue.GetValue() as IValueString;
			// The baseline starts as a copy of the loaded value, so a new instance is not dirty.
			_oldValue = _value.CreateChanged(_value.GetValue());
			// Default dependent action built from the same data; the second constructor replaces
			// it.
			_dependentAction = new DependentActionEnum(idDataValue);
			_possibleString = idDataValue as IMetaDataPossibleString;
			_displayName = _idMetaData.GetDisplayName();
			foreach (var one in _possibleString.GetNamedValues())
			{
				_rangeTable.Add(new KeyValuePair<string, string>(one.GetValue(), one.GetDisplayValue()));
			}
		}

		public ViewModelEnum(IIDData idDataValue, IDependentActionEnum dependentAction)
			: this(idDataValue)
		{
			_dependentAction = dependentAction;
		}

		protected IDependentActionEnum DependentAction
		{
			get { return _dependentAction; }
		}

		protected IValueString GetInternalValue()
		{
			return _value;
		}

		protected void SetInternalValue(IValueString internalValue)
		{
			// Unlike the Value setter, this does not check whether the value changed and never
			// fires value-provider actions.
			_errorMessage = _dependentAction.Validate(internalValue);
			_value = internalValue;
			_triggerAction.FireValidateAction(_value);
			NotifyPropertyChanged("Value");
			_inError = (string.IsNullOrEmpty(_errorMessage) == false);
			if (this.IsDirty && _receiver != null)
				_receiver.SetDirty();
		}

		public string Value
		{
			get
			{
				if (_value == null)
					return string.Empty;
				return _value.GetValue();
			}
			set
			{
				if (value == null)
					return;
				if (_value == null)
				{
					_inError = true;
					return;
				}
				// A null result means the text was rejected; the error flag is set and the old
				// value stays.
				var next = _value.CreateChanged(value);
				if ( next == null)
				{
					_inError = true;
					return;
				}
				_errorMessage = _dependentAction.Validate(next);
				// Whether the value really changed is worked out before _value is overwritten.
				bool Trigger = (_value.AreSame(next)) ? false : true;
				_value = next;
				// Validate actions go out on every accepted assignment, while value-provider
				// actions at the end go out only for a changed and valid value.
				_triggerAction.FireValidateAction(_value);
				NotifyPropertyChanged("Value");
				_inError = (string.IsNullOrEmpty(_errorMessage) == false);
				if (this.IsDirty && _receiver != null)
					_receiver.SetDirty();
				if (Trigger==true && _inError==false)
					_triggerAction.FireValueProviderAction(_value);
			}
		}
		public string ID
		{
			get { return _idMetaData.GetID(); }
		}
		public string DisplayName { get { return _displayName; } }
		public EUpdateResult SetDataTo(IIDData targetData)
		{
			// A disabled field writes nothing and reports success.
			if (_enabled == false)
				return EUpdateResult.Success;
			var result = targetData.Update(_value);
			if (result == EUpdateResult.Success)
			{
				// After a successful write the baseline catches up, so IsDirty turns false.
				_oldValue = _value.CreateChanged(_value.GetValue());
			}
			return result;
		}
		public EUpdateResult RestoreTo(IIDData targetData)
		{
			// Unlike SetDataTo, this writes even when disabled and leaves the baseline alone.
			var result = targetData.Update(_value);
			return result;
		}
		public bool Readonly
		{
			get
			{
				// Read-only metadata overrides the local flag, and the setter is then ignored.
				if (_idMetaData.IsReadonly() == true)
					return true;
				return _readOnly;
			}
			set
			{
				if (_idMetaData.IsReadonly() == true)
					return;
				_readOnly = value;
				NotifyPropertyChanged("Readonly");
			}
		}
		public bool Enabled
		{
			get { return _enabled; }
			set { _enabled = value; }
		}
		public bool IsDirty
		{
			get
			{
				if (_value == null || _oldValue == null)
					return false;
				// Compares text, not instances: with baseline "A", setting "B" makes the field
				// dirty and setting "A" again makes it clean.
				return (_value.GetValue() == _oldValue.GetValue()) ? false : true;
			}
		}
		public void Update(IIDData srcData)
		{ //only Value and Readonly updatable
			// Data for any other ID is ignored.
			if (srcData.GetID() != _idMetaData.GetID())
				return;
			_idMetaData = srcData;
			var Value = srcData.GetValue() as IValueString;
			if (Value != null)
			{
				// The baseline is set to the incoming value first, so assigning it right after
				// does not mark the field dirty.
				_oldValue = _value.CreateChanged(Value.GetValue());
				this.Value = Value.GetValue();
			}
			NotifyPropertyChanged("Readonly");
			NotifyPropertyChanged("Enabled");
		}
		public bool InErrorState
		{
			get
			{
				// A disabled field never reports an error.
				if (_enabled == false)
					return false;
				return _inError;
			}
			set { _inError = value; }
		}
		public string GetRangeDisplayInfo()
		{
			// The dependent action's range text wins; metadata is used only when there is no
			// action.
			string RangeInformation = (_dependentAction != null)
				? _dependentAction.GetRangeInformation()
				: _idMetaData.GetRangeInformation(); ;
			return string.Format(GenericUIResource.Message_ValueIsNotCorrect, RangeInformation);
		}
		public void SetDirtyFlagReciever(IUIDirtyFlagReceiver receiver)
		{
			_receiver = receiver;
		}
		public void ReleaseDirtyFlagReciever()
		{
			_receiver = null;
		}
		public bool Visible
		{
			get
			{
				IMetaDataVisible meta = _idMetaData as IMetaDataVisible;
				if (meta == null)
					return true;
				return meta.IsVisible();
			}
			set
			{
			}
		}
		public event PropertyChangedEventHandler PropertyChanged;
		protected void NotifyPropertyChanged(String propertyName)
		{
			if (PropertyChanged == null)
				return;
			PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		//for IDataErrorInfo
		public string Error
		{
			get { return _errorMessage; }
		}
		public string this[string columnName]
		{
			get
			{
				if (columnName == "Value")
				{
					return _errorMessage;
				}
				return null;
			}
		}
		//for IViewModelPossibleStirng
		public List<KeyValuePair<string, string>> RangeTable
		{
			get { return _rangeTable; }
		}
		public void SetRangeUpdatableUI(IPossibleStringUIRangeUpdate targetUI)
		{
			// The current table is pushed at once; later changes come through FireDependentAction.
			_targetUI = targetUI;
			_targetUI.UpdateRange(_rangeTable);
		}
		//DisplayValue for ComboBox Text, because text is changable just like TextBox or RichTextBox.
		//need to be translated to Value. mostly used for IDataErrorInfo for DataGridView column.
		public string DisplayValue
		{
			get
			{
				if (_value == null)
					return string.Empty;
				if (_dependentAction != null)
				{
					var table = _dependentAction.GetTable();
					if (table != null)
					{
						// With no matching key, FirstOrDefault yields a default pair whose Value
						// is null.
						var match = table.FirstOrDefault(one => one.Key == _value.GetValue());
						return match.Value;
					}
				}
				var meta = _idMetaData as IMetaDataDisplayValue;
				if (meta == null)
					return _value.GetValue();
				return meta.GetDisplayValue(_value);
			}
			set
			{ //Display Value -> Value (setter)
				if (_value == null)
				{
					_inError = true;
					return;
				}
				if (_dependentAction != null)
				{
					var table = _dependentAction.GetTable();
					if (table != null)
					{
						// Reverse lookup by display text; unmatched text gives a null Key, which
						// sends control to the conversion below.
						var match = table.FirstOrDefault(one => one.Value == value);
						value = match.Key;    //one.Value -> one.Key
						// The key is the internal value already, so it skips the display-to-value
						// conversion below, which would find no entry for it.
						if (value != null)
						{
							this.Value = value;
							return;
						}
					}
				}
				var Value = CreateInternalValue(value);
				if (Value == null)
				{
					_inError = true; //not changed
					return;
				}
				this.Value = Value.GetValue();
			}
		}
		private IValueString CreateInternalValue(string value)
		{ //enum data just hold string value. but TextBoxEnum may hold different internal value
			// Metadata that maps display text converts it; otherwise the text itself becomes the
			// value.
			var meta = _idMetaData as IMetaDataDisplayValue;
			if (meta != null)
				return meta.GetInternalValue(value) as IValueString;
			return _value.CreateChanged(value);
		}
		public void InjectDependency(IViewModel viewModel)
		{
			// Links another view model to this field's trigger, together with the current value
			// object.
			_triggerAction.AddDependency(viewModel, _value);
		}
		private bool AreSame(List<KeyValuePair<string, string>> newTable)
		{
			// The check depends on order: counts must match and each position must have the same
			// key and display text, so reordered entries count as different.
			if (_rangeTable.Count() != newTable.Count())
				return false;
			for (int i = 0; i < _rangeTable.Count(); i++)
			{
				var old = _rangeTable[i];
				if (old.Key != newTable[i].Key)
					return false;
				if (_rangeTable[i].Value != newTable[i].Value)
					return false;
			}
			return true;
		}
		public virtual void FireDependentAction(IValueAbstruct value)
		{
			// Updated first, because the IsEnabled, IsReadOnly, GetDisplayName and GetTable calls
			// below depend on it.
			_dependentAction.UpdateRefData(value);  //used for later Enabled or Visible test
			_enabled = _dependentAction.IsEnabled();
			NotifyPropertyChanged("Enabled");
			_readOnly = _dependentAction.IsReadOnly();
			NotifyPropertyChanged("Readonly");
			_displayName = _dependentAction.GetDisplayName();
			NotifyPropertyChanged("DisplayName");
			// A disabled field drops its error message.
			_errorMessage = (_enabled == true) ? _dependentAction.Validate(_value) : null;
			bool error = (string.IsNullOrEmpty(_errorMessage) == false);
			_inError = error;
			var oldValue = _value.GetValue();
			var newTable = _dependentAction.GetTable();
			if (AreSame(newTable) == false)
			{
				_rangeTable = newTable;
				if (_targetUI != null)
					_targetUI.UpdateRange(_rangeTable);
			}
			var defaultValue = _idMetaData.GetDefault() as IValueString;
			if (defaultValue == null)
				return;
			// A valid value is kept as a fresh copy; an invalid one is replaced by the metadata
			// default while _inError stays set. With no default, the method returned earlier and
			// the value is left as it was.
			_value = (error == false) ? _value.CreateChanged(oldValue) : defaultValue;
			NotifyPropertyChanged("Value");
			if (this.IsDirty && _receiver != null)
				_receiver.SetDirty();
		}
		public void TakeSnapShot()
		{
			// A separate copy, so later edits to _value leave the snapshot unchanged.
			_snapshot = _value.CreateChanged(_value.GetValue());
		}
		public void ResetToSnapShot()
		{
			// Restores through the Value setter, so validation, dirty marking and triggers run as
			// for a user edit.
			this.Value = _snapshot.GetValue();
		}
	}
}
