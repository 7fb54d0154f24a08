using System;

namespace Calvetix.GCDriver.GCUIControl
{
    /// <summary>
    /// チェックイベントの引数
    /// </summary>
    public class OnUIValueChangedEventArgs : EventArgs
    {
        /// <summary>
        /// 対象となるUIControlのID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 対象となるタブの順序番号
        /// </summary>
        public int TabOrder { get; set; }
        /// <summary>
        /// エラーメッセージ(エラーでない場合は、string.Empty)
        /// </summary>
        public string ErrorText { get; set; }

    }
}
