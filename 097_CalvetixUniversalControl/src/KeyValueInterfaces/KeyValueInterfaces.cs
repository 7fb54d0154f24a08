namespace Calvetix.UniversalControl.KeyValueInterfaces
{
	/// <summary>
	///   This interface defines the key value.</summary>
	public interface IUCKeyValue
	{
		/// <value>
		///   Gets/sets the identifier.</value>
		string ID
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the key value bool.</summary>
	public interface IUCKeyValueBool : IUCKeyValue
	{
		/// <value>
		///   Gets/sets the value.</value>
		bool Value
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the key value collection.</summary>
	public interface IUCKeyValueCollection : IUCKeyValue
	{
		/// <value>
		///   Gets/sets the entries.</value>
		IUCKeyValue[] Entries
		{
			get;
			set;
		}

		/// <summary>
		///   Removes all entries</summary>
		void Clear();

		/// <summary>
		///   Adds an entry.</summary>
		/// <param name="entry">
		///   The entry to add.</param>
		void Add(IUCKeyValue entry);

		/// <summary>
		///   Inserts as specific entry by an IUCKeyValue.</summary>
		/// <param name="entryIndex">
		///   Zero-based index of the entry.</param>
		/// <param name="entry">
		///   The entry.</param>
		void InsertAt(int entryIndex, IUCKeyValue entry);

		/// <summary>
		///   Removes the specific entry by its index.</summary>
		/// <param name="entryIndex">
		///  Zero-based index of the entry.</param>
		void RemoveAt(int entryIndex);

		/// <summary>
		///  Removes the IUCKeyValue with the matching ID manually with a For loop.</summary>
		/// <param name="ID">
		///  The identifier.</param>
		void RemoveID(string ID);

		/// <summary>
		///   Adds a new specific entry by its ID.</summary>
		/// <param name="ID">
		///   The identifier.</param>
		/// <returns>
		///   Returns an IUCKeyValue.</returns>
		IUCKeyValue AddNewEntry(string ID);

		/// <summary>
		///   Inserts a specific entry by an index parameter.</summary>
		/// <param name="entryIndex">
		///   Zero-based index of the entry.</param>
		/// <param name="ID">
		///   The identifier.</param>
		/// <returns>
		///   Returns an IUCKeyValue.</returns>
		IUCKeyValue InsertNewEntry(int entryIndex, string ID);
	}
	/// <summary>
	///   This interface defines the key value double interface.</summary>
	public interface IUCKeyValueDouble : IUCKeyValue
	{
		/// <value>
		///   Gets/sets the value.</value>
		double Value
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the key value int interface.</summary>
	public interface IUCKeyValueInt : IUCKeyValue
	{
		/// <value>
		///   Gets/sets the value.</value>
		int Value
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the key value string interface.</summary>
	public interface IUCKeyValueString : IUCKeyValue
	{
		/// <value>
		///   Gets/sets the value.</value>
		string Value
		{
			get;
			set;
		}
	}
}
