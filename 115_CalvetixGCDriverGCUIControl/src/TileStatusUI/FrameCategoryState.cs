namespace Calvetix.GCDriver.GCUIControl.TileStatusUI
{
    /// <summary>
    /// The category shown in the fourth tile and the three categories offered by the small status
    /// labels. Choosing a label swaps its category with the current one.
    /// </summary>
    public class FrameCategoryState
    {
        private readonly ModulesCategory _current;
        private readonly ModulesCategory[] _mins;

        public FrameCategoryState()
            : this(new ModulesCategory(), new ModulesCategory(), new ModulesCategory(), new ModulesCategory())
        {
        }

        public FrameCategoryState(ModulesCategory current, ModulesCategory min1, ModulesCategory min2, ModulesCategory min3)
        {
            _current = current;
            _mins = new ModulesCategory[] { min1, min2, min3 };
        }

        public ModulesCategory CurrentCategory { get { return _current; } }
        public ModulesCategory MinStatus1Category { get { return _mins[0]; } }
        public ModulesCategory MinStatus2Category { get { return _mins[1]; } }
        public ModulesCategory MinStatus3Category { get { return _mins[2]; } }

        // A label is shown only for a category with an internal value.
        public bool HasMinStatus1 { get { return _mins[0].IsValid(); } }
        public bool HasMinStatus2 { get { return _mins[1].IsValid(); } }
        public bool HasMinStatus3 { get { return _mins[2].IsValid(); } }

        public FrameCategoryState CreateMin1ToCurrent() { return CreateSwapped(0); }
        public FrameCategoryState CreateMin2ToCurrent() { return CreateSwapped(1); }
        public FrameCategoryState CreateMin3ToCurrent() { return CreateSwapped(2); }

        private FrameCategoryState CreateSwapped(int index)
        {
            // An empty label has nothing to show, so the state stays as it is.
            if (!_mins[index].IsValid())
            {
                return this;
            }
            ModulesCategory[] mins = (ModulesCategory[])_mins.Clone();
            mins[index] = _current;
            return new FrameCategoryState(_mins[index], mins[0], mins[1], mins[2]);
        }
    }
}
