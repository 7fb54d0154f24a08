/*
 * Base for generic items identified by ID, name, English name and description, with a flag for
 * check-style display. Values are fixed at construction through the protected constructor, so only
 * subclasses create items. Enabled is recomputed on every read by calling OnValidate, which
 * returns true unless a subclass overrides it. Subclasses call NotifyChanged to raise the Changed
 * event for listeners.
 */
using System.Diagnostics.CodeAnalysis;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    public class UCGenericItem : IUCGenericItem
    {
        #region Data Members

        protected readonly string _description;
        protected readonly string _id;
        protected readonly string _name;
        protected readonly string _enName;
        protected readonly bool _isCheckStyle;

        #endregion

        #region Constructor, Destructor

        protected UCGenericItem(string id, string name, string enName, string description, bool isCheckStyle)
        {
            _id            = id;
            _name          = name;
            _enName        = enName;
            _description   = description;
            _isCheckStyle  = isCheckStyle;
        }

        #endregion

        #region Properties

        public string Description
        {
            get { return _description; }
        }

        public bool Enabled
        {
            // Not cached: each read reflects the current result of OnValidate.
            get { return OnValidate(); }
        }

        protected virtual bool OnValidate()
        {
            return true;
        }

        public string ID
        {
            get { return _id; }
        }

        public bool IsCheckStyleItem
        {
            get { return _isCheckStyle; }
        }

        public string Name
        {
            get { return _name; }
        }

        public string EnglishName
        {
            get { return _enName; }
        }

        #endregion

        #region IUCGenericItemObjectChangedEvent

        public event ObjectChangedEventHandler Changed;

        void FireObjectChanged()
        {
            // Raised only when a handler is attached, so no null delegate is invoked when nothing
            // subscribes.
            if (Changed != null)
                Changed();
        }

        /// <summary>
        /// UCへの値の変更通知を行う
        /// </summary>
        protected void NotifyChanged()
        {
            FireObjectChanged ();
        }

        #endregion
    }
}
