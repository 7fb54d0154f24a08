/*
 * Holds the view-model state behind a four-tile status display and its three small labels, which
 * offer other categories for the fourth tile. UnifiedTileViewState keeps one ModulesFrameViewState
 * per tile, numbered from 1 by callers. From tile 4 it builds a FrameCategoryState that feeds the
 * label visibility and display-name properties. Picking a label swaps tile 4's category and puts
 * tile 4 into Detail mode while the other tiles go Abstruct. Each ModulesFrameViewState pairs a
 * CategoryModuleTable with the selected category and module, and raises PropertyChanged only when
 * a value changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GCUIControl.TileStatusUI
{
    /// <summary>
    /// Bound by UnifiedTileView: its SizeMode drives the control's size, and its EnableMinStatus
    /// and DisplayNameMinStatus properties drive the three labels.
    /// </summary>
    public class UnifiedTileViewState : INotifyPropertyChanged, INotifyTileContentsChanged, ICategoryChanger
    {
        private const int TILE_COUNT = 4;

        private PropertyChangedEventHandler _propertyChanged;
        private ModulesFrameViewState[] _tileViewStates = new ModulesFrameViewState[TILE_COUNT];
        /// <summary>
        /// Category set for tile 4 and the three labels. It stays an empty FrameCategoryState until
        /// tile 4 is set.
        /// </summary>
        private FrameCategoryState _frame4State = new FrameCategoryState();
        /// <summary>
        /// The constructor replaces this instance, and SetLineModules hands that table to every
        /// tile.
        /// </summary>
        private LineModuleTable _lineModuleIDs = new LineModuleTable();

        private EUISizeMode _size = EUISizeMode.Small;

        public UnifiedTileViewState(LineModuleTable lineModuleIDs)
        {
            _lineModuleIDs = lineModuleIDs;
        }

        public void SetTileViewState(int frameNo, ModulesFrameViewState tileState)
        {
            // frameNo counts from 1. Any value above 4 returns here, so the check below can only
            // match tile 4.
            if (_tileViewStates.Count() < frameNo) { return; }
            _tileViewStates[frameNo - 1] = tileState;

            if ( TILE_COUNT <= frameNo )
            {
                // The label state is rebuilt from tile 4's table each time tile 4 is set. The six
                // notifications then make bound labels re-read visibility and names.
                _frame4State = tileState.CreateFrameCategoryState();

                this.NotifyPropertyChanged("EnableMinStatus1");
                this.NotifyPropertyChanged("EnableMinStatus2");
                this.NotifyPropertyChanged("EnableMinStatus3");
                this.NotifyPropertyChanged("DisplayNameMinStatus1");
                this.NotifyPropertyChanged("DisplayNameMinStatus2");
                this.NotifyPropertyChanged("DisplayNameMinStatus3");
            }
        }

        public void SetLineModules(LineModuleTable.Line lineNo)
        {
            // Tiles not yet set are skipped.
            foreach (ModulesFrameViewState state in _tileViewStates)
            {
                if (state != null)
                {
                    state.SetLineNo(lineNo, _lineModuleIDs);
                }
            }
        }

        public bool EnableMinStatus1
        {
            get { return _frame4State.HasMinStatus1; }
            // The setter discards assignments, and the value comes only from _frame4State; the
            // same holds for the other EnableMinStatus and DisplayNameMinStatus setters.
            set {}
        }

        public bool EnableMinStatus2
        {
            get { return _frame4State.HasMinStatus2; }
            set { }
        }

        public bool EnableMinStatus3
        {
            get { return _frame4State.HasMinStatus3; }
            set { }
        }

        public string DisplayNameMinStatus1
        {
            get
            {
                // With tile 4 not set yet, string.Empty is passed as the module ID. The same
                // lookup is repeated for labels 2 and 3.
                string moduleID = _tileViewStates[TILE_COUNT - 1] != null ? _tileViewStates[TILE_COUNT - 1].GetTable().GetCurrentModuleID(_frame4State.MinStatus1Category) : string.Empty;
                return _frame4State.MinStatus1Category.GetDisplayName(moduleID);
            }
            set { }
        }
        public string DisplayNameMinStatus2
        {
            get
            {
                string moduleID = _tileViewStates[TILE_COUNT - 1] != null ? _tileViewStates[TILE_COUNT - 1].GetTable().GetCurrentModuleID(_frame4State.MinStatus2Category) : string.Empty;
                return _frame4State.MinStatus2Category.GetDisplayName(moduleID);
            }
            set { }
        }
        public string DisplayNameMinStatus3
        {
            get
            {
                string moduleID = _tileViewStates[TILE_COUNT - 1] != null ? _tileViewStates[TILE_COUNT - 1].GetTable().GetCurrentModuleID(_frame4State.MinStatus3Category) : string.Empty;
                return _frame4State.MinStatus3Category.GetDisplayName(moduleID);
            }
            set { }
        }

        public EUISizeMode SizeMode
        {
            get { return _size; }
            set
            {
                // Returning on an unchanged value avoids a notification and a pass over the tiles.
                if (_size == value)
                {
                    return;
                }

                _size = value;
                this.NotifyPropertyChanged("SizeMode");

                // Only tiles already set receive the mode here.
                foreach (ModulesFrameViewState tileViewState in _tileViewStates)
                {
                    if (tileViewState != null)
                    {
                        tileViewState.SizeMode = _size;
                    }
                }

            }
        }

        /// <summary>
        /// Builds the state in which the chosen label's category becomes the current one, through
        /// FrameCategoryState's CreateMin1ToCurrent, CreateMin2ToCurrent or CreateMin3ToCurrent.
        /// Any other EMinStatusNo returns the existing state unchanged.
        /// </summary>
        private FrameCategoryState CreateState(EMinStatusNo minStatusNo)
        {
            if (minStatusNo == EMinStatusNo.No1)
            {
                return _frame4State.CreateMin1ToCurrent();
            }
            else if (minStatusNo == EMinStatusNo.No2)
            {
                return _frame4State.CreateMin2ToCurrent();
            }
            else if (minStatusNo == EMinStatusNo.No3)
            {
                return _frame4State.CreateMin3ToCurrent();
            }

            return _frame4State;
        }

        #region ICategoryChanger

        /// <summary>
        /// Expects the fourth tile to be set already, since it is used without a null check. The
        /// chosen label's category becomes tile 4's category, and tile 4 then takes Detail mode.
        /// </summary>
        public void SetCategoryToMinStatus(EMinStatusNo minStatusNo)
        {
            // _frame4State is replaced first, so the next line reads the new CurrentCategory.
            _frame4State = this.CreateState(minStatusNo);

            _tileViewStates[TILE_COUNT - 1].Category = _frame4State.CurrentCategory;
            this.NotifyContentsChanged(TILE_COUNT, EUIContentsMode.Detail);

            // Only the names are re-notified here; the EnableMinStatus flags are not re-raised.
            this.NotifyPropertyChanged("DisplayNameMinStatus1");
            this.NotifyPropertyChanged("DisplayNameMinStatus2");
            this.NotifyPropertyChanged("DisplayNameMinStatus3");
        }

        #endregion //ICategoryChanger

        #region INotifyPropertyChanged

        /// <summary>
        /// Handlers are stored in a private delegate so NotifyPropertyChanged can invoke it
        /// directly.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { this._propertyChanged += value; }
            remove { this._propertyChanged -= value; }
        }

        protected void NotifyPropertyChanged(string propertyName)
        {
            // With no subscribers, nothing is raised.
            if (this._propertyChanged == null) { return; }
            this._propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion //INotifyPropertyChanged

        #region INotifyTileContentsChanged

        public void NotifyContentsChanged( int identificationNo , EUIContentsMode contentsMode)
        {
            if (_tileViewStates.Count()<=1){ return; }

            // Detail mode is exclusive: the identified tile, counted from 1, gets Detail and
            // every other tile is Abstruct.
            if (contentsMode == EUIContentsMode.Detail)
            {
                for( int number = 0; number < _tileViewStates.Count(); number++)
                {
                    if ( _tileViewStates[ number ] != null)
                    {
                        _tileViewStates[ number ].ContentsMode = (number == identificationNo - 1) ? contentsMode : EUIContentsMode.Abstruct;
                    }

                }
            }

            // Both branches of the choice give Normal, so every tile ends up in Normal mode.
            // Other modes change nothing.
            if (contentsMode == EUIContentsMode.Normal)
            {
                for (int number = 0; number < _tileViewStates.Count(); number++)
                {
                    if (_tileViewStates[number] != null)
                    {
                        _tileViewStates[number].ContentsMode = (number == identificationNo - 1) ? contentsMode : EUIContentsMode.Normal;
                    }

                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Per-tile state: the module table, the selected category and module ID, and the size and
    /// contents modes that a bound ModulesFrameView shows.
    /// </summary>
    public class ModulesFrameViewState : INotifyPropertyChanged
    {
        private PropertyChangedEventHandler _propertyChanged;
        private CategoryModuleTable _table = new CategoryModuleTable();

        private ModulesCategory _category = new ModulesCategory();
        private string _moduleID = string.Empty;
        private EUISizeMode _size = EUISizeMode.Small;
        private EUIContentsMode _contents = EUIContentsMode.Normal;

        /// <summary>
        /// Starts on the table's initial category and that category's current module ID.
        /// </summary>
        public ModulesFrameViewState(CategoryModuleTable table)
        {
            _table = table;

            _category = _table.GetInitialCategory();
            _moduleID = _table.GetCurrentModuleID(_category);
        }

        public CategoryModuleTable GetTable()
        {
            return _table;
        }

        /// <summary>
        /// The new state is built from the merged table, so it starts from that table's initial
        /// category rather than this tile's current one.
        /// </summary>
        public ModulesFrameViewState CreateMerged(ModulesFrameViewState otherViewState)
        {
            CategoryModuleTable mergedTable = _table.CreateMerged(otherViewState.GetTable());
            return new ModulesFrameViewState(mergedTable);
        }

        public bool IsAvailable()
        {
            // True only when the table has at least one category.
            return (0 < _table.GetCategoryCount());
        }

        // for binding
        public ModulesCategory Category
        {
            get { return _category; }
            set
            {
                // Setting an equivalent category, as judged by AreSame, does nothing.
                if (_category.AreSame(value))
                {
                    return;
                }

                // cache current moduleID
                _table.SetCurrentModuleID(_category, this.ModuleID);

                // _category changes before ModuleID is set, so ModuleID's validation runs against
                // the new category. If the table has no module ID for it, the category still
                // changes but ModuleID keeps its old value and no Category notification is raised.
                _category = value;

                string moduleID = _table.GetCurrentModuleID(value);
                if (!string.IsNullOrEmpty(moduleID))
                {
                    this.ModuleID = moduleID;
                    this.NotifyPropertyChanged("Category");
                }
            }
        }

        // for binding
        public string ModuleID
        {
            get { return _moduleID; }
            set
            {
                if (_moduleID == value)
                {
                    return;
                }

                // IDs the table rejects for the current category are dropped silently, leaving the
                // old ID and raising nothing.
                if (!_table.ValidateModuleID(_category, value))
                {
                    return;
                }

                _moduleID = value;
                this.NotifyPropertyChanged("ModuleID");
            }
        }

        public bool CanSelectModule
        {
            // True only when the current category has two or more modules.
            get { return 1 < _table.GetModuleCount(_category); }
            set { }
        }

        // for binding
        public EUISizeMode SizeMode
        {
            get { return _size; }
            set
            {
                if (_size == value)
                {
                    return;
                }

                _size = value;

                this.NotifyPropertyChanged("SizeMode");
            }
        }

        // for binding
        public EUIContentsMode ContentsMode
        {
            get { return _contents; }
            set
            {
                if (_contents == value)
                {
                    return;
                }

                _contents = value;

                this.NotifyPropertyChanged("ContentsMode");
            }
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { this._propertyChanged += value; }
            remove { this._propertyChanged -= value; }
        }

        protected void NotifyPropertyChanged(string propertyName)
        {
            if (this._propertyChanged == null) { return; }
            this._propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion //INotifyPropertyChanged

        public void MoveOnToNext()
        {
            // Goes through the ModuleID setter, so the next ID is validated, and nothing is raised
            // if it equals the current one.
            this.ModuleID = _table.GetNextModuleID( _category, _moduleID);
        }

        public List<string> GetPossibleModuleIDs()
        {
            return _table.GetPossibleModuleIDs( _category );
        }

        /// <summary>
        /// Maps the table's possible categories by position: the first goes to tile 4 and the next
        /// three to labels 1 to 3. Missing entries become empty categories. For example, two
        /// possibles give tile 4 possibles[0], label 1 possibles[1], and empty categories for
        /// labels 2 and 3.
        /// </summary>
        public FrameCategoryState CreateFrameCategoryState()
        {
            List<ModulesCategory> possibles = _table.GetPossibleCategory();
            ModulesCategory category4 = (0 < possibles.Count()) ? possibles[0] : new ModulesCategory();
            ModulesCategory min1 = (1 < possibles.Count()) ? possibles[1] : new ModulesCategory();
            ModulesCategory min2 = (2 < possibles.Count()) ? possibles[2] : new ModulesCategory();
            ModulesCategory min3 = (3 < possibles.Count()) ? possibles[3] : new ModulesCategory();

            return new FrameCategoryState(category4, min1, min2, min3);
        }

        public void SetLineNo(LineModuleTable.Line lineNo, LineModuleTable lineModuleTable)
        {
            // The table is switched to the line first, and then the module ID is re-read for the
            // unchanged category through the validating setter.
            _table.SetLineNo(lineNo , lineModuleTable);
            this.ModuleID = _table.GetCurrentModuleID(_category);
        }

    }

}
