/*
 * Implements IUCInjectorDescription as settable properties; the copy constructor copies ID and
 * Name and creates a new UCInjectorDescriptionIcon from the source icon, or leaves Icon null when
 * the source has none.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{
    public class UCInjectorDescription : IUCInjectorDescription
    {
        #region IUCInjectorDescription メンバ

        public string ID
        {
            get;
            set;
        }

        public IUCInjectorDescriptionIcon Icon
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }
        #endregion

        public UCInjectorDescription()
        { }

        /// <summary>
        /// A null source throws when its ID is read.
        /// </summary>
        public UCInjectorDescription(IUCInjectorDescription srcCommand)
        {
            this.ID = srcCommand.ID;
            this.Name = srcCommand.Name;
            this.Icon = (srcCommand.Icon == null) ? null : new UCInjectorDescriptionIcon(srcCommand.Icon);
        }
    }
}
