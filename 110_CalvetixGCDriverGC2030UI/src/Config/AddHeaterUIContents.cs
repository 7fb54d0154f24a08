/*
 * A configuration panel for a single heater port. The constructor finds the heater module whose
 * port equals the given port and writes the IDs of that module's name, unit type, heat zone and
 * maximum temperature fields into the four designer controls. UpdateUI then looks up a view model
 * for each bound control by its ID, hands the match to the control, and hides any control that has
 * none. On its first call it also replaces the default dialog title with the heater's name.
 * Initialize has to run after InitializeComponent, because it writes to the controls that
 * InitializeComponent creates.
 */
namespace Calvetix.GCDriver.GC2030UI.Config {
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Calvetix.GCDriver.GC2030Config;
    using Calvetix.GCDriver.GCUIControl;
    using Calvetix.GCGenericData;
    using Calvetix.GCGenericUI;
    using Calvetix.TalleDex.GC2Def;

    public partial class AddHeaterUIContents : ConfigUIBase, IRootDataUI
    {
        /// <summary>
        /// Title shown until the first UpdateUI finds a heater name, and kept if it never finds
        /// one.
        /// </summary>
        private static readonly string DLG_TITLE_DEFAULT = "GC2030 AddHeater";
        private HeaterPort _port;
        /// <summary>
        /// Set after the first UpdateUI, so the title is taken from the name only once.
        /// </summary>
        private bool _initialized;

        public AddHeaterUIContents(HeaterPort port)
        {
            this.InitializeComponent();
            this.DlgTitle = DLG_TITLE_DEFAULT;

            this._port = port;
            // Binds control IDs before any UpdateUI call, since UpdateUI matches view models by
            // those IDs.
            this.Initialize();
            _helpID = GC2030Definitions.GC2030HelpID.Config_AddHeater;
        }

        private void Initialize()
        {
            // A fresh config instance is used to compare each module's port and to read the field
            // IDs that link controls to view models.
            GCZConfigData cfg = new GCZConfigData();

            // Eight candidate modules, checked in this order; the first whose port matches is
            // used.
            List<HeaterModuleConfig> heaterConfigList = new List<HeaterModuleConfig>();
            heaterConfigList.Add(cfg.Modules.GCHeaters.HeaterINJ1);
            heaterConfigList.Add(cfg.Modules.GCHeaters.HeaterDet1);
            heaterConfigList.Add(cfg.Modules.GCHeaters.HeaterINJ2);
            heaterConfigList.Add(cfg.Modules.GCHeaters.HeaterDet2);
            heaterConfigList.Add(cfg.Modules.GCHeaters.HeaterAUX3);
            heaterConfigList.Add(cfg.Modules.GCHeaters.HeaterAUX4);
            heaterConfigList.Add(cfg.Modules.GCHeaters.HeaterAUX5);
            heaterConfigList.Add(cfg.Modules.GCHeaters.HeaterSAT);

            HeaterModuleConfig heaterConfig = null;
            foreach (var one in heaterConfigList)
            {
                if (one.Port.GetEnumValue() == this._port)
                {
                    heaterConfig = one;
                    break;
                }
            }
            // With no matching port the four IDs stay null, as the designer set them.
            if (heaterConfig == null)
            {
                return;
            }

            _strName.ID = heaterConfig.Name.GetID();
            _strUnitType.ID = heaterConfig.UnitType.GetID();
            _strHeatZone.ID = heaterConfig.Port.GetID();
            _dblMaxTemp.ID = heaterConfig.MaxTemp.GetID();
        }

        //IRootDataUI member
        /// <summary>
        /// ダイアログのバインディング（表示情報更新）
        /// </summary>
        /// <param name="viewModel">ViewModel</param>
        public void UpdateUI(IViewModelStruct viewModel)
        {
            // Kept in the base-class field so later handlers can reach the same view model.
            this._viewModel = viewModel;

            UIControlGetter ctrlGetter = new UIControlGetter();
            List<IIDDataUIDesigner> uiControls = ctrlGetter.GetAllIIDDataUIControls(this);
            ViewModelFindService viewModeler = new ViewModelFindService();

            foreach (IIDDataUIDesigner oneCtrl in uiControls)
            {
                // Each control's ID selects its own view model inside the whole structure.
                IViewModel viewModel2 = viewModeler.Find(oneCtrl.ID, viewModel);
                if (viewModel2 != null)
                {
                    oneCtrl.UpdateViewModel(viewModel2);
                }
                else
                {
                    // A control with no matching model is hidden, but only if it is a UserControl;
                    // other implementers stay as they are.
                    UserControl oneUi = oneCtrl as UserControl;
                    if (oneUi != null)
                    {
                        oneUi.Visible = false;
                    }
                }
            }

            // タイトル表示
            if (!this._initialized)
            {
                // The title comes from the name view model; if none is found the default title
                // stays and, because the flag is still set, no later call retries.
                IViewModel viewModel2 = viewModeler.Find(this._strName.ID, viewModel);
                if (viewModel2 != null)
                {
                    IViewModelString nameModel = viewModel2 as IViewModelString;
                    this.DlgTitle = nameModel.Value;
                }

                this._initialized = true;
            }
        }
    }
}
