/*
 * Carries the outcome of a method conversion: a success flag, the produced method XML, the overlap
 * mode, a log message and the property values that could not be converted. All fields are set once
 * in the constructor and only read afterwards. The unconverted values are copied both in and out,
 * so callers cannot change the stored list.
 */
using System.Collections.Generic;

using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
    //==================================================================
    /// <summary>
    /// method変換の戻り値
    /// </summary>
    public class MethodXMLResult
    {
        private EMethodOverlap _overlapMode;
        private bool _isOK;
        /// <summary>
        /// These empty defaults are overwritten by the constructor, so passing null leaves
        /// MethodXML or the message null.
        /// </summary>
        private string _methodXML = string.Empty;
        private List<IPropertyValueInternal> _notConverted = new List<IPropertyValueInternal>();
        private string _logMessage = string.Empty;

        //------------------------------------------------------------------
        public MethodXMLResult(bool isOK, string methodXML, EMethodOverlap overlapMode, string messages, List<IPropertyValueInternal> notConverted)
        {
            _isOK = isOK;
            _logMessage = messages;
            _methodXML = methodXML;
            _overlapMode = overlapMode;
            // AddRange throws if notConverted is null, so even a result with nothing unconverted
            // must pass an empty list.
            _notConverted.AddRange(notConverted);
        }

        //------------------------------------------------------------------
        public string MethodXML
        {
            get { return _methodXML; }
        }

        //------------------------------------------------------------------
        public EMethodOverlap MethodOverlap
        {
            get { return _overlapMode; }
        }

        //------------------------------------------------------------------
        public bool IsSuccessed()
        {
            return _isOK;
        }

        //------------------------------------------------------------------
        public void WriteMessageTo(DriverLogger logger)
        {
            // An empty message writes no log entry at all; otherwise it is logged at Message
            // level.
            if (!string.IsNullOrEmpty(_logMessage))
                logger.LogMessage(EAuditLevel.Message, _logMessage);
        }

        //------------------------------------------------------------------
        /// <summary>
        /// 利用に失敗したプロパティを返す。
        /// </summary>
        /// <returns></returns>
        public List<IPropertyValueInternal> GetNoUsed()
        { 
            // Returns a fresh list on each call. The value objects inside are shared, not cloned.
            List<IPropertyValueInternal> copy = new List<IPropertyValueInternal>();
            copy.AddRange(_notConverted);
            return copy;
        }
    }
}
