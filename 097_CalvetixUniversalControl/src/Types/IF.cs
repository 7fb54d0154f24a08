/*
 * Sample location types and recoverable error reactions. A location pairs a device address with a
 * container address, and each of these is an empty base with linear, row-column or index forms. A
 * formatter turns a location into a string and parses a string back, using device formatting info,
 * and consumers receive the formatter through a setter. Error behaviors map an ID to a
 * configurable reaction.
 */
namespace Calvetix.UniversalControl.Types
{
    #region SMPデータ定義
    
    public interface IUCSampleContainerDesciption
    {
        string ContainerID { get;}
    }

    public interface IUCCartesianSampleContainerDesciption : IUCSampleContainerDesciption
    {
        double Rotation { get; }
        bool RotationSpecified { get; }
    }

    /// <summary>
    /// Has no members, so address data is read only through a derived form such as the linear or
    /// row-column address.
    /// </summary>
    public interface IUCSampleContainerAddress
    {
    }

    public interface IUCLinearSampleContainerAddress : IUCSampleContainerAddress
    {
        uint SampleAddress { get;}
    }

    public interface IUCRowColumnSampleContainerAddress : IUCSampleContainerAddress
    {
        uint Row {get;}
        uint Column {get;}
    }

    public interface IUCSampleContainerDeviceAddress
    {
    }

    public interface IUCSampleContainerDeviceAddressIndexIDMapping : IUCSampleContainerDeviceAddress
    {
        uint Index { get;}
    }

    public interface IUCSampleLocationIdentifier
    {
        IUCSampleContainerDeviceAddress SampleContainerDeviceAddress { get;}
        IUCSampleContainerAddress SampleContainerAddress { get;}
    }

    public interface IUCSampleContainerDeviceFormattingInfo
    {
    }

    /// <summary>
    /// One entry of the table in IUCSampleContainerIndex2IDFormattingInfo, pairing a location ID
    /// string with a numeric index.
    /// </summary>
    public interface IUCLocationID2IndexMapping
    {
        string LocationID { get;}
        uint Index { get;} 
    }

    public interface IUCSampleContainerIndex2IDFormattingInfo : IUCSampleContainerDeviceFormattingInfo
    {
        IUCLocationID2IndexMapping[] LocationID2IndexMapping { get;} 
    }


    public interface IUCSampleContainerLocationFormatter
    {
        /// <summary>
        /// Format and Parse convert in opposite directions between a location and its string, and
        /// both take the device formatting info.
        /// </summary>
        string Format(IUCSampleLocationIdentifier address, IUCSampleContainerDeviceFormattingInfo sampleContainerDeviceFormattingInfo);
        IUCSampleLocationIdentifier Parse(string addressString, IUCSampleContainerDeviceFormattingInfo sampleContainerDeviceFormattingInfo);
    }

    public interface IUCSampleLocationFormattingConsumer
    {
        void SetSampleContainerLocationFormatter(IUCSampleContainerLocationFormatter formatter);
    }

    #endregion

    #region Recoverable Error

    public enum ConfigurableErrorReaction
    {
        Abort = 0,
        Skip = 1,
        Continue = 2,
        Pause = 3,
        Stop = 4
    }

    /// <summary>
    /// Unlike ConfigurableErrorReaction, this set has Retry and no Continue or Pause. Stop is 3
    /// here but 4 there, so the two enums cannot be cast into each other by value.
    /// </summary>
    public enum InteractiveErrorReaction
    {
        Abort = 0,
        Skip = 1,
        Retry = 2,
        Stop = 3
    }

    public interface IUCRecoverableErrorBehavior
    {
        string ID { get; }
        ConfigurableErrorReaction Reaction { get; }
    }

    #endregion
}
