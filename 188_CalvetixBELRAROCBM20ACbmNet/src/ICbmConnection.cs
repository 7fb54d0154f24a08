#region Using directives
using System;
using System.Collections.Generic;
using Calvetix.BELRARO.CBM20A.CommonData;
#endregion

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	/// <summary>
	/// ラインの制御状態が定義された接続先ステート値通知。
	/// </summary>
	/// <param name="code">ステート状態値（トリガ要因）を格納する CBM 状態コード。</param>
	/// <param name="error">LC から返却された LC ステータス。</param>
	public delegate void CbmErrorEventHandler(int code, LERR error);

	/// <summary>
	/// CBM との通信異常通知。
	/// </summary>
	/// <param name="code">CBM との通信で LERR 以前の異常が発生し、接続先ステートマシンがトリガを受けたトリガ要因。</param>
	public delegate void CbmCommErrorEventHandler(int code);

	/// <summary>
	/// CBM キー操作イベントの通知。
	/// </summary>
	/// <param name="keyOp">キー操作。</param>
	public delegate void CbmKeyOperationEventHandler(LCEvent keyOp);

	/// <summary>
	/// LC 構成情報の判定。
	/// </summary>
	/// <param name="lcnf">判定対象の CNF 参照値。</param>
	/// <returns>判定結果。</returns>
	public delegate bool CheckLCCnfDelegate(LCNF lcnf);

	/// <summary>
	/// 接続状態の変化通知。
	/// </summary>
	/// <param name="connected">接続中かどうかを表す値。</param>
	public delegate void ConnectionStateChangedEventHandler(bool connected);

	/// <summary>
	/// CbmConnection クラスに対するインターフェース。
	/// </summary>
	public interface ICbmConnection
	{
		/// <summary>
		/// CBM 状態コードを通信通知するイベント。
		/// </summary>
		event CbmCommErrorEventHandler CbmCommErrorEvent;

		/// <summary>
		/// CBMの状態値通知イベント。
		/// </summary>
		event CbmErrorEventHandler CbmErrorEvent;

		/// <summary>
		/// CBMのキー操作通知イベント。
		/// </summary>
		event CbmKeyOperationEventHandler CbmKeyOperationEvent;

		/// <summary>
		/// CBM の圧力単位値を保持する。
		/// </summary>
		/// <remarks>
		/// CBM 起動時に、CBM インスタンスに CBM 圧力単位ファイルから読み出した値が設定される。
		/// </remarks>
		EnumPressureUnitType PressureUnit { get; set; }

		/// <summary>
		/// 接続先ステートマシンの圧力単位値に変更があったこと
		/// を通知する。
		/// </summary>
		event PressureUnitChangedEventHandler PressureUnitChanged;

		/// <summary>
		/// バッファデータを受信したことを通知する。
		/// </summary>
		event BufferDataReceivedEventHandler BufferDataReceived;

		/// <summary>
		/// モニターデータを受信したことを通知する。
		/// </summary>
		event MonitorDataReceivedEventHandler MonitorDataReceived;

		/// <summary>
		/// メソッドデータを受信したことを通知する。
		/// </summary>
		event MethodDataReceivedEventHandler MethodDataReceived;

		/// <summary>
		/// CBM の注入同期区画状態値を保持する。
		/// </summary>
		bool SyncInj { get; set; }

		/// <summary>
		/// CBM の検量線使用状態値を保持する。
		/// </summary>
		bool UseSIL { get; set; }

		/// <summary>
		/// CBM 外部レート入力使用状態値を保持する。
		/// </summary>
		bool UseFRC { get; set; }

		/// <summary>
		/// 重複流路接続状態値を保持する。
		/// </summary>
		bool EnableOverlapInjection { get; set; }

		/// <summary>
		/// LC 終了シーケンスまでの時間を保持する。
		/// </summary>
		int StopTime { get; set; }

		/// <summary>
		/// True while the connection state machine reports a connection.
		/// </summary>
		bool Connected { get; } // 接続先ステートマシンの状態

		/// <summary>
		/// 前回 LC 状態を取得した接続先ステートマシンのエラーステータスを保持する。
		/// </summary>
		int ErrorStatus { get; }

		/// <summary>
		/// 前回 LC 状態を取得したときの接続先ステートマシンのステータスとして、
		/// Ready 条件の内揃わなかった項目状態値を保持する。
		/// </summary>
		int NotReadyStatus { get; }

		/// <summary>
		/// 接続先ステートマシンの注入不能を表す状態値。
		/// false = notConnected, true = availabled。
		///  ・プロパティ初期値は false。
		///  ・InternalSetStatus 内で設定する。
		/// </summary>
		bool IsBusy { get; }

		/// <summary>
		/// True when the connected system is ready.
		/// </summary>
		bool IsReady { get; }

		/// <summary>
		/// 接続先ステートマシンのエラー発生状態を表す状態値。
		/// false = ready, true = error。
		///  ・プロパティ初期値は false。
		///  ・InternalSetStatus 内で設定する。
		/// </summary>
		bool IsError { get; }

		/// <summary>
		/// CBM 内のキーロック情報値。
		/// true ならキーロック有効。
		/// false ならキーロック解除。
		/// </summary>
		bool KeyLock { get; set; }

		/// <summary>
		/// CBM 内の動作条件情報値（分析の前に、1分分析）。
		/// 
		/// ・SetRckInf メソッドの戻り値が真なら、WS32 が Rack 情報を送信する場
		///   合、渡した RckDef リストには rackNo, rackCode が一致したデータ項目
		///   があるはずなので WaitRack は真。
		/// ・SetRckInf メソッドの戻り値が偽なら、WS32 が rackNo, rackCode に一致
		///   するラック情報を持っていないので、WaitRack は偽。
		/// </summary>
		bool WaitRack { get; }

		/// <summary>
		/// CBM 内の重複流路接続状態を表す情報値
		/// false = enable, true = Busy
		/// </summary>
		bool InjectionOverlapped { get; }

		/// <summary>
		/// 保守者自身が選択した CNF 参照値
		/// </summary>
		LCNF Cnf { get; }

		/// <summary>
		/// 接続先ステートマシンから直近に取得した、指定した CNF 参照値を返す。
		/// </summary>
		/// <param name="cnfNo">取得対象とする cnfNo を格納した CNF 参照値。</param>
		/// <returns>取得対象とする cnfNo と対応する接続先機器からのステータス。</returns>
		LcnfSt StInf(int cnfNo);

		/// <summary>
		/// 指定した CNF ポート番号が使用 / 未使用いずれの状態であるか示す値。
		/// </summary>
		/// <param name="cnfNo">使用 / 未使用判定対象とする cnfNo を格納した CNF 参照値。</param>
		/// <returns>取得対象とする cnfNo が使用 / 未使用のいずれの状態であるか示す値。</returns>
		bool StUseFlag(int cnfNo);

		/// <summary>
		/// 補助機能参照値。
		/// </summary>
		ICbmAuxConfig AuxConfig { get; }

		/// <summary>
		/// 自身に接続されている PDA のホスト名を返す値。
		/// </summary>
		string PdaServerName { get; }

		/// <summary>
		/// ENV 参照値。
		/// </summary>
		LENV Env { get; }

		/// <summary>
		/// MON 参照値。
		/// </summary>
		LMON Mon { get; }

		/// <summary>
		/// PAR 参照値。
		/// </summary>
		LPAR Par { get; }

		/// <summary>
		/// SIL 参照値。
		/// </summary>
		LTBL SilPar { get; }

		/// <summary>
		/// CHECK 参照値。
		/// </summary>
		LCHK ChkPar { get; }

		/// <summary>
		/// RACK 参照値。
		/// </summary>
		LRCK Rck { get; }

		/// <summary>
		/// ELUENT 参照値。
		/// </summary>
		LELU Elu { get; }

		/// <summary>
		/// システムチェック参照値。
		/// </summary>
		ICbmSystemCheck SystemCheck { get; }

		/// <summary>
		/// Auto Purge 参照値。
		/// </summary>
		ICbmAutoPurge AutoPurge { get; }

		/// <summary>
		/// 自身の CBM インスタンスから、チャンネル番号
		/// をキーにして目的の Buffer インスタンスを取り出す。
		/// </summary>
		/// <param name="chNo">取り出す対象のチャンネル番号。</param>
		/// <returns>取り出した Buffer インスタンス。</returns>
		ITraceDataBuffer GetDataBuffer(int chNo);

		/// <summary>
		/// Returns the status log buffer for the given index.
		/// </summary>
		ITraceDataBuffer GetStLogBuffer(int index);
		
		IMonitorTraceDataBuffer GetMonitorDataBuffer(int index);

		/// <summary>
		/// LC のパラメータ設定メソッド。
		/// </summary>
		/// <param name="parameters">
		/// 設定値の入ったパラメータ構造
		/// の System.Generic.List。
		/// </param>
		void SetParameters(System.Collections.Generic.List<LCPAR> parameters);

		/// <summary>
		/// ポート変更
		/// </summary>
		/// <param name="port">ポート番号</param>
		/// <param name="waitReady">ロータリーバルブとポンプが Ready になるまで待つ場合は真</param>
		void SetCtoSel(int port, bool waitReady = true);

		/// <summary>
		/// プログラム送信
		/// </summary>
		/// <param name="cnfNo">CNF 番号</param>
		/// <param name="program">プログラム</param>
		void SetProgram(int cnfNo, LPRG program);

		/// <summary>
		/// 流路番号を指定したプログラム送信
		/// </summary>
		/// <param name="portNum">流路番号。</param>
		/// <param name="program">送信プログラム値。</param>
		void SetFlowProgram(int portNum, LPRG program);

		/// <summary>
		/// システムパラメータ設定
		/// </summary>
		/// <param name="envPar">システムパラメータ</param>
		void SetEnvPar(LENV envPar);

		/// <summary>
		/// SIL指定
		/// </summary>
		/// <param name="paramList">SILパラメータリスト</param>
		void SetSilPar(List<SilPar> paramList);

		/// <summary>
		/// SIL指定
		/// </summary>
		/// <param name="silTbl">silパラメータリスト</param>
		void SetSilTbl(SilTbl silTbl);

		/// <summary>
		/// ＯＶＬ指定
		/// </summary>
		/// <param name="paramList">OVLパラメータリスト</param>
		void SetOvlPar(List<SilPar> paramList);

		/// <summary>
		/// ＯＶＬ指定
		/// </summary>
		/// <param name="ovlTbl">OVLパラメータリスト</param>
		void SetOvlTbl(SilTbl ovlTbl);

		/// <summary>
		/// プレプログラム設定
		/// </summary>
		/// <param name="program">プレプログラムコードの配列</param>
		void SetPreProg(LPRP[] program);

		/// <summary>
		/// WaitRack の設定
		/// </summary>
		/// <param name="rackNo">ラック番号</param>
		/// <param name="rackCode">ラックコード</param>
		void SetWaitRack(int rackNo, int rackCode);

		/// <summary>
		/// オートゼロ指定
		/// </summary>
		/// <param name="port">ポート(0..1)</param>
		/// <param name="enable">オートゼロ指定(T/F)</param>
		void EnableAutoZero(int port, bool enable = true);

		/// <summary>
		/// データバッファー指定
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="bufUse">使用しない場合は、常に偽。</param>
		/// <param name="smpRate">データのサンプリング時間。</param>
		/// <param name="endTime">データの収録時間。</param>
		void SetupBuffering(int chNo, bool bufUse, int smpRate, int endTime);

		/// <summary>
		/// 状態ログバッファー指定。 
		/// </summary>
		/// <param name="index">0->LC状態オーバラップ流路1[mPa], 1->LC状態オーバラップ流路2[mPa]</param>
		/// <param name="bufUse">使用しない場合は、常に偽。</param>
		void SetupStatusLog(int index, bool bufUse);

		/// <summary>
		/// LCのモニターグループのバッファリングを設定します。
		/// </summary>
		/// <param name="index">MonitorDataBufferのインデックス指定。</param>
		/// <param name="bfUse">true:使用</param>
		void SetupMonitorBuffering(int index, bool bfUse);

		/// <summary>
		/// 機器類接続メソッド。
		/// </summary>
		/// <param name="type">識別子。</param>
		/// <param name="port">ポート番号。</param>
		/// <param name="unitID">ユニット識別子の配列。</param>
		/// <returns>接続処理の結果を表す値。</returns>
		int ConnectModule(EnumComponentID type, int port, string[] unitID);

		/// <summary>
		/// PDA 参照セット。 
		/// </summary>
		/// <param name="pda">PDA 参照値。</param>
		void SetPda(IPdaConnection pda);

		#region --- properties ---

		/// <summary>
		/// The sleep state of the instrument.
		/// </summary>
		bool Sleep { get; set; }

		bool ActOn { get; set; }

		bool PumpOn { get; set; }

		bool OvenOn { get; set; }

		#endregion

		#region --- WS32 API interface ---

		/// <summary>
		/// 機器シャットダウン。
		/// </summary>
		/// <returns></returns>
		bool Shutdown();


		/// <summary>
		/// エラー解除。
		/// </summary>
		/// <returns></returns>
		bool ClearError();

		/// <summary>
		/// 管路内洗浄コマンド : 溶媒条件はリンス設定に従う
		/// </summary>
		/// <returns></returns>
		bool Rinse();

		/// <summary>
		/// パージコマンドの実行。
		/// </summary>
		/// <returns></returns>
		bool Purge();

		/// <summary>
		/// LC の停止コマンド。
		/// </summary>
		/// <returns></returns>
		bool LCStop();

		/// <summary>
		/// 指定したポートの検出器ゼロ合わせコマンド。
		/// 主に SPD のゼロ合わせ。
		/// </summary>
		/// <param name="port">ラインコード（流路1 = 1(b)）。</param>
		/// <returns></returns>
		bool DetZero(int port);

		/// <summary>
		/// 指定したポートの内部信号のゼロ合わせコマンド。
		/// LPC 等、内部信号のゼロ合わせを行う。
		/// </summary>
		/// <param name="port">ラインコード（流路1 = 1(b)）。</param>
		/// <returns></returns>
		bool ADZero(int port);

		/// <summary>
		/// 指定したポートの内部信号のフリーレベルコマンド。
		/// </summary>
		/// <param name="port">ラインコード（流路1 = 1(b)）。</param>
		/// <returns></returns>
		bool ADFree(int port);

		#endregion

		#region --- LCS_            public interface          ---

		/// <summary>
		/// LC への接続要求。
		/// </summary>
		/// <returns>接続要求が成功したかどうかを示す値。</returns>
		/// <remarks>
		/// 処理内容は以下の通り。
		/// 1. WS32 に接続要求を送信。
		/// 2. WS32 から LC 準備完了の応答を受ける。
		/// 3. LC 準備完了の応答を CbmConnection クラスの内部状態値に保持。
		/// </remarks>
		bool ConnectInstrument();

		/// <summary>
		/// LC への切断要求。
		/// </summary>
		/// <returns>切断要求が成功したかどうかを示す値。</returns>
		/// <remarks>
		/// 処理内容は以下の通り。
		/// 1. 切断を CbmConnection クラスの内部状態値に保持。
		/// 2. WS32 に切断要求を送信。
		/// </remarks>
		bool DisconnectInstrument();

		/// <summary>
		/// ラックの情報を WS32 に送信する。
		/// </summary>
		/// <param name="rackdefList">送信するラック情報リスト。</param>
		/// <returns>
		/// 送信が成功したかどうかを示す値。
		/// </returns>
		bool SetRckInf(List<RckDef> rackdefList);

		/// <summary>
		/// 溶離液ファイルの情報を WS32 に送信する。
		/// </summary>
		/// <param name="eluCnf">送信する溶離液情報。</param>
		bool SetEluCnf(LELU eluCnf);

		#endregion
	}
}
