/*
 * Bit flags over a ushort: ColumnOven | INJ2 gives 3, meaning both, and None means neither.
 */
using System;
namespace Calvetix.TalleDex.GC2Def{
	[Flags]
	public enum CRGInst:ushort {
		None = 0,
		ColumnOven = 1, 
		INJ2 = 2
	}
}
