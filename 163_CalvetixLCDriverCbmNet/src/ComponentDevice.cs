namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// Information of CBM components
    /// </summary>
    public class ComponentDevice
    {
        private string _name;
        private LcnfSt _devCnf;
        private int _ch;
        private bool _useFlag;
        private string _unitID;

        /// <summary>
        /// Name of the device.
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Configuration information of the device.
        /// </summary>
        public LcnfSt DevCnf
        {
            get { return _devCnf; }
        }

        /// <summary>
        /// Main component model ID.
        /// </summary>
        public int ID
        {
            get
            {
                // 0 stands for no configuration, so callers cannot tell this apart from a
                // configuration whose StID is 0.
                if (_devCnf != null)
                {
                    return _devCnf.StID;
                }
                return 0;
            }
        }

        /// <summary>
        /// Port number.
        /// </summary>
        public int CH
        {
            get { return _ch; }
        }

        /// <summary>
        /// Flag that indicated the device has been disabled (false) or enabled (true) by the software.
        /// </summary>
        public bool UseFlag
        {
            get { return _useFlag; }
            set { _useFlag = value; }
        }

        /// <summary>
        /// The identifier of CBM.
        /// <para>(EX) CBM_00, CBM_01</para>
        /// </summary>
        public string UnitID
        {
            get { return _unitID; }
            set { _unitID = value; }
        }

        /// <summary>
        /// The status of device.
        /// <para>True: active.</para>
        /// <para>False: inactive.</para>
        /// </summary>
        public bool IsOnline
        {
            get
            {
                // Online needs both a configuration from the hardware and the software enable
                // flag; setting UseFlag alone does not bring a device online.
                if (_devCnf != null && UseFlag)
                {
                    return true;
                }
                return false;
            }
        }

        /// <param name="name">Name of the device.</param>
        public ComponentDevice(string name)
        {
            _name = name;
            _devCnf = null;
            // -1 marks no channel assigned; ClearCnf restores it.
            _ch = -1;
            _useFlag = false;
            _unitID = string.Empty;
        }

        /// <summary>
        /// Set the configuration information of the device.
        /// </summary>
        /// <param name="cnf">Configuration information of the device</param>
        /// <param name="ch">Number of device channel.</param>
        internal void SetCnf(LcnfSt cnf, int ch)
        {
            // The channel is assigned together with the configuration so ID and CH always come
            // from the same assignment.
            _devCnf = cnf; 
            _ch = ch; 
        }

        /// <summary>
        /// Set a nulls to the configuration information of the device.
        /// </summary>
        internal void ClearCnf()
        {
            _devCnf = null;
            _ch = -1;
        }
    }
}
