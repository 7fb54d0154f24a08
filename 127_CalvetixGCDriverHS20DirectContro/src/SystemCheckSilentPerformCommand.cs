/*
 * Implements the silent variant of the system check. It reuses the base command's Execute, XML and
 * messages under its own command ID, and IsSilent returns true. It overrides CreateChangedByArg,
 * so commands parsed from XML stay silent. It can also be rebuilt from key-value resources: the
 * two flags are read under the system-check resource identifier. If either flag cannot be read,
 * the result falls back to a copy that shares the current argument data.
 */
using Calvetix.GCUCKeyValue;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCKeyValueMetaData;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.GCDriver.HS20DirectControl
{
    /// <summary>
    /// サイレントシステムチェック実行コマンド
    /// </summary>
    public class SystemCheckSilentPerformCommand : SystemCheckPerformCommand, ICommandUseResourceArg
    {
        /// <summary>
        /// This ID is given both to the command and to the argument data of the public
        /// constructors, through the base constructor.
        /// </summary>
        public static readonly string          SYTEMCHECK_SILENT_PERFORM_ID      = "_DoSystemCheck";

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemCheckSilentPerformCommand()
            : base( SYTEMCHECK_SILENT_PERFORM_ID, new SystemCheckArgData( SYTEMCHECK_SILENT_PERFORM_ID ) ,null)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="systemCheckCtrl">システムチェック実行制御IF</param>
        public SystemCheckSilentPerformCommand( IHSSystemCheck systemCheckCtrl )
            : base( SYTEMCHECK_SILENT_PERFORM_ID, new SystemCheckArgData(SYTEMCHECK_SILENT_PERFORM_ID), systemCheckCtrl )
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="argumentData">引数のデータ</param>
        /// <param name="systemCheckCtrl">システムチェック実行制御IF</param>
        private SystemCheckSilentPerformCommand( SystemCheckArgData argumentData,
                                                 IHSSystemCheck systemCheckCtrl)
            : base( SYTEMCHECK_SILENT_PERFORM_ID, argumentData, systemCheckCtrl )
        {
        }
        #endregion

        #region ICommandWithArg メンバ
        /// <summary>
        /// XMLから引数の設定を行った新規のコマンドを生成する
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>新規のコマンド</returns>
        override public ICommandWithArg CreateChangedByArg( IValueAbstruct value )
        {
            // This mirrors the base logic but always builds the silent type, so a command parsed
            // from XML keeps its silent behaviour.
            IValueStruct structValue    = value as IValueStruct;
            if ( structValue == null )
            {
                // The fallback shares the same argument data object and controller, so no flags
                // change.
                return new SystemCheckSilentPerformCommand( this.ArgumentData, this.SystemCheckCtrl );
            }

            // The lookups use the IDs of the inherited argument fields, just as the base class
            // does.
            IValueBool valueCheckConsumables    = structValue.GetMember( this.ArgumentData.CheckConsumables.GetID() ) as IValueBool;
            IValueBool valueCheckNeedle         = structValue.GetMember( this.ArgumentData.CheckNeedle.GetID() ) as IValueBool;
            
            // 正常に更新できない場合
            if ( valueCheckConsumables == null || valueCheckNeedle == null )
            {
                return new SystemCheckSilentPerformCommand( this.ArgumentData, this.SystemCheckCtrl );
            }

           // The private constructor keeps the silent command ID whatever ID the argument data
           // has.
           SystemCheckArgData               systemCheckArgData  = this.ArgumentData.CreateChanged( valueCheckConsumables.GetValue(), valueCheckNeedle.GetValue() );
           SystemCheckSilentPerformCommand  systemCheckCommand  = new SystemCheckSilentPerformCommand( systemCheckArgData, this.SystemCheckCtrl );

           return systemCheckCommand;


        }
        #endregion
        #region ICommandUseResourceArg  メンバ

        /// <summary>
        /// リソースを識別するIDを取得する
        /// </summary>
        /// <returns>リソースを識別するID</returns>
        public string GetResourceIdentifer()
        {
            // This identifier matches HS20SystemCheckResourceData.ID, so the resource system hands
            // this command that data's resources.
            return HS20SystemCheckResourceData.ID;
        }

        /// <summary>
        /// リソースから新規のコマンドを生成する
        /// </summary>
        /// <param name="resources">リソースにアクセスできるオブジェクト</param>
        /// <returns>新規のコマンド</returns>
        public ICommandUseResourceArg CreateChangedByResources( IUCResources resources )
        {
            // The default value of each flag serves both as the lookup key and as the conversion
            // template. A failed lookup, or a converted value that is not an IValueBool, becomes
            // null.
            IValueBool        resultConsumables  = this.GetValue( resources, this.ArgumentData.CheckConsumables.GetDefault() ) as IValueBool;
            IValueBool        resultNeedle  = this.GetValue( resources, this.ArgumentData.CheckNeedle.GetDefault() ) as IValueBool;

            // 正常に更新できない場合
            if ( resultConsumables == null || resultNeedle == null)
            {
                // If either flag is missing, neither flag is applied; the copy keeps the current
                // argument data unchanged.
                return new SystemCheckSilentPerformCommand( this.ArgumentData, this.SystemCheckCtrl );
            }

            // For example, resources that hold consumables=false and needle=true give a silent
            // command whose Execute enables only the needle check.
            SystemCheckArgData                  systemCheckArgData  = this.ArgumentData.CreateChanged( resultConsumables.GetValue(), resultNeedle.GetValue() );
            SystemCheckSilentPerformCommand     systemCheckCommand  = new SystemCheckSilentPerformCommand( systemCheckArgData, this.SystemCheckCtrl );

            return systemCheckCommand;
        }

        /// <summary>
        ///     結果を取得します
        /// </summary>
        /// <param name="resources">    結果を取得するリソース   </param>
        /// <param name="defaultValue"> 結果取得に失敗した場合に返す値               </param>
        /// <returns>  結果      </returns>
        private IValueAbstruct GetValue( IUCResources resources, IValueAbstruct defaultValue )
        {
            // The converter is created per call and carries no state between lookups.
            DefaultValueConverter   converter   = new DefaultValueConverter();

            IUCKeyValue ucKeyValue;
            // The property is looked up by the ID of the default value, not by the ID of the
            // BoolData that owns it.
            IUCResourceResult rResult  = resources.GetResourceProperty( defaultValue.GetID(), out ucKeyValue );
            //リソース取得に失敗した場合
            if ( rResult.ResourceResult != EResourceResult.OK )
            {
                // Any status other than OK becomes null, and the caller treats null as "keep
                // current arguments".
                return null;
            }

            // The converter uses the default value as the type template when it turns the raw
            // key-value into a typed value.
            return converter.ToValue( defaultValue, ucKeyValue ); ;
        }
        #endregion

        #region SystemCheckPerformCommand メンバ
        /// <summary>
        /// 標準⇔サイレント モードの場合
        /// </summary>
        /// <returns>モード状態</returns>
        override public bool IsSilent()
        {
            // Returning true makes the inherited display-name methods pick the silent strings.
            return true;
        }
        #endregion
    }
}
