namespace Calvetix.GCGenericReport
{
    /// <summary>
    /// This is the report base class.
    /// </summary>
    public class ReportBase
    {
        /// <summary>
        /// The ID.
        /// </summary>
        protected string _id;

        /// <summary>
        /// Sets/gets the display name.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Sets/gets the ID.
        /// </summary>
        public string ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// The display name.
        /// </summary>
        protected string _name;

        /// <summary>
        /// The order.
        /// </summary>
        protected int _order;

        /// <summary>
        /// Creates the instance.
        /// </summary>
        public ReportBase()
        {
            // IDs and names start empty rather than null, so the formatters receive strings.
            _id = string.Empty;
            _name = string.Empty;
        }

        /// <summary>
        /// Creates the instance.
        /// </summary>
        /// <param name="id">ID.</param>
        /// <param name="name">Display name.</param>
        public ReportBase(string id, string name)
        {
            _id = id;
            _name = name;
        }

        /// <summary>
        /// Sets the order.
        /// </summary>
        /// <param name="order">Order.</param>
        public void SetOrder(int order)
        {
            // Order defaults to 0, so items that are never given an order keep the order in which
            // they were added.
            _order = order;
        }

        /// <summary>
        /// Gets the ID.
        /// </summary>
        /// <returns>ID.</returns>
        public string GetID()
        {
            return _id;
        }

        /// <summary>
        /// Gets the display name.
        /// </summary>
        /// <returns>Display name.</returns>
        public string GetName()
        {
            return _name;
        }
    }
}
