/*
 * Slots 1 to 8 match their values; slots 7 and 8 carry Manual in their names.
 */
namespace Calvetix.TalleDex.GC2Def{
	public enum FlowIFSlotNoExternal {
		None = 0,
		SLOT1 = 1,
		SLOT2 = 2,
		SLOT3 = 3,
		SLOT4 = 4,
		SLOT5 = 5,
		SLOT6 = 6,
		SLOT7Manual = 7,
		SLOT8Manual = 8
	}
}
