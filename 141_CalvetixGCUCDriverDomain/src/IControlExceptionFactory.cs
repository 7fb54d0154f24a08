/*
 * Builds control exceptions, each tagged with an action code and an error message.
 */
using Calvetix.UniversalControl.Types;
using System;

namespace Calvetix.GCUCDriverDomain
{
    /// <summary>Control例外の作成機能を提供します</summary>
    public interface IControlExceptionFactory
    {
        /// <summary>
        /// Also wraps the given inner exception.
        /// </summary>
        UCControlException Create(UCControlException.UCActions actionCode, string strErrorMessage, Exception exception);
        /// <summary>
        /// Same, without an inner exception.
        /// </summary>
        UCControlException Create(UCControlException.UCActions actionCode, string strErrorMessage);
    }
}
