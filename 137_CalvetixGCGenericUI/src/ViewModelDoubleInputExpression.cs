/*
 * A view model for one double-valued input item whose value can be typed as an expression. It
 * keeps the value in internal form and derives the shown value from it: if the dependent action
 * implements IDependentActionUnitDouble, that action converts the value to the display unit; the
 * result is then rounded to the current decimal places. A baseline copy decides IsDirty, and an
 * optional snapshot allows a rollback. Each kind of value change (user input, external device
 * value, data refresh, dependent change) validates the value and raises PropertyChanged, and some
 * also fire trigger actions towards the view models registered through InjectDependency. Errors
 * are exposed through Error and the "Value" indexer for the UI binding.
 */
using System;
using System.ComponentModel;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericData;

namespace Calvetix.GCGenericUI
{
	/// <summary>
	/// 数式入力可能な実数型データ項目のビューモデルクラス
	/// </summary>
	public class ViewModelDoubleInputExpression : IViewModelDouble, IViewModelInputExpression
	{
		#region フィールド

		private IIDDataInputExpressionDouble _idMetaData;
		/// <summary>
		/// Current value in internal form; the displayed value, validation input and data written
		/// back by SetDataTo are all derived from this field.
		/// </summary>
		private IValueDouble _internalValue;
		/// <summary>
		/// Baseline that IsDirty compares against; it is reset at construction, in Update and after
		/// a successful SetDataTo.
		/// </summary>
		private IValueDouble _oldInternalValue;

		/// <summary>
		/// Stays null until TakeSnapShot runs, and while it is null ResetToSnapShot does nothing.
		/// </summary>
		private IValueDouble _snapshotInternalValue;

		/// <summary>
		/// Last validation message; null or empty means valid, and the Value getter uses it to
		/// choose between the rounded and the unrounded display.
		/// </summary>
		private string _errorMessage;

		/// <summary>
		/// Local read-only request, which the Readonly getter ignores when the metadata itself is
		/// read-only.
		/// </summary>
		private bool _readOnly;

		/// <summary>
		/// 依存項目制御ロジックのインターフェース
		/// </summary>
		private IDependentAction _dependentAction;

		/// <summary>
		/// 依存項目制御ロジック
		/// </summary>
		protected IDependentAction DependentAction
		{
			get { return _dependentAction; }
		}

		/// <summary>
		/// 依存動作をトリガーとする依存動作のトリガーアクション
		/// </summary>
		private DependentActionTrigger _triggerAction = new DependentActionTrigger();

		/// <summary>
		/// ダーティーフラグ制御ロジック
		/// </summary>
		private IUIDirtyFlagReceiver _receiver;

		/// <summary>
		/// 有効状態
		/// </summary>
		private bool _enabled = true;

		/// <summary>
		/// 小数点以下の表示桁数が
		/// 依存項目制御ロジックによって変わる
		/// 単位切り替えがある場合の
		/// IXMLDataはdoubleの
		/// ViewModelの対応
		/// </summary>
		private int _decimalPlaces;

		/// <summary>
		/// エラー状態
		/// </summary>
		private bool _inError;

		/// <summary>
		/// 表示名称は常に変更される可能性がある
		/// </summary>
		private string _displayName = string.Empty;

		#endregion

		#region 構築



		/// <summary>
		/// 構築
		/// </summary>
		/// <param name="idDataValue">ビューモデルに結び付けるデータ</param>
		/// <param name="dependentAction">正しい値を計算するロジック</param>
		public ViewModelDoubleInputExpression(IIDDataInputExpressionDouble idDataValue, IDependentAction dependentAction)
		{
			_idMetaData = idDataValue;
			_dependentAction = dependentAction;

			// A data item without an IValueDouble value falls back to a DoubleValue of 0 under the
			// same ID, so _internalValue is never null after construction.
			_internalValue = idDataValue.GetValue() as IValueDouble;
			if (_internalValue == null)
			{
				_internalValue = new DoubleValue(idDataValue.GetID(), 0);
			}

			// Taking the baseline from the starting value makes a newly built view model report
			// IsDirty as false.
			_oldInternalValue = CreateClone(_internalValue);

			// Must run after _dependentAction is assigned, because GetDecimalPlaces checks it
			// first.
			_decimalPlaces = GetDecimalPlaces(idDataValue);
			_displayName = _idMetaData.GetDisplayName();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="idDataValue"></param>
		public ViewModelDoubleInputExpression(IIDDataInputExpressionDouble idDataValue)
			: this(idDataValue, new DependentActionInputExpressionDouble(idDataValue))
		{
		}
		/// <summary>
		/// クローンを作る
		/// </summary>
		/// <param name="doubleValue"></param>
		/// <returns></returns>
		private IValueDouble CreateClone(IValueDouble doubleValue)
		{
			// The copy is made through CreateChanged with the source's own value, so it is a value
			// object of the same kind as the source.
			double currentValue = doubleValue.GetValue(); // 複製元の値
			return doubleValue.CreateChanged( currentValue);
		}


		/// <summary>
		/// 入力の小数店以下有効桁数を返す
		/// </summary>
		/// <returns></returns>
		private int GetDecimalPlaces(IIDData srcData)
		{
			// 表示桁数はUnit依存を考慮する
			IDependentActionUnitDouble unitAction = _dependentAction as IDependentActionUnitDouble;
			// Decimal places from a unit-dependent action take precedence over the metadata
			// setting.
			if (unitAction != null)
			{
				return unitAction.GetDecimalPlaces();
			}

			return _idMetaData.GetInputDecimalPlaces();
		}

		#endregion

		#region 値の管理


		/// <summary>
		/// 内部値を取得する
		/// </summary>
		/// <returns></returns>
		protected IValueDouble GetInternalValue()
		{
			return _internalValue;
		}

		/// <summary>
		/// 内部値を変更する
		/// 内部値は依存ロジックを考慮して変更された値
		/// ユーザーの入力を正規化した値である
		/// </summary>
		/// <param name="internalValue">設定する新規値</param>
		protected void SetInternalValue(IValueDouble internalValue)
		{
			// An equal value is a complete no-op: no validation, triggers, notification or dirty
			// flag.
			if (_internalValue.AreSame(internalValue))
			{
				return;
			}

     		_internalValue = internalValue;
			// Validation runs on the rounded display form of the value, not on the raw internal
			// number.
			_errorMessage = ValidateAndGetErrorMessage(_internalValue);
			_inError = !string.IsNullOrEmpty(_errorMessage);
			// 依存ロジックが作用するトリガーアクション
			if (!_inError)
			{
				// 他項目変更依存動作はエラーの値では行わない
				_triggerAction.FireValueProviderAction(_internalValue);
			}

			// 他項目がこの項目に対してエラーを表示するための動作は行う
			// この状態は
			// 相手項目のUI更新までやってから
			// この項目のUI更新をするため
			// このラインから後はエラー処理に関係する動作
			_triggerAction.FireValidateAction(_internalValue);

			// Raised only after both trigger actions, so dependent items react before this item's
			// own UI refreshes.
			NotifyPropertyChanged("Value");
			// ダーティフラグを立てる
			if (IsDirty && (_receiver!=null))
			{
				// The receiver is only told to set the flag; nothing in this class clears it when
				// the value returns to the baseline.
				_receiver.SetDirty();
			}
		}
		/// <summary>
		/// デバイス反映時専用イベント（デバイスの入力に逆行する形でUIの値が決まる為）
		/// </summary>
		/// <summary>
		/// 内部値を変更する
		/// 内部値は依存ロジックを考慮して変更された値
		/// ユーザーの入力を正規化した値である
		/// </summary>
		/// <param name="internalValue">設定する新規値</param>
		protected void SetInternalValueNoExecute(IValueDouble internalValue)
		{
			// Same sequence as SetInternalValue except that FireValueProviderAction is never
			// called, so dependent items are revalidated but their values are not driven by this
			// change.
			if (_internalValue.AreSame(internalValue))
			{
				return;
			}

			_internalValue = internalValue;
			_errorMessage = ValidateAndGetErrorMessage(_internalValue);
			_inError = !string.IsNullOrEmpty(_errorMessage);
			_triggerAction.FireValidateAction(_internalValue);

			NotifyPropertyChanged("Value");
			// ダーティフラグを立てる
			if (IsDirty && (_receiver != null))
			{
				_receiver.SetDirty();
			}
		}
		/// <summary>
		/// 内部値を変更する
		/// 本メソッドは外部（装置値）の変更時にのみ使う
		/// メソッド呼出し側は外部から変更があった場合の表示する
		/// 値の一致比較は行わずに更新する
		/// </summary>
		/// <param name="externalValue">設定する新規値</param>
		public void SetExternalValue(double externalValue)
		{
			// ここでは装置の計算中に値を変更してはならない
			// 装置の値は自己矛盾するステートが無いと認識しているため
			// 計算できない装置は無いことを確認しながら開発する

			// 装置は固定されているので外部の単位系を表す値オブジェクトは
			// 元のクローンを作って値を反映する
			IValueDouble externalData = _internalValue.CreateChanged(externalValue);

			// The external value is taken to be in display units and is converted to internal form
			// before comparison and storage.
			IValueDouble newInternal
				= CreateInternalValue(externalData);

			if (_internalValue.AreSame(newInternal))
			{
				return;
			}

			// Validation below uses externalData as received, in display units and without
			// rounding, rather than the stored internal value.
			_internalValue = newInternal;

			// このメソッドは外部に変更が合った場合にだけ呼び出されるため
			// 常にエラー検査を行う。
			// 外部から無理な値が来るという想定

			_errorMessage = ValidateAndGetErrorMessageDirect(externalData);

     		// 依存ロジックが作用するトリガーアクション
			_triggerAction.FireValidateAction(_internalValue);

			// Unlike SetInternalValue, the notification comes before _inError is recomputed and
			// before the provider action fires.
			NotifyPropertyChanged("Value");

			_inError = !string.IsNullOrEmpty(_errorMessage);
			if (!_inError)
			{
   				// 装置で発生する内部値が依存動作の制御に関わる場合を考慮して
				// ここから後ろはエラーではない場合のみ処理する
				_triggerAction.FireValueProviderAction(_internalValue);
			}

			// ダーティフラグを立てる
			if (IsDirty && (_receiver != null))
			{
				_receiver.SetDirty();
			}
		}

		private IValueDouble GetInternalOldValue()
		{
			return _oldInternalValue;
		}

		/// <summary>
		/// 単位依存機能を呼び出し、依存変更された小数点桁数をルールに従って丸める
		/// </summary>
		/// <param name="internalValue"></param>
		/// <param name="internalOldValue"></param>
		private void FireUnitDependentAction(IValueDouble internalValue, IValueDouble internalOldValue)
		{
			// Without a unit-dependent action a unit change has nothing to apply, and both fields
			// stay as they are.
			IDependentActionUnitDouble unitAction = _dependentAction as IDependentActionUnitDouble;
			if (unitAction == null)
			{
				return;
			}

			// FireDependentAction passes the values these fields held before UpdateRefData, so the
			// internal number is kept and only its display form, validation and rounding follow
			// the new unit.
			_internalValue = internalValue;
			_oldInternalValue = internalOldValue;

			_errorMessage = ValidateAndGetErrorMessage(_internalValue);
			_inError = !string.IsNullOrEmpty(_errorMessage);
			_decimalPlaces = unitAction.GetDecimalPlaces();

		}

		/// <summary>
		/// Validates the value exactly as given, with no display conversion or rounding.
		/// </summary>
		private string ValidateAndGetErrorMessageDirect(IValueDouble inputValue)
		{

			// 外部から変更があった時に検証する
			IDependentActionUnitDouble unitDependentAction
				= _dependentAction as IDependentActionUnitDouble;
			if (unitDependentAction != null)
			{
				return unitDependentAction.ValidateByDisplayValue(inputValue);
			}
			return _dependentAction.Validate(inputValue);
		}
        /// <summary>
        /// Example: an internal 1.23456 with 2 decimal places is validated as 1.23.
        /// </summary>
        private string ValidateAndGetErrorMessage(IValueDouble internalValue)
		{
			// 表示用の値　ただし表示値が小数点以下に多い桁数を持っていたら丸める
			IValueDouble displayValue = CreateInputValue(internalValue);

			// 外部から変更があった時に検証する
			IDependentActionUnitDouble unitDependentAction
				= _dependentAction as IDependentActionUnitDouble;
			if (unitDependentAction != null)
			{
				return unitDependentAction.ValidateByDisplayValue(displayValue);
			}
			return _dependentAction.Validate(displayValue);
		}



		/// <summary>
		/// 難字値に対して依存動作を行い単位系に対応した値を作る
		/// 小数点以下の有効桁数の制御も行う
		/// </summary>
		/// <param name="internalValue"></param>
		/// <returns></returns>
		private IValueDouble CreateInputValue(IValueDouble internalValue)
		{
			IDependentActionUnitDouble unit = _dependentAction as IDependentActionUnitDouble;
			// Without a unit-dependent action the internal value is already the display value.
			IValueDouble displayValue = (unit != null) ? unit.ToDisplayValue(internalValue) : internalValue;

			// 小数点以下の表示桁数は常に依存動作の結果で決まる
			int decimalPlaces = (unit != null) ? unit.GetDecimalPlaces() : _idMetaData.GetInputDecimalPlaces();
			double d = displayValue.GetValue();
			// 表示上表示値が
			// DecimalPlacesの値より大きな値を持つ時　
			// DecimalPlacesの値まで丸められる
			double rounded = Math.Round(d, decimalPlaces, MidpointRounding.AwayFromZero);		
			return displayValue.CreateChanged(rounded);
		}


		private IValueDouble CreateInternalValue(IValueDouble inputValue)
		{
			IDependentActionUnitDouble unit = _dependentAction as IDependentActionUnitDouble;
			if (unit == null)
			{
				// Without a unit-dependent action the display value is stored unchanged as the
				// internal value.
				return inputValue;
			}
			return unit.ToInternalValue(inputValue);
		}

		/// <summary>
		/// 表示用の値からエラーメッセージを生成する
		/// これは入力値をエラーチェックすることに相当する
		/// なので
		/// 依存動作未了の状況だけど
		/// 何らかの
		/// ロジックが動作してしまうことがあるので
		/// これは呼んではならない
		/// </summary>
		/// <param name="inputValue"></param>
		/// <returns></returns>
        private string ValidateInputAndGetErrorMessage(IValueDouble inputValue)
        {
            // Validates the value as typed, in display units and without rounding.
            IDependentActionUnitDouble unitDependentAction
                = _dependentAction as IDependentActionUnitDouble;
            if (unitDependentAction != null)
            {
                return unitDependentAction.ValidateByDisplayValue(inputValue);
            }
            return _dependentAction.Validate(inputValue);
        }
        #endregion


        #region 値プロパティ

        /// <summary>
        /// 画面に表示する値
        /// </summary>
        public double Value
		{
			get
			{

				if (_internalValue == null)
				{
					return 0;
				}

                // エラーの場合は丸めないで返す
                if (!string.IsNullOrEmpty(_errorMessage))
                {
                    IDependentActionUnitDouble unitDependentAction
                        = _dependentAction as IDependentActionUnitDouble;
                    // While in error the user's entry is shown unrounded, so the UI does not
                    // replace the rejected input with a rounded number.
                    IValueDouble noRounded = (unitDependentAction != null) ? unitDependentAction.ToDisplayValueNoRounded(_internalValue) : _internalValue;
                    return noRounded.GetValue();
                }

                // 表示用の値　ただし表示値が小数点以下に多い桁数を持っていたら丸める
                IValueDouble displayValue
                    = CreateInputValue(_internalValue);

                return displayValue.GetValue();

			}
			set
			{

				if (_internalValue == null)
				{
					// Marks the item as in error without raising any notification.
					_inError = true;
					return;
				}

				// InputValueは
				// 小数点以下は既に処理済み
				// FactorはConvertで行われ値はRoundされている。
				IValueDouble inputValue
					= _internalValue.CreateChanged(value);

				// 小数点以下の表示桁数のルールはここで検証される。

				_errorMessage = ValidateInputAndGetErrorMessage(inputValue);



    			// 内部値(Independent)に変換する。
				IValueDouble internalValue = CreateInternalValue(inputValue);

				// Change is measured in internal form, before the field is overwritten, for the
				// provider check further down.
				bool isChanged = !(_internalValue.AreSame(internalValue));

				_internalValue = internalValue;

			
				// 依存ロジックが作用するトリガーアクション
				_triggerAction.FireValidateAction(_internalValue);

				// Raised before _inError is recomputed, so a listener reading InErrorState during
				// this event sees the previous state.
				NotifyPropertyChanged("Value");

				_inError = !string.IsNullOrEmpty(_errorMessage);

				// ダーティフラグを立てる
				if (IsDirty && (_receiver != null))
				{
					_receiver.SetDirty();
				}

				// Dependent items are driven only by a value that both differs from the previous
				// one and passed validation.
				if (isChanged && !_inError)
				{
					// 他項目変更依存動作はエラーの値では行わない
					_triggerAction.FireValueProviderAction(GetInternalValue());
				}
			}
		}


		/// <summary>
		/// 小数点以下の表示桁数
		/// </summary>
		public int DecimalPlaces
		{
			get
			{
				return _decimalPlaces;
			}
		}
		#endregion

		#region メタデータ

		/// <summary>
		/// 識別子
		/// </summary>
		public string ID
		{
			get { return _idMetaData.GetID(); }
		}

		/// <summary>
		/// 表示名
		/// </summary>
		public string DisplayName
		{
			get { return _displayName; }
		}
		#endregion


		#region データのやりとり
		/// <summary>
		/// データモデルに値を設定する
		/// </summary>
		/// <param name="targetData"></param>
		public virtual EUpdateResult SetDataTo(IIDData targetData)
		{
			// A disabled item writes nothing and reports Success, so it never blocks an update of
			// the data model.
			if (!_enabled)
			{
				return EUpdateResult.Success;
			}

			IValueAbstruct value = GetInternalValue();
			EUpdateResult res = targetData.Update(value);
			if (res == EUpdateResult.Success)
			{
				// 次回以降の変更点検知のために、新値を旧値にも見せかける
				_oldInternalValue = CreateClone(_internalValue);
			}
			return res;
		}

		/// <summary>
		/// データモデルにデータの値を戻す
		/// </summary>
		/// <param name="targetData"></param>
		public EUpdateResult RestoreTo(IIDData targetData)
		{
            IValueAbstruct value = GetInternalValue();
			// Writes the value back without moving the baseline, so IsDirty is unchanged.
			return targetData.Update(value);
		}



		/// <summary>
		/// 読み取り専用状態を示す値
		/// </summary>
		public bool Readonly
		{
			get
			{
				// Metadata read-only overrides both the setter and the value set by
				// FireDependentAction.
				if (_idMetaData.IsReadonly())
				{
					return true;
				}
				return _readOnly;
			}
			set 
			{
				// メタデータが固定値の場合は無視する
				if (_idMetaData.IsReadonly())
				{
					// When the metadata is read-only the setter discards the value and sends no
					// notification.
					return;
				}

				_readOnly = value;
				NotifyPropertyChanged("Readonly");
			}
		}

		/// <summary>
		/// 有効状態を示すプロパティ
		/// </summary>
		public bool Enabled
		{
			get { return _enabled; }
			// Unlike Readonly, this setter sends no change notification.
			set { _enabled = value;}
		}

		/// <summary>
		/// データに変更があったので、それをUIに反映する
		/// </summary>
		/// <param name="srcData"></param>
		public void Update(IIDData srcData)
		{
			IIDDataInputExpressionDouble doubleData = srcData as IIDDataInputExpressionDouble;
			if (doubleData == null)
			{
				return;
			}

			// Data for another ID is ignored, so only the matching item refreshes this view model.
			if (srcData.GetID() != _idMetaData.GetID())
			{
				return;
			}

			_idMetaData = doubleData;
			IValueDouble srcValue = srcData.GetValue() as IValueDouble;
			// If the source carries no IValueDouble, the current internal value is kept.
			_internalValue = srcValue != null ? srcValue : this._internalValue;

			// The refreshed value becomes the new baseline, so a refresh from the data model never
			// makes the item dirty; no triggers or dirty flag are raised here.
			_oldInternalValue = CreateClone(_internalValue);

			_errorMessage = ValidateAndGetErrorMessage(_internalValue);
			_inError = !string.IsNullOrEmpty(_errorMessage);
			_decimalPlaces = GetDecimalPlaces(srcData);

			// UIコントロールの表示更新を促す
			NotifyPropertyChanged("Value");
			NotifyPropertyChanged("Unit");
			NotifyPropertyChanged("Readonly");
			NotifyPropertyChanged("Enabled");

		}

		/// <summary>
		/// エラー状態
		/// </summary>
		public bool InErrorState
		{
			get
			{
				// A disabled item never reports an error, even when _inError is still set.
				if (!_enabled)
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

		/// <summary>
		/// 値を変更したことを示すフラグ取得
		/// </summary>
		public bool IsDirty
		{
			get
			{
				if ((_internalValue == null) || (_oldInternalValue == null))
				{
					return false;
				}

				// Exact comparison of internal values: 1.0 against 1.0000001 counts as dirty even
				// if both display as 1.00.
				if (_internalValue.GetValue() == _oldInternalValue.GetValue())
				{
					return false;
				}

				return true;
			}
		}

		/// <summary>
		/// 値の範囲を示す意味の文字列を返す
		/// </summary>
		/// <returns></returns>
		public string GetRangeDisplayInfo()
		{
			// 単位依存がない場合はメタデータから返す
			// 単位依存がある場合は依存ロジックの管理とする
			// 意味40となる仕様の
			// Timeプロパティは単位によって変化する
			IMetaDataInputExpressionDouble idMetaData = _idMetaData;
			// When the metadata is present, its display range is used; the dependent action's
			// range is consulted only when _idMetaData is null.
			if (idMetaData != null)
			{
				return string.Format(GenericUIResource.Message_ValueIsNotCorrect, idMetaData.GetDisplayRangeInformation());

			}

			string range = _dependentAction != null ? _dependentAction.GetRangeInformation()
			                                        : _idMetaData.GetRangeInformation();
			return string.Format(GenericUIResource.Message_ValueIsNotCorrect, range);
		}

		/// <summary>
		/// ダーティフラグの送受信先を設定する
		/// </summary>
		/// <param name="receiver"></param>
		public void SetDirtyFlagReciever(IUIDirtyFlagReceiver receiver)
		{
			_receiver = receiver;
		}

		/// <summary>
		/// ダーティフラグの送受信先を解除する
		/// </summary>
		public void ReleaseDirtyFlagReciever()
		{
			_receiver = null;
		}

		/// <summary>
		/// 表示/非表示
		/// </summary>
		public bool Visible
		{
			get
			{
				IMetaDataVisible visible = _idMetaData as IMetaDataVisible;
				if (visible == null)
				{
					// Metadata without the visibility interface is treated as always visible.
					return true;
				}
				return visible.IsVisible();
			}
			set {}
		}

		#endregion

		#region　変更通知

		/// <summary>
		/// 変更通知イベント
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// 変更通知メソッド
		/// </summary>
		/// <param name="propertyName"></param>
		protected void NotifyPropertyChanged(string propertyName)
		{
			// Without subscribers nothing is raised.
			if (PropertyChanged == null)
			{
				return;
			}

			PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion

		#region エラー処理への介入　IDataErrorInfo


		/// <summary>
		/// エラーメッセージを返す
		/// </summary>
		public string Error
		{
			get { return _errorMessage; }
		}

		/// <summary>
		/// カラム名に対応するエラーメッセージを返す
		/// </summary>
		/// <param name="columnName"></param>
		/// <returns></returns>
		public string this[string columnName]
		{
			get
			{
				// 項目検証以外は想定しない
				if (columnName != "Value")
				{
					// Only the "Value" column carries an error; any other name returns null.
					return null;
				}

				return _errorMessage;
			}
		}


		#endregion


		#region Unit

		/// <summary>
		/// 現在の単位文字列ラベル
		/// </summary>
		public string Unit
		{
			get 
			{
				IDependentActionUnitDouble unit = _dependentAction as IDependentActionUnitDouble;
				if (unit != null)
				{
					// A unit-dependent action supplies the unit label, otherwise the metadata's
					// fixed unit string is used.
					return unit.GetUnit();
				}

				return _idMetaData.GetUnitString();
			}
		}

		#endregion


		/// <summary>
		/// 依存する項目を同時更新ロジックに加入させるためのメソッド
		/// </summary>
		/// <param name="viewModel"></param>
		public void InjectDependency(IViewModel viewModel)
		{
			// The dependency is registered with the internal value current at the time of the
			// call.
			_triggerAction.AddDependency(viewModel, _internalValue);
		}

		/// <summary>
		/// 依存する項目の変更によって発生する動作を実行する
		/// それは他の項目が変更されたことによって引き起こされる
		/// 依存動作を行う
		/// </summary>
		/// <param name="value"></param>
		public virtual void FireDependentAction(Calvetix.GCKeyValueMetaData.IValueAbstruct value)
		{
			IValueDouble oldInternalValue = GetInternalValue();
			IValueDouble oldOldInternalValue = GetInternalOldValue();

			// Read before UpdateRefData so a unit change caused by the dependency can be detected
			// afterwards.
			string oldUnit = Unit;

			_dependentAction.UpdateRefData(value);


			string newUnit = Unit;

			// Enabled and read-only states are taken from the dependent action on every dependent
			// change, replacing earlier settings.
			_enabled = _dependentAction.IsEnabled();
			NotifyPropertyChanged("Enabled");

			_readOnly = _dependentAction.IsReadOnly();
			NotifyPropertyChanged("Readonly");

			// 願わくば
			// 依存の仕方が単位になのかによって表示桁数適否を判断している。
			// 単位依存の仕方が他の仕方が出来るようになった場合は判断方法も考え直すべき。
			if (oldUnit != newUnit)
			{
				// ここで依存ロジック実行、丸め実行される。
				FireUnitDependentAction( oldInternalValue, oldOldInternalValue);
				NotifyPropertyChanged("Unit");
			
			}
			// A disabled item has its error cleared instead of being validated.
			_errorMessage = (_enabled)? ValidateAndGetErrorMessage(_internalValue) : null;
			_inError = !string.IsNullOrEmpty(_errorMessage);

			NotifyPropertyChanged("Value");


			// The display name can change with the dependency, so it is reread each time.
			_displayName = _dependentAction.GetDisplayName();
			NotifyPropertyChanged("DisplayName");
		}

		/// <summary>
		/// 現在の値のスナップショットを作る
		/// </summary>
		public void TakeSnapShot()
		{
			// The snapshot is a copy of the current internal value; a later snapshot replaces it.
			_snapshotInternalValue = CreateClone(_internalValue);
		}

		/// <summary>
		/// 値をスナップショットに戻す
		/// </summary>
		public void ResetToSnapShot()
		{
			if (_snapshotInternalValue == null)
			{
				return;
			}

			// Rolls back through SetInternalValue, so the restore is validated, fires triggers,
			// notifies and may set the dirty flag like any other change.
			SetInternalValue(_snapshotInternalValue);
		}

		/// <summary>
		/// XMLシリアライズ用の値
		/// </summary>
		public double InternalXMLValue
		{
			// The raw internal number, with no unit conversion or rounding.
			get { return _internalValue.GetValue(); }
		}
	}


}
