/*
 * Lists the configuration's modules in a grid and opens the editor for the chosen one. The
 * constructor builds a view model from the configuration and fills the grid, one row per node ID,
 * each with the module's icon and display name. A table maps each row index to its node ID.
 * Pressing Properties or double-clicking a row looks up the active row there and has the view
 * model edit that node. ValidatePage always returns true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;

using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;


namespace Calvetix.ChromeleonGCDriver.ConfigUI
{
    public partial class ConfigModuleList : UserControl, IConfigPageUC, IConfigPage
    {
        // *************************************************************************
        // Fields
        // *************************************************************************
        private static readonly int HeightGridPixcel = 4;

        private ConfigModuleListViewModel _viewModel = null;
        private IConfigModuleImages _images = null;
        /// <summary>
        /// Maps grid row index to node ID. It is rebuilt together with the rows, so
        /// DisplayConfigUI's lookups always match the rows currently shown.
        /// </summary>
        private Dictionary<int, int> _rowIDTable = new Dictionary<int, int>();

        private DriverLogger _logger = DriverLogger.CreateConfigLogger();

        // *************************************************************************
        // Constractors
        // *************************************************************************
        public ConfigModuleList()
        {
            // Used alone, this constructor leaves _viewModel and _images null, so
            // InitializeUCConfigUI must not run until the two-argument constructor has set them.
            this.InitializeComponent();
        }

        // *************************************************************************
        // Functions
        // *************************************************************************
        public ConfigModuleList(IConfiguration configuration, IConfigModuleImages images)
            : this()
        {
            _images = images;
            _viewModel = new ConfigModuleListViewModel(configuration);
            this.InitializeUCConfigUI();
        }

        public void InitializeUCConfigUI()
        {
            // 初期化
            if (this._ultraModuleDataSource != null)
            {
                this._ultraModuleDataSource.Rows.Clear();
            }
            // 初期化
            int rowCount = 0;
            // Cleared along with the rows; without this, refilling would throw ArgumentException
            // when Add meets a row index that is already a key.
            this._rowIDTable.Clear();

            foreach (int nodeID in _viewModel.GetConfigViewIDs())
            {
                string moduleID = _viewModel.GetModuleID(nodeID);
                Image image = this._images.GetModuleImage(moduleID);

                /////////////////////////////////////////////
                // Gridの設定
                this._ultraModuleDataSource.Rows.Add();                        // まず行を追加
                // The designer binds the grid to this data source, so the row just added is grid
                // row rowCount. A 16-pixel image, for example, gives a 20-pixel row.
                _ultraModuleGrid.Rows[rowCount].Height = image.Height + HeightGridPixcel;    // 高さの設定
                _ultraModuleGrid.Rows[rowCount].Cells[0].Appearance.Image = image;           // アイコンの設定
                string nodeString = _viewModel.GetConfigViewName(nodeID);
                this._ultraModuleDataSource.Rows[rowCount].SetCellValue(0, nodeString);     // 表示文字列の設定
                // 行数が何番目がを記憶しておく（あとでProertiesの表示に使う）
                this._rowIDTable.Add(rowCount, nodeID);

                rowCount++;
            }
            this._ultraModuleGrid.SetDataBinding(this._ultraModuleDataSource, "");
        }

        public void UpdateInternalValue()
        {
        }

        public string Caption
        {
            get { return this._viewModel.GetCaption(); }
        }

        public bool Skip
        {
            get;
            set;
        }

        public bool ValidatePage()
        {
            return true;
        }

        private void _ultraPropertyButton_Click(object sender, EventArgs e)
        {
            this.DisplayConfigUI();
        }

        private void _ultraModuleGrid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            this.DisplayConfigUI();
        }

        private void DisplayConfigUI()
        {
            // Propertiesが押されたときは、一行しか選択できないはずなので、アクティブな行が現在のノードID
            if (this._ultraModuleGrid.ActiveRow == null)
            {
                return;
            }
            // The active row's index is the key into _rowIDTable.
            int rowIndex = this._ultraModuleGrid.ActiveRow.Index;
            // A row index with no node ID is ignored rather than passed to the view model.
            if (this._rowIDTable.ContainsKey(rowIndex) == false)
            {
                return;
            }
            int nodeID = this._rowIDTable[rowIndex];

            this._viewModel.ShowAndEditConfig(nodeID);
        }

    }
}
