/*
 * Runs a boolean command by passing the argument's bool to a supplied delegate and turning the
 * outcome into a command result. A missing delegate gives a not-configured result, any exception
 * from the delegate gives an error result, and otherwise the result reports success under the
 * stored command ID.
 */
using System;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCGenericData;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    /// <summary>
    /// ブール型なコマンド実行
    /// </summary>
    class OnOffPerformer : IGenericCommandPerformer<BoolValue>
    {
        /// <summary>
        /// 値を指定して実行
        /// </summary>
        private Action<bool> _perform = null;
        /// <summary>
        /// コマンドID
        /// </summary>
        private string _id = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">コマンドID</param>
        /// <param name="perform">値を指定して実行するデリゲート.</param>
        public OnOffPerformer(string id, Action<bool> perform)
        {
            _id = id;
            this._perform = perform;
        }

        /// <summary>
        /// 実行
        /// </summary>
        /// <param name="commandInfo">情報</param>
        /// <param name="argument">引数</param>
        /// <returns>結果</returns>
        public ICommandResult Perform(CommandInfo commandInfo, BoolValue argument)
        {
            GCZErrorResultFactory errorFactory = new GCZErrorResultFactory();

            if (_perform == null)
            {
                return errorFactory.CreateNotConfiguredResult(_id, commandInfo);
            }

            try
            {
                // Exceptions of every type are caught, so callers learn of a failure only through
                // the error result, not through the exception.
                _perform(argument.GetValue());
            }
            catch
            {
                return errorFactory.CreateErrorOccured(_id, commandInfo);
            }

            return new DefaultCommandResult(_id, commandInfo, true);
        }
    }
}
