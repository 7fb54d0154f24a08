/*
 * Records whether a PDA is present and its IP address, and copies itself so that editors can work
 * on an independent instance.
 */
using System;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>
    /// PDAの設定
    /// </summary>
    public class PDASettings : ICloneable
    {
        private bool _use;

        private string _ipAddress;

        /// <summary>
        /// PDAの有無
        /// </summary>
        public bool Use
        {
            get { return _use; }
            set { _use = value; }
        }

        /// <summary>
        /// IPアドレス
        /// </summary>
        public string IPAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }

        /// <summary>
        /// ディープコピー用コンストラクタ
        /// </summary>
        /// <param name="settings"></param>
        public PDASettings(PDASettings settings)
        {
            // Copying the string reference is enough for independence because strings are
            // immutable. A null argument throws NullReferenceException.
            _use = settings.Use;
            _ipAddress = settings.IPAddress;
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public PDASettings()
        {
        }

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            // Goes through the copy constructor, so any added field must also be copied there to
            // appear in clones.
            return new PDASettings(this);
        }
    }
}
