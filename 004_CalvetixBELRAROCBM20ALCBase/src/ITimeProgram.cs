using System.Collections.Generic;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
    /// <summary>
    /// モジュールが持つ固有のタイムプログラムを解釈するクラスのインターフェースです。
    /// </summary>
    public interface ITimeProgramHandler
    {
        /// <summary>
        /// タイムプログラムのリストを作ります。
        /// </summary>
        /// <returns>
        /// タイムプログラムデータのシーケンス。
        /// タイムプログラムが空の場合は空のシーケンスを返却します。
        /// </returns>
        List<TimeProgramData> CreateTimeProgram(
            IUCKeyValue value,
            out EResourceResult result);

        /// <summary>
        /// タイムプログラムの詳細を作ります。
        /// </summary>
        IUCKeyIdentification CreateTimePropramDescription();

        /// <summary>
        /// 渡されたIDがタイムプログラムであるかどうかを判定するメソッドです。
        /// </summary>
        bool IsTimeProgramProperty(string id);

        /// <summary>
        /// タイムプログラムデータのコレクションからRCValueを作成します。
        /// </summary>
        IUCKeyValue GetTimeProgramValue(List<TimeProgramData> timeProgram);
    }

    /// <summary>
    /// モジュールが持つタイムプログラムの構造を判断しITimeProgramHandlerを
    /// 生成するIFです。
    /// </summary>
    public interface ITimeProgramHandlerBuilder
    {
        /// <summary>
        /// ポンプの時間プログラムハンドラを作ります。
        /// </summary>
        ITimeProgramHandler CreatePumpTimeProgramDataHandler(
            EnumComponentID id,
            EnumModulePort port);

        /// <summary>
        /// FLDの時間プログラムハンドラを作ります。
        /// </summary>
        ITimeProgramHandler CreateFldTimeProgramDataHandler(EnumModulePort port);

        /// <summary>
        /// UVDの時間プログラムハンドラを作ります。
        /// </summary>
        ITimeProgramHandler CreateUvdTimeProgramDataHandler(
            EnumUvdType model,
            EnumModulePort port);

        /// <summary>
        /// オーブンの時間プログラムハンドラを作ります。
        /// </summary>
        ITimeProgramHandler CreateOvenTimeProgramDataHandler(
            EnumOvenType model,
            EnumModulePort port,
            EnumOvenValveType valveLModel,
            EnumOvenValveType valveRModel);

        /// <summary>
        /// サンプラの時間プログラムハンドラを作ります。
        /// </summary>
        ITimeProgramHandler CreateSamplerTimeProgramDataHandler();

        /// <summary>
        /// SYSCONの時間プログラムハンドラを作ります。
        /// </summary>
        ITimeProgramHandler CreateSysconTimeProgramDataHandler(
            EnumSysconType model,
            bool pumpInstalled);

        /// <summary>
        /// SUBCONの時間プログラムハンドラを作ります。
        /// </summary>
        ITimeProgramHandler CreateSubconTimeProgramDataHandler(
            EnumModulePort port);
    }
}
