/*
 * Base user control for editor panels that keeps a dirty flag and reports validation results to a
 * parent form. Derived controls call ValidateNumeric for their numeric editors. Each result goes
 * through SetErrorProvider, which shows or clears the message and raises AddErrorEvent with an ID
 * built from the control's tab index plus two offsets. Check editors can be wired to
 * Check_CheckedChanged, which raises DirtyEvent, and to Check_ValidateCheckState, which reads the
 * flag stored by SetReadOnlyMode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

namespace Calvetix.BELRARO.CBM20A.CommonUI
{
    /// <summary>
    /// Expandableコントロール（Validator付きコントロール）ユーザーコントロールのベースクラス
    /// </summary>
    public class ExpandableControlUIBase : UserControl
    {
        /// <summary>オブジェクト情報設定変更イベント</summary>
        public event DirtyEventHandler DirtyEvent;

        /// <summary>異常情報追加イベント</summary>
        public event AddErrorInformationEventHandler AddErrorEvent;

        /// <summary>具Parentフォームエラー情報のID参照ベースIndex</summary>
        /// <remarks>呼び出し側で子の具体的なIDを返却するプロパティを作り、値を入れる</remarks>
        public int FormErrorBaseIndex { get; set; }

        /// <summary>Expandableの変更フラグ</summary>
        public bool IsDirty { get; set; }

        /// <summary>CBM固有のGlobalベースIndex</summary>
        protected readonly int _formErrorBaseIndex;

        /// <summary>読み取り専用か否か</summary>
        protected bool _isReadOnly = false;

        /// <summary>コンテナ</summary>
        private System.ComponentModel.IContainer components;

        /// <summary>入力値エラー<see cref="ErrorProvider"/></summary>
        protected ErrorProvider _errorProvider;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExpandableControlUIBase()
            : this(0)
        {
        }

        /// <summary>
        /// Expandableをホストするフォーム情報を付加するコンストラクタ
        /// </summary>
        /// <param name="formErrorBaseIndex"></param>
        public ExpandableControlUIBase(int formErrorBaseIndex)
        {
            // InitializeComponent runs first because it creates _errorProvider, which
            // SetErrorProvider needs for non-numeric controls.
            InitializeComponent();
            // This offset is fixed for the life of the instance. The parameterless constructor
            // passes 0, so only FormErrorBaseIndex then shifts the error IDs.
            this._formErrorBaseIndex = formErrorBaseIndex;
        }

        /// <summary>
        /// 読み取り専用に設定
        /// </summary>
        /// <param name="readOnly"></param>
        public virtual void SetReadOnlyMode(bool readOnly)
        {
            // Only stores the flag, which Check_ValidateCheckState reads. An override should call
            // the base method to keep check boxes locked.
            this._isReadOnly = readOnly;
        }

        /// <summary>
        /// 入力編集コントロールの妥当性をチェックします。
        /// </summary>
        /// <param name="editor">ユーザーが設定した値を保持する拡張数値入力編集コントロールです。</param>
        /// <param name="min">最小値を表すInt32型の値です。</param>
        /// <param name="max">最大値を表すInt32型の値です。</param>
        /// <returns>入力値が妥当であればtrue、妥当でなければfalseを返します。</returns>
        protected virtual bool ValidateNumeric(CalvetixNumericEditor editor, int min, int max)
        {
            // A disabled control always passes. Its error is cleared and a cleared-error event is
            // still raised, so an earlier message does not stay on the form.
            if (this.Enabled == false)
            {
                this.SetErrorProvider(editor, string.Empty);
                return true;
            }
            // The editor checks the range itself and supplies ErrorText on failure. That text is
            // passed back through SetErrorProvider so listeners receive the same message.
            var ret = editor.ValidateValue(min, max);
            if (ret == true)
            {
                this.SetErrorProvider(editor, string.Empty);
                ret = true;
            }
            else
            {
                this.SetErrorProvider(editor, editor.ErrorText);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 入力編集コントロールの妥当性をチェックします。
        /// </summary>
        /// <param name="editor">ユーザーが設定した値を保持する拡張数値入力編集コントロールです。</param>
        /// <param name="min">最小値を表すdouble型の値です。</param>
        /// <param name="max">最大値を表すdouble型の値です。</param>
        /// <returns>入力値が妥当であればtrue、妥当でなければfalseを返します。</returns>
        protected virtual bool ValidateNumeric(CalvetixNumericEditor editor, double min, double max)
        {
            // Same flow as the Int32 overload; only the type of the bounds differs, so fractional
            // limits such as 0.5 to 9.5 can be checked.
            if (this.Enabled == false)                                                               // Enabledプロパティを見てエラーメッセージの設定を行う
            {
                this.SetErrorProvider(editor, string.Empty);
                return true;
            }
            var ret = editor.ValidateValue(min, max);
            if (ret == true)
            {
                this.SetErrorProvider(editor, string.Empty);
                ret = true;
            }
            else
            {
                this.SetErrorProvider(editor, editor.ErrorText);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 入力値エラー情報セットヘルパーます
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="message"></param>
        protected virtual void SetErrorProvider(Control sender, string message)
        {
            // エラーメッセージの制御です（アイコンの表示/非表示）
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                // Other controls show their message through the shared ErrorProvider. An empty
                // message removes the icon.
                this._errorProvider.SetError(sender, message);
            }


            // エラー情報設定イベント
            AddErrorInformationEventArgs args = new AddErrorInformationEventArgs(this);
            // 基準IndexとSSのTAB順Indexより、Form上のエラーID参照数値を返却する
            args.SenderID = sender.TabIndex + this._formErrorBaseIndex + this.FormErrorBaseIndex;
            // The SenderID above sums three numbers. For example, TabIndex 3, constructor offset
            // 100 and FormErrorBaseIndex 20 give ID 123, which lets the form tell one field's
            // error from another's.
            args.Parent = this;
            // Message starts empty and is replaced only by a non-empty message, so passing and
            // disabled cases report an empty message.
            args.Message = string.Empty;
            if (message != string.Empty)
            {
                args.Message = message;
            }
            // The event is raised on every call, on success as well as failure, so listeners can
            // drop errors that have been cleared.
            this.FireAddErrorEvent(sender, args);
        }

        /// <summary>
        /// 変エラー情報イベントリスナーを発火する
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">エラー情報変更イベント引数オブジェクト</param>
        protected void FireAddErrorEvent(Control sender, AddErrorInformationEventArgs e)
        {
            // Without subscribers the call does nothing.
            if (AddErrorEvent != null)
            {
                AddErrorEvent(sender, e);
            }
        }

        /// <summary>
        /// オブジェクト情報設定変更イベントリスナーを発火する
        /// </summary>
        protected void FireDirtyEvent()
        {
            // The flag is set before listeners run, so they already see IsDirty as true. Nothing
            // in this class resets it to false.
            this.IsDirty = true;
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }

        /// <summary>
        /// チェックボックスのCheck変更イベントリスナー
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        protected void Check_CheckedChanged(object sender, EventArgs e)
        {
            // Any change of check state marks the control as changed.
            this.FireDirtyEvent();
        }

        /// <summary>
        /// チェックボックスのCheck判定チェックリスナー
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        protected void Check_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            // Senders other than UltraCheckEditor are ignored.
            UltraCheckEditor chk = sender as UltraCheckEditor;
            if (chk != null)
            {
                // 読み取り専用のときチェック状態が変更されないようにする
                if (this._isReadOnly == true)
                {
                    // Setting the new state to the current state undoes the user's click, so a
                    // read-only check box keeps its value.
                    e.NewCheckState = chk.CheckState;
                }
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を設定し、それ以外は false を設定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the ErrorProvider, so it is disposed together with this control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // ExpandableControlUIBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ExpandableControlUIBase";
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
