/*
 * Base for commands that carry one typed argument. It keeps an ID, a device ID, display names, a
 * default and a current value, a performer that runs the command, and a format that converts
 * values to and from command XML. Changed commands are built as new instances from XML or an
 * argument object instead of mutating this one. Execute and the message methods each build a fresh
 * CommandInfo through the overridable CreateCommandInfo, then pass it with the current value to
 * the performer or use it for log text.
 */
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCInformation;
using Calvetix.UniversalControl.Types;

namespace Calvetix.GCUCDriverDomain
{
	/// <summary>
	/// 制御器に指示を行うコマンドの実装の基底クラスです。
	/// 指示を行う制御器のモジュールは DriverDomain から参照されるモジュールであること。
	/// </summary>
	/// <typeparam name="valueType"></typeparam>
	public partial class GenericCommand<valueType> : ICommandWithArg
		where valueType : class, IValueXelementCreator
	{
		#region 変数
		private valueType _value;
		private valueType _defaultValue;

		private IGenericCommandPerformer<valueType> _performer;
		private ICommandXMLFormatArg _format;

		private string _id;
		private string _categoryID;

		private string _displayName;
		private string _displayNameInvariant;
		#endregion

		#region 初期化
		/// <summary>
		/// 外部から生成は行わせない（制御器の実装ごとに提供すること）
		/// </summary>
		/// <param name="id"></param>
		/// <param name="deviceID"></param>
		/// <param name="displayName"></param>
		/// <param name="displayNameInvariant"></param>
		/// <param name="defaultValue"></param>
		/// <param name="value"></param>
		/// <param name="performer"></param>
		/// <param name="format"></param>
		protected GenericCommand(
			string id, string deviceID, string displayName, string displayNameInvariant,
			valueType defaultValue, valueType value, IGenericCommandPerformer<valueType> performer,
			ICommandXMLFormatArg format)
			: this(id, deviceID, displayName, displayNameInvariant,
				defaultValue, performer, format)
		{
			// Runs after the chained constructor has set the value to the default, so the explicit
			// value wins.
			_value = value;
		}

		/// <summary>
		/// 指示値を規定値と同じにして生成します
		/// </summary>
		protected GenericCommand(
			string id, string deviceID, string displayName, string displayNameInvariant,
			valueType defaultValue, IGenericCommandPerformer<valueType> performer,
			ICommandXMLFormatArg format)
		{
			_id = id;
			// The device ID is stored in this field and returned by GetDeviceID.
			_categoryID = deviceID;
			_displayName = displayName;
			_displayNameInvariant = displayNameInvariant;
			_defaultValue = defaultValue;
			_value = defaultValue;
			_performer = performer;
			_format = format;
		}
		#endregion

		#region 読み取り専用のプロパティ
		/// <summary>
		/// コマンドの規定値を取得します
		/// </summary>
		protected valueType Default
		{
			get { return _defaultValue; }
		}

		/// <summary>
		/// コマンドの指示値を取得します
		/// </summary>
		protected valueType Value
		{
			get { return _value; }
		}

		/// <summary>
		/// コマンド実行時の処理実行をとり扱うインターフェース
		/// </summary>
		protected IGenericCommandPerformer<valueType> Performer
		{
			get { return _performer; }
		}

		/// <summary>
		/// コマンドのXML取得法を扱うインターフェース
		/// </summary>
		protected ICommandXMLFormatArg Format
		{
			get { return _format; }
		}
		#endregion

		#region ICommandWithArg メンバ
		public string GetID()
		{
			return _id;
		}

		public string GetDeviceID()
		{
			return _categoryID;
		}

		public string GetDisplayName()
		{
			return _displayName;
		}

		public string GetDisplayNameInvariant()
		{
			return _displayNameInvariant;
		}

		public string CreateXML()
		{
			// The XML always reflects the current value, never the default.
			return _format.CreateXML(_value);
		}
		#endregion

		#region IGenericCommandWithArg メンバ
		/// <summary>
		/// 制御器が扱うコマンドのXMLから、引数を生成する
		/// </summary>
		/// <param name="commandXML"></param>
		/// <returns></returns>
		public IValueAbstruct CreateNewValue(string commandXML)
		{
			// The format reads the XML against the current value; a null result means the XML
			// could not be turned into an argument.
			return _format.GetValue(_value, commandXML);
		}

		/// <summary>
		/// コマンドのXMLから、引数を変更した新しいコマンドの生成を試みる結果を返す。
		/// 戻り値が Trueの場合は生成に成功
		/// </summary>
		/// <param name="commandXML"></param>
		/// <param name="createdCommand"></param>
		/// <returns></returns>
		public virtual bool TryCreateChanged(string commandXML, out ICommand createdCommand)
		{
			var newArg = this.CreateNewValue(commandXML);

			if (newArg == null)
			{
				createdCommand = null;
				return false;
			}

			// True is returned once the format yields a value, even if CreateChangedByArg then
			// falls back to an unchanged copy because the value has the wrong type.
			createdCommand = this.CreateChangedByArg(newArg);
			return true;
		}

		/// <summary>
		/// IGenericCommandWithArgから、引数を変更した新しいコマンドを生成する
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public virtual ICommandWithArg CreateChangedByArg(IValueAbstruct value)
		{
			// A null argument or one of another type gives a copy with the current value. The
			// result is always a plain GenericCommand, so derived classes that hold extra state
			// override this, as CommandBool does.
			var argument = value as valueType;

			if (argument == null)
			{
				return new GenericCommand<valueType>(
					_id, _categoryID, _displayName, _displayNameInvariant,
					_defaultValue, _value, _performer, _format);
			}

			return new GenericCommand<valueType>(
				_id, _categoryID, _displayName, _displayNameInvariant,
				_defaultValue, argument, _performer, _format);
		}

		/// <summary>
		/// このコマンドの引数の規定値を取得する
		/// </summary>
		/// <returns></returns>
		public virtual IValueAbstruct GetDefaultArg()
		{
			return _defaultValue;
		}
		#endregion

		#region ICommandBase, ICommand メンバ
		/// <summary>
		/// コマンド実行時に情報を管理、サポートする型を取得する。
		/// </summary>
		/// <returns></returns>
		protected virtual CommandInfo CreateCommandInfo()
		{
			return new CommandInfo(_displayName, _displayNameInvariant);
		}

		public ICommandResult Execute()
		{
			// The performer gets a new CommandInfo on every call, so an override of
			// CreateCommandInfo changes what it receives.
			return _performer.Perform(this.CreateCommandInfo(), _value);
		}

		public void GetMessage(out string message, out string messageInvariant)
		{
			var info = this.CreateCommandInfo();

			message 
				=  info.CreateLogMessage();
			messageInvariant 
				=  info.CreateInvaliantLogMessage();
		}

		public void GetRejectMessage(string reason, string reasonInvariant, out string message, out string messageInvariant)
		{
			var info = this.CreateCommandInfo();

			// Each reason goes into the message for its own language form: reason into the
			// localized text, reasonInvariant into the invariant one.
			message
				= info.CreateRejectMessage(reason);
			messageInvariant
				= info.CreateInvaliantRejectMessage(reasonInvariant);
		}
		#endregion
	}
}
