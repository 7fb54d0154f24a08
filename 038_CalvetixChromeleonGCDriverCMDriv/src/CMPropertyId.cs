/*
 * Identifies one driver symbol by its control interface, logical device, DDK key and parent key,
 * by flags for time, ramp and method use, and by an optional signal ID. Factories read the keys
 * back through GetDDKKey to decide where the DDK property is created and whether it is a standard
 * one. IsSystemReserved maps the key onto a StandardPropertyID. AreSame gives value equality over
 * all of these fields, and CreateLogIDString builds the name used for the property in logs.
 */
using System;
using System.Linq;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    public class CMPropertyId
    {
        //----------------------------- メンバー変数 ---------------------------------- //
        private  UCIFUniqueID _ifID;
        private readonly bool _isTime;
        private readonly bool _isRamp;
        private readonly bool _isMethod;
        /// <summary>
        /// Null means the identifier is not a signal; IsSignal tests exactly that, while SignalID
        /// reports null as an empty string.
        /// </summary>
        private readonly string _signalID;
        private readonly string _logicalDeviceID = string.Empty;
        private readonly string _ddkKey = string.Empty;
        private readonly string _ddkParentKey = string.Empty;


        //----------------------------- コンストラクタ ---------------------------------- //
        public CMPropertyId(UCIFUniqueID ifID, string logicalDevcieID, bool isTime, bool isRamp, bool isMethod, string ddkKey, string ddkParentkey)
        {
            _ifID = ifID;
            _logicalDeviceID = logicalDevcieID;
            _isTime = isTime;
            _isRamp = isRamp;
            _isMethod = isMethod;
            _ddkKey = ddkKey;
            _ddkParentKey = ddkParentkey;
            // Set to null here so that the signal overload below, which chains to this
            // constructor, can overwrite it afterwards.
            _signalID = null;
        }
        public CMPropertyId(UCIFUniqueID ifID, string logicalDevcieID, string signalID ,bool isTime, bool isRamp, bool isMethod, string ddkKey, string ddkParentkey)
            : this ( ifID , logicalDevcieID,  isTime, isRamp, isMethod,  ddkKey, ddkParentkey )
        {
            _signalID = signalID;
        }

        //----------------------------- メンバー関数 ---------------------------------- //
        //同一かどうかを判断
        public bool AreSame(CMPropertyId other)
        {
            // Every field must match. For the signal ID, two nulls match and null never matches a
            // non-null value, so a signal ID and a non-signal ID differ even when all their keys
            // agree.
            return _ifID.AreSame (other._ifID )
                && _logicalDeviceID == other._logicalDeviceID
                && _isTime == other._isTime 
                && _isRamp == other._isRamp
                && _isMethod == other._isMethod
                && _ddkKey == other._ddkKey
                && _ddkParentKey == other._ddkParentKey
                && ( ( ( _signalID == null ) && ( other._signalID == null ) ) 
                              ||  (( _signalID != null ) && (other._signalID != null ) 
                              && _signalID ==  other._signalID )
                              );
        }
        /// <summary>
        /// 制御対象のIF情報
        /// </summary>
        public UCIFUniqueID UCIfID
        {
            get
            {
                return _ifID;
            }
        }
        
        // 各値を返す
        public string LogicalDeviceID
        {
            get { return _logicalDeviceID; }
        }
        public bool IsSignal()
        {
            return (_signalID != null);
        }
        public string SignalID
        {
            get {  return _signalID ?? string.Empty; }
        }
        //ドライバー立ち上げ時に指定したキー情報を返す
        public void GetDDKKey ( out string key , out string parentKey,out string logicalDeviceID)
        {
            key = _ddkKey ;
            parentKey = _ddkParentKey;
            logicalDeviceID = _logicalDeviceID;
        }
        public bool IsDDKRampStep ()
        {
            return _isRamp;
        }

        //Method用のプロパティかどうかを返す
        public bool IsMethodStep()
        {
            return _isMethod;
        }
        public bool IsTime()
        {
            return _isTime;
        }

        //DDK用に予約してあるかどうかを返す。予約されている場合、ここで値が取得できる
        public bool IsSystemReserved(out Dionex.Chromeleon.Symbols.StandardPropertyID stdID)
        {
            // Linear, case-sensitive comparison of the DDK key with each enum member name; the
            // first match wins.
            foreach (StandardPropertyID spId in Enum.GetValues(typeof(StandardPropertyID)).OfType<StandardPropertyID>())
            {
                if (_ddkKey == spId.ToString())
                {
                    stdID = spId;
                    return true;
                }
            }
            // On a miss the out parameter must still be assigned, so callers should use stdID only
            // when the method returns true.
            stdID = (StandardPropertyID)50;
            return false;
        }

        public string CreateLogIDString()
        {
            // For example, device "GC1", parent key "Oven" and key "Temp" give "GC1-Oven.Temp"; an
            // empty parent key gives "GC1-.Temp".
            return string.Format("{0}-{1}.{2}", this._logicalDeviceID, this._ddkParentKey, this._ddkKey);
        }
    }
}
