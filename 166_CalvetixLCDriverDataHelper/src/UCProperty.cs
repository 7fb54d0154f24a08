using System.Collections.Generic;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
	/// <summary>
	/// int値のプロパティです。
	/// </summary>
	class UCProperty_Int : IUCKeyValueInt, System.ICloneable
	{
		#region フィールド
		/// <summary>
		/// プロパティID
		/// </summary>
		string _id;

		/// <summary>
		/// int値
		/// </summary>
		int _value;
		#endregion

		#region プロパティ
		/// <summary>
		/// int値を取得・設定する。
		/// </summary>
		public int Value
		{
			get
			{
				return this._value;
			}
			set
			{
				this._value = value;
			}
		}

		/// <summary>
		/// IUCKeyValueの実装。
		/// <see cref="IUCKeyValue.ID"/>
		/// </summary>
		public string ID
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}
		#endregion

		#region メソッド
		/// <summary>
		/// IUCKeyValueの実装。
		/// <see cref="IUCKeyValue.Clone"/>
		/// </summary>
		/// <returns>ディープコピーされたオブジェクト</returns>
		public object Clone()
		{
			// The object initializer can set private fields because it runs inside the same class;
			// the value is copied and the ID is shared as the same string reference.
			return new UCProperty_Int()
			{
				_id = this._id,
				_value = this._value
			};
		}
		#endregion
	}

	/// <summary>
	/// double値のプロパティです。
	/// </summary>
	class UCProperty_Double : IUCKeyValueDouble, System.ICloneable
	{
		#region フィールド
		/// <summary>
		/// プロパティID
		/// </summary>
		string _id;

		/// <summary>
		/// double値
		/// </summary>
		double _value;
		#endregion

		#region プロパティ
		/// <summary>
		/// double値を取得・設定する。
		/// </summary>
		public double Value
		{
			get
			{
				return this._value;
			}
			set
			{
				this._value = value;
			}
		}

		/// <summary>
		/// IUCKeyValueの実装。
		/// <see cref="IUCKeyValue.ID"/>
		/// </summary>
		public string ID
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}
		#endregion

		#region メソッド
		/// <summary>
		/// IUCKeyValueの実装。
		/// <see cref="IUCKeyValue.Clone"/>
		/// </summary>
		/// <returns>ディープコピーされたオブジェクト</returns>
		public object Clone()
		{
			return new UCProperty_Double()
			{
				_id = this._id,
				_value = this._value
			};
		}
		#endregion
	}

	/// <summary>
	/// bool値のプロパティです。
	/// </summary>
	class UCProperty_Bool : IUCKeyValueBool, System.ICloneable
	{
		#region フィールド
		/// <summary>
		/// プロパティID
		/// </summary>
		string _id;

		/// <summary>
		/// bool値
		/// </summary>
		bool _value;
		#endregion

		#region プロパティ
		/// <summary>
		/// bool値を取得・設定する。
		/// </summary>
		public bool Value
		{
			get
			{
				return this._value;
			}
			set
			{
				this._value = value;
			}
		}

		/// <summary>
		/// IUCKeyValueの実装。
		/// <see cref="IUCKeyValue.ID"/>
		/// </summary>
		public string ID
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}
		#endregion

		#region メソッド
		/// <summary>
		/// IUCKeyValueの実装。
		/// <see cref="IUCKeyValue.Clone"/>
		/// </summary>
		/// <returns>ディープコピーされたオブジェクト</returns>
		public object Clone()
		{
			return new UCProperty_Bool()
			{
				_id = this._id,
				_value = this._value
			};
		}
		#endregion
	}

	/// <summary>
	/// string値のプロパティです。
	/// </summary>
	class UCProperty_String : IUCKeyValueString, System.ICloneable
	{
		#region フィールド
		/// <summary>
		/// プロパティID
		/// </summary>
		string _id;

		/// <summary>
		/// string値
		/// </summary>
		string _value;
		#endregion

		#region プロパティ
		/// <summary>
		/// string値を取得・設定する。
		/// </summary>
		public string Value
		{
			get
			{
				return this._value;
			}
			set
			{
				this._value = value;
			}
		}

		/// <summary>
		/// IUCKeyValueの実装。
		/// <see cref="IUCKeyValue.ID"/>
		/// </summary>
		public string ID
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}
		#endregion

		#region メソッド
		/// <summary>
		/// IUCKeyValueの実装。
		/// <see cref="IUCKeyValue.Clone"/>
		/// </summary>
		/// <returns>ディープコピーされたオブジェクト</returns>
		public object Clone()
		{
			return new UCProperty_String()
			{
				_id = this._id,
				_value = this._value
			};
		}
		#endregion
	}

	/// <summary>
	/// 汎用のエントリ集合値のプロパティです。
	/// </summary>
	class UCProperty_Collection : IUCKeyValueCollection, System.ICloneable
	{
		#region フィールド
		/// <summary>
		/// プロパティID
		/// </summary>
		string _id;

		/// <summary>
		/// エントリリスト
		/// </summary>
		List<IUCKeyValue> _entries;
		#endregion

		/// <summary>
		/// エントリを新規に追加する
		/// </summary>
		/// <param name="entry"><see cref="IUCKeyValueCollection.Add"/></param>
		public void Add(IUCKeyValue entry)
		{
			// The list is created lazily, so a new collection holds no list until the first
			// insert.
			if (this._entries == null)
			{
				this._entries = new List<IUCKeyValue>();
			}

			this._entries.Add(entry);
		}

		/// <summary>
		/// 新規エントリの追加
		/// </summary>
		/// <param name="ID">新規に追加するエントリのID</param>
		/// <returns>新規追加エントリのインスタンス</returns>
		public IUCKeyValue AddNewEntry(string ID)
		{
			throw ExceptionHelper.CreateNotImplementedException(true);
		}

		/// <summary>
		/// エントリの全削除
		/// </summary>
		public void Clear()
		{
			if (this._entries != null)
			{
				this._entries.Clear();
			}
		}

		/// <summary>
		/// 要素となるエントリ群
		/// </summary>
		public IUCKeyValue[] Entries
		{
			get
			{
				// Entries is null until something is added, unlike UCProperty_List, which always
				// returns an array.
				if (this._entries != null)
				{
					return this._entries.ToArray();
				}
				else
				{
					return null;
				}
			}

			set
			{
				throw ExceptionHelper.CreateNotImplementedException(true);
			}
		}

		/// <summary>
		/// 交差項目コレクションに対し、指定したIDのエントリを挿入する。
		/// 挿入先のインデクスは先頭が0。
		/// </summary>
		/// <param name="entryIndex">挿入するインデックス</param>
		/// <param name="entry">挿入するエントリ</param>
		public void InsertAt(int entryIndex, IUCKeyValue entry)
		{
			if (this._entries == null)
			{
				this._entries = new List<IUCKeyValue>();
			}

			this._entries.Insert(entryIndex, entry);
		}

		/// <summary>
		/// 交差項目コレクションに対し、指定したIDの新規エントリを挿入する。
		/// 挿入先のインデクスは先頭が0。
		/// </summary>
		/// <param name="entryIndex">挿入するインデックス</param>
		/// <param name="ID">新規に挿入するエントリのID</param>
		/// <returns>新規追加したエントリ。挿入に失敗した場合にはnullを返す。</returns>
		public IUCKeyValue InsertNewEntry(int entryIndex, string ID)
		{
			throw ExceptionHelper.CreateNotImplementedException(true);
		}

		/// <summary>
		/// 交差項目コレクションに対し、指定したIDのエントリを削除する。
		/// 削除先のインデクスは先頭が0。
		/// </summary>
		/// <param name="entryIndex">指定するインデックス</param>
		public void RemoveAt(int entryIndex)
		{
			if (this._entries != null)
			{
				// With no list yet, RemoveAt does nothing instead of throwing for an out-of-range
				// index.
				this._entries.RemoveAt(entryIndex);
			}
		}

		/// <summary>
		/// 交差項目コレクションに対し、指定したIDのエントリを削除する。
		/// </summary>
		/// <param name="ID">削除するエントリのID</param>
		public void RemoveID(string ID)
		{
			throw ExceptionHelper.CreateNotImplementedException(true);
		}


		#region プロパティ
		/// <summary>
		/// IUCKeyValueの実装。
		/// <see cref="IUCKeyValue.ID"/>
		/// </summary>
		public string ID
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}
		#endregion

		#region メソッド
		/// <summary>
		/// IUCKeyValueの実装。
		/// <see cref="IUCKeyValue.Clone"/>
		/// </summary>
		/// <returns>ディープコピーされたオブジェクト</returns>
		public object Clone()
		{
			UCProperty_Collection result = new UCProperty_Collection();

			List<IUCKeyValue> entries = null;
			if (this._entries != null)
			{
				entries = new List<IUCKeyValue>();
				foreach (var entry in this._entries)
				{
					// Entries that do not implement ICloneable are dropped from the copy, so the
					// clone can hold fewer entries than the original.
					var cloneable = entry as System.ICloneable;
					if (cloneable != null)
					{
						// IUCKeyValue を継承するものはクローン可能だが、念のため IUCClone ではなくて ICloneable にキャスト
						entries.Add((IUCKeyValue)cloneable.Clone());
					}
				}
			}

			result._id = this._id;
			// An original with no list gives a clone with no list, so Entries stays null on both.
			result._entries = entries;

			return result;
		}
		#endregion
	}

	/// <summary>
	/// 独自の定義でのエントリ集合値のプロパティです。
	/// </summary>
	class UCProperty_List : IUCKeyValueCollection, System.ICloneable
	{
		#region フィールド
		/// <summary>
		/// プロパティID
		/// </summary>
		string _id;

		/// <summary>
		/// エントリリスト
		/// </summary>
		List<IUCKeyValue> _entries;

		/// <summary>
		/// 要素となるエントリの記述
		/// </summary>
		IUCKeyIdentification _entryDesc;
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="entryDesc">エントリの記述</param>
		public UCProperty_List(IUCKeyIdentification entryDesc)
		{
			// Only descriptions that can create default values are accepted, since AddNewEntry and
			// InsertNewEntry cast to IUCKeyIdentificationDefault.
			if (entryDesc is IUCKeyIdentificationDefault == false)
			{
				throw ExceptionHelper.CreateArgumentException(true);
			}

			this._entryDesc = entryDesc;
		}

		/// <summary>
		/// エントリを新規に追加する
		/// </summary>
		/// <param name="entry"><see cref="IUCKeyValueCollection.Add"/></param>
		public void Add(IUCKeyValue entry)
		{
			// Every entry must carry the ID of the entry description; this rule holds for Add,
			// InsertAt and the Entries setter alike.
			if ((entry == null) || (entry.ID != this._entryDesc.ID))
			{
				throw ExceptionHelper.CreateArgumentException(true);
			}

			if (this._entries == null)
			{
				this._entries = new List<IUCKeyValue>();
			}

			this._entries.Add(entry);
		}

		/// <summary>
		/// 新規エントリの追加
		/// </summary>
		/// <param name="ID">新規に追加するエントリのID</param>
		/// <returns>新規追加エントリのインスタンス</returns>
		public IUCKeyValue AddNewEntry(string ID)
		{
			if (ID != this._entryDesc.ID)
			{
				throw ExceptionHelper.CreateArgumentException(true);
			}

			IUCKeyValue newValue = ((IUCKeyIdentificationDefault)this._entryDesc).CreateDefaultValue();

			if (this._entries == null)
			{
				this._entries = new List<IUCKeyValue>();
			}

			this._entries.Add(newValue);

			return newValue;
		}

		/// <summary>
		/// エントリの全削除
		/// </summary>
		public void Clear()
		{
			if (this._entries != null)
			{
				this._entries.Clear();
			}
		}

		/// <summary>
		/// 要素となるエントリ群
		/// </summary>
		public IUCKeyValue[] Entries
		{
			get
			{
				if (this._entries == null)
				{
					// The getter creates the list when it is missing, so reading Entries never
					// returns null.
					this._entries = new List<IUCKeyValue>();
				}

				return this._entries.ToArray();
			}

			set
			{
				// Assigning null clears the entries instead of throwing.
				if (value == null)
				{
					if (this._entries != null)
					{
						this._entries.Clear();
					}
				}
				else
				{
					// IDの確認
					for (int i = 0; i < value.Length; ++i)
					{
						if ((value[i] == null) || (value[i].ID != this._entryDesc.ID))
						{
							throw ExceptionHelper.CreateArgumentException(true);
						}
					}

					if (this._entries == null)
					{
						this._entries = new List<IUCKeyValue>();
					}

					this._entries.Clear();
					for (int i = 0; i < value.Length; ++i)
					{
						this._entries.Add(value[i]);
					}
				}
			}
		}

		/// <summary>
		/// 交差項目コレクションに対し、指定したIDのエントリを挿入する。
		/// 挿入先のインデクスは先頭が0。
		/// </summary>
		/// <param name="entryIndex">挿入するインデックス</param>
		/// <param name="entry">挿入するエントリ</param>
		public void InsertAt(int entryIndex, IUCKeyValue entry)
		{
			if ((entry == null) || (entry.ID != this._entryDesc.ID))
			{
				throw ExceptionHelper.CreateArgumentException(true);
			}

			if (this._entries == null)
			{
				this._entries = new List<IUCKeyValue>();
			}

			this._entries.Insert(entryIndex, entry);
		}

		/// <summary>
		/// 交差項目コレクションに対し、指定したIDの新規エントリを挿入する。
		/// 挿入先のインデクスは先頭が0。
		/// </summary>
		/// <param name="entryIndex">挿入するインデックス</param>
		/// <param name="ID">新規に挿入するエントリのID</param>
		/// <returns>新規追加したエントリ。挿入に失敗した場合にはnullを返す。</returns>
		public IUCKeyValue InsertNewEntry(int entryIndex, string ID)
		{
			if (ID != this._entryDesc.ID)
			{
				throw ExceptionHelper.CreateArgumentException(true);
			}

			IUCKeyValue newValue = ((IUCKeyIdentificationDefault)this._entryDesc).CreateDefaultValue();

			this.InsertAt(entryIndex, newValue);

			return newValue;
		}

		/// <summary>
		/// 交差項目コレクションに対し、指定したIDのエントリを削除する。
		/// 削除先のインデクスは先頭が0。
		/// </summary>
		/// <param name="entryIndex">指定するインデックス</param>
		public void RemoveAt(int entryIndex)
		{
			if (this._entries != null)
			{
				this._entries.RemoveAt(entryIndex);
			}
		}

		/// <summary>
		/// 交差項目コレクションに対し、指定したIDのエントリを削除する。
		/// </summary>
		/// <param name="ID">削除するエントリのID</param>
		public void RemoveID(string ID)
		{
			throw ExceptionHelper.CreateInvalidOperationException(true);
		}


		#region プロパティ
		/// <summary>
		/// IUCKeyValueの実装。
		/// <see cref="IUCKeyValue.ID"/>
		/// </summary>
		public string ID
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}
		#endregion

		#region メソッド
		/// <summary>
		/// IUCKeyValueの実装。
		/// <see cref="IUCKeyValue.Clone"/>
		/// </summary>
		/// <returns>ディープコピーされたオブジェクト</returns>
		public object Clone()
		{
			// The clone shares the same entry description instance and copies only the entries.
			UCProperty_List result = new UCProperty_List(this._entryDesc);

			List<IUCKeyValue> entries = null;
			if (this._entries != null)
			{
				entries = new List<IUCKeyValue>();
				foreach (var entry in this._entries)
				{
					var cloneable = entry as System.ICloneable;
					if (cloneable != null)
					{
						// IUCKeyValue を継承するものはクローン可能だが、念のため IUCClone ではなくて ICloneable にキャスト
						entries.Add((IUCKeyValue)cloneable.Clone());
					}
				}
			}

			result._id = this._id;
			result._entries = entries;

			return result;
		}
		#endregion
	}
}
