/*
 * Extends ResolveEventArgs with a package name carried alongside the name given to the base class.
 * The package can be set only through the constructor and read through Pakcage, which has no
 * setter, so it cannot change afterwards.
 */
using System;

namespace Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation
{
    /// <summary>
    /// UC用の解決イベント引数
    /// </summary>
    public class UCResolveEventArgs : ResolveEventArgs
    {
        #region フィールド

        /// <summary>
        /// 解決対象のアセンブリのパッケージ名
        /// </summary>
        private string _package;

        #endregion

        #region プロパティ

        /// <summary>
        /// 解決対象のアセンブリのパッケージ名
        /// </summary>
        public string Pakcage
        {
            get { return _package; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        /// <param name="pakcage">パッケージ名</param>
        /// <param name="name">キー名</param>
        public UCResolveEventArgs(string pakcage, string name)
            : base(name)
        {
            // A null package is stored as given; nothing here checks it.
            _package = pakcage;
        }

        #endregion
    }
}
