/*
 * Declares the contracts for the NCBMNET driver layer: a low-level communication controller, a
 * command layer and an internal remote-file interface. The controller is opened with device
 * settings and moves raw packets by write, read or combined put-get, under an explicit lock. The
 * command layer gets, monitors, sets or executes named codes and transfers instrument files. The
 * remote-file interface adds open, seek and directory operations. Every operation reports its
 * outcome as a CRError value rather than by exception.
 */
using System;
using Calvetix.Driver.CommunicationInterfaces;
using System.Runtime.InteropServices;
using System.Collections.Generic;   // for List<T>

namespace Calvetix.GCDriver.NCBMNET
{
    #region Interfaces


    /// <summary>
    /// ComVisible(false) keeps this interface hidden from COM clients even when the assembly itself
    /// is exposed to COM.
    /// </summary>
    [ComVisible(false)]
    public interface ICDeviceNET
    {
        //通信コントローラAPI

        /// <summary>
        /// 最大パケットサイズ
        /// </summary>
        uint MaxPacketSize { get; }

        bool IsOpened();
        
        ///  通信コントローラをオープンします。
        /// <param name="ideviceNET">通信条件情報</param>
        CRError Open(IDeviceNET ideviceNET, IDeviceSettings settings);

        /// <summary>
        /// 通信コントローラをクローズする
        /// </summary>
        CRError Close();

        /// <summary>
        /// 通信コントローラへパケット送信/受信要求を行う
        /// </summary>
        /// <params name="txBuf">送信データが格納されたバッファ</params>
        /// <params name="txLen">送信データが格納されたバッファのサイズ</params>
        /// <params name="rxBuf">受信データを格納するバッファ</params>
        /// <params name="rxLen">RxBuf のサイズ(Byte 単位）</params>
        /// <params name="actual">受信した実データ長</params>
        CRError PutGet(byte[] txBuf, uint txLen, ref byte[] rxBuf, uint rxLen, out uint actual);

        /// <summary>
        /// 通信コントローラへパケット送信要求を行う
        /// </summary>
        /// <params name="txBuf">送信データが格納されたバッファ</params>
        /// <params name="txLen">送信データが格納されたバッファのサイズ</params>
        /// <params name="written">送信した実データ長</params>
        CRError Write(byte[] txBuf, uint txLen, out uint written);


        /// <summary>
        /// 通信コントローラへパケット受信要求を行う
        /// 
        /// </summary>
        /// <params name="rxBuf">受信データを格納するバッファ</params>
        /// <params name="rxLen">RxBuf のサイズ(Byte 単位）</params>
        /// <params name="actual">受信した実データ長</params>
        CRError Read(ref byte[] rxBuf, uint rxLen, out uint actual);


        /// <summary>
        /// 通信をロックする
        /// </summary>
        void Lock();

        /// <summary>
        /// 通信をアンロックする
        /// </summary>
        void Unlock();
    }


    public interface ICRComm
    {
        /// <summary>
        /// The generic Get, Monit and Set take the value type from the caller. GetVarType reports
        /// whether a code carries a string, integer or normal value.
        /// </summary>
        CRError Get<T>(string code, out T value);
        CRError Monit<T>(string code, out T value);
        CRError Set<T>(string code, T value);
        CRError Exec(string code);

        CommandValueType GetVarType(string code);

        /// <summary>
        /// Reads into a caller-supplied buffer bounded by maxReadSize and reports the bytes
        /// received in actual. The overload below hands the data back through an out array instead.
        /// </summary>
        CRError Read(string filename, ref byte[] buffer, uint maxReadSize, out uint actual);
        CRError Read(string filename, out byte[] data);
        CRError Write(string filename, byte[] buffer, uint writeSize, out uint written);
    }

    /// <summary>
    /// Has no access modifier, so this interface is internal to its assembly. Its Open takes a
    /// FileAccessMode together with a raw mode byte.
    /// </summary>
    interface IRemoteFileNET
    {
        CRError Open(string fileName, FileAccessMode accessmode, byte mode);
        CRError Close();

        CRError Read(ref byte[] buffer, uint maxReadSize, out uint actual);
        CRError Write(ref byte[] buffer, uint writeSize, out uint actual);

        CRError Seek(byte mode, uint pt, out uint ret);
        CRError Delete(string fileName);
        CRError Rename(string srcFileName, string destFileName);
        CRError Mkdir(string pathName);
    }

    #endregion
    
    #region structs


    public enum CommandValueType
    {
        Normal = 0,
        String = 1,
        Integer = 2
    }

    /// <summary>
    /// Each byte value is the ASCII code of the member's letter: 0x47 is 'G', 0x4D is 'M' and 0x4B
    /// is 'K'.
    /// </summary>
    public enum CommandMode : byte{
        G = 0x47,
        M = 0x4D,
        K = 0x4B
    };
    #endregion
    
}
