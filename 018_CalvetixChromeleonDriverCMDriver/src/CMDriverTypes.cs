using System;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonDriver.Infrastructure;

namespace Calvetix.ChromeleonDriver.CMDriver
{
    /// <summary>
    /// 機器制御クラスが持っているべきインターフェース
    /// </summary>
    public interface ICMDevice
    {
        string Name { get; }

        /// <summary>
        /// The DDK device object for this driver device.
        /// </summary>
        IDevice AsIDevice();

        bool Connect();

        void Disconnect();

        void Exit();
    }

    /// <summary>
    /// A device that shares its logger with its helpers.
    /// </summary>
    public interface ICMDeviceLoggingService
    {
        DriverLogger Logger { get; }
    }

    /// <summary>
    /// Chromeleonの機器プロパティの概念的インタフェイス
    /// </summary>
    public interface ICMProperty
    {
        PropertyType PropertyType { get; }

        string DDKKey { get; }

        string Name { get; }

        string RCKey { get; }

        ISymbol Symbol { get; }
    }

    /// <summary>
    /// A DDK command; it is listed and handled among the device's properties.
    /// </summary>
    public interface ICMCommand : ICMProperty
    {
    }

    public interface ICommandAction
    {
        /// <summary>
        /// Runs when the DDK command fires.
        /// </summary>
        void Execute(CommandEventArgs args);
    }

    public interface IPreflightCommandAction
    {
        /// <summary>
        /// Runs during preflight for a command.
        /// </summary>
        void Execute(CommandEventArgs args);
    }

    public interface ISetPropertyAction
    {
        /// <summary>
        /// Runs when the DDK property is set (or preflighted).
        /// </summary>
        void Execute(SetPropertyEventArgs args);
    }

    public enum PropertyCategory
    {
        None,
        Config,
        Method,
        Status,
        Action,
        SystemCheck,
        Other
    }

    [Flags]
    public enum PropertyOption
    {
        None = 0x00,
        IsInvalid = 0x01,
        NeedsMonitoring = 0x02,
        IsSystemCehckProperty = 0x04,
        Executable = 0x08
    }

    // Sequence state
    public enum SequenceState
    {
        None,
        Scheduled,
        PreSequence,
        Executing,
        PostSequence,
        Complete
    }
}
