/*
 * Builds the HS10 configuration page as a fixed column of ID-bound controls followed by two
 * sub-pages. UpdateUI binds each table control to the view model found under its ID and hides
 * controls that have none. It then replaces the sub-pages with new ones built from the same view
 * model. EnableRomSN decides whether the serial number can be edited, and the setting holds across
 * updates.
 */
using System.Windows.Forms;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.HS10Config;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.HS10
{
    /// <summary>
    /// HS10構成設定のメイン画面: 装置情報・サンプルループ・APCポートを ID で構成データの
    /// ビューモデルに結び、その下に動作設定（HS10ConfigUIContents_Setting）とシステムチェック設定
    /// （HS10ConfigUIContents_SystemCheck）の画面を同じビューモデルで並べる。
    /// </summary>
    public class HS10ConfigUIContents : UserControl, IRootDataUI, HS20.IRootDataUIEnableRomSN
    {
        /// <summary>
        /// Remembered so that UpdateUI can reapply the serial number's editability after rebinding.
        /// </summary>
        private bool _enableRomSN;
        private TableLayoutPanel _table;
        private StringUI _serialNo;
        private FlowLayoutPanel _pages;

        public HS10ConfigUIContents()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            _table = new TableLayoutPanel { Name = "_table", AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, ColumnCount = 1, Location = new System.Drawing.Point(3, 3) };
            _serialNo = new StringUI { ID = HS10ConfigData.SERIAL_NO_ID, LabelWidth = 200, ReadOnly = true };
            AddRow(_serialNo);
            AddRow(new StringUI { ID = HS10ConfigData.ROM_VER_ID, LabelWidth = 200, ReadOnly = true });
            AddRow(new StringUI { ID = "UnitID", LabelWidth = 200 });
            AddRow(new DoubleUI { ID = "SampleLoop", LabelWidth = 200 });
            AddRow(new EnumDropDownUI { ID = HS10ConfigData.VIAL_PRESSURIZE_APC, LabelWidth = 200 });
            AddRow(new EnumDropDownUI { ID = "PurgeAPC", LabelWidth = 200 });
            // 動作設定・システムチェック設定の画面は UpdateUI のたびに新しいビューモデルで作り直す
            // （_table の外に置き、両画面のコントロールは各画面が自分で結ぶ）
            _pages = new FlowLayoutPanel { Name = "_pages", AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            var layout = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            layout.Controls.Add(_table);
            layout.Controls.Add(_pages);
            this.AutoScroll = true;
            this.Controls.Add(layout);
            this.Name = "HS10ConfigUIContents";
            this.Size = new System.Drawing.Size(440, 480);
        }

        private void AddRow(Control control)
        {
            _table.RowStyles.Add(new RowStyle());
            // RowCount++ puts each control in the next row, so the order of AddRow calls is the
            // display order.
            _table.Controls.Add(control, 0, _table.RowCount++);
        }

        /// <summary>
        /// 各コントロールは自分の ID のビューモデルを（入れ子の構造体も含めて）探して受け取り、
        /// 見つからないものは隠す。
        /// </summary>
        public void UpdateUI(IViewModelStruct viewModel)
        {
            var finder = new ViewModelFindService();
            // Only controls inside _table are visited here; the sub-pages bind themselves.
            foreach (IIDDataUIDesigner oneUI in new UIControlGetter().GetAllIIDDataUIControls(_table))
            {
                IViewModel found = finder.Find(oneUI.ID, viewModel);
                if (found != null)
                {
                    oneUI.UpdateViewModel(found);
                }
                ((Control)oneUI).Visible = (found != null);
            }
            _serialNo.ReadOnly = !_enableRomSN;

            while (_pages.Controls.Count > 0)
            {
                // Disposing a control removes it from its parent's collection, so index 0 always
                // holds the next control and the loop ends once all are gone.
                _pages.Controls[0].Dispose();
            }
            _pages.Controls.Add(new HS10ConfigUIContents_Setting(viewModel));
            _pages.Controls.Add(new HS10ConfigUIContents_SystemCheck(viewModel));
        }

        public void EnableRomSN(bool enable)
        {
            _enableRomSN = enable;
            _serialNo.ReadOnly = !enable;
        }
    }
}
