/*
 * A base control for editor panels that validates numeric editors, shows errors and reports each
 * error change outward. A message goes onto a numeric editor's own ErrorText, or onto the shared
 * ErrorProvider for any other control. Every error set or cleared then raises AddErrorEvent with
 * an ID built from the control's TabIndex plus two offsets. Subclasses wire Check_CheckedChanged
 * to set IsDirty and raise DirtyEvent. They wire Check_ValidateCheckState to freeze checkboxes
 * while SetReadOnlyMode(true) is in effect.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    /// <summary>
    /// 展開を簡易化したUserControlの基底クラス
    /// </summary>
    public class ExpandableControlUIBase : UserControl
    {
        /// <summary>
        /// エラープロバイダー
        /// </summary>
        protected ErrorProvider _errorProvider;

        /// <summary>
        /// エラー番号等のベースオフセット（リソースの文言を増やさない方法）
        /// 製品別にベースを指定する。そのため、CommonUIでは定義を行わない
        /// </summary>
        protected readonly int _formErrorBaseIndex = 0;

        /// <summary>
        /// 読み込み専用モード
        /// </summary>
        protected bool _isReadOnly = false;

        /// <summary>
        /// Owns _errorProvider and is disposed with this control.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// 本パネルの可変オフセット値のプロパティ
        /// </summary>
        public int FormErrorBaseIndex { get; set; }

        /// <summary>
        /// エレメント変更フラグ
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// The parameterless constructor passes a zero offset, which lets the designer create the
        /// control.
        /// </summary>
        public ExpandableControlUIBase() : this(0)
        {
        }

        public ExpandableControlUIBase(int formErrorBaseIndex)
        {
            InitializeComponent();
            // A readonly field can only be assigned in a constructor, so this offset is fixed for
            // the control's lifetime, unlike FormErrorBaseIndex.
            _formErrorBaseIndex = formErrorBaseIndex;
        }

        /// <summary>
        /// 読み取り専用フィールドにread-onlyの設定をする
        /// </summary>
        /// <param name="readOnly">プロパティを保持する登録クラスからのTrue/Falseの値</param>
        public virtual void SetReadOnlyMode(bool readOnly)
        {
            _isReadOnly = readOnly;
        }

        protected virtual bool ValidateNumeric(CalvetixNumericEditor editor, int min, int max)
        {
            // A disabled control never fails validation, and any error left over from before is
            // cleared and reported.
            if (!Enabled)
            {
                // 本コントロールが無効な場合はEditorのError、_errorProviderのErrorを消す
                SetErrorProvider(editor, string.Empty);
                return true;
            }

            // When the editor accepts the range, the old error is cleared; otherwise the editor's
            // own ErrorText is reported and false is returned.
            if (editor.ValidateValue(min, max))
            {
                SetErrorProvider(editor, String.Empty);
                return true;
            }

            SetErrorProvider(editor, editor.ErrorText);
            return false;
        }

        /// <summary>
        /// The same flow as the int overload, but with double bounds.
        /// </summary>
        protected virtual bool ValidateNumeric(CalvetixNumericEditor editor, double min, double max)
        {
            if (!Enabled)
            {
                // 本コントロールが無効な場合はEditorのError、_errorProviderのErrorを消す
                SetErrorProvider(editor, String.Empty);
                return true;
            }

            if (editor.ValidateValue(min, max))
            {
                SetErrorProvider(editor, String.Empty);
                return true;
            }

            SetErrorProvider(editor, editor.ErrorText);
            return false;
        }

        protected virtual void SetErrorProvider(Control sender, string message)
        {
            // Numeric editors show the message themselves; all other controls share
            // _errorProvider.
            if (sender is CalvetixNumericEditor)
            {
                // Ultraのうち、NumericEditorの場合はBuilt-InのErrorProviderにエラーメッセージを設定する
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                _errorProvider.SetError(sender, message);
            }

            var e = new AddErrorInformationEventArgs(this);
            // Both offsets are added together. For example, TabIndex 3, constructor offset 100 and
            // property 20 give SenderID 123.
            e.SenderID = sender.TabIndex + _formErrorBaseIndex + FormErrorBaseIndex;
            e.Parent = this;
            e.Message = string.Empty;
            // An empty message means the error was cleared, and listeners receive an empty
            // Message.
            if (message != string.Empty)
            {
                e.Message = message;
            }

            // エラー情報をDocumentに伝える
            FireAddErrorEvent(sender, e);
        }

        /// <summary>
        /// Eventを外部に伝えるマルチキャスト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void FireAddErrorEvent(Control sender, AddErrorInformationEventArgs e)
        {
            // With no subscribers, nothing happens.
            if (AddErrorEvent != null)
            {
                AddErrorEvent(sender, e);
            }
        }

        public event Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler DirtyEvent;

        public event Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler AddErrorEvent;

        protected void FireDirtyEvent()
        {
            // Set before the event is raised and never reset by this class.
            IsDirty = true;
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }

        protected void Check_CheckedChanged(object sender, EventArgs e)
        {
            FireDirtyEvent();
        }

        protected void Check_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            UltraCheckEditor check = sender as UltraCheckEditor;
            // While read-only, the new state is set back to the current one, so clicks leave the
            // box unchanged. Senders that are not UltraCheckEditor are ignored.
            if (check != null && _isReadOnly == true)
            {
                e.NewCheckState = check.CheckState;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases components, which includes the ErrorProvider.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            _errorProvider = new ErrorProvider(components);
            ((ISupportInitialize)_errorProvider).BeginInit();
            SuspendLayout();
            //
            // _errorProvider
            //
            _errorProvider.ContainerControl = this;
            //
            // ExpandableControlUIBase
            //
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.None;
            Name = "ExpandableControlUIBase";
            ((ISupportInitialize)_errorProvider).EndInit();
            ResumeLayout(false);
        }
    }
}
