/*
 * Wraps one boolean item from an IIDData so that a UI can bind to it, change it and write it back.
 * The current value, a baseline taken at load or after a successful write, and an optional
 * snapshot are each held as IValueBool objects made with CreateChanged. Changes to Value are
 * pushed to registered dependents, raise PropertyChanged and tell a dirty-flag receiver. In the
 * other direction, FireDependentAction lets another item's change reset this model's enabled,
 * read-only and display-name state.
 */
using System.ComponentModel;

using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
	public class ViewModelBool : IViewModelBool, IViewModelDependent
	{
		IIDMetaData _idMetaData;
		IValueBool _value;
		IValueBool _oldValue;
		IValueBool _snapshot;
		string _errorMessage;
		bool _readOnly;
		IDependentAction _dependentAction;
		IUIDirtyFlagReceiver _receiver;


		protected IDependentAction DependentAction
		{
			get
			{
				return _dependentAction;
			}
		}

		bool _inError = false;

		bool _enabled = true;

		string _displayName = string.Empty;

		readonly DependentActionTrigger _triggerAction = new DependentActionTrigger();


		/// <summary>
		/// The baseline starts equal to the loaded value, so IsDirty is false until Value changes.
		/// The short display name is used when the metadata offers one.
		/// </summary>
		public ViewModelBool(IIDData idDataValue)
		{
			this._idMetaData = idDataValue;
			this._dependentAction = new DependentAction(idDataValue);

			this._value = idDataValue.GetValue() as IValueBool;
			this._oldValue = _value.CreateChanged(_value.GetValue());

			IMetaDataShortDisplayName displayNameData = this._idMetaData as IMetaDataShortDisplayName;
			this._displayName = displayNameData != null ? displayNameData.GetShortDisplayName() : this._idMetaData.GetDisplayName();
		}

		/// <summary>
		/// Runs the first constructor, then replaces the default DependentAction built there with
		/// the one supplied.
		/// </summary>
		public ViewModelBool(IIDData idDataValue,IDependentAction dependentAction):this(idDataValue)
		{
			this._dependentAction = dependentAction;
		}

		#region IViewModelWritable メンバ

		/// <summary>
		/// Boolで真偽値を取得/設定します。このPropertyにバインドすることで、Boolean値TextBoxを作成できます。
		/// </summary>
		public bool Value
		{
			get
			{
				if ( this._value == null )
				{
					return false;
				}

				return this._value.GetValue();
			}
			set
			{
				if ( this._value == null )
				{
					_inError = true;
					return;
				}

				// Replaces the held object with a new one from CreateChanged, not by setting a
				// value on the current one.
				this._value = this._value.CreateChanged( value );
				// Passes the new value to every view model registered through InjectDependency.
				this._triggerAction.FireValidateAction( this._value );
				this.NotifyPropertyChanged( "Value" );
				_inError = false;

				// The receiver is told only when the value differs from the baseline. Setting it
				// back to the baseline sends no signal that it is clean again.
				if ( this.IsDirty && this._receiver != null )
					_receiver.SetDirty();
			}
		}

		public string TrueDisplayValue
		{
			get
			{
				IMetaDataNamedBool metaData = this._idMetaData as IMetaDataNamedBool;
				if ( metaData == null )
				{
					// With no named-bool metadata the label is bool's own text, "True" (and
					// "False" below).
					return true.ToString();
				}

				return metaData.GetTrueDisplayValue();
			}
		}

		public string FalseDisplayValue
		{
			get
			{
				IMetaDataNamedBool metaData = this._idMetaData as IMetaDataNamedBool;
				if ( metaData == null )
				{
					return false.ToString();
				}

				return metaData.GetFalseDisplayValue();
			}
		}


		#endregion

		#region IViewModel メンバ

		public string ID
		{
			get
			{
				return this._idMetaData.GetID();
			}
		}

		public string DisplayName
		{
			get
			{
				return this._displayName;
			}
		}

		public EUpdateResult SetDataTo( IIDData targetData )
		{
			// A disabled model reports Success without writing anything, and its baseline stays as
			// it was.
			if ( !this._enabled )
			{
				return EUpdateResult.Success;
			}

			EUpdateResult result = targetData.Update( this._value );

			if ( result == EUpdateResult.Success )
			{
				// The baseline advances only on Success, so after a failed write IsDirty stays
				// true.
				this._oldValue = this._value.CreateChanged( this._value.GetValue() );
			}

			return result;

		}

		/// <summary>
		/// Writes the value like SetDataTo but ignores the enabled flag and leaves the baseline
		/// unchanged.
		/// </summary>
		public EUpdateResult RestoreTo( IIDData targetData )
		{
			return targetData.Update( this._value );
		}

		#endregion


		#region IViewModelWritable メンバ

		public bool Readonly
		{
			get
			{
                // Read-only metadata overrides the local flag, and the setter then ignores the
                // assignment and raises no notification.
                if (_idMetaData.IsReadonly()) { return true; }
                return _readOnly;
			}
			set
			{
				if ( this._idMetaData.IsReadonly() )
				{
					return;
				}
                _readOnly = value;
                this.NotifyPropertyChanged("Readonly");
			}
		}

		public bool Enabled
		{
			get
			{
				return this._enabled;
			}
			set
			{
				this._enabled = value;
			}
		}

		public void Update( IIDData srcData )
		{
			// Data for a different ID is ignored.
			if ( srcData.GetID() != this._idMetaData.GetID() )
			{
				return;
			}

			this._idMetaData = srcData;

			IValueBool value = srcData.GetValue() as IValueBool;
			if ( value != null )
			{
				// The baseline is set before Value, so the setter sees no difference. For example,
				// current true and incoming false gives a baseline of false, Value false and
				// IsDirty false, and the receiver is not called.
				this._oldValue = _value.CreateChanged( value.GetValue() );
				this.Value = value.GetValue();

			}

			this.NotifyPropertyChanged( "Value" );
			this.NotifyPropertyChanged( "Unit" );
            this.NotifyPropertyChanged("Readonly");
            this.NotifyPropertyChanged("Enabled");

		}

		public bool InErrorState
		{
			get
			{
				// A disabled model never reports an error, whatever the flag holds.
				if ( !this._enabled )
				{
					return false;
				}

				return _inError;
			}
			set
			{
				_inError = value;
			}
		}

		public bool IsDirty
		{
			get
			{
				if ( this._value == null || this._oldValue == null )
				{
					return false;
				}
				return !( this._value.GetValue() == this._oldValue.GetValue() );
			}
		}

		public string GetRangeDisplayInfo()
		{

			// Fills the resource message with the range text from the metadata.
			return string.Format( GenericUIResource.Message_ValueIsNotCorrect, _idMetaData.GetRangeInformation() );
		}

		public void SetDirtyFlagReciever( IUIDirtyFlagReceiver receiver )
		{
			this._receiver = receiver;
		}

		public void ReleaseDirtyFlagReciever()
		{
			this._receiver = null;
		}

		#endregion

		#region IViewModelReadonly メンバ

		public bool Visible
		{
			get
			{
				IMetaDataVisible visible = this._idMetaData as IMetaDataVisible;
				if ( visible == null )
				{
					return true;
				}

				return visible.IsVisible();
			}
			set
			{ 
				// ViewModelだけVisibleがWritableのProperty
			}
		}
		#endregion

		#region INotifyPropertyChanged メンバ

		public event PropertyChangedEventHandler PropertyChanged;

		protected void NotifyPropertyChanged( string propertyName )
		{
			if ( this.PropertyChanged == null )
			{
				return;
			}

			this.PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
		}

		#endregion


		#region IDataErrorInfo メンバ
		public string Error
		{
			get { return this._errorMessage; }
		}

		public string this[string columnName]
		{
			get
			{
				// Only the "Value" column can report an error.
				switch ( columnName )
				{
					case "Value":
						return _errorMessage;
					default:
						return null;
				}
			}
		}

		#endregion



		#region IViewModelUnit メンバ

		public string Unit
		{
			get
			{
				IMetaDataUnit unitData = this._idMetaData as IMetaDataUnit;
				if ( unitData == null )
				{
					return string.Empty;
				}

				return unitData.GetUnitString();
			}
		}

		#endregion



		#region IViewModelDependent メンバ

		public void InjectDependency( IViewModel viewModel )
		{
			// Registers the target together with the value object held at this moment.
			_triggerAction.AddDependency( viewModel, this._value );
		}

		/// <summary>
		/// 他ＩＤからのイベントの発火：依存動作の実行
		/// (手動で動作を決定できるようにvirtualにしておきます）
		/// </summary>
		/// <param name="value"></param>
		public virtual void FireDependentAction( IValueAbstruct value )
		{
			// The referenced data is updated first so that the three queries below reflect it.
			// Their results overwrite the local flags, and _readOnly is set even when the metadata
			// is read-only, though the getter still returns true.
			this._dependentAction.UpdateRefData( value );

			// 状態の変化の場合はNotifyで追従してもらうプロパティを追加する
			this._enabled = this._dependentAction.IsEnabled();
			this.NotifyPropertyChanged( "Enabled" );

			this._readOnly = this._dependentAction.IsReadOnly();
			this.NotifyPropertyChanged( "Readonly" );

			this._displayName = this._dependentAction.GetDisplayName();
			this.NotifyPropertyChanged( "DisplayName" );
		}



		public void TakeSnapShot()
		{
			this._snapshot = this._value.CreateChanged( this._value.GetValue() );
		}

		public void ResetToSnapShot()
		{
			if ( this._snapshot == null )
			{
				return;
			}
			// Restoring goes through the Value setter, so validation, notification and dirty
			// signalling all run. If no snapshot was taken, nothing happens.
			this.Value = this._snapshot.GetValue();
		}


		#endregion
	}
}
