/*
 * Symbols for the system check report pages. Each is bound to one CMSystemCheck through Initialize
 * and counts as initialized only once it has one. The result-info and module-info string
 * properties register themselves with the check and refresh their value in NotifyPageChanged, so
 * they are not polled. The progress property is polled instead, copying the check's progress rate
 * on each Update. The module move command turns a DDK command into a step to the next or previous
 * module page.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.DriverEngine;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    /// <summary>
    /// システムチェックレポートの文字列情報のプロパティ
    /// Sys.Check.Result_xxxx
    /// </summary>
    public class SystemCheckResultInfoProperty : ICMProperty, ICMSymbolSystemCheck, ICMSymbolInitialize, ICMSymbol, ICMSystemCheckResultPage
    {
        private CMPropertyId _id;
        private IStringProperty _property;

        private CMSystemCheck _systemCheck;
        /// <summary>
        /// Key into the merged report; the same key is read for every page.
        /// </summary>
        private string _keyValueID;

        //メンバー
        public SystemCheckResultInfoProperty(CMPropertyId id, IStringProperty ddkProperty , string keyValueID)
        {
            _id = id;
            _property = ddkProperty;
            _keyValueID = keyValueID;
        }

        public bool NeedMonitoring()
        {
            // The value changes only through NotifyPageChanged, so there is nothing to poll.
            return false;
        }

        public void Update()
        {
        }
        public CMPropertyId ID
        {
            get { return _id; }
        }

        public ISymbol Symbol
        {
            get { return _property; }
        }

        public void Initialize(CMSystemCheck systemCheck)
        {
            _systemCheck = systemCheck;
            // _systemCheck is assigned before registering because NotifyPageChanged dereferences
            // it.
            _systemCheck.RegisterProperty(this);
        }

        public bool IsInitialized()
        {
            return (_systemCheck != null);
        }

        public void NotifyPageChanged(int pageNo)
        {
            // The page number is not used; the text comes from the merged report for this key.
            string infoValue = _systemCheck.GetMergedReportInfo(_keyValueID);
            _property.Update(infoValue);
        }

        public string UID
        {
            get
            {
                //ここでPropertyIDを作成して返す
                string key , parentKey , logicalDeviceID;
                _id.GetDDKKey ( out key ,out parentKey ,out logicalDeviceID  );
                // For example, device "GC1", parent "Sys" and key "Result" give "GC1_Sys_Result";
                // an empty parent key leaves a double underscore.
                return logicalDeviceID + "_" + parentKey + "_" + key;
            }
        }

    }

    //progressを表す
    //システムチェック
    public class SystemCheckProgressProperty : ICMProperty, ICMSymbolSystemCheck, ICMSymbolInitialize, ICMSymbol
    {

        //-------------------メンバー変数----------------------//
        private CMPropertyId _id;
        private IIntProperty _property;
        private ILoggingAndSystemAudit _logger;

        private CMSystemCheck _systemCheck;

        //メンバー
        public SystemCheckProgressProperty(CMPropertyId id, IIntProperty ddkProperty , ILoggingAndSystemAudit logger)
        {
            _id = id;
            _property = ddkProperty;
            _logger = logger;
        }

        public bool NeedMonitoring()
        {
            // Always polled, but Update skips the write until Initialize has supplied the check.
            return true;
        }

        public void Update()
        {
            if (IsInitialized() == false)
            {
                return;
            }
            //DDKプロパティを更新する
            _property.Update(_systemCheck.ProgressRate);
        }
        public CMPropertyId ID
        {
            get { return _id; }
        }

        public ISymbol Symbol
        {
            get { return _property; }
        }
        public void Initialize(CMSystemCheck systemCheck)
        {
            // Unlike the page properties, this one does not register, since polling refreshes it.
            _systemCheck = systemCheck;
        }
        public bool IsInitialized()
        {
            return( _systemCheck != null ) ;
        }
    }

    /// <summary>
    /// システムチェックレポートの各モジュールの情報
    /// </summary>
    public class SystemCheckModuleInfoProperty : ICMProperty, ICMSymbolSystemCheck, ICMSymbolInitialize, ICMSymbol, ICMSystemCheckModulePage
    {
        //-------------------メンバー変数----------------------//
        private readonly CMPropertyId _id;
        /// <summary>
        /// Row within one page; the report row is this index plus the page offset.
        /// </summary>
        private int _rowIndex ;
        private SysChkModuleItem _itemType ;
        private readonly IStringProperty _property;
        //--------------------------------------------------//

        private CMSystemCheck _systemCheck;

        //メンバー
        public SystemCheckModuleInfoProperty(CMPropertyId id , int rowIndex ,SysChkModuleItem itemType, IStringProperty ddkProperty)
        {
            _id = id;
            _rowIndex = rowIndex;
            _itemType = itemType;
            _property = ddkProperty;

        }

        public bool NeedMonitoring()
        {
            return false;
        }

        public void Update()
        {
        }
        public CMPropertyId ID
        {
            get { return _id; }
        }

        public ISymbol Symbol
        {
            get { return _property; }
        }

        public void Initialize(CMSystemCheck systemCheck)
        {
            _systemCheck = systemCheck;
            _systemCheck.RegisterProperty(this);
        }

        public bool IsInitialized()
        {
            return (_systemCheck != null);
        }

        public void NotifyPageChanged(int pageNo)
        {
            int pgSize = _systemCheck.GetModulePageSize();
            // The absolute row is rowIndex + pageNo * pgSize. For example, row 2 on page 3 with 5
            // rows per page reads report row 17.
            string propValue = _systemCheck.GetModuleInfoFromMergedReport(_rowIndex + pageNo * pgSize, _itemType);
            this._property.Update(propValue);
        }


        public string UID
        {
            get
            {
                //ここでPropertyIDを作成して返す
                string key, parentKey, logicalDeviceID;
                _id.GetDDKKey(out key, out parentKey, out logicalDeviceID);
                return logicalDeviceID + "_" + parentKey + "_" + key;
            }
        }

    }

    /// <summary>
    /// Wraps a DDK command whose execution moves the module page forward or back, as chosen by
    /// isNext.
    /// </summary>
    public class SystemCheckModuleMoveCommand : ICMCommand, ICMSymbolSystemCheck, ICMSymbolInitialize, ICMSymbol
    {
        private CMPropertyId _id;
        private ICommand _command;
        private CMSystemCheck _systemCheck;

        private bool _isNext = true;
        //メンバー
        public SystemCheckModuleMoveCommand(bool isNext, CMPropertyId id, ICommand ddkCommand)
        {
            _isNext = isNext;
            _id = id;
            _command = ddkCommand;
            // The handler is attached at construction, but commands that arrive before Initialize
            // are ignored.
            ddkCommand.OnCommand += ddkCommand_OnCommand;
        }

        void ddkCommand_OnCommand(CommandEventArgs args)
        {
            if (IsInitialized () == false )
            {return;}
            if (_isNext == true)
            {
                _systemCheck.MoveOnToNextModulePage();
            }
            else
            { 
                _systemCheck.MoveOnToPreviousModulePage();
            }
        }
        public CMPropertyId ID
        {
            get { return _id; }
        }
        public ISymbol Symbol
        {
            get { return _command; }
        }
        public void Initialize(CMSystemCheck systemCheck)
        {
            _systemCheck = systemCheck;
        }

        public bool IsInitialized()
        {
            return (_systemCheck != null);
        }
    }
}
