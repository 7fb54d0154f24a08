namespace Calvetix.UniversalControl.ProcessInterfaces
{
    using Calvetix.UniversalControl.DataInterfaces;
    using Calvetix.UniversalControl.Types;
    using Calvetix.UniversalControl.UI.PretreatInterfaces;

    /// <summary>
    /// Pretreat IF
    /// </summary>
    public interface IUCProcessIFPretreat : IUCProcessIFBase
    {
        /// <summary>
        /// Set Pretreat Settings
        /// </summary>
        /// <param name="xmlPretreatSettings">Pretreat Settings XML</param>
        void SetPretreatSettings(string xmlPretreatSettings);

        /// <summary>
        /// Get Pretreat Settings
        /// </summary>
        /// <param name="pretreatSettings">Pretreat Settings XML</param>
        void GetPretreatSettings(out string pretreatSettings);

        /// <summary>
        /// Get Default Pretreat Settings
        /// </summary>
        /// <param name="pretreatSettings">Pretreat Settings XML</param>
        void GetDefaultPretreatSettings(out string pretreatSettings);
    }

    /// <summary>
    /// Injector IF
    /// </summary>
    public interface IUCProcessIFInjector : IUCProcessIFBase
    {
        /// <summary>
        /// Method Setting から取得した syringe, vorumn, vialspace の値を出力。3インジェクタ以上有りの IF のため、タプル対応。
        /// </summary>
        /// <param name="injectorInfo">インジェクタ情報</param>
        void GetInjectorInfo(
            out IUCInjectorInfo injectorInfo
            );
    }

    /// <summary>
    /// Pretreat Settings XML IF
    /// </summary>
    public interface IUCProcessIFFormatPretreatSettingsXML : IUCProcessIFPretreat
    {
        /// <summary>
        /// Format Pretreat Settings XML
        /// </summary>
        /// <returns>Pretreat Settings XML</returns>
        string FormatPretreatSettingsXML();
    }
}
