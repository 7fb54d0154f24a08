/*
 * Checks writes to method properties during preflight. For an integer property limited to named
 * values, a new value that is not one of the names is logged as an error, and checking stops
 * there. A value that passes, in a manual run, gives the run's custom data a callback that logs an
 * error naming the property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// Prepelight時にメソッドのプロパティ設定を変更を実行するクラス.
    /// </summary>
    public class PreflightSetMethodPropertyAction : ISetPropertyAction
    {
        private readonly DriverLogger _logger;

        public PreflightSetMethodPropertyAction(DriverLogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Prepelight時にプロパティの設定変更を実行する.
        /// </summary>
        /// <param name="args">設定実行時のイベント引数.</param>
        public void Execute(SetPropertyEventArgs args)
        {
            // サポートされていない共通の無効な設定値が本来設定されてしまうことがあり、確実に例外を発生させるため.
            if (!CheckPossibleValues(args))
            {
                // An unnamed value ends handling here, so no manual-execution message is queued
                // for that write.
                return;
            }

            // Prepelight実行時のManual実行の場合 Executeで取れたイベント引数はManual実行のため.
            if (!args.RunContext.IsManual)
            {
                return;
            }

            // ManualがPreflight操作でマークされていることをあらわす.(OnInitRunEventは発火した)
            RunContextData runContextData = args.RunContext.CustomData as RunContextData;
            // CustomData is cast with "as" and used without a null check, so a manual run reaching
            // this point must carry a RunContextData.
            runContextData.AddManualExecutionAuditMessage(() =>
            {
                _logger.LogMessage(EAuditLevel.Error, string.Format(Resources.Message.ERROR_ManualMethodPropertyExecution, args.Property.Name));
            });
        }

        /// <summary>
        /// サポートされていない共通の無効な設定値が本来設定されてしまうことがあり、確実に例外を発生させるため.
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        private bool CheckPossibleValues(SetPropertyEventArgs args)
        {
            // Properties that accept any value in their type skip the check and count as valid.
            if (!args.Property.ValueType.NamedValuesOnly)
            {
                return true;
            }

            // data of result type is not int
            SetIntPropertyEventArgs intArgs = args as SetIntPropertyEventArgs;
            // Only integer writes are checked. Other kinds of write, and an integer write with no
            // new value, count as valid.
            if (intArgs == null)
            {
                return true;
            }
            if (intArgs.NewValue == null)
            {
                return true;
            }

            // ITypeIntを取得する
            var typeInt = intArgs.Property.ValueType as ITypeInt;
            // ValueType is cast to ITypeInt because a named-values-only property reaching here is
            // an integer one. The new value must equal one of the named values; for example, named
            // values 0 and 1 reject 2 and log it with the property name.
            var namedValues = new List<INamedInt>(typeInt.NamedValues);
            var data = namedValues.FirstOrDefault(m => m.Value == intArgs.NewValue.Value);
            if (data == null)
            {
                _logger.LogMessage(EAuditLevel.Error, string.Format(Resources.Message.ERROR_UnkownSymbol, intArgs.NewValue.Value, args.Property.Name));
                return false;
            }

            return true;
        }
    }
}
