using System;
using System.Collections.Generic;

using Calvetix.GCDriver.SupportedDevices;


namespace Calvetix.GCDriver.GCDriverExtension
{
    /// <summary>
    /// 機器構成情報の保存する場合の状態をもったコンフィグデータを参照するため、
    /// 拡張モジュールがＤＬＬに実装するインターフェースの記述XML情報
    /// 親コンフィグ管理クラスへは、この情報を含む拡張モジュールを渡す：「IExtensionConfigは他クラスから参照する可能性があるのでprivateにできない」と指摘を受けたので、
    /// 情報取得操作をインターフェースに記述可能とした。
    /// </summary>
    public interface IExtensionConfigData
    {
        /// <summary>
        /// 拡張Moduleが実装するＤＬＬのID値取得
        /// </summary>
        /// <returns>ＤＬＬのID値</returns>
        EDllID GetDllID();

        /// <summary>
        /// 所属する機器の登録名を取得
        /// 同一のID値を持つ機器に対して、機器固有番号を取得する用途を取る
        /// 同一機器の操作ウインドウでは同一となる固有のユーザー名を返すこと。
        /// </summary>
        /// <returns>機器固有のユーザー名</returns>
        String GetDeviceIdentificationNo();

        /// <summary>
        /// 自分が所属するGC装置名称を指定するメソッド
        /// </summary>
        /// <param name="gcID">GC装置名称</param>
        void SetAssociatedGC(string gcID);

    }

    /// <summary>
    /// ヘッドスペースのコンフィグデータを参照するインターフェース
    /// </summary>
    public interface IExtensionConfigDataHSS
    {
        /// <summary>
        /// 機器ライン番号
        /// </summary>
        /// <returns></returns>
        int GetLineNo();

        /// <summary>
        /// バイアルガス用APCポート
        /// </summary>
        /// <returns></returns>
        EExtAPCPort GetVialAPC();

        /// <summary>
        /// ドライパージ用APCポート
        /// </summary>
        /// <returns></returns>
        EExtAPCPort GetDryPurgeAPC();

        /// <summary>
        /// ニードルチェックの有効性
        /// </summary>
        /// <returns></returns>
        bool IsNeedleCheckEnabled();

        /// <summary>
        /// ニードルチェック圧力（kPa）
        /// </summary>
        /// <returns></returns>
        double GetNeedleCheckPressureKpa();

        /// <summary>
        /// トランスファーラインの種類
        /// </summary>
        /// <returns></returns>
        EExtHSSTransferLineType GetTransferLineType();
    }



    /// <summary>
    /// GUI拡張モジュールの基本構成インタフェース
    /// </summary>
    public interface IExtensionConfig : IExtension
    {
        /// <summary>
        /// 当該拡張機能の使用状態の変更（使用可能／使用不可）
        /// 
        /// 使用可／不可によって GetConfigSettings/SetConfigSettings でコンフィグ情報のいずれかが再構成
        /// </summary>
        /// <param name="isUsing">使用設定の有無</param>
        void SetUsing(Boolean isUsing);

        /// <summary>
        /// 当該拡張機能が割り当てられるGC装置に接続する機器ライン番号
        /// </summary>
        /// <param name="lineNo">機器ライン番号/1～N</param>
        void SetLine(int lineNo);

        /// <summary>
        /// 装置が搭載している圧力センサーの圧力単位系
        /// </summary>
        /// <param name="presureUnit">圧力計の単位系</param>
        void NotifySystemPressureUnit(EExtPressureUnit presureUnit);


        /// <summary>
        /// XMLで表現された機器コンフィグ状態の引き出し
        /// 
        /// コンフィグ情報内の<Using>タグで指定された使用設定の値がfalseの場合は、
        /// 本メソッドは記述を行わない。
        /// </summary>
        /// <param name="xmlConfigSettings">機器コンフィグ情報</param>
        void GetConfigSettings(out String xmlConfigSettings);

        /// <summary>
        /// XMLで表現された機器コンフィグ状態の書き込み
        /// xmlConfigSettingsが空文字列の場合は機器コンフィグ情報の使用設定を「false」にして
        /// 全コンフィグ情報状態も破棄する。
        /// </summary>
        /// <param name="xmlConfigSettings">機器コンフィグ情報</param>
        void SetConfigSettings(String xmlConfigSettings);


        /// <summary>
        /// 読み込み専用モード
        /// </summary>
        /// <param name="readOnly"></param>
        void SetReadOnlyMode(bool readOnly);

        /// <summary>
        /// 読み取りデータの検証
        /// </summary>
        /// <returns></returns>
        bool ValidateConfigSettings();

        /// <summary>
        /// シリアル番号取得コマンド送信可能
        /// </summary>
        void SetEnableRomSN(bool enable);
    }

    /// <summary>
    /// 軸所属APCポートの情報を拡張モジュールに通知するインタフェース
    /// </summary>
    public interface IExtensionConfigAPCPort : IExtensionConfig, IExtension 
    {
        /// <summary>
        /// この拡張モジュールが属可能となるAPCポートの情報を親コンフィグ管理クラスから取得し、
        /// 拡張モジュール側で選択を行う場合に備えて情報を格納するインターフェース
        /// </summary>
        /// <param name="possibleAPCPorts">属指定可能なAPCポートのリスト</param>
        void NotifyPossibleAPCPort(List<EExtAPCPort> possibleAPCPorts);


    }

    /// <summary>
    /// ヘッドスペースの構成インタフェース
    /// </summary>
    public interface IExtensionConfigHSS : IExtensionConfigAPCPort, IExtensionConfig, IExtension
    {
        /// <summary>
        /// 親コンフィグ管理クラスへのパラメータ設定
        /// </summary>
        /// <param name="parent">親コンフィグ管理クラス</param>
        void SetParametersTo(IParentConfigHSS parent);
    }


}
