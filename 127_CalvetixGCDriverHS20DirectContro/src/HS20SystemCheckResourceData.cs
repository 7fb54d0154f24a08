/*
 * Provides the resource object that the silent system check reads its flags from. It holds a
 * system-check argument structure and a result string. It exposes itself as a single key-value
 * resource under the "SystemCheck" identifier. When that identifier is asked for, GetResources
 * wraps this instance in a new UCResources with a DefaultValueConverter; any other identifier
 * gives null.
 */
using  Calvetix.GCKeyValueMetaData;
using  Calvetix.GCGenericData;
using  Calvetix.GCUCDriverDomain;
using  Calvetix.GCUCKeyValue;
using  Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.GCDriver.HS20DirectControl
{
    /// <summary>
    /// HS20システムチェック用リソースデータ
    /// </summary>
    public class HS20SystemCheckResourceData : StructDataBase<HS20SystemCheckResourceData>, IKeyValueResourceProvider
    {
        /// <summary>
        /// This identifier is the only one in GetIdentifiers. SystemCheckSilentPerformCommand
        /// returns it as its resource identifier, which links the two classes.
        /// </summary>
        public static readonly string ID = "SystemCheck";


        /// <summary>
        /// システムチェックの情報
        /// </summary>
        public SystemCheckArgData SystemCheckArgument { get; private set; }



        /// <summary>
        /// 結果
        /// </summary>
        public StringData SystemCheckResult { get; private set; }



        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HS20SystemCheckResourceData()
            : base( ID, ID, true, false )
        {
            // The members are created in the constructor, after the base constructor, so they
            // exist before any resource access.
            this.Initialize();
        }

        /// <summary>
        /// 初期化を実行します
        /// </summary>
        private void Initialize()
        {
            // The argument structure uses its own ID "SystemCheckArg", which differs from the ID
            // used by the perform commands.
            this.SystemCheckArgument = new SystemCheckArgData("SystemCheckArg");

            this.SystemCheckResult = new StringData(
                                "Result",
                                "Result",
                                string.Empty,
                                true,
                                false);
        }

        #region IKeyValueResourceProvider members
        /// <summary>
        /// リソースを識別するIDのリストを取得します
        /// </summary>
        /// <returns>リソースを識別するIDのリスト</returns>
        public System.Collections.Generic.List<string> GetIdentifiers()
        {
            System.Collections.Generic.List<string>     idList  = new System.Collections.Generic.List<string>();

            // A new list is returned on each call, so callers can change it without affecting this
            // object.
            idList.Add( ID );

            return idList;
        }

        /// <summary>
        /// リソースアクセスオブジェクトを取得する
        /// </summary>
        /// <param name="identifer">システム固有のリソースを識別するID</param>
        /// <returns>リソースアクセスオブジェクト、指定されたIDに該当するリソースアクセスオブジェクトが見つからない時はnull</returns>
        public IUCResources GetResources( string identifer )
        {
            // The match is ordinal and case-sensitive. Any other identifier, including null, falls
            // through to null.
            if ( identifer == ID )
            {
                // A new UCResources over this same instance is created on each call, so all
                // wrappers see the same data.
                return new UCResources( new DefaultValueConverter(), this );
            }

            return null;
        }
        #endregion
    }
}
