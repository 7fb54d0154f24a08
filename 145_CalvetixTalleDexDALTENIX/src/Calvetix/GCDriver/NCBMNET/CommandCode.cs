/*
 * Defines the status codes returned across the NCBMNET layer and the open modes for remote files.
 * The CRError values follow the 32-bit HRESULT layout. Failure codes set the top bit and sit
 * mostly in the 0x800407xx block, the status codes named CBM_S_ leave that bit clear, and OK is
 * zero.
 */
using System;

namespace Calvetix.GCDriver.NCBMNET
{

    /// <summary>
    /// The underlying type is uint so that values with the top bit set fit. The unchecked casts
    /// only keep each literal typed as UInt32.
    /// </summary>
    public enum CRError : uint
    {
        /// <summary>
        /// OK is the only zero value. A test against OK therefore treats every CBM_S_ status code
        /// as not OK, while a test of the top bit alone would treat them as success.
        /// </summary>
        OK = 0,                                             // 正常終了
        CBM_E_INVALIDSYNTAX = unchecked((UInt32)0x80040701),// 構文解析エラー
        CBM_E_INVALIDVALUE = unchecked((UInt32)0x80040702), // 値の範囲エラー
        CBM_E_TYPEMISMATCH = unchecked((UInt32)0x80040704), // 型不一致エラー
        CBM_E_INVALIDNAME = unchecked((UInt32)0x80040707),  // 名前エラー
        CBM_E_FILEALREADYEXISTS = unchecked((UInt32)0x80040708),    // ファイル重複エラー
        CBM_E_TOOMANYOPENFILES = unchecked((UInt32)0x80040709), // ファイル数エラー
        CBM_E_FILENOTFOUND = unchecked((UInt32)0x8004070A), // ファイル無し
        CBM_E_DIRFULL = unchecked((UInt32)0x8004070B),      // フォルダエラー
        CBM_E_INVALIDTOKEN = unchecked((UInt32)0x8004070D), // トークンエラー
        CBM_E_INVALIDOPE = unchecked((UInt32)0x8004070F),   // 演算子エラー
        CBM_E_INVALIDARG = unchecked((UInt32)0x80040710),   // 引数エラー
        CBM_E_BREAK = unchecked((UInt32)0x80040711),        // ブレークエラー
        CBM_E_INSUFFICIENTMEMORY = unchecked((UInt32)0x80040712),   // メモリー不足エラー
        CBM_E_INVALIDPATH = unchecked((UInt32)0x80040713),  // ラベル・ファイル名エラー
        /// <summary>
        /// The codes from 0x8004072A to 0x8004073A cover the communication line and controller:
        /// port not open, rejected command, missing board and timeout.
        /// </summary>
        CBM_E_PORTNOTOPENED = unchecked((UInt32)0x8004072A),    // 通信回線オープンエラー
        CBM_E_NOTACCEPTED = unchecked((UInt32)0x8004072B),  // コマンド拒否エラー
        CBM_E_INVALIDFUNC = unchecked((UInt32)0x8004072C),  // メソッドファイルエラー
        CBM_E_LINK = unchecked((UInt32)0x8004072D),         // LCボード/AOCボード未接続エラー
        CBM_E_TIMEOUT = unchecked((UInt32)0x8004073A),      // タイムアウトエラー
        CBM_E_WRITEPROTECT = unchecked((UInt32)0x80040741), // 書き込みプロテクトエラー
        CBM_E_DRIVENOTREADY = unchecked((UInt32)0x80040743),    // ドライブレディエラー
        CBM_E_DISKFULL = unchecked((UInt32)0x8004074C),     // ディスクフルエラー
        CBM_E_DISKNOTINITIALIZED = unchecked((UInt32)0x80040750),   // ディスク未初期化エラー
        CBM_E_SIZEMISMATCH = unchecked((UInt32)0x80040760), // ファイルサイズ不一致エラー
        CBM_E_CBMGCNOTLINKED = unchecked((UInt32)0x80040761),   // GCパソリンク切れエラー
        CBM_E_CBMAOCNOTLINKED = unchecked((UInt32)0x80040762),  // AOCパソリンク切れエラー
        CBM_E_GCTYPENOTMATCH = unchecked((UInt32)0x80040763),   // GC機種不一致エラー
        /// <summary>
        /// The CBM_E_PROT_ block from 0x80040770 to 0x8004077D runs in steps of one and reports
        /// protocol-level transfer failures from the communication controller.
        /// </summary>
        CBM_E_PROT_TIMEOUT = unchecked((UInt32)0x80040770), // 通信タイムアウト
        CBM_E_PROT_RETRY_EXCEEDED = unchecked((UInt32)0x80040771),  // 通信時訂正回数オーバー
        CBM_E_PROT_HARDWARE_ERROR = unchecked((UInt32)0x80040772),  // 通信エラー（回線不良）
        CBM_E_PROT_BUSY = unchecked((UInt32)0x80040773),    // 通信コントローラビジーエラー
        CBM_E_PROT_INVALID_CMD = unchecked((UInt32)0x80040774), // 通信エラー（コード異常）
        CBM_E_PROT_INVALID_PARAMETER = unchecked((UInt32)0x80040775),   // 通信エラー（パラメータ異常）
        CBM_E_PROT_INVALID_HANDLE = unchecked((UInt32)0x80040776),  // 通信エラー（ハンドル異常）
        CBM_E_PROT_NO_TARGET = unchecked((UInt32)0x80040777),   // 通信エラー（接続先装置異常）
        CBM_E_PROT_NO_MEMORY = unchecked((UInt32)0x80040778),   // パソメモリー不足
        CBM_E_PROT_DRIVER_ERROR = unchecked((UInt32)0x80040779),    // 通信コントローラドライバエラー
        CBM_E_PROT_UNDETERMINED = unchecked((UInt32)0x8004077A),    // 通信コントローラ送信不確定エラー
        CBM_E_PROT_NOT_LINKED = unchecked((UInt32)0x8004077B),  // 通信異常エラー（リンク切れ）
        CBM_E_PROT_ACCESSDENIED = unchecked((UInt32)0x8004077C),    // 通信アクセス拒否エラー
        CBM_E_PROT_MAILANS_LOST = unchecked((UInt32)0x8004077D),    // 新任/旧任チェックでメールボックス番号アドレス違い
        CBM_E_MISMATCHFILENO = unchecked((UInt32)0x80040780),   // ファイル番号不一致エラー
        CBM_E_NOTENOUGHBUFFER = unchecked((UInt32)0x80040781),  // バッファ不足エラー
        CBM_E_FILEOP_OPEN = unchecked((UInt32)0x80040782),  // ファイルオープンエラー
        CBM_E_FILEOP_FILENOTFOUND = unchecked((UInt32)0x80040783),  // ファイル未検出エラー
        CBM_E_FILEOP_ACCESSDENIED = unchecked((UInt32)0x80040784),  // ファイルアクセス禁止エラー
        CBM_E_FILEOP_BADPATH = unchecked((UInt32)0x80040785),   // ファイル不正エラー
        CBM_E_FILEOP_FILEISNULL = unchecked((UInt32)0x80040786),    // 指定ファイルなしエラー
        /// <summary>
        /// Several file-operation names share values. FILEOP_READ, FILEOP_CBMREAD and
        /// FILEOP_CBMWRITE are all 0x80040787, and FILEOP_WRITE and FILEOP_DISKFULL are both
        /// 0x80040788. An equality test cannot tell these aliases apart, and Enum.ToString on such
        /// a value may print any one of the names.
        /// </summary>
        CBM_E_FILEOP_READ = unchecked((UInt32)0x80040787),      // ファイル読み込みエラー
        CBM_E_FILEOP_WRITE = unchecked((UInt32)0x80040788),     // ファイル書き込みエラー
        CBM_E_FILEOP_CBMREAD = unchecked((UInt32)0x80040787),   // ファイル読み込みエラー
        CBM_E_FILEOP_CBMWRITE = unchecked((UInt32)0x80040787),  // ファイル書き込みエラー
        CBM_E_FILEOP_DISKFULL = unchecked((UInt32)0x80040788),  // ディスクフルエラー
        CBM_E_WRC_NOTREADY = unchecked((UInt32)0x80040790), // 時間設定前確定データ取り込みエラー
        CBM_E_WRC_NOTWIDE = unchecked((UInt32)0x80040791),  // ブランクタイム不足エラー
        CBM_E_WRC_OVERMAX = unchecked((UInt32)0x80040792),  // 蓄積サイズオーバーエラー
        CBM_E_WRC_ERROR = unchecked((UInt32)0x80040793),    // データ書込エラー
        CBM_E_VALDATFILENOTFOUND = unchecked((UInt32)0x800407A0),   // パラメータ範囲ファイル（val.dat）未コピー
        CBM_E_NOTINSTALLED = unchecked((UInt32)0x800407A1), // モジュール未導入
        CBM_E_METHODISLOCKED = unchecked((UInt32)0x800407A3),   // メソッドファイル操作エラー（拡張子.lckが付いている。）
        CBM_E_NOTDEFINED = unchecked((UInt32)0x800407A4),   // 未定義エラー
        CBM_E_MEMORYOVER = unchecked((UInt32)0x800407A5),   // メモリオーバーエラー
        /// <summary>
        /// These CBM_S_ values have the top bit clear, so under the HRESULT layout they are status
        /// notices about configuration and registration, not failures.
        /// </summary>
        CBM_S_INVALIDCNFSET = unchecked((UInt32)0x000407B0),    // コンフィグ登録無効
        CBM_S_INVALIDENVSET = unchecked((UInt32)0x000407B1),    // 環境設定登録無効
        CBM_S_NOTASSIGNED = unchecked((UInt32)0x000407B2),  // モジュール無効
        CBM_S_NOTCONFIGURED = unchecked((UInt32)0x000407B3),    // モジュール未登録

        CBM_E_PRENESTTOODEEP = unchecked((UInt32)0x800407C0),   // プレロードネストオーバーエラー
        CBM_E_PRENESTMISMATCH = unchecked((UInt32)0x800407C1),  // プレロードネスト不正エラー
        CBM_E_PREFILEEXCEEDED = unchecked((UInt32)0x800407C2),  // プレロードファイルサイズ超過エラー
        CBM_E_OVERRUN = unchecked((UInt32)0x800407D0),      // データオーバーラン
        CBM_E_NOTENOUGHDATA = unchecked((UInt32)0x800407D1),    // データ数不足
        CBM_E_LEVELOUTOFRANGE = unchecked((UInt32)0x800407D2),  // 濃度値オーバー
        CBM_E_DATASTORED = unchecked((UInt32)0x800407D3),   // 分析データ登録エラー
        CBM_E_TOOMANYDATASINKS = unchecked((UInt32)0x800407D4), // 登録データ数オーバー
        CBM_E_STATUSTRACESIZE = unchecked((UInt32)0x800407D5),  // ステータストレースの最大ポイント

        /// <summary>
        /// This is a second group of status codes with the top bit clear, reported around data
        /// registration, sampling rate and gain.
        /// </summary>
        CBM_S_NODATA = unchecked((UInt32)0x000407E0),               // データ値登録できない
        CBM_S_CHANGERATE = unchecked((UInt32)0x000407E1),           // サンプリングレート変更
        CBM_S_CHANGEGAIN = unchecked((UInt32)0x000407E2),           // ゲイン最大

        // Ver1.61 追加(蓄積回線とＡＦＣ回線の同時通信（タイムアウトが大きすぎる場合の処理を含む）を抜けるために必要)
        CBM_E_TOOMANYCLIENT = unchecked((UInt32)0x800407F0),        // クライアントが最大数以上ある場合のエラー

        /// <summary>
        /// E_UNEXPECTED uses the standard Windows HRESULT value 0x8000FFFF rather than a value from
        /// the 0x800407xx block.
        /// </summary>
        E_UNEXPECTED = unchecked((UInt32)0x8000FFFF),               // M3L2C内でClassIndPtrがNULL


        // windows defined
        E_INVALIDARG = unchecked((UInt32)0x80070057),
        /// <summary>
        /// E_INVALIDARG above and E_ABORT here use 0x8007xxxx values, outside the device-specific
        /// 0x800407xx block, so range checks on that block do not catch them.
        /// </summary>
        E_ABORT = unchecked((UInt32)0x80070058),                    // 処理を中断する。停止要求に一致。
    };

    
    /// <summary>
    /// ファイルを開く場合のモード
    /// </summary>
    public enum FileAccessMode
    {
        /// <summary>
        /// The members take the default values 0, 1 and 2 in declaration order, for read, write and
        /// append. IRemoteFileNET.Open receives this mode.
        /// </summary>
        R,  // Read
        W,  // Write
        A,  // Append
    };

}
