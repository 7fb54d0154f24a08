/*
 * Collects the constants for the firmware exchange: name-buffer sizes, the bulk packet limit, the
 * file and command names used in transfers, per-unit fitting counts and private value-range
 * limits. The static helpers convert between these encodings. They pack and split the auxiliary
 * APC flag words, map a column port and channel to a ready-flag bit, and map a heater type to an
 * injector ID. Other helpers find the index of the lowest set bit in the heater, column, detector
 * and auxiliary APC flag enums. The scan limits in those finders come from the Max*_Z counts
 * declared here.
 */
using System;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.TalleDex.DALTENIX.Def
{
    internal static class DefFW
    {
        #region "27.パラメータ別名称テーブル（Numeric_Z）"
        /// <summary>装着モジュール名称／文書名称バッファのサイズ (Length include Null Terminator)</summary>
        internal const ushort		MaxLengthUnitName   = 7;
        /// <summary>分析装置／分注装置／分注装置のＳｅｒｉａｌ－Ｇｒｏｕｐで共通のＳｅｒｉａｌ番号バッファのサイズ (Length include Null Terminator)</summary>
        internal const ushort		MaxLengthSerialNo   = 15;
        #endregion

        internal const int MaxPacketSizeLabSol = 4096;      // MaxPacketSizeLabSol   4096   //バルク転送時の最大パケットサイズ(18.2以後、LabSol)

        #region "39.ファイルの種類（ファイルＩＤ）
        #region write only
        /// <summary>ファイル０：データ保存用パラメータ</summary>
        internal const string FNameFILE0 = "FILE0";
        #endregion
        #region read only
        /// <summary>ファイル１：測定結果（ヘッダー情報）</summary>
        internal const string FNameFILE1 = "FILE1";
        /// <summary>ファイル２：Ｃｈ１測定結果（生データ）</summary>
        internal const string FNameFILE2 = "FILE2";
        /// <summary>ファイル３：Ｃｈ１測定結果（グラフ描画データ）</summary>
        internal const string FNameFILE3 = "FILE3";
        /// <summary>ファイル４：Ｃｈ２測定結果（生データ）</summary>
        internal const string FNameFILE4 = "FILE4";
        /// <summary>ファイル５：Ｃｈ２測定結果（グラフ描画データ）</summary>
        internal const string FNameFILE5 = "FILE5";
        /// <summary>ファイル６：Ｃｈ３測定結果（生データ）</summary>
        internal const string FNameFILE6 = "FILE6";
        /// <summary>ファイル７：Ｃｈ３測定結果（グラフ描画データ）</summary>
        internal const string FNameFILE7 = "FILE7";
        /// <summary>ファイル８：Ｃｈ４測定結果（生データ）</summary>
        internal const string FNameFILE8 = "FILE8";
        /// <summary>ファイル９：Ｃｈ４測定結果（グラフ描画データ）</summary>
        internal const string FNameFILE9 = "FILE9";
        #endregion
        #endregion

        #region "40.温度プログラムパラメータ"
        #region write only
        /// <summary>温度プログラムパラメータ登録０：カラム;データ登録/削除</summary>
        internal const string FNameTPRG0 = "TPRG0";
        /// <summary>温度プログラムパラメータ登録２：カラム;プログラム設定</summary>
        internal const string FNameTPRG1 = "TPRG1";
        /// <summary>温度プログラムパラメータ登録４：注入口Ａ;データ登録/削除</summary>
        internal const string FNameTPRG2 = "TPRG2";
        /// <summary>温度プログラムパラメータ登録６：注入口Ａ;プログラム設定</summary>
        internal const string FNameTPRG3 = "TPRG3";
        /// <summary>温度プログラムパラメータ登録８：注入口Ｂ;データ登録/削除</summary>
        internal const string FNameTPRG4 = "TPRG4";
        /// <summary>温度プログラムパラメータ登録１０：注入口Ｂ;プログラム設定</summary>
        internal const string FNameTPRG5 = "TPRG5";
        /// <summary>温度プログラムパラメータ登録１２：検出部Ａ;データ登録/削除</summary>
        internal const string FNameTPRG6 = "TPRG6";
        /// <summary>温度プログラムパラメータ登録１４：検出部Ａ;プログラム設定</summary>
        internal const string FNameTPRG7 = "TPRG7";
        /// <summary>温度プログラムパラメータ登録１６：検出部Ｂ;データ登録/削除</summary>
        internal const string FNameTPRG8 = "TPRG8";
        /// <summary>温度プログラムパラメータ登録１８：検出部Ｂ;プログラム設定</summary>
        internal const string FNameTPRG9 = "TPRG9";
        #endregion
        #endregion

        #region "41.圧力プログラムパラメータ"
        #region write only
        /// <summary>圧力プログラムパラメータ登録１：カラム圧力;データ登録/削除</summary>
        internal const string FNamePRET0 = "PRET0";
        /// <summary>
        /// The summaries around it show that PRETn names come in pairs per target. The even digit
        /// is for data registration or deletion, and the odd digit is for program setting.
        /// </summary>
        internal const string FNamePRET1 = "PRET1";
        /// <summary>圧力プログラムパラメータ登録３：注入口Ａ圧力;データ登録/削除</summary>
        internal const string FNamePRET2 = "PRET2";
        /// <summary>圧力プログラムパラメータ登録４：注入口Ａ圧力;プログラム設定</summary>
        internal const string FNamePRET3 = "PRET3";
        /// <summary>圧力プログラムパラメータ登録５：注入口Ｂ圧力;データ登録/削除</summary>
        internal const string FNamePRET4 = "PRET4";
        /// <summary>圧力プログラムパラメータ登録６：注入口Ｂ圧力;プログラム設定</summary>
        internal const string FNamePRET5 = "PRET5";
        /// <summary>圧力プログラムパラメータ登録７：検出部Ａ圧力;データ登録/削除</summary>
        internal const string FNamePRET6 = "PRET6";
        /// <summary>圧力プログラムパラメータ登録８：検出部Ａ圧力;プログラム設定</summary>
        internal const string FNamePRET7 = "PRET7";
        /// <summary>圧力プログラムパラメータ登録９：検出部Ｂ圧力;データ登録/削除</summary>
        internal const string FNamePRET8 = "PRET8";
        /// <summary>圧力プログラムパラメータ登録１０：検出部Ｂ圧力;プログラム設定</summary>
        internal const string FNamePRET9 = "PRET9";
        #endregion
        #endregion

        #region "42.補助ＡＰＣプログラムパラメータ"
        #region write only
        /// <summary>
        /// The ASET names run from 10 through 29. The summaries on 19 and 26 to 29 show that one
        /// name serves both registration/deletion and program setting for a channel.
        /// </summary>
        internal const string FNameASET10 = "ASET10";
        internal const string FNameASET11 = "ASET11";
        internal const string FNameASET12 = "ASET12";
        internal const string FNameASET13 = "ASET13";
        internal const string FNameASET14 = "ASET14";
        internal const string FNameASET15 = "ASET15";
        internal const string FNameASET16 = "ASET16";
        internal const string FNameASET17 = "ASET17";
        internal const string FNameASET18 = "ASET18";
        /// <summary>補助ＡＰＣプログラムパラメータ登録１９：補助ＡＰＣチャンネル１９;データ登録/削除／プログラム設定</summary>
        internal const string FNameASET19 = "ASET19";
        internal const string FNameASET20 = "ASET20";
        internal const string FNameASET21 = "ASET21";
        internal const string FNameASET22 = "ASET22";
        internal const string FNameASET23 = "ASET23";
        internal const string FNameASET24 = "ASET24";
        internal const string FNameASET25 = "ASET25";
        /// <summary>補助ＡＰＣプログラムパラメータ登録２６：補助ＡＰＣチャンネル２６;データ登録/削除／プログラム設定</summary>
        internal const string FNameASET26 = "ASET26";
        /// <summary>補助ＡＰＣプログラムパラメータ登録２７：補助ＡＰＣチャンネル２７;データ登録/削除／プログラム設定</summary>
        internal const string FNameASET27 = "ASET27";
        /// <summary>補助ＡＰＣプログラムパラメータ登録２８：補助ＡＰＣチャンネル２８;データ登録/削除／プログラム設定</summary>
        internal const string FNameASET28 = "ASET28";
        /// <summary>補助ＡＰＣプログラムパラメータ登録２９：補助ＡＰＣチャンネル２９;データ登録/削除／プログラム設定</summary>
        internal const string FNameASET29 = "ASET29";
        #endregion
        #endregion

        #region  "43.温度/圧力プログラム補充登録パラメータ"
        #region write only
        /// <summary>温度/圧力プログラム補充登録パラメータ０：カラム;プログラム補充登録</summary>
        internal const string FNameBAKE0 = "BAKE0";
        /// <summary>温度/圧力プログラム補充登録パラメータ２：注入口Ａ;プログラム補充登録</summary>
        internal const string FNameBAKE1 = "BAKE1";
        /// <summary>温度/圧力プログラム補充登録パラメータ４：注入口Ｂ;プログラム補充登録</summary>
        internal const string FNameBAKE2 = "BAKE2";
        /// <summary>温度/圧力プログラム補充登録パラメータ６：検出部Ａ;プログラム補充登録</summary>
        internal const string FNameBAKE3 = "BAKE3";
        /// <summary>温度/圧力プログラム補充登録パラメータ８：検出部Ｂ;プログラム補充登録</summary>
        internal const string FNameBAKE4 = "BAKE4";
        /// <summary>
        /// BAKE5 to BAKE9 continue the same prefix-plus-digit pattern as BAKE0 to BAKE4 in the
        /// write-only supplemental program group.
        /// </summary>
        internal const string FNameBAKE5 = "BAKE5";
        internal const string FNameBAKE6 = "BAKE6";
        internal const string FNameBAKE7 = "BAKE7";
        internal const string FNameBAKE8 = "BAKE8";
        internal const string FNameBAKE9 = "BAKE9";
        #endregion
        #endregion

        #region "45.データ保存パラメータ"
        #region write only
        /// <summary>
        /// A single name with no digit, because the data-save parameter group has just one file.
        /// </summary>
        internal const string FNameDSET = "DSET";
        #endregion
        #endregion

        #region "46.起動設定パラメータ"
        #region write only
        /// <summary>
        /// Startup settings use one write-only name.
        /// </summary>
        internal const string FNameCONFG = "CONFG";
        #endregion
        #endregion

        #region "47.自動運転設定パラメータ"
        #region write only
        /// <summary>自動運転設定１パラメータ構造体ポインタ</summary>
        internal const string FNameACFG1 = "ACFG1";
        /// <summary>自動運転設定２パラメータ構造体ポインタ</summary>
        internal const string FNameACFG2 = "ACFG2";
        #endregion
        #endregion

        #region "49.装置構成情報取得コマンド"
        #region read only
        /// <summary>
        /// A read-only name, used when fetching the device configuration.
        /// </summary>
        internal const string FNameINST = "INST";
        #endregion
        #endregion

        #region "53.ステータスモニタコマンド（socket1用）"
        #region read only
        /// <summary>
        /// The status monitor command belongs to socket 1, per the region title.
        /// </summary>
        internal const string FNameMONIT = "MONIT";
        #endregion
        #endregion

        #region "54.ステータス取得コマンド（socket1用）"
        /// <summary>
        /// Unlike its neighbours, this status command has no read-only or write-only sub-region
        /// around it.
        /// </summary>
        internal const string FNameSTATS = "STATS";
        #endregion

        #region "60.オートクレーブ測定解析条件書込み/読出しコマンド"
        /// <summary>
        /// This name has six characters, unlike the five-character names used for most other
        /// groups.
        /// </summary>
        internal const string FNameAOCMNT = "AOCMNT";
        #endregion

        #region "62.オートクレーブシーケンス登録コマンド"
        /// <summary>
        /// The sequence registration command name follows, and it is distinct from the TSCHE table
        /// names read back below.
        /// </summary>
        internal const string FNameSSCHE = "SSCHE";
        #endregion

        #region "63.自動運転登録パラメータ"
        #region read only
        /// <summary>
        /// GBUF.0 to GBUF.3 contain a dot before the digit, unlike GBUFS and every other name here.
        /// Code that builds these names cannot just append a digit to a shared prefix.
        /// </summary>
        internal const string FNameGBUF0 = "GBUF.0";
        internal const string FNameGBUF1 = "GBUF.1";
        internal const string FNameGBUF2 = "GBUF.2";
        internal const string FNameGBUF3 = "GBUF.3";
        /// <summary>
        /// Sequence Table 1
        /// </summary>
        internal const string FNameGBUFS = "GBUFS";
        /// <summary>
        /// Further read-only names in the automatic-run group. They share no common prefix, so each
        /// is used by its exact string.
        /// </summary>
        internal const string FNameDREP = "DREP";
        internal const string FNameGANR = "GANR";
        internal const string FNameGPRR = "GPRR";
        internal const string FNameGERR = "GERR";
        internal const string FNameGDGR = "GDGR";
        /// <summary>
        /// Autosampler sequence table data
        /// </summary>
        internal const string FNameTSCHE0 = "TSCHE0";
        /// <summary>
        /// TSCHE1 to TSCHE7 continue from TSCHE0, giving eight autosampler sequence table names in
        /// total.
        /// </summary>
        internal const string FNameTSCHE1 = "TSCHE1";
        internal const string FNameTSCHE2 = "TSCHE2";
        internal const string FNameTSCHE3 = "TSCHE3";
        internal const string FNameTSCHE4 = "TSCHE4";
        internal const string FNameTSCHE5 = "TSCHE5";
        internal const string FNameTSCHE6 = "TSCHE6";
        internal const string FNameTSCHE7 = "TSCHE7";
        /// <summary>
        /// DIRECT and DRCT_FILE sit in the same read-only region. DRCT_FILE drops the FName prefix,
        /// and its text "FILE" is also the prefix of FNameFILE0 to FILE9.
        /// </summary>
        internal const string FNameDIRECT = "DIRECT";
        internal const string DRCT_FILE = "FILE";
        #endregion
        #endregion


        /// <summary>
        /// MaxCAR_Z sets how many low bits GetCarIndex scans, so a column flag above bit 3 is not
        /// found.
        /// </summary>
        internal const int MaxCAR_Z         = 4;	/* カラム	最大装着数 */
        /// <summary>
        /// MaxDet_Z sets how many low bits GetDetIndex scans, so bits 0 to 3 are the only detector
        /// flags found.
        /// </summary>
        internal const int MaxDet_Z         = 4;	/* 検出部	最大装着数 */
        internal const int MaxSLOT_Z        = 6;	/* スロット	最大装着数	MaxSlot_Z add 2013/06/21*/
        /// <summary>
        /// 18 matches the bit layout of ConvIAPAll: 16 IAP1 bits plus the 2 IAP2 bits that
        /// SplitIAPAll keeps. GetAuxAPCIndex scans exactly that many.
        /// </summary>
        internal const int MaxAuxAPC_Z      = 18; /* 補助ＡＰＣ	最大装着数 */
        internal const int MaxHeater_Z      = 7;	/* 加熱機構・クリオ型	最大装着数 */
        internal const int MaxCRG_Z         = 2;	/* キャリアガス	最大装着数 */
        internal const int MaxMainCPU_Z     = 1;	/* Ｍａｉｎ－ＣＰＵ	最大装着数 */
        internal const int MaxAOC20i_Z      = 2;	/* オートインジェクター	最大装着数 */
        internal const int MaxAOCSampler_Z  = 1;	/* オートクレーブ	最大装着数 */
        internal const int MaxAFT_Z         = 4;	/* オートフォーカストラップ	最大装着数 */
        internal const int MaxHePrf_Z       = 2;	/* ヘリウムパージフロー	最大装着数 */
        internal const int MaxFWLine_Z      = 4;	/* フルーシステムライン	最大装着数 */
        /// <summary>
        /// Per its trailing comment, 9999 stands for 999.90 min, so one unit here is a hundredth of
        /// the stated minutes at two decimals.
        /// </summary>
        internal const float MaxTime_CRG_Z  = 9999f;		/* キャリアガス設定時間　最大値(999.90min) */
        internal const ushort MaxNum_Septum_Z   = 9999;		/* セプタム使用制限回数　最大値 */
        internal const ushort MaxNum_Insert_Z   = 9999;		/* インサート使用制限回数　最大値 */
        internal const ushort MaxFrq_ECD_Z      = 160;		/* コリメータ印加周波数　最大値(160.0kHz) */
        /// <summary>
        /// Declared as ushort like the usage limits above, although it counts ranges rather than
        /// measuring a value.
        /// </summary>
        internal const ushort MaxDC         = 4;		/* ダイナミックレンジ数 */


        #region for format conversion

        /// <summary>
        /// Private Min/Max pairs, each named in its trailing comment after the setting it bounds.
        /// Their types differ (float, ushort, byte, double), so a comparison needs the matching
        /// type.
        /// </summary>
        private const float MinCMAX = 0f;		/* カラム最大設定温度 */
        private const float MaxCMAX = 470f;	/* カラム最大設定温度 */
        private const ushort MinSBCx = 0;	/* SBC 倍率	CmpSBC_Z add 2013/06/21*/
        private const ushort MaxSBCx = 2048;	/* SBC 倍率	CmpSBC_Z add 2013/06/21*/
        private const float MinDxCR_ALL = 0f;	/* ダンピング	CmpDetDxCR_Z	de 2013/06/21*/
        private const float MaxDxCR_FTD = 50f;	/* ダンピング	CmpDetDxCR_Z	de 2013/06/21*/
        private const float MaxDxCR_ECD = 3.5f;	/* ダンピング	CmpDetDxCR_Z	de 2013/06/21*/
        private const float MaxDxCR_TCDS = 100f;	/* ダンピング	CmpDetDxCR_Z add 2013/06/21*/
        private const float MaxDxCR_TCDL = 200f;	/* ダンピング	CmpDetDxCR_Z add 2013/06/21*/
        private const byte MinFTVx = 0;			/* FTV補正ガス流量	CmpFtvFcor_Z add 2013/06/21*/
        private const byte MaxFTVx = 100;		/* FTV補正ガス流量	CmpFtvFcor_Z add 2013/06/21*/
        private const double MinDetTemp = 0;		/* 検出器温度	CmpDetTemp_Z add 2013/06/21*/
        private const double MaxDetTemp = 400;		/* 検出器温度	CmpDetTemp_Z add 2013/06/21*/
        private const double MinSmplTime = 0;		/* サンプルタイム	CmpSmplTim_Z add 2013/06/21*/
        /// <summary>
        /// The literal has an f suffix, so the double holds the float nearest 9999.99 widened to
        /// double, not exactly 9999.99. The same applies to MaxHighInjTime.
        /// </summary>
        private const double MaxSmplTime = 9999.99f;	/* サンプルタイム	CmpSmplTim_Z add 2013/06/21*/
        private const double MinHighPress = 0;		/* 制御圧力-高圧サンプルライン[Primary]	CmpAprs_Z add 2013/06/21*/
        private const double MAxHighPress = 970;		/* 制御圧力-高圧サンプルライン[Primary]	CmpAprs_Z add 2013/06/21*/
        private const double MinHighInjTime = 0;		/* 高圧注入時間	CmpHighInjTim_Z add 2013/06/21*/
        private const double MaxHighInjTime = 9999.99f;	/* 高圧注入時間	CmpHighInjTim_Z add 2013/06/21*/
        private const double MinColumnID = 0.01;		/* カラム径	CmpColmn_Z add 2013/06/21*/
        private const double MaxColumnID = 6.00;		/* カラム径	CmpColmn_Z add 2013/06/21*/
        private const double MinColumnLen = 0.01;	/* カラム径	CmpColmn_Z add 2013/06/21*/
        private const double MaxColumnLen = 250;		/* カラム径	CmpColmn_Z add 2013/06/21*/
        private const float MinDummyColumnR = 0;		/* ダミーカラム抵抗値	CmpDmyColmnR_Z add 2013/06/21*/
        private const float MaxDummyColumnR = 100000;	/* ダミーカラム抵抗値	CmpDmyColmnR_Z add 2013/06/21*/
        private const float MinEQTM = 0;			/* 平衡化時間	CmpEqTm_Z add 2013/06/21*/
        private const float MaxEQTM = 9999.99f;		/* 平衡化時間	CmpEqTm_Z add 2013/06/21*/
        private const float MinSPLFixTime = 0;		/* スプリット時間=これより後の時間でスプリット比が固定されます	CmpSPLFix_Z add 2013/06/21*/
        private const float MaxSPLFixTime = 9999.99f;	/* スプリット時間=これより後の時間でスプリット比が固定されます	CmpSPLFix_Z add 2013/06/21*/
        /// <summary>
        /// These are about ±3.4E+38, roughly the magnitude of float.MaxValue, but stored as double.
        /// </summary>
        private const double MinSignalOffset = -3.4E+38;/*	CmpSignalOfst_Z	 add 2013/06/21*/
        private const double MaxSignalOffset = 3.4E+38;	/*	CmpSignalOfst_Z	 add 2013/06/21*/
        private const float MinColmnFilmThk = 0;		/*	CmpDxCL_Z	 add 2013/06/21*/
        private const float MaxCOlmnFilmThk = 300;	/*	CmpDxCL_Z	 add 2013/06/21*/
        private const float MinAnlTime = 0;			/* CmpAnlTim_Z	add 2013/06/21*/
        private const float MaxAnlTime = 9999.99f;		/* CmpAnlTim_Z	add 2013/06/21*/
        private const float MinSaveTime = 0;			/* CmpSaveTim_Z add 2013/06/21*/
        private const float MaxSaveTime = 9999.99f;		/* CmpSaveTim_Z add 2013/06/21*/

        #endregion


        /// <summary>
        /// IAP2 goes into the high 16 bits and IAP1 into the low 16. For example, IAP1 0x0005 and
        /// IAP2 0x0002 give 0x00020005. The addition acts as a bitwise OR only while IAP1 fits in
        /// 16 bits.
        /// </summary>
        internal static IAPAll ConvIAPAll(IAP1Flgs argIAP1, IAP2Flgs argIAP2)
        {
            uint result = (uint)((uint)argIAP2 << 16) + (uint)argIAP1;
            return (IAPAll)result;
        }
        /// <summary>
        /// Reverses ConvIAPAll but keeps only two bits of the high half. For example, 0x00070005
        /// gives IAP1 0x0005 and IAP2 0x0003, and bit 2 of IAP2 is dropped. A round trip therefore
        /// preserves IAP2 only in its low two bits.
        /// </summary>
        internal static void SplitIAPAll(IAPAll argIAPAll, out IAP1Flgs argIAP1, out IAP2Flgs argIAP2)
        {
            UInt32 result = (UInt32)argIAPAll;

            argIAP1 = (IAP1Flgs)(UInt16)(result & 0xFFFF);
            argIAP2 = (IAP2Flgs)(UInt16)((result >> 16) & 0x03);
        }

        /// <summary>
        /// Maps a column port from 1 to 4 and a channel to one ready bit. Ports 1 to 3 use bits 0
        /// to 2 for channel 0 and bits 3 to 5 for any other channel. Port 4 uses 0x40 or 0x80. For
        /// example, port 2 with channel 1 gives 0x0010. Any other port returns 0.
        /// </summary>
        internal static ushort GetRdy3Flg(ushort carPort, ushort ch)
        {
            ushort result = 0;
            if (1 == carPort)
            {
                if (ch == 0)
                {
                    result = 0x0001;
                }
                else
                {
                    result = 0x0008;
                }
            }
            else if (2 == carPort)
            {
                if (ch == 0)
                {
                    result = 0x0002;
                }
                else
                {
                    result = 0x0010;
                }
            }
            else if (3 == carPort)
           {
                if (ch == 0)
                {
                    result = 0x0004;
                }
                else
                {
                    result = 0x0020;
                }
            }
            else if (4 == carPort)
            {
                if (ch == 0)
                {
                    result = 0x0040;
                }
                else
                {
                    result = 0x0080;
                }
            }

            return result;
        }

        /// <summary>
        /// ヒーター機構状態に対応した インジェクタID に変換する
        /// </summary>
        /// <param name="heater">ヒーター機構状態</param>
        /// <param name="flcn">フロー制御状態</param>
        /// <returns>インジェクタID</returns>
        /// <remarks>
        /// 
        ///  ※改定328で追加した項目に対応した変換方法の検討が済んでいないため、
        ///    いい加減な対応となっている
        /// 
        /// </remarks>
        internal static Inj_ID ConvInjID(HeaterType heater, FlowUnitType flcn)
        {
            // HeaterType.None maps to SPL only when flow control is AFC_PU, and to None otherwise.
            // The listed injector heater types all map to SPL. SINJ and every unlisted value are
            // cast straight to Inj_ID, so they rely on the two enums sharing numeric values. The
            // cast does not check that the result is a defined member.
            Inj_ID result = Inj_ID.None;
            switch( heater )
            {
                case HeaterType.None:
                {
                    if( FlowUnitType.AFC_PU == flcn )
                    {
                        result = Inj_ID.SPL;
                    }
                    else
                    {
                        result = Inj_ID.None;
                    }
                    break;
                }
                case HeaterType.PREINJ_TOP:
                case HeaterType.PTRINJ_BOTTOM:
                case HeaterType.CON:
                case HeaterType.DINJ:
                case HeaterType.PTV:
                case HeaterType.SPL:
                {
                    result = Inj_ID.SPL;
                    break;
                }
                case HeaterType.SINJ:
                {
                    result = (Inj_ID)heater;
                    break;
                }
                default:
                {
                    result = (Inj_ID)heater;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// ヒータ機構状態を示すフラグから index を検索する
        /// </summary>
        /// <param name="port">ヒータ機構状態を示すフラグ</param>
        /// <param name="column">カラム情報に限定するか。true:カラム情報のみ</param>
        /// <param name="index">インデックス</param>
        /// <returns></returns>
        internal static bool GetHeaterIndex( HeaterPortFlgs port, bool column, out int index)
        {
            // Scans bits 0 to 8 from the lowest and stops at the first set bit, so with several
            // flags only the lowest counts. Zero flags give false and index 0.
            int flags = (int)port;
            index = 0;
            bool result = false;
            int chk = 1;
            for ( int i = 0; i < 9; i++ )
            {
                if ( 0 != ( chk & flags) )
                {
                    index = i;
                    result = true;
                    break;
                }
                chk <<= 1;
            }

            // Bit 0 is the column, so without column mode the heater index is shifted down by one.
            // For example, flags 0b100 give i = 2 and then index 1. If only bit 0 is set here, the
            // result is true with index -1.
            if ( result && !column )
            {
                // all で呼び出す場合は、カラム情報を含んでいるので除外する
                index = index - 1;
            }
            return result;
        }
        /// <summary>
        /// カラム状態を示すフラグから index を検索する
        /// </summary>
        /// <param name="port">カラム状態を示すフラグ</param>
        /// <param name="index">インデックス</param>
        /// <returns></returns>
        internal static bool GetCarIndex(CARNum port, out int index)
        {
            // Returns the position of the lowest set bit among the first MaxCAR_Z bits. For
            // example, flags 0b1010 give index 1, and no set bit gives false with index 0.
            int flags = (int)port;
            index = 0;
            bool result = false;
            int chk = 1;
            for (int i = 0; i < MaxCAR_Z; i++)
            {
                if (0 != (chk & flags))
                {
                    index = i;
                    result = true;
                    break;
                }
                chk <<= 1;
            }
            return result;
        }
        /// <summary>
        /// 検出部状態を示すフラグから index を検索する
        /// </summary>
        /// <param name="port">検出部状態を示すフラグ</param>
        /// <param name="index">インデックス</param>
        /// <returns></returns>
        internal static bool GetDetIndex(DetNum port, out int index)
        {
            // Works the same way as GetCarIndex, limited to the first MaxDet_Z bits.
            int flags = (int)port;
            index = 0;
            bool result = false;
            int chk = 1;
            for (int i = 0; i < MaxDet_Z; i++)
            {
                if (0 != (chk & flags))
                {
                    index = i;
                    result = true;
                    break;
                }
                chk <<= 1;
            }
            return result;
        }
        /// <summary>
        /// 補助 APC 状態を示すフラグから index を検索する
        /// </summary>
        /// <param name="port">補助 APC 状態を示すフラグ</param>
        /// <param name="index"></param>
        /// <returns></returns>
        internal static bool GetAuxAPCIndex(IAPAll port, out int index)
        {
            // Scans 18 bits in the ConvIAPAll layout: IAP1 at positions 0 to 15 and IAP2 at 16 and
            // 17. For example, IAP2 bit 0 alone gives index 16.
            int flags = (int)port;
            index = 0;
            bool result = false;
            int chk = 1;
            for (int i = 0; i < MaxAuxAPC_Z; i++)
            {
                if (0 != (chk & flags))
                {
                    index = i;
                    result = true;
                    break;
                }
                chk <<= 1;

            }
            return result;
        }


    }
}
