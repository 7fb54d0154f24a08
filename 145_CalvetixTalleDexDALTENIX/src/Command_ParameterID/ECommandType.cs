/*
 * Two-value command kind enum: GetSet is 0, Monit is 1.
 */
namespace Calvetix.TalleDex.DALTENIX.Command_ParameterID
{
    //上位->装置
    public enum ECommandType
    {
        GetSet,
        Monit
    }

}
