/*
 * Generic interface that exposes the Zero and Free action items. The items are created on the
 * first config change and reused afterwards. On each config change the item dictionary is rebuilt
 * with exactly these two entries, keyed by their IDs.
 */
using Calvetix.BELRARO.CBM20A.Analog.Action;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Analog
{
    /// <summary>
    /// このインターフェースの機能を実装した、Generic IF クラスです。
    /// </summary>
    public class GenericIF : RCGenericIFBase<ConfigData>
    {
        private ZeroActionItem _actionItem_Zero;        // Zeroを実行するアクションを格納するクラス
        private FreeActionItem _actionItem_Free;        // Freeを実行するアクションを格納するクラス

        public GenericIF()
            : base()
        {
        }

        /// <summary>
        /// The flag is passed to the base class unchanged.
        /// </summary>
        public GenericIF(bool isInternalUse)
            : base(isInternalUse)
        {
        }
        /// <summary>
        /// コンフィグデータの変更時の処理です。
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            // Existing items are reused across config changes, so any status already set on them
            // is kept.
            if(_actionItem_Zero==null)
            {
                _actionItem_Zero=new ZeroActionItem();
            }
            if(_actionItem_Free==null)
            {
                _actionItem_Free=new FreeActionItem();
            }

            // Clearing first drops any other entries, leaving only the two actions.
            _genericItemDict.Clear();
            _genericItemDict[_actionItem_Zero.ID] = _actionItem_Zero;
            _genericItemDict[_actionItem_Free.ID] = _actionItem_Free;
        }

        /// <summary>
        /// コンフィグデータのシリアライザを取得します。
        /// </summary>
        /// <returns>コンフィグデータのシリアライザ</returns>
        protected override System.Xml.Serialization.XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }
    }
}
