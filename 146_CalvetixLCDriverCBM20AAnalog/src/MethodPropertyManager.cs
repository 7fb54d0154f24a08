/*
 * Supplies property descriptions and defaults for analog MethodData. Descriptions are filled from
 * the named-strings resource and the AnalogMethod description resource. Defaulting applies the
 * base values and then stamps the manager's current Model onto the target.
 */
using System.Resources;

using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.LCDriver.CommonData;
using UCResourceResult = Calvetix.LCDriver.DataHelper.UCResourceResult;

namespace Calvetix.LCDriver.CBM20A.Analog
{
    /// <summary>
    /// パラメータ管理
    /// </summary>
    public class MethodPropertyManager
        : UCPropertiyManager<MethodData>
    {
        #region フィールド
        /// <summary>
        /// モデル
        /// </summary>
        EnumAnalogType _model;
        #endregion



        #region メソッド
        public MethodPropertyManager()
            : base()
        {
            // The model starts as AD1 and is applied to method data only through
            // SetDefaultPropertyValue.
            _model = EnumAnalogType.AD1;
        }
        /// <summary>
        /// すべてのプロパティタイプを単一プロパティに変換する処理を、
        /// 各派生クラスで実施する。
        /// </summary>
        protected override sealed void LoadPropertyDescriptionSimpleType()
        {
            // 派生クラスのプロパティ記述を保存したResourceManagerを取得する。
            ResourceManager dddResourceManager = Calvetix.LCDriver.CBM20A.Analog.ValDat.AnalogMethod.ResourceManager;

            // 文字列リソースを取得する。
            ResourceManager stringResourceManager = Calvetix.LCDriver.CBM20A.Analog.Resources.NamedStrings.ResourceManager;

            // 名前付き文字列リソースの読み込みと、プロパティ記述リソースの読み込み。
            LoadNamedStrings(stringResourceManager);
            // Named strings are loaded before the descriptions. The override is sealed, so further
            // derived classes cannot change which resources are read.
            LoadDescriptions(dddResourceManager);
        }

        /// <summary>
        /// デフォルトパラメータ設定処理
        /// </summary>
        /// <param name="dst">保存先</param>
        public override void SetDefaultPropertyValue(MethodData dst)
        {
            // Base defaults run first so that the Model assignment below is the last write and
            // overrides any model the base set.
            base.SetDefaultPropertyValue(dst);

            // モデルを設定しています。
            dst.Model = Model;
        }
        #endregion



        #region プロパティ
        /// <summary>
        /// モデル
        /// </summary>
        public EnumAnalogType Model
        {
            get
            {
                return _model;
            }
            // Changing Model leaves MethodData that was already defaulted untouched; only later
            // SetDefaultPropertyValue calls see the new value.
            set
            {
                _model = value;
            }
        }
        #endregion
    }
}
