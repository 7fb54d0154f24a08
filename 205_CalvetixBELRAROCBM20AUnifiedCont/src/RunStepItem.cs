/*
 * Holds one step identifier that is set through the constructor and only read afterwards.
 */
namespace Calvetix.BELRARO.CBM20A.UnifiedControl
{
    internal class RunStepItem
    {
        #region ==== mr[gp ϐ`====
        private EnumStepItemID _id;
        #endregion ==== mr[gp ϐ`====

        #region ====RXgN^====
        /// <summary>
        /// Leaves _id at the default value of EnumStepItemID.
        /// </summary>
        public RunStepItem()
        {
        }
        public RunStepItem(EnumStepItemID id)
        {
            _id = id;
        }
        #endregion ====RXgN^====

        #region ==== AN Zb T[o o[====
        public EnumStepItemID ID
        {
            get { return _id; }
        }
        #endregion ==== AN Zb T[o o[====
    }
}
