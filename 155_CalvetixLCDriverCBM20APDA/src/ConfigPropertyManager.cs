/*
 * Chooses the resource files that supply the PDA configuration's property names and descriptions,
 * based on the model set before LoadPropertyDescription runs. ConfigIF sets Model and reloads
 * whenever the detected model changes.
 */
using Calvetix.UniversalControl.DataInterfaces;
using System.Drawing.Design;
using System.Resources;
using Calvetix.LCDriver.CBM20A.PDA.ValDat;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.PDA
{
	/// <summary>
	///  ユニバーサルコントロールのプロパティマネージャ
	///  プロパティの設定情報、アクセスメソッドを保持する
	/// </summary>
	public class ConfigPropertyManager : UCPropertiyManager<ConfigData>
	{
		public ConfigPropertyManager()
		{
            // Starts as SPDM20A, so descriptions loaded before any model is set come from the M20A
            // resources.
            _model = EnumPDAType.SPDM20A;
		}

		#region プロパティ説明文読み込み
		/// <summary>
        /// プロパティ説明文、プロパティ名称を読み込む
		/// 各言語に対応させるためにリソースファイルで定義しています
        /// リソースファイル以外にしたい場合、継承して置き換えてください。
        /// このクラスはUCIFのResourcesの依存があり、このクラスをnewしか場合は、
        /// UCIF.ResourcesのValue変更時は、LoadPropertyDescriptionを明示的に呼び出す必要があります。
		/// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
		{
			ResourceManager resMan;
			switch (_model)
			{
                case EnumPDAType.SPDM20A:
                        resMan = M20A_Config.ResourceManager;
                        break;
                case EnumPDAType.SPDM30A:
                        resMan = BELRARO_Config.ResourceManager;
                        break;
                // Any other model, including Unknown, uses the BELRARO resources, the same as
                // SPDM30A.
                default:
                        resMan = BELRARO_Config.ResourceManager;
                        break;
			}

            ResourceManager namedStringManager = PDA.Resources.NamedStrings.ResourceManager;
		
		    //名称リソースファイルを読んでから、コメントリソースファイルを読むこと！
            //名称リソースファイル内でＢｒが置き換わっているため、コメントリソースではＢｒを探してはいけない。
            LoadNamedStrings(namedStringManager);
			LoadDescriptions(resMan);
		}
		#endregion
        private EnumPDAType _model;
        public EnumPDAType Model
        {
            get { return _model; }
            set { _model = value; }
        }
    }
}
