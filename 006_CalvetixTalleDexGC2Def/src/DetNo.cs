/*
 * Det1 to Det4 take values 1 to 4 implicitly, after None at 0.
 */
namespace Calvetix.TalleDex.GC2Def{
    public enum DetNo{
        None = 0,
        Det1,
        Det2,
		Det3,
		Det4
	}
}
