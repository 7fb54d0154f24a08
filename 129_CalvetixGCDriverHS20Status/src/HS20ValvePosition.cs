/*
 * Mirrors the positions of five HS20 valves as enumerated data fields. Two of them use the
 * SixValvePosition enum and three use SVPosition. The constructor creates the fields through
 * Initialize, and UpdateByStatus copies the five positions out of an HS20Status value into them.
 * Each field is tied to one member of that value.
 */
using Calvetix.GCGenericData;
using Calvetix.GCDriver.HS20Definitions;

namespace Calvetix.GCDriver.HS20Status
{
    /// <summary>
    /// HS20ValvePosition
    /// </summary>
    public class HS20ValvePosition : StructDataBase<HS20ValvePosition>
    {
        #region Constants

        /// <summary>
        /// DATA_ID
        /// </summary>
        public static readonly string DATA_ID = "HS20ValvePosition";

        #endregion // Constants

        #region Constructors

        /// <summary>
        /// HS20ValvePosition
        /// </summary>
        public HS20ValvePosition()
            : base(HS20ValvePosition.DATA_ID, StatusResource.HS20ValvePosition, true, false)
        {
            // The five EnumData properties are null until Initialize has created them, so
            // UpdateByStatus depends on the constructor having run it.
            Initialize();
        }

        #endregion // Constructors

        #region Properties

        /// <summary>
        /// SixValveV1Position
        /// </summary>
        public EnumData SixValveV1Position { get; private set; }
        
        /// <summary>
        /// SixValveV2Position
        /// </summary>
        public EnumData SixValveV2Position { get; private set; }

        /// <summary>
        /// VentValveSV1Position
        /// </summary>
        public EnumData VentValveSV1Position { get; private set; }

        /// <summary>
        /// PressureValveSV2Position
        /// </summary>
        public EnumData PressureValveSV2Position { get; private set; }

        /// <summary>
        /// PurgeValveSV3Position
        /// </summary>
        public EnumData PurgeValveSV3Position { get; private set; }

        #endregion // Properties

        #region Initialization

        /// <summary>
        /// Initialize
        /// </summary>
        private void Initialize()
        {
            // The three SV fields share this one provider, which reads display text from
            // StatusResource. V1 and V2 each get their own SixValvePositionResourceProvider built
            // with their valve type, so their text is chosen per valve.
            IEnumResourceProvider p = new DefaultEnumResourceProvider(StatusResource.ResourceManager);
            // The enum type given here must match the generic argument that UpdateByStatus passes
            // for this field, which is SixValvePosition for V1 and V2.
            SixValveV1Position = new EnumData(
                "SixValveV1Position",
                StatusResource.SixValveV1Position,
                typeof(SixValvePosition),
                new SixValvePositionResourceProvider(SixValvePositionResourceProvider.ValveTypes.V1),
                true,
                true);
            SixValveV2Position = new EnumData(
                "SixValveV2Position",
                StatusResource.SixValveV2Position,
                typeof(SixValvePosition),
                new SixValvePositionResourceProvider(SixValvePositionResourceProvider.ValveTypes.V2),
                true,
                true);
            // The SV fields are created with SVPosition, which matches the Update<SVPosition>
            // calls in UpdateByStatus.
            VentValveSV1Position = new EnumData(
                "VentValveSV1Position",
                StatusResource.VentValveSV1Position,
                typeof(SVPosition),
                p,
                true,
                true);
            PressureValveSV2Position = new EnumData(
                "PressureValveSV2Position",
                StatusResource.PressureValveSV2Position,
                typeof(SVPosition),
                p,
                true,
                true);
            PurgeValveSV3Position = new EnumData(
                "PurgeValveSV3Position",
                StatusResource.PurgeValveSV3Position,
                typeof(SVPosition),
                p,
                true,
                true);
        }

        #endregion // Initialization

        #region Methods

        /// <summary>
        /// UpdateByStatus
        /// </summary>
        public void UpdateByStatus(HS20Definitions.HS20Status status)
        {
            // Each field reads only its own member of status, so the five updates do not depend on
            // one another and their order does not matter.
            SixValveV1Position.Update<SixValvePosition>(status.V1Position);
            SixValveV2Position.Update<SixValvePosition>(status.V2Position);
            // SV1, SV2 and SV3 map to the vent, pressure and purge fields respectively. Swapping
            // members here would show one valve's position under another valve's label.
            VentValveSV1Position.Update<SVPosition>(status.SV1Position);
            PressureValveSV2Position.Update<SVPosition>(status.SV2Position);
            PurgeValveSV3Position.Update<SVPosition>(status.SV3Position);
        }

        #endregion // Methods
    }
}
