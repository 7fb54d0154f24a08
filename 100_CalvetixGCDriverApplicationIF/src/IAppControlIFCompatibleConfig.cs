namespace Calvetix.GCDriver.ApplicationIF{
    /// <summary>
    /// QualRelによる装置情報の互換性を比較するためのインタフェース
    /// </summary>
    public interface IAppControlIFCompatibleConfig:IAppControlIF{

        /// <summary>
        /// ConfigXMLの互換性を判定する<br/>
        /// [機能説明]<br/>
        /// 引数に指定した互換性の判断要素を持つConfigXMLについて<br/>
        /// ユーザデータ取得時に装置が作成する装置情報とConfigXMLとの互換性を判定する<br/>
        /// [URS番号]<br/>
        /// [備考]<br/>
        /// [指定項目]<br/>
        /// shared API<br/>
        /// </summary>
        /// <param name="oldConfigXML">ユーザーデータから取得した装置情報</param>
        /// <param name="newConfigXML">DBに登録している装置情報</param>
        /// <returns>true:互換性があると判定する場合 false:互換性がないと判定する場合</returns>
        bool AreCompatibleConfig(string oldConfigXML, string newConfigXML);
    }
}
