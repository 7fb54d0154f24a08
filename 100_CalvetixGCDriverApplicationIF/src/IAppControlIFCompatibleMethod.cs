namespace Calvetix.GCDriver.ApplicationIF{
    /// <summary>
    /// QualRelによるメソッドの互換性を比較するためのインタフェース
    /// </summary>
    public interface IAppControlIFCompatibleMethod:IAppControlIF{

        /// <summary>
        /// MethodXMLの互換性を判定する<br/>
        /// [機能説明]<br/>
        /// 引数の２つのMethodXMLが装置シーケンスへの変換互換性をもつかどうかを判定する<br/>
        /// 比較行われた後に２つのメソッドをパッチ<br/>
        /// [URS番号]<br/>
        /// [備考]<br/>
        /// [指定項目]<br/>
        /// shared API<br/>
        /// </summary>
        /// <param name="oldMethodXML">ユーザーデータから取得したメソッド</param>
        /// <param name="newMethodXML">DBに登録しているメソッド</param>
        /// <returns>true:互換性があると判定する false:互換性がないと判定する</returns>
        bool AreCompatibleMethod(string oldMethodXML, string newMethodXML);

        
    }
}
