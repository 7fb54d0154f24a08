/*
 * Wraps a bool argument in a command by building BoolValue objects for the default and current
 * values and handing them, with the performer and XML format, to GenericCommand. New commands with
 * a changed value come from either an argument object or command XML. Every copy keeps the same
 * ID, names, performer and format, and gets its own copy of the on/off display-name tables. Those
 * tables turn the current value into the display text put into CommandInfo, and CreateCurrentData
 * exports the value as BoolData.
 */
using System.Collections.Generic;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.UniversalControl.Types;

namespace Calvetix.GCUCDriverDomain
{
	/// <summary>
	/// 制御器に指示を行うコマンドの実装のクラスで、ブール値の引数を取り扱う汎用実装クラスです。
	/// </summary>
	public class CommandBool : GenericCommand<BoolValue>, ICommandBool
	{
		#region 変数
		/// <summary>
		/// Display text for each bool value, read by GetDisplayValue for the localized side of
		/// CommandInfo. SetDisplayNameTable replaces its entries, and a table without the current
		/// value's key makes that lookup throw KeyNotFoundException.
		/// </summary>
		private Dictionary<bool, string> _displayNameTalbe
			= new Dictionary<bool, string>() { 
				{true, CommandMessageResource.BoolValue_On}, 
				{false, CommandMessageResource.BoolValue_Off}
			};

		/// <summary>
		/// Same shape as the table above, but used for the invariant text.
		/// </summary>
		private Dictionary<bool, string> _displayNameTalbeInvariant
			= new Dictionary<bool, string>() { 
				{true, CommandMessageResource.BoolValue_On}, 
				{false, CommandMessageResource.BoolValue_Off}
			};
		#endregion

		#region 初期化
		/// <summary>
		/// Both the default and the current value are built from defaultValue, so a new command
		/// starts at its default.
		/// </summary>
		public CommandBool(string id, string deviceID, string displayName, string displayNameInvariant,
			bool defaultValue, IGenericCommandPerformer<BoolValue> performer, ICommandXMLFormatArg format)
			: base(
				id, deviceID, displayName, displayNameInvariant, new BoolValue(id, defaultValue),
				new BoolValue(id, defaultValue), performer, format)
		{ }

		public CommandBool(string id, string deviceID, string displayName, string displayNameInvariant,
			bool defaultValue, bool value, IGenericCommandPerformer<BoolValue> performer, ICommandXMLFormatArg format)
			: base(
				id, deviceID, displayName, displayNameInvariant, new BoolValue(id, defaultValue),
				new BoolValue(id, value), performer, format)
		{ }
		#endregion

		#region override GenericCommand<BoolValue>
		/// <summary>
		/// Only IValueBool arguments change the value; anything else, including null, yields a copy
		/// that holds the current value. Either way the display tables are copied into the new
		/// command, which the base version cannot do because it builds a plain GenericCommand.
		/// </summary>
		public override ICommandWithArg CreateChangedByArg(IValueAbstruct value)
		{
			var argument = value as IValueBool;

			if (argument == null)
			{
				var noChange = new CommandBool(base.GetID(), base.GetDeviceID(),
					base.GetDisplayName(), base.GetDisplayNameInvariant(),
					base.Default.GetValue(), base.Value.GetValue(),
					base.Performer, base.Format);

				noChange.SetDisplayNameTable(_displayNameTalbe, _displayNameTalbeInvariant);

				return noChange;
			}

			var new_ = new CommandBool(base.GetID(), base.GetDeviceID(), base.GetDisplayName(), base.GetDisplayNameInvariant(),
					base.Default.GetValue(), argument.GetValue(),
					base.Performer, base.Format);

			new_.SetDisplayNameTable(_displayNameTalbe, _displayNameTalbeInvariant);

			return new_;
		}

		/// <summary>
		/// コマンドのXMLから、引数を変更した新しいコマンドの生成を試みる結果を返す。
		/// 戻り値が Trueの場合は生成に成功
		/// </summary>
		/// <param name="commandXML"></param>
		/// <param name="createdCommand"></param>
		/// <returns></returns>
		public override bool TryCreateChanged(string commandXML, out ICommand createdCommand)
		{
			// Unlike the base TryCreateChanged, a failed parse still hands back an unchanged copy
			// rather than null. Callers must therefore check the return value, not the out
			// argument, to know whether the XML was applied.
			var createdValue 
				= this.CreateNewValue(commandXML) as IValueBool;

			if (createdValue == null)
			{
				var noChange = new CommandBool(
					base.GetID(), base.GetDeviceID(), base.GetDisplayName(), base.GetDisplayNameInvariant(),
					base.Default.GetValue(), base.Value.GetValue(), base.Performer, base.Format);

				noChange.SetDisplayNameTable(this._displayNameTalbe, this._displayNameTalbeInvariant);

				createdCommand = noChange;
				return false;
			}

			var new_ = new CommandBool(
					base.GetID(), base.GetDeviceID(), base.GetDisplayName(), base.GetDisplayNameInvariant(),
					base.Default.GetValue(), createdValue.GetValue(), base.Performer, base.Format);

			new_.SetDisplayNameTable(this._displayNameTalbe, this._displayNameTalbeInvariant);

			createdCommand = new_;
			return true;
		}

		protected override CommandInfo CreateCommandInfo()
		{
			return new CommandInfo(
				base.GetDisplayName(), base.GetDisplayNameInvariant(),
				this.GetDisplayValue(false),  this.GetDisplayValue(true),
				string.Empty, string.Empty);
		}
		#endregion

		#region ICommandBool メンバ
		/// <summary>
		/// 真偽値に対応する表示名称の対応表を設定する
		/// </summary>
		/// <param name="table"></param>
		/// <param name="talbeInvariant"></param>
		public void SetDisplayNameTable(Dictionary<bool, string> table, Dictionary<bool, string> talbeInvariant)
		{
			// Entries are copied one by one instead of keeping the caller's dictionaries, so later
			// edits to those tables do not reach this command.
			this._displayNameTalbe.Clear();

			foreach (var one in table)
			{
				this._displayNameTalbe.Add(one.Key, one.Value);
			}

			this._displayNameTalbeInvariant.Clear();

			foreach (var one in talbeInvariant)
			{
				this._displayNameTalbeInvariant.Add(one.Key, one.Value);
			}
		}

		/// <summary>
		/// コマンドのIDとブール値を格納した値を返す
		/// </summary>
		/// <returns></returns>
		public IIDData CreateCurrentData()
		{
			return new BoolData(base.GetID(), base.GetDisplayName(), base.Default.GetValue(), true, false, base.Value.GetValue());
		}
		#endregion

		#region private
		/// <summary>
		/// このコマンドが保有する真偽値に対応する表示値を取得する
		/// </summary>
		/// <returns></returns>
		private string GetDisplayValue(bool isInvariant)
		{
			// Example: with a current value of true and isInvariant set, this returns the
			// invariant table's entry for true.
			if (isInvariant)
				return this._displayNameTalbeInvariant[base.Value.GetValue()];
			else
				return this._displayNameTalbe[base.Value.GetValue()];
		}
		#endregion
	}
}
