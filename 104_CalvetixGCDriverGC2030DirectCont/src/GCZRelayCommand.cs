/*
 * Exposes a relay command whose argument is a RelayStatus value by forwarding every call to an
 * inner CommandEnum<RelayStatus>. The wrapper holds no state of its own besides that inner
 * command. Changes to the argument come back from the inner command as a new inner command, which
 * the private constructor wraps in a fresh GCZRelayCommand. CreateCurrentData turns the current
 * value into a storable enum data item.
 */
using System.Collections.Generic;
using Calvetix.GCUCDriverDomain;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.DALTENIX;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    /// <summary>
    /// リレーコマンドG2030用
    /// </summary>
    public class GCZRelayCommand : ICommandGCZRelay
    {
        /// <summary>
        /// Gc-R用の内部コマンド
        /// </summary>
        private CommandEnum<RelayStatus> _internalCommand = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GCZRelayCommand(string id, string categoryID, string displayName, string displayNameInvariant, RelayStatus defaultValue, IEnumCommandPerformer<RelayStatus> performer, ICommandXMLFormatArg format, Dictionary<RelayStatus, string> displayArgTable, Dictionary<RelayStatus, string> displayArgTableInvariant)
        {
            // All construction arguments, including the performer that runs the command and the
            // XML format, are handed straight to the inner command.
            _internalCommand = new CommandEnum<RelayStatus>(id, categoryID, displayName, displayNameInvariant, defaultValue, performer, format, displayArgTable, displayArgTableInvariant);
        }

        /// <summary>
        /// コピーコンストラクタ(内部利用)
        /// </summary>
        private GCZRelayCommand(CommandEnum<RelayStatus> internalCommand)
        {
            // Used only to wrap inner commands returned by the change methods, so the result keeps
            // this wrapper's type.
            _internalCommand = internalCommand;
        }

        /// <summary>
        /// 値が変化したコマンドを作る
        /// <param name="value">新しい値</param>
        /// <returns>値が設定された新しいコマンド</returns>
        /// </summary>
        public ICommandWithArg CreateChangedByArg(Calvetix.GCKeyValueMetaData.IValueAbstruct value)
        {
            // The returned command is the new wrapper; this instance keeps its own inner command
            // reference.
            CommandEnum<RelayStatus> newCommand = this._internalCommand.CreateChangedCommandByArg(value);
            return new GCZRelayCommand(newCommand);
        }

        /// <summary>
        /// 引数のデフォルト値を取り出します
        /// </summary>
        public Calvetix.GCKeyValueMetaData.IValueAbstruct GetDefaultArg()
        {
            return _internalCommand.GetDefaultArg();
        }

        /// <summary>
        /// 識別子を取得する
        /// </summary>
        public string GetID()
        {
            return _internalCommand.GetID();
        }

        /// <summary>
        /// デバイスIDを取得する
        /// </summary>
        public string GetDeviceID()
        {
            return _internalCommand.GetDeviceID();
        }

        /// <summary>
        /// 表示名取得
        /// </summary>
        /// <returns>表示名</returns>
        public string GetDisplayName()
        {
            return _internalCommand.GetDisplayName();
        }

        /// <summary>
        /// コマンドのXML文字列を作成します。
        /// </summary>
        public string CreateXML()
        {
            return _internalCommand.CreateXML();
        }

        /// <summary>
        /// 登録できる引数ならcreatedCommandに新しくコマンドを作ります
        /// <param name="commandXML">新しい引数を含めたXML</param>
        /// <param name="createdCommand">引数を設定したら作れる新しいコマンド</param>
        /// <returns>引数が変わっていたらtrue</returns>
        /// </summary>
        public bool TryCreateChanged(string commandXML, out ICommand createdCommand)
        {
            CommandEnum<RelayStatus> newCommand;
            bool result = _internalCommand.TryCreateChangedCommand(commandXML, out newCommand);
            // The out value is wrapped whatever TryCreateChangedCommand returned, so callers get a
            // relay command even when the result is false and must check the return value.
            createdCommand = new GCZRelayCommand(newCommand);
            return result;
        }

        /// <summary>
        /// 保持するコマンドを実行する
        /// </summary>
        public ICommandResult Execute()
        {
            // Running the command, including calling the performer, is left to the inner command.
            return _internalCommand.Execute();
        }

        /// <summary>
        /// 自己のメッセージ取得
        /// </summary>
        public void GetMessage(out string message, out string messageInvariant)
        {
            _internalCommand.GetMessage(out message, out messageInvariant);
        }

        /// <summary>
        /// 自己のリジェクトメッセージ取得
        /// </summary>
        public void GetRejectMessage(string reason, string reasonInvariant, out string message, out string messageInvariant)
        {
            _internalCommand.GetRejectMessage(reason, reasonInvariant, out message, out messageInvariant);
        }

        /// <summary>
        /// 現在値を保存可能なデータで取得する
        /// </summary>
        public IIDData CreateCurrentData()
        {
            // The snapshot reuses this command's ID and display name and takes its enum text from
            // a DefaultEnumResourceProvider; it is a separate object from the inner command.
            var data = new EnumDataSimple<RelayStatus>(GetID(), GetDisplayName(), new DefaultEnumResourceProvider(), true, false);
            // The snapshot is filled with the value the inner command holds at this moment.
            data.Update(_internalCommand.GetValue());
            return data;
        }
    }
}
