namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Auto clean system OnWay.
    /// </summary>
    public enum SysOnWay : int
    {
        /// <summary>
        /// No detector while heating at clean wait start, OFF at the end.
        /// </summary>
        DetOn_CleanOff = 0,
        /// <summary>
        /// No detector while heating at clean wait start, ON(acquire parameters) at the end.
        /// </summary>
        DetOn_CleanWithAcqParam = 1,
        /// <summary>
        /// No detector while heating at clean wait start, ON(clean parameters) at the end.
        /// </summary>
        DetOn_CleanWithClnParam = 2,
        /// <summary>
        /// OFF while heating at clean wait start, OFF at the end.
        /// </summary>
        DetOff_CleanOff = 3,
        /// <summary>
        /// OFF while heating at clean wait start, ON(acquire parameters) at the end.
        /// </summary>
        DetOff_CleanWithAcqParam = 4,
        /// <summary>
        /// OFF while heating at clean wait start, ON(clean parameters) at the end.
        /// </summary>
        DetOff_CleanWithClnParam = 5
    }
}
