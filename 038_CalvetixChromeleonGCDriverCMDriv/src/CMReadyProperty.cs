/*
 * Wraps the standard Chromeleon Ready property as a 0/1 integer with named labels. The DDK creates
 * the property inside a static helper before the base constructor runs, and callers can then set
 * it from a boolean. The updater passed in is handed to the base class for later refreshes.
 */
using Dionex.Chromeleon.Symbols;
using Dionex.Chromeleon.DDK;


using DriverLogger = Calvetix.ChromeleonGCDriver.AssemblyInfrastructure.DriverLogger;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    /// <summary>レディー用任意プロパティクラス
    /// </summary>
    public class CMReadyProperty : CMProperty<IIntProperty>
    {
        /// <summary>プロパティ生成
        /// </summary>
        /// <param name="ddk">DDKインターフェース</param>
        /// <param name="ddkDevice">PropertyTreeルートデバイス</param>
        /// <param name="helpText">ヘルプテキスト対象文字列ID</param>
        /// <returns>プロパティ</returns>
        private static IIntProperty CreateReady( IDDK ddk, IDevice ddkDevice, string helpText )
        {
            // The type admits only 0 and 1, and each value gets a display label: 0 for not ready
            // and 1 for ready.
            ITypeInt readyNotReadyType = ddk.CreateInt( 0, 1 );
            readyNotReadyType.AddNamedValue( PropertyResource.NotReayStateLabel, 0 );
            readyNotReadyType.AddNamedValue( PropertyResource.ReadyStateLabel, 1 );
            IIntProperty property = ddkDevice.CreateStandardProperty( StandardPropertyID.Ready, readyNotReadyType );
            property.HelpText = helpText;

            // The property starts out as 1, so the device reads as Ready until an update reports
            // otherwise.
            property.Update( 1 );   
            return property;
        }


        /// <summary>コンストラクタ
        /// </summary>
        /// <param name="id">識別子</param>
        /// <param name="ddk">DDKインターフェース</param>
        /// <param name="ddkDevice">PropertyTreeルートデバイス</param>
        /// <param name="helpText">ヘルプテキスト対象文字列ID</param>
        /// <param name="updater">プロパティアップデータ</param>
        /// <param name="logger">ロガー</param>
        public CMReadyProperty( CMPropertyId id, 
                                IDDK ddk, 
                                IDevice ddkDevice,
                                string helpText,
                                IPropertyUpdater<IIntProperty> updater,
                                DriverLogger logger )
            : base( id, 
                    CreateReady( ddk, ddkDevice, helpText ) )
        {
            this.SetUpdater( updater );
        }


        /// <summary>Ready状態を設定
        /// </summary>
        /// <param name="newValue">Readyならtrue</param>
        public void Update( bool newValue )
        {
            // Locking on the instance serializes concurrent Update calls. True becomes 1 and false
            // becomes 0, matching the range created in CreateReady.
            lock( this )
            {
                this.DDKProperty.Update( newValue ? 1 : 0 );
            }
        }
    }
}
