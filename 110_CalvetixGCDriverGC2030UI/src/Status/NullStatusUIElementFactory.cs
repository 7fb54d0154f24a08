/*
 * Provides a status element factory that never builds an element, so callers must handle a null
 * result.
 */
using System.Windows.Forms;

using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GC2030UI.Status
{
    /// <summary>
    /// コンテナのステータス表示エレメントを生成するファクトリーのNull
    /// </summary>
    public class NullStatusUIElementFactory : IStatusUIElementFactory
    {
        #region IStatusUIElementFactory メンバ

        /// <summary>
        /// Returns null whether or not moduleID is valid.
        /// </summary>
        public IStatusUIElement Craete(ExtStatusModuleID moduleID)
        {
            //無効なモジュールID?
            if (!moduleID.IsValid()) { return null; }
            //Nullを返却
            return null;
        }

        #endregion
    }
}
