/*
 * Wraps an Action as an ICommand. The action must not be null; it runs on every Execute, and the
 * parameter is ignored.
 */
using System;
using System.Windows.Input;

namespace Calvetix.LCDriver.LCBaseUI.StatusTile
{
    /// <summary>
    /// 画面のボタン等から、渡された処理を実行するコマンド(常に実行可能)
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action _execute;

        public RelayCommand(Action execute)
        {
            if (execute == null) throw new ArgumentNullException("execute");
            _execute = execute;
        }

        /// <summary>
        /// CanExecute never changes, so handlers are neither stored nor raised.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute();
        }
    }
}
