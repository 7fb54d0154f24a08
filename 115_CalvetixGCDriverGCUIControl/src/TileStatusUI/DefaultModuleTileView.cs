/*
 * A generic module tile that fills a scrolling flow panel with the controls a factory builds.
 * UpdateUI records the module ID and asks the factory for data controls from the view model and
 * for command controls from the command list. It then rebuilds the panel, data controls first, and
 * disposes only the old controls that were not placed back.
 */
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GCUIControl.TileStatusUI
{
    /// <summary>
    /// モジュールのタイル表示標準（汎用）View
    /// </summary>
    public partial class DefaultModuleTileView : UserControl, IModuleTileView, IRootDataUIDirectControl
    {
        /// <summary>
        /// Taken from the view model in UpdateUI and returned by GetID; null until UpdateUI has
        /// run.
        /// </summary>
        private string _id;

        private List<IIDDataUI> _dataUIs = new List<IIDDataUI>();

        private List<IUICommand> _commandUIs = new List<IUICommand>();

        /// <summary>
        /// The default factory is used unless the factory constructor replaces it.
        /// </summary>
        private IIDDataCommandUIFactory _factory = new DefaultIDDataCommandUIFactory();

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DefaultModuleTileView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="factory">UI生成用Factory</param>
        public DefaultModuleTileView(IIDDataCommandUIFactory factory) : this()
        {
            // The chained this() call runs InitializeComponent before the factory is replaced.
            _factory = factory;
        }

        #endregion

        #region メソッド定義

        /// <summary>
        /// UI構築
        /// </summary>
        private void ConstructUI()
        {
            // The old controls are copied first because Clear detaches them from the panel, and
            // they are still needed for disposal below.
            List<Control> oldControls = new List<Control>();
            foreach (Control old in _flowLayoutPanel.Controls)
            {
                oldControls.Add(old);
            }
            _flowLayoutPanel.Controls.Clear();

            foreach (IIDDataUI one in _dataUIs)
            {
                UserControl control = one as UserControl;

                _flowLayoutPanel.Controls.Add(control);
            }

            foreach (IUICommand one in _commandUIs)
            {
                UserControl control = one as UserControl;

                _flowLayoutPanel.Controls.Add(control);
            }

            // A control the factory returned again was re-added and has a Parent, so it survives.
            // Only controls left detached are disposed.
            foreach (Control old in oldControls)
            {
                if (old.Parent == null)
                {
                    old.Dispose();
                }
            }
        }

        #endregion

        #region IModuleTileView インターフェース実装

        /// <summary>
        /// データバインド処理
        /// </summary>
        /// <param name="viewModel">データバインドの基底</param>
        /// <param name="commandViewModel">コマンドViewModelリスト生</param>
        public void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
        {
            this._id = viewModel.ID;

            List<IIDDataUI>  dataUIs = _factory.Create(viewModel);
            // The field lists are emptied and refilled rather than replaced, so ConstructUI always
            // reads the latest factory output.
            this._dataUIs.Clear();
            dataUIs.ForEach(one =>
            {
                _dataUIs.Add(one);
            });

            List<IUICommand> commandsUIs = _factory.Create(commandViewModel);
            this._commandUIs.Clear();
            commandsUIs.ForEach(one =>
            {
                _commandUIs.Add(one);
            });

            ConstructUI();
        }

        /// <summary>
        /// ID取得
        /// </summary>
        /// <returns></returns>
        public string GetID()
        {
            return _id;
        }

        /// <summary>
        /// 表示・非表示
        /// </summary>
        /// <param name="visible">表示状態</param>
        public void SetVisible(bool visible)
        {
            this.Visible = visible;
        }

        /// <summary>
        /// サイズ変更
        /// </summary>
        /// <param name="size"></param>
        public void SelectUI(Calvetix.GCUCDriverUI.EUIContentsMode contents, Calvetix.GCUCDriverUI.EUISizeMode size)
        {
        }

        #endregion
    }
}
