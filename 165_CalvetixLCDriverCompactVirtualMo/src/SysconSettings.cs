/*
 * Holds the Syscon IP address and the flags for AD1 and AD2, with a copy constructor and Clone
 * that give an independent instance.
 */
using System;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>
    /// Syscon設定クラス
    /// </summary>
    public class SysconSettings : ICloneable
    {
        private string _ipAddress;

        private bool _useAD1;

        private bool _useAD2;

        /// <summary>
        /// Syscon IPアドレス
        /// </summary>
        public string IPAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }

        /// <summary>
        /// AD1を使用するか
        /// </summary>
        public bool UseAD1
        {
            get { return _useAD1; }
            set { _useAD1 = value; }
        }
        /// <summary>
        /// AD2を使用するか
        /// </summary>
        public bool UseAD2
        {
            get { return _useAD2; }
            set { _useAD2 = value; }
        }

        /// <summary>
        /// ディープコピー用コンストラクタ
        /// </summary>
        /// <param name="settings">コピー元</param>
        public SysconSettings(SysconSettings settings)
        {
            // All three fields are copied, and because the IP address is an immutable string,
            // setting a property on either copy never affects the other. A null argument throws
            // NullReferenceException.
            _ipAddress = settings.IPAddress;
            _useAD1 = settings.UseAD1;
            _useAD2 = settings.UseAD2;
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public SysconSettings()
        {

        }

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            // Returns object as ICloneable requires, so callers cast the result back to
            // SysconSettings.
            return new SysconSettings(this);
        }
    }
}
