/*
 * Defines the notifications that editing controls raise. One is a parameterless signal that
 * content changed. The other is an error report whose argument carries the sender's ID, its
 * message and its parent control, where an empty message means the sender's error is withdrawn.
 */
using System;
using System.Windows.Forms;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.LCBaseUI.CommonEvent
{
    /// <summary>
    /// 編集内容が変更されたことを通知します。
    /// </summary>
    public delegate void DirtyEventHandler();

    /// <summary>
    /// エラー情報の追加(Messageあり)または除去(Messageが空)を通知します。
    /// </summary>
    public delegate void AddErrorInformationEventHandler(object sender, AddErrorInformationEventArgs e);

    /// <summary>
    /// エラー情報のイベント引数
    /// </summary>
    public class AddErrorInformationEventArgs : EventArgs
    {
        public AddErrorInformationEventArgs(Control parent)
        {
            Parent = parent;
        }

        /// <summary> 送信元の項目ID(エラー一覧の並び順) </summary>
        public int SenderID { get; set; }
        /// <summary> エラーメッセージ(空なら除去) </summary>
        public string Message { get; set; }
        /// <summary> 送信元の親コントロール </summary>
        public Control Parent { get; set; }

        /// <summary>
        /// メッセージに区分名を付けます。空のメッセージ(除去指定)はそのままです。
        /// </summary>
        public void AddSectionName(string sectionName)
        {
            // The check keeps an empty message empty, so a removal notice still reads as a removal
            // after a section name is applied.
            if (!string.IsNullOrEmpty(Message))
            {
                Message = MethodUIProcedureBase.AddSectionName(Message, sectionName);
            }
        }
    }
}
