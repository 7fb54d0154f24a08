/*
 * Event data for reporting an error: a sender ID, a message and the parent control it belongs to.
 * AddSectionName wraps an existing message with a section name, using a format string from the
 * resources.
 */
using System;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonUI;

namespace Calvetix.BELRARO.CBM20A.CommonUI
{
  public partial class AddErrorInformationEventArgs : EventArgs
  {
    #region プロパティ
    /// <summary>
    /// エラーメッセージの文頭に付与する、送信元の項目ID(暫定)
    /// 目地のみ
    /// </summary>
    public int SenderID { get; set; }
    /// <summary>
    /// エラーメッセージ
    /// </summary>
    public string Message { get; set; }
    /// <summary>
    /// 対象の親コントロール
    /// </summary>
    public Control Parent { get; set; }
    #endregion
    #region コンストラクタ
    public AddErrorInformationEventArgs(Control parent)
    {
      // Only Parent is set here. SenderID stays 0 and Message stays null until a handler assigns
      // them.
      Parent = parent;
    }
    #endregion

    public void AddSectionName(string sectionName)
    {
      // A null or empty Message is left as it is, so an event with no error never picks up section
      // text.
      if (!string.IsNullOrEmpty(Message))
      {
        Message = string.Format(Properties.Resources.ErrorMessage_MethodUI, Message, sectionName);
      }
    }
  }
}
