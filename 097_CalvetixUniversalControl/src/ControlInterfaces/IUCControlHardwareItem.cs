namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// Provides access to single hardware items of a device
    /// </summary>
    public interface IUCControlHardwareItem : IUCControlIFBase
    {
        /// <summary>
        /// Gets a hardware item as string
        /// </summary>
        void GetHardwareItem(string Identifier, out string HardwareItem);

        /// <summary>
        /// Gets a hardware item as integer
        /// </summary>
        void GetHardwareItemInt(string Identifier, out int HardwareItem);

        /// <summary>
        /// Gets a hardware item as double
        /// </summary>
        void GetHardwareItemDouble(string Identifier, out double HardwareItem);

        /// <summary>
        /// Sets a hardware item as string
        /// </summary>
        void SetHardwareItem(string Identifier, string HardwareItem);

        /// <summary>
        /// Sets a hardware item as integer
        /// </summary>
        void SetHardwareItemInt(string Identifier, int HardwareItem);

        /// <summary>
        /// Sets a hardware item as double
        /// </summary>
        void SetHardwareItemDouble(string Identifier, double HardwareItem);
    }
}
