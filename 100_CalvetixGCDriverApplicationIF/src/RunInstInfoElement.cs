namespace Calvetix.GCDriver.ApplicationIF{
    /// <summary>
    /// ECC内のモジュールのインストール情報を保持するクラスです
    /// </summary>
    public class RunInstInfoElement{
        /// <summary>
        /// モジュール名
        /// </summary>
        string _module = string.Empty;
        /// <summary>
        /// ROMバージョン
        /// </summary>
        string _romVersion = string.Empty;
        /// <summary>
        /// シリアルナンバー
        /// </summary>
        string _serialNo = string.Empty;
        /// <summary>
        /// シリアルナンバーがあるかどうか
        /// </summary>
        bool _hasSerialNo = true;
        /// <summary>
        /// デバイス名
        /// </summary>
        string _device = string.Empty;
        /// <summary>
        /// コンストラクタ<br/>
        /// [機能説明]<br/>
        /// シリアルナンバーあり
        /// </summary>
        /// <param name="module">モジュール名</param>
        /// <param name="device">ROM情報のデバイス名</param>
        /// <param name="romVersion">ROMバージョン</param>
        /// <param name="serialNo">シリアルナンバー</param>
        public RunInstInfoElement(string module, string device, string romVersion, string serialNo){
            // Serial number is stored as passed, null included; callers without one should use the
            // three-argument constructor.
            _module = module;
            _device = device;
            _romVersion = romVersion;
            _serialNo = serialNo;
            _hasSerialNo = true;
        }

        /// <summary>
        /// コンストラクタ
        /// シリアルナンバー無し
        /// </summary>
        /// <param name="module">モジュール名</param>
        /// <param name="device">ROM情報のデバイス名</param>
        /// <param name="romVersion">ROMバージョン</param>
        public RunInstInfoElement(string module, string device, string romVersion):this(module,device,romVersion,string.Empty){
            // Runs after the chained constructor set the flag to true, so the flag ends false and
            // the serial number stays empty.
            _hasSerialNo = false;
        }
        /// <summary>
        /// 出力先を指定して情報を出力します<br/>
        /// [機能説明]<br/>
        /// Destinationの関数を使用して情報登録を行います<br/>
        /// [URS番号]<br/>
        /// [備考]<br/>
        /// 非公開関数
        /// </summary>
        /// <param name="destination">登録先</param>
        public void Output(IRunInstInfoOutputDest destination) {
            // Passes the serial number even when the flag is false; the destination decides
            // whether to use it.
            destination.WriteElement(_module,_device,_romVersion,_hasSerialNo,_serialNo);
        }

    }
}
