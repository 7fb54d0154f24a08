/*
 * A button-and-label control that lets the user add one kind of module, up to a limit. The button
 * shows ModuleImage, and the module name is kept only as the button's tooltip text. Setting
 * RemainingCount clamps the value, turns the button on or off through ShowEnabled, and rewrites
 * the label with the name, the count already used and the maximum. Clicking raises AddModuleEvent
 * with ModuleID but never changes the count, so the owner must assign RemainingCount again. Set
 * MaxCount and ModuleName before RemainingCount, because the setter reads both.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.VirtualMode {
    /// <summary>
    /// ModuleAddUIクラス
    /// </summary>
    public partial class ModuleAddUI : UserControl {
        #region Properties
        /// <summary>
        /// モジュールIDを取得または設定します （custom Property）
        /// </summary>
        public int ModuleID { get; set; }
        /// <summary>
        /// ボタンのイメージを設定します
        /// </summary>
        public Image ModuleImage {
            // Appearance.Image holds an object, so the as cast yields null when what is stored
            // there is not an Image.
            get { return _ultraButton.Appearance.Image as Image;}
            set { _ultraButton.Appearance.Image = value as object; }
        }
        /// <summary>
        /// モジュール名を取得または設定します （custom Property）
        /// </summary>
        public string ModuleName {
            // No field backs the name; it is read back from the tooltip. The label picks up a new
            // name only the next time RemainingCount is set.
            get { return _toolTipModule.GetToolTip(_ultraButton); }
            set { _toolTipModule.SetToolTip(_ultraButton, value); }
        }
        /// <summary>
        /// ユーザーが最大で追加できるモジュール数を取得または設定します （custom Property）
        /// </summary>
        public int MaxCount { get; set; }
        /// <summary>
        /// ユーザーが残りで追加できるモジュール数を取得または設定します （custom Property）
        /// </summary>
        public int RemainingCount {
            get { return _remainingCount; }
            set {
                //０より小さい場合
                if (value < 0) {
                    // The value is clamped into 0..MaxCount in this order: with MaxCount 4, an
                    // input of -2 becomes 0 and 7 becomes 4.
                    value = 0;
                }
                //Maxより大きい場合
                if (MaxCount < value) {
                    value = MaxCount;
                }
                _remainingCount = value;

                // Both branches format the label the same way. With MaxCount 4 and remaining 3, it
                // passes used = 4 - 3 = 1 and max = 4. Only the enabled state differs between
                // them.
                if (_remainingCount == 0) {
                    //使用できないモジュールの時
                    ShowEnabled(false);
                    //説明ラベルの数値
                    _labelModule.Text = String.Format(Properties.Resources.ModuleAddedUI_ModuleLabel, ModuleName, MaxCount - _remainingCount, MaxCount);
                    return;
                }
                else {
                    //使用できるモジュールの時
                    ShowEnabled(true);
                    //説明ラベルの数値
                    _labelModule.Text = String.Format(Properties.Resources.ModuleAddedUI_ModuleLabel, ModuleName, MaxCount - _remainingCount, MaxCount);
                    return;
                }
            }
        }
        #endregion

        #region デリゲート
        /// <summary>
        /// モジュール追加可能な時のイベントのデリゲート
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void AddModuleEventHandler(object sender, AddModuleEventArgs e);
        #endregion

        #region イベント
        /// <summary>
        /// モジュール追加可能な時のイベント
        /// </summary>
        public event AddModuleEventHandler AddModuleEvent;
        #endregion

        #region イベントフィールド
        private int _remainingCount = 0;
        #endregion

        #region Constructors
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ModuleAddUI() {
            InitializeComponent();
            ModuleID = 0;
            // This runs the setter while MaxCount is still 0. That disables the button and
            // replaces the designer's label text with the formatted text.
            RemainingCount = 0;
        }
        #endregion

        #region public
        /// <summary>
        /// 使用可能、不可能の処理
        /// </summary>
        /// <param name="isEnabled"></param>
        public void ShowEnabled(bool isEnabled) {
            //残りで使える数が0の時
            if (RemainingCount == 0) {
                // A zero count overrides the argument, so ShowEnabled(true) cannot enable a module
                // that has none left.
                _ultraButton.Enabled = false;
                return;
            }
            //使用可能の時
            else {
                _ultraButton.Enabled = isEnabled;
            }
        }
        #endregion

        #region private
        /// <summary>
        /// ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraButton_Click(object sender, EventArgs e) {
            // The event is raised only when something is subscribed, with fresh args carrying
            // ModuleID on each click.
            if (this.AddModuleEvent != null) {
                this.AddModuleEvent(this, new AddModuleEventArgs(this.ModuleID));
            }
        }
        #endregion

        #region charlet
        /// <summary>
        /// AddModuleEventArgsクラス
        /// </summary>
        public class AddModuleEventArgs : EventArgs {
            #region Properties
            /// <summary>
            /// モジュールIDを取得または設定します （custom Property)
            /// </summary>
            public int ModuleID { get; set; }
            #endregion
            #region Constructors
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public AddModuleEventArgs()
                : this(0) {
            }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="moduleID"></param>
            public AddModuleEventArgs(int moduleID) {
                this.ModuleID = moduleID;
            }
            #endregion
        }
        #endregion
    }
}
