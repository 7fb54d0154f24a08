/*
 * Exposes one injector's inject command and its Position and Volume values to Chromeleon as
 * symbols, and passes inject and missing-vial events back to the handler. The constructor builds
 * all symbols at once, but only when a handler is supplied; otherwise the symbol list stays empty
 * and IsThis and IsValid return false. Callers get the symbols through GetDDKCmdList. They should
 * check IsValid before calling NotifyInjected or NotifyMissingVial, since both use the logger and
 * handler without null checks.
 */
using System;
using System.Collections.Generic;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.AbstructConfig;

namespace Calvetix.ChromeleonGCDriver.CMDriverDevice
{
    public class CMInjectHandler
    {
        private String _logicalDeviceID = String.Empty;
        private String _ucInjectorTypeID = string.Empty;
        private UCIFUniqueID _ifID = null;
        private IInjectHandler _injectHandler = null;
        private LoggingAndSystemAudit _logger = null;

        /// <summary>
        /// Filled once in the constructor, in the order Inject, Position, Volume, and never changed
        /// afterwards.
        /// </summary>
        private List<ICMSymbol> _argProperties = new List<ICMSymbol>();

        public CMInjectHandler(UCIFUniqueID ifID, string logicalDeviceID, string ucInjectorTypeID, IInjectHandler injectHandler, LoggingAndSystemAudit logger)
        {
            _ifID = ifID;
            _logicalDeviceID = logicalDeviceID;
            _ucInjectorTypeID = ucInjectorTypeID;
            _logger = logger;

            _injectHandler = injectHandler;

            // With no handler there is nothing to bind, so the object registers no symbols.
            if (_injectHandler != null)
            {
                // The inject command gets a preflight action keyed by the injector type ID.
                CMPropertyId injectID = new CMPropertyId(_ifID, _logicalDeviceID, true, false, true, "Inject", string.Empty);
                SystemCommand injectCommand = new SystemCommand(injectID, _injectHandler.InjectCommand, new InjectPreflightAction(_ucInjectorTypeID, logger));
                _argProperties.Add(injectCommand);

                CMPropertyId positionID = new CMPropertyId(_ifID, _logicalDeviceID, false, false, false, "Position", string.Empty);
                PositionVolumePreflightAction positionPreAction = new PositionVolumePreflightAction(Messages.ERROR_InjectPositonNotAllowed, _logger);
                // Position and Volume are made writable before they are wrapped. Each gets a DDK
                // value-update action and a preflight action that reports its own error message.
                _injectHandler.PositionProperty.Writeable = true;
                CMProperty<IIntProperty> position = new CMProperty<IIntProperty>(positionID, _injectHandler.PositionProperty);
                position.SetOnSetAction(new DDKValueUpdateAction(), positionPreAction);
                _argProperties.Add(position);

                CMPropertyId volumeID = new CMPropertyId(_ifID, _logicalDeviceID, false, false, false, "Volume", string.Empty);
                PositionVolumePreflightAction volumePreAction = new PositionVolumePreflightAction(Messages.ERROR_InjectVolumeNotAllowed, _logger);
                _injectHandler.VolumeProperty.Writeable = true;
                CMProperty<IDoubleProperty> volume = new CMProperty<IDoubleProperty>(volumeID, _injectHandler.VolumeProperty);
                volume.SetOnSetAction(new DDKValueUpdateAction(), volumePreAction);
                _argProperties.Add(volume);
            }
        }

        /// <summary>
        /// Returns true only when a handler exists and the type IDs match exactly, so a
        /// handler-less instance never claims any injector type.
        /// </summary>
        public bool IsThis(String ucInjectorTypeID)
        {
            return (_injectHandler != null) && (_ucInjectorTypeID == ucInjectorTypeID);
        }

        /// <summary>
        /// Checks that the handler and logger are both set, which NotifyInjected and
        /// NotifyMissingVial depend on.
        /// </summary>
        public bool IsValid()
        {
            return (_injectHandler != null) && (_logger != null);
        }

        /// <summary>
        /// Logs a millisecond timestamp, then forwards the inject response to the handler.
        /// </summary>
        public void NotifyInjected()
        {
            _logger.Trace("Called NotifyInjectResponse. " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff"));

            _injectHandler.NotifyInjectResponse();
        }

        public List<ICMSymbol> GetDDKCmdList()
        {
            // Returns a new list each time, so callers can change the result without changing the
            // registered symbols.
            List< ICMSymbol> propertyList = new List<ICMSymbol>();
            propertyList.AddRange(_argProperties);
            return propertyList;
        }

        public void NotifyMissingVial(String errorMessage)
        {
            _logger.Trace("Called NotifyMissingVial.");
            _injectHandler.NotifyMissingVial(errorMessage);
        }
    }
}
