/*
 * Holds the identity of one virtual module (device ID, component type, type ID, name, short name,
 * ROM version, serial number) and derives its module table number from the component type. The
 * shorter constructors chain into the full one and fill omitted strings with empty strings.
 * UpdateCbmConfigData copies the descriptive strings into a caller's config record. UpdateEnvPar
 * and UpdateAuxEnv return their input untouched, so subclasses such as SystemControllerData can
 * override them to adjust module parameters.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.CBM20A.CommonUI;
using System;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data
{
    /// <summary>
    /// 仮想機AutoConfigurationデータ情報
    /// </summary>
    public class VirtualAutoConfigDataBase : IVirtualAutoConfigData
    {
        /// <summary>
        /// デバイスID
        /// </summary>
        public Int32 DeviceID { get; private set; }

        /// <summary>
        /// モジュールタイプ
        /// </summary>
        public EnumVirtualComponent Type { get; private set; }

        /// <summary>
        /// モジュールのタイプID
        /// </summary>
        /// <remarks>SystemController, Pumpでモジュールを識別することに使用</remarks>
        public int TypeID { get; set; }

        /// <summary>
        /// モジュール名
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// モジュールのROMバージョン
        /// </summary>
        public string ROMVersion { get; set; }

        /// <summary>
        /// モジュールのシリアル番号
        /// </summary>
        public string SerialNo { get; set; }

        /// <summary>
        /// モジュールのShortName
        /// </summary>
        public string ShortName { get; private set; }

        /// <summary>
        /// モジュールテーブルのModule番号を算出する
        /// </summary>
        /// <remarks>
        /// 特定のモジュールタイプ以外デフォルト処理
        /// </remarks>
        /// <returns>モジュールテーブルのModule番号</returns>
        public Int32 ModuleID
        {
            get
            {
                // Several component types share a number: UVD, FLD and RID all yield 5, and Syscon
                // and RackChanger yield 1. No type maps to 7, and PDA yields 8.
                switch (Type)
                {
                    case EnumVirtualComponent.Pump:
                        return 2;
                    case EnumVirtualComponent.Sampler:
                        return 3;
                    case EnumVirtualComponent.Oven:
                        return 4;
                    case EnumVirtualComponent.UVD:
                    case EnumVirtualComponent.FLD:
                    case EnumVirtualComponent.RID:
                        return 5;
                    case EnumVirtualComponent.Subcon:
                        return 6;
                    case EnumVirtualComponent.PDA:
                        return 8;
                    case EnumVirtualComponent.Syscon:
                    case EnumVirtualComponent.RackChanger:
                        // ModuleControllerなので
                    default:
                        // The default branch also catches integers cast to EnumVirtualComponent
                        // outside the declared values, so they map to 1 instead of throwing.
                        return 1;
                }
            }
        }

        /// <summary>
        /// モジュール情報クラスの生成
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        /// <param name="type">モジュールタイプ</param>
        /// <param name="typeID">モジュールのタイプID</param>
        /// <param name="name">モジュール名</param>
        /// <param name="shortName">モジュールShortName</param>
        /// <param name="romVersion">モジュールROMバージョン</param>
        /// <param name="serialNumber">モジュールシリアル番号</param>
        public VirtualAutoConfigDataBase(int deviceID, EnumVirtualComponent type,int typeID, string name, string shortName, string romVersion, string serialNumber)
        {
            // Values are stored as passed, with no null or range checks. ROMVersion, SerialNo and
            // TypeID stay writable afterwards; the other properties can only be set inside this
            // class.
            DeviceID = deviceID;
            Name = name;
            ROMVersion = romVersion;
            SerialNo = serialNumber;
            Type = type;
            TypeID = typeID;
            ShortName = shortName;
        }

        /// <summary>
        /// モジュール情報クラスの生成
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        /// <param name="type">モジュールタイプ</param>
        /// <param name="typeID">モジュールのタイプID</param>
        /// <param name="name">モジュール名</param>
        public VirtualAutoConfigDataBase(int deviceID, EnumVirtualComponent type, int typeID, string name)
            : this(deviceID, type, typeID, name, "", "", "")
        {
        }

        /// <summary>
        /// モジュール情報クラスの生成
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        /// <param name="type">モジュールタイプ</param>
        /// <param name="typeID">モジュールのタイプID</param>
        /// <param name="name">モジュール名</param>
        /// <param name="shortName">モジュールShortName</param>
        public VirtualAutoConfigDataBase(int deviceID, EnumVirtualComponent type, int typeID, string name, string shortName)
            : this(deviceID, type, typeID, name, shortName, "", "")
        {
        }

        /// <summary>
        /// 設定情報の更新を行う
        /// </summary>
        /// <param name="moduleData">モジュール情報</param>
        public virtual void UpdateCbmConfigData(ref CbmConfigData moduleData)
        {
            // Only these four members are written; DeviceID, TypeID and any other members of
            // moduleData keep what they had. Because moduleData is passed by ref, the assignments
            // reach the caller's variable even if CbmConfigData is a value type.
            moduleData.Name = Name;
            moduleData.RomVersion = ROMVersion;
            moduleData.SerialNo = SerialNo;
            moduleData.ShortName = ShortName;
        }

        /// <summary>
        /// Pass-through hook that returns the same array; SystemControllerData overrides it and
        /// calls this version before decoding.
        /// </summary>
        public virtual byte[] UpdateEnvPar(byte[] buffer)
        {
            // 特定の条件でのみ行うので、ここでは内容は未定義    
            return buffer;
        }

        /// <summary>
        /// Returns the same array it received; overriding types can supply an adjusted parameter
        /// set.
        /// </summary>
        public virtual CbmParamData[] UpdateAuxEnv(CbmParamData[] cbmParamData)
        {
            // 特定の条件でのみ行うので、ここでは内容は未定義
            return cbmParamData;
        }
    }
}
