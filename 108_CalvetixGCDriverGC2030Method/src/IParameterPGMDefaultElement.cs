/*
 * Describes one program step as a hold time, a value and a rate, each exposed by ID, display name
 * and decimal places.
 */
namespace Calvetix.GCDriver.GC2030Method
{
    public interface IParameterPGMDefaultElement : GCKeyValueMetaData.IIDDataStruct
    {
        string GetHoldTimeID();
        string GetValueID();
        string GetRateID();
        string GetHoldTimeDisplayName();
        string GetValueDisplayName();
        string GetRateDisplayName();

        int GetHoldTimeDecimalPlaces();
        int GetValueDecimalPlaces();
        int GetRateDecimalPlaces();

        /// <summary>
        /// Returns a reset copy of the step. CreateChangedByOtherID instead builds a copy from a
        /// value that carries a different ID.
        /// </summary>
        IParameterPGMDefaultElementInit CreateClearedData();
        GCKeyValueMetaData.IIDData CreateChangedByOtherID(GCKeyValueMetaData.IValueAbstruct otherIDValue);
    }
}
