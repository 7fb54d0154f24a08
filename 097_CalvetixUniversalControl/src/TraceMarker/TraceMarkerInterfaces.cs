/*
 * Markers placed at a time on trace data, an annotated kind that adds text, and monitor trace info
 * extended with an array of markers.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.UniversalControl.TraceMarker
{
    public interface IUCTraceDataMarker
    {
        double Time { get; }
    }

    public interface IUCAnnotationTraceDataMarker : IUCTraceDataMarker
    {
        string Text { get; }
    }

    public interface IUCMonitorTraceDataInfoMarker : IUCMonitorTraceDataInfo
    {
        IUCTraceDataMarker[] MonitorTraceDataMarker {get;}
    }
}
