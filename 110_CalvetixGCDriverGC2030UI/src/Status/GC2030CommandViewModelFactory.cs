/*
 * Turns the commands extracted from a command information file into direct-control view models,
 * one per command, all bound to the same sender. CreateViewModel picks the view model type by
 * testing the command against a fixed sequence of interfaces and returns on the first match,
 * falling back to a generic DirectControlViewModel. Connect and disconnect commands are given the
 * controller list that Add fills and ClearConnectionController empties, so its contents when
 * Create runs are what those view models receive.
 */
using System.Collections.Generic;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GC2030UI.Status
{
    /// <summary>
    /// GC2030用CommandViewModelファクトリクラス
    /// </summary>
    public class GC2030CommandViewModelFactory : IViewModelFactoryCommand
    {
        /// <summary>
        /// コマンドオブジェクトから、CommandViewModelオブジェクトを作成します。
        /// </summary>
        /// <param name="commandCollection">コマンド情報ファイルからコマンドを抽出した、コマンドコレクション。</param>
        /// <param name="sender">コマンド実行に使用する、ドライバーセンダー。</param>
        /// <returns>CommandViewModelオブジェクトのリスト。</returns>
        public List<IDirectControlViewModel> Create(List<ICommand> commandCollection, IDirectControlXMLSender sender)
        {
            List<IDirectControlViewModel> list = new List<IDirectControlViewModel>();
            IDirectControlViewModel commandModel = null;

            // Output order follows commandCollection, and an empty collection yields an empty
            // list.
            foreach (ICommand cmd in commandCollection)
            {
                commandModel = CreateViewModel(cmd, sender);

                if (commandModel != null)
                {
                    list.Add(commandModel);
                }
            }

            return list;
        }

        /// <summary>
        /// コマンドオブジェクトから、CommandViewModelオブジェクトを作成します。
        /// </summary>
        private IDirectControlViewModel CreateViewModel(ICommand command, IDirectControlXMLSender sender)
        {
            // Test order matters: a command that implements several of these interfaces gets the
            // view model for the first one checked. A no-privileges command that is also
            // bool-typed therefore still becomes an Anytime or NoPrivileges view model.
            ICommandNoPrivileges cmdNo = command as ICommandNoPrivileges;

            if (cmdNo != null)
            {
                // 実行専CommandのVieModel作成
                if (command is ICommandAnytime)
                {
                    // Anytime is honored only for no-privileges commands; an ICommandAnytime
                    // without ICommandNoPrivileges goes on to the later checks.
                    return new DirectControlViewModelAnytime(cmdNo, sender);
                }
                else
                {
                    IDirectControlViewModel dcvm = new DirectControlViewModelNoPrivileges(cmdNo, sender);

                    return dcvm;
                }
            }

            ICommandBool cmdBool = command as ICommandBool;

            if (cmdBool != null)
            {
                return new DirectControlViewModelBool(cmdBool, (IDirectControlXMLSender)sender);
            }

            ICommandDouble cmdDouble = command as ICommandDouble;

            if (cmdDouble != null)
            {
                return new DirectControlViewModelDouble(cmdDouble, (IDirectControlXMLSender)sender);
            }

            ICommandEnum cmdEnum = command as ICommandEnum;

            if (cmdEnum != null)
            {
                return new DirectControlViewModelString(cmdEnum, (IDirectControlXMLSender)sender);
            }

            GC2030DirectControl.ICommandCallControlIF connectCommand = command as GC2030DirectControl.ICommandCallControlIF;

            if (connectCommand != null)
            {
                // Only the connect and disconnect IDs get a connection view model; any other
                // call-control command falls through to the generic one.
                if (connectCommand.GetID() == GC2030DirectControl.DisconnectCommand.COMMAND_ID
                    || connectCommand.GetID() == GC2030DirectControl.ConnectCommand.COMMAND_ID)
                {
                    // For example, a command whose ID equals DisconnectCommand.COMMAND_ID gives
                    // isConnect false, and the same controller list is passed for both directions.
                    bool isConnect = connectCommand.GetID() == GC2030DirectControl.ConnectCommand.COMMAND_ID;
                    IDirectControlViewModel cmdViewModel
                        = new ConnectionControlViewModel(connectCommand, sender, _connectionControllers, isConnect);

                    return cmdViewModel;
                }
            }

            return new DirectControlViewModel(command, (IDirectControlXMLSender)sender);
        }

        /// <summary>
        /// 対象デバイスのオンライン・オフライン制御クラスを追加します。
        /// </summary>
        /// <param name="connectionController">追加するオンライン・オフライン制御クラス。</param>
        internal void Add(IExtensionUIStatusControlConnection connectionController)
        {
            // Duplicates are not checked, so adding one controller twice stores it twice.
            _connectionControllers.Add(connectionController);
        }

        /// <summary>
        /// 対象デバイスのオンライン・オフライン制御クラスをクリアします。
        /// </summary>
        internal void ClearConnectionController()
        {
            _connectionControllers.Clear();
        }

        #region field

        /// <summary>
        /// オンライン・オフライン制御クラス
        /// </summary>
        private List<IExtensionUIStatusControlConnection> _connectionControllers
         = new List<IExtensionUIStatusControlConnection>();

        #endregion
    }
}
