/*
 * Three lettered ports for each of slots 1 to 6, valued as (slot − 1) × 3 + letter index + 1 with
 * A as index 0, so Port2B is 3 + 1 + 1 = 5 and Port6C is 18.
 */
namespace Calvetix.TalleDex.GC2Def{ //[MKM] 仮想ポート
	public enum FlowIFVirtualPort {
		None = 0,
		Port1A = 1,
		Port1B = 2,
		Port1C = 3,
		Port2A = 4,
		Port2B = 5,
		Port2C = 6,
		Port3A = 7,
		Port3B = 8,
		Port3C = 9,
		Port4A = 10,
		Port4B = 11,
		Port4C = 12,
		Port5A = 13,
		Port5B = 14,
		Port5C = 15,
		Port6A = 16,
		Port6B = 17,
		Port6C = 18
	}
}
