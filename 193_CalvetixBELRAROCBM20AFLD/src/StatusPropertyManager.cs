/*
 * Supplies display names and descriptions for StatusData properties from resource files: this
 * module's named strings, then the common named strings, then the fluorescence status
 * descriptions.
 */
using Calvetix.BELRARO.CBM20A.FLD.ValDat;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.FLD
{
    /// <summary>
    /// 説明文字列や名前文字列をリソースファイルから取得する
    /// </summary>
    public class StatusPropertyManager : RCPropertiyManager<StatusData>
    {
        #region プロパティ定義名前リソース・説明文字列リソースのロードの抽象プロトコルの実装
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            LoadNamedStrings(Resources.NamedStrings.ResourceManager);
 	        LoadNamedStrings(CommonData.Resources.NamedStrings.ResourceManager);
            LoadDescriptions(FldStatus.ResourceManager);
        }
        #endregion
    }
}
