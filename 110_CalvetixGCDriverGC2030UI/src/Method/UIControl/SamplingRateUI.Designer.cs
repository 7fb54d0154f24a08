// Names this form's .resx after the form class (a .resx is named after the class in the X.Designer.cs beside it).
namespace Calvetix.GCDriver.GC2030UI.Method.UIControl
{
    partial class SamplingRateUI
    {
    }
}
