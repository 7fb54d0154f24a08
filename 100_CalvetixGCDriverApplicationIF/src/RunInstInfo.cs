using System.Collections.Generic;

namespace Calvetix.GCDriver.ApplicationIF{
    /// <summary>
    /// ECC内のモジュールのインストール情報を保持するクラスです
    /// </summary>
    public class RunInstInfo{
        /// <summary>
        /// 各モジュールのインストール情報を保持するリスト
        /// </summary>
        private List<RunInstInfoElement> _elements = new List<RunInstInfoElement>();
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RunInstInfo(){ }

        /// <summary>
        /// コンストラクタ<br/>
        /// [機能説明]<br/>
        /// RunInstInfoElementからデータをコピーします<br/>
        /// </summary>
        public RunInstInfo(List<RunInstInfoElement> elements){
            // Only the list is copied; the elements are shared with the caller. A null list
            // throws.
            _elements.AddRange(elements);
        }
        /// <summary>
        /// 出力先を指定して情報を出力します<br/>
        /// [機能説明]<br/>
        /// 出力先のデータが持つ関数を使用して出力先に情報を登録します<br/>
        /// 出力の内容は実装依存になります<br/>
        /// [URS番号]<br/>
        /// [備考]<br/>
        /// 非公開関数
        /// </summary>
        /// <param name="destination">登録先</param>
        public void Output(IRunInstInfoOutputDest destination){
            // Writes elements in the order they were given.
            foreach(RunInstInfoElement oneElement in _elements){
                oneElement.Output(destination);
            }
        }
    }
}
