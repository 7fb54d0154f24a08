/*
 * Identifies a channel by interface ID, trace number and signal type.
 */
namespace Calvetix.ChromeleonGCDriver.AbstructConfig
{
    public interface IChannelInfoID
    {
        UCIFUniqueID IfID { get; }
        int TraceNo { get; }
        SignalType SignalType { get; }
    }
}
