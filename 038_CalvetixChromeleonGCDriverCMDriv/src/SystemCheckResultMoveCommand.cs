/*
 * Binds a DDK command to result-page navigation of a CMSystemCheck. The direction is fixed at
 * construction by isNext, the handler is attached at once, and executions are ignored until
 * Initialize supplies the check.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.DriverEngine;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    public class SystemCheckResultMoveCommand : ICMCommand, ICMSymbolSystemCheck, ICMSymbolInitialize, ICMSymbol
    {
        private CMPropertyId _id;
        private ICommand _command;
        private CMSystemCheck _systemCheck;

        private bool _isNext = true ;
        //メンバー
        public SystemCheckResultMoveCommand ( bool isNext ,CMPropertyId id, ICommand ddkCommand )
        {
            _isNext = isNext; 
            _id = id;
            _command = ddkCommand ;
            ddkCommand.OnCommand += ddkCommand_OnCommand;
        }

        void ddkCommand_OnCommand(CommandEventArgs args)
        {
            // A command executed before Initialize returns here instead of reaching the null
            // _systemCheck.
            if ( IsInitialized () == false )
            {
                return;
            }

            // True steps to the next result page and false to the previous one; the choice never
            // changes after construction.
            if (_isNext == true)
            {
                _systemCheck.MoveOnToNextResultPage();
            }
            else
            {
                _systemCheck.MoveOnToPreviousResultPage();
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
            return (_systemCheck != null) ;
        }
    }
}
