namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// ラインNo
    /// </summary>
    public enum LineNo
    {
        /// <summary>ラインNo.1</summary>
        Line1 = 1,
        /// <summary>ラインNo.2</summary>
        Line2 = 2
    }
}
