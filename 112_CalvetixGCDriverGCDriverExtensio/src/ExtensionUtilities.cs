using System;

using Calvetix.GCDriver.SupportedDevices;

namespace Calvetix.GCDriver.GCDriverExtension
{
    /// <summary>
    /// GUI拡張モジュールインタフェース
    /// </summary>
    public interface IExtension
    {
        /// <summary>
        /// DLL IDを取得する
        /// </summary>
        /// <returns>DLL ID</returns>
        EDllID GetID();

        /// <summary>
        /// デバイス名を取得する。
        /// </summary>
        /// <returns></returns>
        String GetName();
    }

    /// <summary>
    /// 読み書き専制モード
    /// </summary>
    public enum EReadWriteMode
    {
        /// <summary>
        /// 読み込み専制
        /// </summary>
        ReadOnly,

        /// <summary>
        /// 解析中読み込みのみ
        /// </summary>
        ReadonlyInRunnning,
    };
    /// <summary>
    /// 圧力単位系を表すenum
    /// </summary>
    public enum EExtPressureUnit
    {
        /// <summary>
        /// Kpa単位系
        /// </summary>
        Kpa,
        /// <summary>
        /// Bar単位系
        /// </summary>
        Bar,
        /// <summary>
        /// Psi単位系
        /// </summary>
        Psi,
    }
    
}
