/*
 * Exposes the UV body's generic interface items, which consist of a single zero-adjustment action.
 * Whenever the configuration data changes, the action object is created on the first call only and
 * reused afterwards. The item dictionary is then cleared and the action is registered under its
 * own ID, so after the handler runs the dictionary holds just that one entry. Config data is
 * serialized with the shared ConfigData serializer.
 */
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.GenericInterfaces;
using System.Xml.Serialization;
using Calvetix.LCDriver.CBM20A.UVD.Action;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// UVボディ　汎用インターフェースクラス
    /// </summary>
    public class GenericIF : UCGenericIFBase<ConfigData>
    {
        //--------------------------------------
        //フィールド

        /// <summary>
        /// ゼロ調整、設定取得
        /// </summary>
        private ZeroActionItem _actionItem_Zero;

        //--------------------------------------
        //コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GenericIF()
            : base()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isInternalUse">内部使用フラグ</param>
        public GenericIF(bool isInternalUse)
            : base(isInternalUse)
        {
        }

        //--------------------------------------
        //メソッド

        /// <summary>
        /// コンフィグデータ変更時処理
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            //インスタンス生成※初回のみ
            if (_actionItem_Zero == null)
            {
                // Created only once, so later configuration changes re-register this same instance
                // rather than a fresh one.
                _actionItem_Zero = new ZeroActionItem();
            }

            //一応クリア
            _genericItemDict.Clear();

            //上記得られたオブジェクトをディクショナリに登録
            _genericItemDict[_actionItem_Zero.ID] = _actionItem_Zero;

        }

        /// <summary>
        /// シリアライザを取得する
        /// </summary>
        /// <returns>シリアライザ</returns>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }

    }
}
