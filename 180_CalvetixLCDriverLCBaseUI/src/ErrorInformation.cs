/*
 * One entry of an error list: the object that reported it, the ID it is ordered by, and its
 * message, all freely settable.
 */
namespace Calvetix.LCDriver.LCBaseUI
{
    /// <summary>
    /// MethodUIBaseのエラー一覧の1件(送信元ID順に並ぶ)
    /// </summary>
    internal class ErrorInformation
    {
        public ErrorInformation(object sender, int id, string message)
        {
            Sender = sender;
            ID = id;
            Message = message;
        }

        public object Sender { get; set; }
        public int ID { get; set; }
        public string Message { get; set; }
    }
}
