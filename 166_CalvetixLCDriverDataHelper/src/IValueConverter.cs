using System;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// IKeyValueの初期化を行う為の機能を保持するインターフェイスです。
    /// </summary>
    public interface IValueConverter
    {
        /// <summary>
        /// IUCKeyValueオブジェクトに対して設定した変換情報を反映する。
        /// </summary>
        /// <param name="target">変換情報を反映する対象のIUCKeyValueオブジェクト</param>
        void Convert(IUCKeyValue target);
    }
}
