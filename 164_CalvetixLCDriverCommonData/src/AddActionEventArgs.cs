/*
 * Carries an action type and the action item for a status tile's AddAction event. Both are set
 * once in the constructor and exposed to handlers through get-only properties.
 */
using Calvetix.UniversalControl.GenericInterfaces;
using System;

namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// Actionの更新通知
    /// </summary>
    /// <remarks><c>EventArgs</c>Acitonの種別,アクション</remarks>
    public class AddActionEventArgs : EventArgs
    {
        /// <summary>Actionの種別</summary>
        public EnumActionType ActionType { get; }

        /// <summary>更新されるActionインスタンス</summary>
        public IUCGenericItemBase Action { get; }

        /// <summary>
        /// Actionの更新通知
        /// </summary>
        /// <param name="actionType">Action種別タイプ</param>
        /// <param name="action">Actionインスタンス</param>
        public AddActionEventArgs(EnumActionType actionType, IUCGenericItemBase action)
        {
            // Neither argument is validated, so a null action reaches handlers as passed, and
            // neither value can change afterwards.
            ActionType = actionType;
            Action = action;
        }
    }
}
