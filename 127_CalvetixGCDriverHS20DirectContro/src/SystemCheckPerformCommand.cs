/*
 * Implements the standard system-check command. Its argument is a SystemCheckArgData that holds
 * two flags, and it starts a system check on an IHSSystemCheck controller. Commands are not edited
 * in place: CreateChanged, TryCreateChanged and CreateChangedByArg each build a new instance. The
 * XML round trip runs from CreateXML through HS20CommandXMLFormat and back through
 * TryCreateChanged, which parses the value and hands it to CreateChangedByArg. IsSilent and
 * CreateChangedByArg are virtual, so a subclass can change the display name and the type of
 * command produced from XML. Execute and the messages stay shared. Without a controller, Execute
 * returns a not-configured result.
 */
using System.Globalization;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS20DirectControl
{
    /// <summary>
    /// システムチェック実行コマンド
    /// </summary>
    public class SystemCheckPerformCommand : ICommandWithArgData
    {
        /// <summary>
        /// This ID is the default command ID and the ID of the field-initialized argument data.
        /// CreateChanged and this class's CreateChangedByArg give it to every command they build.
        /// </summary>
        public static readonly string          SYTEMCHECK_PERFORM_ID      = "SystemCheck_Perform";

        /// <summary>
        /// The category "Standard" is written into the Category element of this command's XML; the
        /// subclass inherits it.
        /// </summary>
        public static readonly string CATEGORY = "Standard";

        #region メンバ変数
        /// <summary>
        /// The field is typed as the argument-capable interface, so CreateXML and TryCreateChanged
        /// use the value-carrying methods of the formatter.
        /// </summary>
        private ICommandXMLFormatArg _format = new HS20CommandXMLFormat(CATEGORY);
        private string _id = string.Empty;
        /// <summary>
        /// Field initializers run before every constructor body. The protected constructor then
        /// replaces this default with the data it is given.
        /// </summary>
        private SystemCheckArgData _argumentData = new SystemCheckArgData(SYTEMCHECK_PERFORM_ID);
        /// <summary>
        /// This stays null when the parameterless constructor is used. Execute turns that into a
        /// not-configured result instead of throwing.
        /// </summary>
        private IHSSystemCheck _systemCheckCtrl;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemCheckPerformCommand()
        {
            // An instance built this way can still serve as an XML or display template; it just
            // cannot run the check.
            this._id = SYTEMCHECK_PERFORM_ID;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="systemCheckCtrl">システムチェック実行制御IF</param>
        public SystemCheckPerformCommand( IHSSystemCheck systemCheckCtrl )
        {
            this._systemCheckCtrl = systemCheckCtrl;

            this._id = SYTEMCHECK_PERFORM_ID;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="argumentData">引数のデータ</param>
        /// <param name="systemCheckCtrl">システムチェック実行制御IF</param>
        protected SystemCheckPerformCommand( string id,
                                             SystemCheckArgData argumentData,
                                             IHSSystemCheck systemCheckCtrl)
        {
            this._id = id;
            // The argument data is kept by reference. The fallback paths of CreateChangedByArg
            // pass the same object to the new command.
            this._argumentData = argumentData;
            this._systemCheckCtrl = systemCheckCtrl;
        }
        #endregion

        #region アクセサ
        /// <summary>
        /// These accessors let subclasses build their own command types from the same argument data
        /// and controller.
        /// </summary>
        protected SystemCheckArgData ArgumentData
        {
            get{ return this._argumentData; }
        }

        protected IHSSystemCheck SystemCheckCtrl
        {
            get{ return this._systemCheckCtrl; }
        }
        #endregion

        #region 引数の編集
        /// <summary>
        /// 値を設定して新規に生成する
        /// </summary>
        /// <param name="checkConsumables">自動システムチェックの項目の消耗品に対しての自動チェック</param>
        /// <param name="checkNeedle">自動システムチェックの項目のシリンジの針筒交換に対しての自動チェック</param>
        /// <returns>入力の各値で生成したデータ</returns>
        public SystemCheckPerformCommand CreateChanged(bool checkConsumables, bool checkNeedle)
        {
            // The result is always a base-type command with the standard ID, even when this
            // instance is a subclass. Only the controller is carried over.
            return new SystemCheckPerformCommand( SYTEMCHECK_PERFORM_ID, 
                                                  this._argumentData.CreateChanged( checkConsumables, checkNeedle ), 
                                                  this._systemCheckCtrl );
        }

        /// <summary>
        /// Autosystemcheckの項目の消耗品に対しての自動チェック初期値を取得
        /// </summary>
        /// <returns>Autosystemcheckの項目の消耗品に対しての自動チェック初期値</returns>
        public bool GetDefaultCheckConsumables()
        {
            // This is a constant and does not read the argument data.
            return true;
        }

        /// <summary>
        /// Autosystemcheckの項目のシリンジの針筒交換に対しての自動チェック初期値を取得
        /// </summary>
        /// <returns>Autosystemcheckの項目のシリンジの針筒交換に対しての自動チェック初期値</returns>
        public bool GetDefaultCheckNeedle()
        {
            // Like the consumables default, this is a fixed value that does not depend on the
            // current argument.
            return true;
        }
        #endregion

        #region ICommand メンバ
        /// <summary>
        /// コマンドの機器独自の識別IDを取得する
        /// </summary>
        /// <returns>コマンドの機器独自の識別ID</returns>
        public string GetID()
        {
            return this._id;
        }

        /// <summary>
        /// コマンドの機器独自のデバイスIDを取得する
        /// </summary>
        /// <returns>機器独自のデバイスID</returns>
        public string GetDeviceID()
        {
            return HS20CommandProvider.DEVICE_ID;
        }

        /// <summary>
        /// コマンドの表示文字列を取得する
        /// </summary>
        /// <returns>コマンドの表示文字列</returns>
        public string GetDisplayName()
        {
            // Because IsSilent is virtual, a subclass that returns true gets the silent display
            // string without overriding this method.
            if ( !this.IsSilent() )
            {
                return DirectControlResource.SystemCheckPerform;
            }

            return DirectControlResource.SystemCheckPerform_Silent;
        }

        /// <summary>
        /// コマンドの表示文字列を取得する
        /// </summary>
        /// <returns>コマンドの表示文字列</returns>
        public string GetDisplayNameInvariant()
        {
            // This getter reads the same resource entries as GetDisplayName, but in the invariant
            // culture. The lambdas name the entry to look up.
            InvariantCultureStringGetter     getter = new InvariantCultureStringGetter( DirectControlResource.ResourceManager );
            if ( !this.IsSilent() )
            {
                return getter.Get( () => DirectControlResource.SystemCheckPerform );
            }

            return getter.Get( () => DirectControlResource.SystemCheckPerform_Silent );
        }

        /// <summary>
        /// 引数の情報を含んだコマンドのXMLを取得する
        /// </summary>
        /// <returns>コマンドのXML</returns>
        public string CreateXML()
        {
            // The current argument value is serialized as the Values content. If it cannot produce
            // an element, an empty string is returned instead of XML.
            IValueXelementCreator xmlCreator    = this._argumentData.GetValue() as IValueXelementCreator;
            if ( xmlCreator == null )
            {
                return string.Empty;
            }

            // The formatter sets the ID element from the argument value's ID, not from this
            // command's _id.
            return this._format.CreateXML( xmlCreator );
        }

        /// <summary>
        /// XMLから引数の設定を行った新規のコマンドを生成する
        /// </summary>
        /// <param name="commandXML">コマンドのXML</param>
        /// <param name="createdCommand">指定されたXMLを元に生成されたコマンド</param>
        /// <returns>XMLからコマンドを生成:成功</returns>
        public bool TryCreateChanged( string commandXML, out ICommand createdCommand )
        {
            // The current argument value acts as the template that the formatter matches by ID and
            // converts from.
            IValueXelementCreator           xmlCreator      = this._argumentData.GetValue() as IValueXelementCreator;
            if ( xmlCreator == null )
            {
                createdCommand = null;

                return false;
            }

            // A structural mismatch gives null, while XML that is not well formed throws from the
            // formatter's parser.
            IValueAbstruct      createdValue    = this._format.GetValue( xmlCreator, commandXML );
            if ( createdValue == null )
            {
                createdCommand = null;

                return false;
            }

            // This is a virtual call, so a subclass decides which command type comes out of parsed
            // XML.
            createdCommand = this.CreateChangedByArg( createdValue );

            return true;
        }

        /// <summary>
        /// コマンドの実行
        /// </summary>
        /// <returns>コマンドの実行結果</returns>
        public ICommandResult Execute()
        {
            ErrorResultFactory             errorFactory    = new ErrorResultFactory();
            // The info is built before the null check, so the not-configured, error and success
            // results all carry the start message.
            CommandInfo commandInfo = CommandInfo.CreateAsState( DirectControlResource.StartSystemCheckMessage, DirectControlResource.ResourceManager.GetString("StartSystemCheckMessage", CultureInfo.InvariantCulture) );

            //ハードウェア設定を反映させる必要がないため、コマンド実行中のリソースは設定しない
            if ( this._systemCheckCtrl == null )
            {
                return errorFactory.CreateNotConfiguredResult( this.GetID(), commandInfo );
            }

            try
            {
                // The flags are read inside the try, so an exception while reading them becomes
                // the error result.
                bool                     checkConsumables        =   this._argumentData.CheckConsumables.GetBoolValue();
                bool                     checkNeedle             =   this._argumentData.CheckNeedle.GetBoolValue();
                // One flag sets nine count checks and the other sets only DoNeedleCheck. For
                // example, consumables=false and needle=true turn on DoNeedleCheck alone, and
                // DoNeedleCountCheck stays off.
                HS20SystemCheckSettings  autoCheckSettings       =
                                                new HS20SystemCheckSettings
                                                {
                                                    DoAnalysisCountCheck    =   checkConsumables,
                                                    DoV1CountCheck          =   checkConsumables,
                                                    DoV2CountCheck          =   checkConsumables,
                                                    DoNeedleCheck           =   checkNeedle,
                                                    DoTrapUnitCountCheck    =   checkConsumables,
                                                    DoLoopUnitCountCheck    =   checkConsumables,
                                                    DoNeedleCountCheck      =   checkConsumables,
                                                    DoSV1CountCheck         =   checkConsumables,
                                                    DoSV2CountCheck         =   checkConsumables,
                                                    DoSV3CountCheck         =   checkConsumables,
                                                };
                // Success means only that StartSystemCheck returned without throwing. The
                // catch-all below maps any exception to the generic error.
                this._systemCheckCtrl.StartSystemCheck( autoCheckSettings );
            }
            catch
            {
                return errorFactory.CreateErrorOccured( this.GetID(), commandInfo );
            }

            return new DefaultCommandResult( this.GetID(), commandInfo, true );
        }

        /// <summary>
        /// コマンド結果文字列の取得
        /// </summary>
        /// <param name="message">コマンド結果文字列(通常)</param>
        /// <param name="messageInvariant">コマンド結果文字列(英語表記)</param>
        public void GetMessage( out string message, out string messageInvariant )
        {
            // The info is rebuilt on each call, so the log text follows the current UI culture at
            // that moment.
            CommandInfo commandInfo = CommandInfo.CreateAsState( DirectControlResource.StartSystemCheckMessage, DirectControlResource.ResourceManager.GetString("StartSystemCheckMessage", CultureInfo.InvariantCulture) );

            message = commandInfo.CreateLogMessage();
            messageInvariant = commandInfo.CreateInvaliantLogMessage();
        }

        /// <summary>
        /// コマンド拒否結果文字列の取得(引数で理由を渡す場合)
        /// </summary>
        /// <param name="reason">拒否理由(通常)</param>
        /// <param name="reasonInvariant">拒否理由(英語表記)</param>
        /// <param name="message">コマンド結果文字列(通常)</param>
        /// <param name="messageInvariant">コマンド結果文字列(英語表記)</param>
        public void GetRejectMessage( string reason, string reasonInvariant, out string message, out string messageInvariant )
        {
            // The reasons are formatted into the same start message: the current-culture reason
            // goes into one message and the invariant reason into the other.
            CommandInfo commandInfo = CommandInfo.CreateAsState( DirectControlResource.StartSystemCheckMessage, DirectControlResource.ResourceManager.GetString("StartSystemCheckMessage", CultureInfo.InvariantCulture) );

            message = commandInfo.CreateRejectMessage( reason );
            messageInvariant = commandInfo.CreateInvaliantRejectMessage( reasonInvariant );
        }
        /// <summary>
        /// 標準⇔サイレント モードの場合
        /// </summary>
        /// <returns>モード状態</returns>
        public virtual bool IsSilent()
        {
            // The standard command is never silent; the silent subclass overrides this to return
            // true.
            return false;
        }
        #endregion

        #region ICommandWithArg メンバ

        /// <summary>
        /// XMLから引数の設定を行った新規のコマンドを生成する
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>新規のコマンド</returns>
        virtual public ICommandWithArg CreateChangedByArg( IValueAbstruct value )
        {
            // A value that is not a structure makes no change: the copy shares this command's
            // argument data and controller.
            IValueStruct structValue    = value as IValueStruct;
            if ( structValue == null )
            {
                return new SystemCheckPerformCommand( SYTEMCHECK_PERFORM_ID, this._argumentData, this._systemCheckCtrl );
            }

            // The members are looked up by the IDs of this command's own BoolData fields, so XML
            // written with other member IDs falls back to the unchanged copy.
            IValueBool valueCheckConsumables    = structValue.GetMember( this._argumentData.CheckConsumables.GetID() ) as IValueBool;
            IValueBool valueCheckNeedle         = structValue.GetMember( this._argumentData.CheckNeedle.GetID() ) as IValueBool;
            
            // 正常に更新できない場合
            if ( valueCheckConsumables == null || valueCheckNeedle == null )
            {
                return new SystemCheckPerformCommand( SYTEMCHECK_PERFORM_ID, this._argumentData, this._systemCheckCtrl );
            }

           // The new argument keeps this argument's ID, while the command gets the standard ID.
           SystemCheckArgData        systemCheckArgData  = this._argumentData.CreateChanged( valueCheckConsumables.GetValue(), valueCheckNeedle.GetValue() );
           SystemCheckPerformCommand systemCheckCommand  = new SystemCheckPerformCommand( SYTEMCHECK_PERFORM_ID, systemCheckArgData, this._systemCheckCtrl );

           return systemCheckCommand;


        }

        /// <summary>
        /// デフォルトの引数の値を取得する
        /// </summary>
        /// <returns>デフォルトの値</returns>
        public IValueAbstruct GetDefaultArg()
        {
            // The default comes from the argument structure, not from GetDefaultCheckConsumables
            // or GetDefaultCheckNeedle.
            return this._argumentData.GetDefault();
        }
        #endregion

        #region IIDData meembers
        /// <summary>
        /// 値を指定して新規に作成し、すべてのデータをコピーします
        /// </summary>
        /// <returns>作成したデータ</returns>
        public IIDData CreateCurrentData()
        {
            // The result is a copy of the argument data with the same ID and value, not a command,
            // so changing it does not affect this command.
            SystemCheckArgData created = new SystemCheckArgData( this._argumentData.GetID() );
            created.Update( this._argumentData.GetValue() );
            return created;
        }
        #endregion
    }
}
