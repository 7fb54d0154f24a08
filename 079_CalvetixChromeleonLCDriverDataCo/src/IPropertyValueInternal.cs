// 参考
// http://msdn.microsoft.com/en-us/library/bb549151.aspx

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    public interface IPropertyValueInternal
    {
        /// <summary>
        /// 制御コマンドで得られるIDを表します。
        /// </summary>
        string ID { get; }

        /// <summary>
        /// IDが置き換わったプロパティバリューを構築します。
        /// 元は破棄されます。
        /// </summary>
        IPropertyValueInternal CreateIDChanged(string id);

        /// <summary>
        /// タイムステップの時間です。ミリ秒。
        /// タイムステップ以外は Time = 0.0
        /// </summary>
        double Time { get; }

        // ユーティリティメソッド。
        bool TryGetTime(out double timeInMinuts);
        /// <summary>
        /// Returns false when the stored value is not of the requested type; the caller then tries
        /// the next type.
        /// </summary>
        bool TryGetValue<valueType>(out valueType value);

        /// <summary>
        /// 値が置き換わったプロパティバリューを構築します。
        /// 元は破棄されます。
        /// </summary>
        IPropertyValueInternal CreateValueChanged<valueType>(valueType value);
    }
}
