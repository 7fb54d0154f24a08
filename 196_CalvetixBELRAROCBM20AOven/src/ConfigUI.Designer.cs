namespace Calvetix.BELRARO.CBM20A.Oven
{
    partial class ConfigUI
    {

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
    }
}
