using System;





namespace Calvetix.GCDriver.GCDriverExtension
{
    #region Public Interface

    /// <summary>
    /// 拡張ウインドウにおける、直接制御コマンドの実行に関するインターフェース
    /// UIと制御動作を拡張GUIに対して記述可能とする実行用インターフェース
    /// </summary>
    public interface IExtensionUIDirectControl : IExtensionUI
    {
        /// <summary>
        /// 装置の状態変更
        /// </summary>
        void Perform();

        /// <summary>
        /// 変更後の状態への成功判定
        /// </summary>
        /// <param name="responseXML">直接制御対処UIが内部的に解析した状態</param>
        /// <returns>成功状態であるか</returns>
        Boolean GetPerformResult(string responseXML);
    }



    /// <summary>
    /// 拡張ウインドウにおける、エラー発生時のエラー解除メソッド
    /// UIと制御動作を拡張GUIに対して記述可能とする実行用インターフェース
    /// </summary>
    public interface IExtensionUIClearError : IExtensionUI
    {
        /// <summary>
        /// 装置の状態変更
        /// </summary>
        void ClearError();
    }

    /// <summary>
    /// 装置稼働状態の参照インターフェース：基本稼働状態
    /// </summary>
    public interface IExtensionStatusSummary 
    {

        /// <summary>
        /// 機器識別の表示文字列
        /// </summary>
        /// <returns></returns>
        string GetDeviceIdentificationDisplayString();

        /// <summary>
        /// GetStatus呼出時（オートシーケンスポーリング呼出時）
        /// 自分で所持している状態XMLを解析し、状態を特定の値に設定する
        /// 
        /// 状態リターン値のインターフェースに記載した内容を、解析完了時に設定し、
        /// 内部データ値の戻り値も用意する（呼びやすい内容に適宜修正すること）
        /// 
        /// アップデート時は、クライアント側のOnPolling中でに本メソッドがコールされるので、
        /// 解析や用意したステータスの更新などを行う処理が、GetStatus()の次に走る
        /// 
        /// </summary>
        /// <returns></returns>    
        string GetStatusString();


        /// <summary>
        /// 装置稼働状態（RUN等の表示用）
        /// </summary>
        /// <returns></returns>
        EExtStatusTypeDisplay GetStatusDisplayType();

        /// <summary>
        /// 装置稼働状態（RUN等の表示用）
        /// </summary>
        /// <returns></returns>
        EExtStatusType GetStatusType();
    }

    /// <summary>
    /// 装置稼働状態の参照インターフェース：詳細稼働状態
    /// </summary>
    public interface IExtensionStatusSummaryDet : IExtensionStatusSummary
    {
        /// <summary>
        /// 装置が処理動作中であるか
        /// </summary>
        /// <returns></returns>
        Boolean IsRunning();

        /// <summary>
        /// 装置の運転時間測定結果（分）
        /// Formメソッドを呼び出して、0.0編で通知するだけの暫定仕様
        /// 
        /// 文字列をクライアントのステータス表示に割り当てようとするが、
        /// 表示装置側の仕様桁数に応じて数値を削る操作を行うだけ。
        /// </summary>
        /// <returns></returns>
        string GetFormattedRunTime();

        /// <summary>
        /// 経過時間の単位文字列表現
        /// </summary>
        /// <returns></returns>
        string GetRuntimeUnit();
        
    }

    /// <summary>
    /// モータ、各稼働部分とのソフトウエア上のI/Oであって、
    /// ディジタル値の代替となるような機能で、
    /// GCの外部出力信号との関係性がないモジュール向けのステータスの戻り値表現
    /// 指定が難しく、ステータスのRunやReadyなどに直結させることが難しいと考えられるので
    /// 暫定的に文字列での表現を行う。
    /// 
    /// 本来は、GCの外部出力端子へ出力される情報や接点信号に直結させるベースとなる情報を持つことと、
    /// ソフトウエア的な文字列表現値の両方を具備することが望ましいのと思う。
    /// </summary>
    public interface IExtensionUIStatus: IExtensionUI
    {

        /// <summary>
        /// 最新ステータス値での表示更新の実施
        /// </summary>
        /// <param name="xmlStatus">装置のステータスXML全体</param>
        void UpdateStatus(string xmlStatus);



        /// <summary>
        /// UI構築時
        /// 自分で所持しているコンフィグ値のスライス取得したものを解析し
        /// 内容を自前のUI状態に反映する
        /// </summary>
        /// <param name="xmlConfigSettings">機器構成情報 XML</param>
        void UpdateConfig(string xmlConfigSettings);
    }

    /// <summary>
    /// Status UI that also sends direct control commands and receives their responses.
    /// </summary>
    public interface IExtensionUIStatusControl : IExtensionUIStatus
    {
        /// <summary>
        /// Receives the response XML to a command sent through the sender.
        /// </summary>
        void SetResponse(string xmlResponse);

        /// <summary>
        /// Sets the channel used for direct control, request and log output.
        /// </summary>
        void SetSender(IExtDirectControlSender sender);
    }

    /// <summary>
    /// GC解析用のコンピューターとGC装置、GC装置に付属接続される機器と
    /// ＯＳのデバイスドライバなどをインストールし、接続状態の設定を
    /// GUIから行う必要のあるものに実装するインターフェース
    /// </summary>
    public interface IExtensionUIStatusControlConnection : IExtensionUIStatusControl
    {

        /// <summary>
        /// 接続操作を行う
        /// </summary>
        void Connect();

        /// <summary>
        /// 解除操作を行う
        /// </summary>
        void Disconnect();
    }

    /// <summary>
    /// 拡張要素の操作状態を任意とする
    /// ウインドウの画像の表現モードと構成情報アイコンを含めたサイズの状態、およびコンフィグ出力の有無
    /// 
    ///     デバイス構成情報を読み込んだ状態（規定状態）
    ///     Nomal/Largeのウインドウ表示状態
    /// 
    /// </summary>
    public interface IExtensionUISizeMode : IExtensionUI
    {
        /// <summary>
        /// UI構築時の外形状態の設定
        /// </summary>
        /// <param name="contentsMode">表現モード</param>
        /// <param name="sizeMode">サイズの状態</param>
        void SetUIMode(EExtUIContentsMode contentsMode, EExtUISizeMode sizeMode );
    }

    /// <summary>
    /// 画面表示モード
    /// </summary>
    public enum EExtUIContentsMode
    {
        /// <summary>
        /// 詳細モード
        /// </summary>
        Detail,

        /// <summary>
        /// 通常モード
        /// </summary>
        Normal,

        /// <summary>
        /// 抽象モード
        /// </summary>
        Abstruct,

    };



    /// <summary>
    /// 画面サイズ
    /// </summary>
    public enum EExtUISizeMode
    {

        /// <summary>
        /// 大
        /// </summary>
        Large,

        /// <summary>
        /// 小
        /// </summary>
        Small
    };


    #endregion
}
