using System;
using System.Linq;
using System.Collections.Generic;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;


namespace Calvetix.LCDriver.DataHelper
{
	/// <summary>
	/// 『IUCCProperty』コントロールで実装しているインターフェイスのうちの、
	/// 『IUCKeyValueCollection』を模したオブジェクトのStructです。
	/// </summary>
	internal class UCProperty_Struct : IUCKeyValueCollection, ICloneable
	{
		/// <summary>
		/// プロパティ名 もしくはIDを取得または設定します。
		/// </summary>
		public string ID
		{
			get{ return _id; }
			set{ _id = value; }
		}
		private string _id;

		/// <summary>
		/// Stays null until the first Set or an Entries assignment, so the Entries getter returns
		/// null for an untouched instance rather than an empty array.
		/// </summary>
		private List<IUCKeyValue> _entries;
		private List<IUCKeyIdentification> _entryDescs;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="entryDescs"></param>
		public UCProperty_Struct(IUCKeyIdentification[] entryDescs)
		{
			// Copies the identifier array into a new list, so later changes to the caller's array
			// do not widen or narrow what Set accepts; a null array throws here.
			_entryDescs = entryDescs.ToList();
		}
		/// <summary>
		/// プロパティに指定された <see cref="IUCKeyValue" /> を設定します。
		/// <para>プロパティ内に同じ ID を保持する<see cref="IUCKeyValue" /> が存在する場合は
		/// そのオブジェクトを指定された値で上書きします。それ以外の ID の場合は末尾に追加します。</para>
		/// </summary>
		/// <param name="entry">追加する <see cref="IUCKeyValue" /> オブジェクトを指定します。</param>
		/// <exception cref="System.ArgumentException">entryパラメータにnull、もしくはプロパティ定義に存在しないIDを
		/// 入力された場合はエラー</exception>
		public void Set(IUCKeyValue entry)
		{
			// Check throws on a null entry itself; it returns false only when the entry's ID
			// matches no identifier given to the constructor.
			if(this.Check(entry) == false)
				throw ExceptionHelper.CreateArgumentException();

			if(_entries == null)
			{
				_entries = new List<IUCKeyValue>();
			}
			bool isCommited = false;

			//ID完全一致となるKeyValueの検索
			for(int i = 0; i < _entries.Count; i++)
			{
				// IDs compare with ordinal string equality, so case differences count as different
				// IDs and end up appended as separate entries.
				if(_entries[i].ID == entry.ID)
				{
					//見つかったら置き換え
					_entries[i] = entry;
					isCommited = true;
					break;
				}
			}
			if(isCommited == false)
			{
				_entries.Add(entry);
			}
		}

		private bool Check(IUCKeyValue entry)
		{
			if(entry == null)
				throw ExceptionHelper.CreateArgumentException();

			bool isDefined = false;

			foreach (IUCKeyIdentification entryDesc in _entryDescs)
			{
				if(entryDesc.ID == entry.ID)
				{
					isDefined = true;
					break;
				}
			}
			return isDefined;
		}

		/// <summary>
		/// プロパティに指定された <see cref="IUCKeyValue" /> を追加します。
		/// <para>プロパティ内に同じ ID を保持する<see cref="IUCKeyValue" /> が存在する場合は
		/// そのオブジェクトを指定された値で上書きします。それ以外の ID の場合は末尾に追加します。</para>
		/// </summary>
		/// <param name="entry">追加する <see cref="IUCKeyValue" /> オブジェクトを指定します。</param>
		/// <exception cref="System.ArgumentException">プロパティ定義に存在しないIDを
		/// entryに入力された場合はエラー</exception>
		public void Add(IUCKeyValue entry)
		{
			this.Set(entry);
		}

		/// <summary>
		/// このStructでは削除できないので、エラーを返します。
		/// </summary>
		/// <param name="ID">削除したい <see cref="IUCKeyValue" /> の ID を指定します。</param>
		/// <exception cref="System.InvalidOperationException"></exception>
		public void RemoveID(string ID)
		{
			throw ExceptionHelper.CreateInvalidOperationException();
		}

		/// <summary>
		/// IDで指定した<see cref="IUCKeyValue" /> を、新たにデフォルト値をもったデータで生成し、
		/// 設定したあと、それを返します。
		/// </summary>
		/// <param name="ID"></param>
		/// <exception cref="System.ArgumentException">プロパティ定義に存在しないIDを
		/// 入力された場合はエラー</exception>
		public IUCKeyValue AddNewEntry(string ID)
		{
			IUCKeyIdentificationDefault ikd= null;
			foreach (IUCKeyIdentification desc in _entryDescs)
			{
				if (desc.ID == ID)
				{
					// If the matching identifier does not implement IUCKeyIdentificationDefault,
					// ikd stays null and the same ArgumentException is thrown as for an unknown
					// ID.
					ikd = desc as IUCKeyIdentificationDefault;
					break;
				}
			}
			if (ikd == null)
			{
				throw ExceptionHelper.CreateArgumentException();
			}
			var ret = ikd.CreateDefaultValue();
			// Set replaces any existing entry with the same ID, so calling this twice leaves one
			// entry holding the fresh default value.
			this.Set(ret);
		
			return ret;
		}

		/// <summary>
		/// プロパティ内の <see cref="IUCKeyValue" /> を全て削除します。
		/// </summary>
		public void Clear()
		{
			if (this._entries != null)
			{
				_entries.Clear();
			}
		}

		/// <summary>
		/// プロパティ内に持つ <see cref="IUCKeyValue" /> のプロパティを配列で取得または設定します。
		/// </summary>
		public IUCKeyValue[] Entries
		{
			get
			{
				if(_entries != null)
					return _entries.ToArray();
				else
					return null;
			}
			set
			{
				// Assigning null empties the list but keeps it allocated, so the getter afterwards
				// returns an empty array, not null.
				if(value == null)
				{
					if(this._entries != null)
						_entries.Clear();
				}
				else
				{
					if(this._entries == null)
					{
						this._entries =  new List<IUCKeyValue>();
					}
					this._entries.Clear();

					// Each item goes through Set, so an unknown ID throws partway through and
					// leaves the entries set so far; repeated IDs collapse, so {A, B, A} stores
					// the second A in the first slot.
					for(int i = 0; i < value.Length; i++)
						Set(value[i]);
				}
			}
		}

		/// <summary>
		/// 少なくとも、このStructに登録必須なので、エラーを返します。
		/// </summary>
		/// <param name="entryIndex"></param>
		/// <param name="entry"></param>
		/// <exception cref="System.InvalidOperationException"></exception>
		public void InsertAt(int entryIndex, IUCKeyValue entry)
		{
			throw ExceptionHelper.CreateInvalidOperationException();
		}

		/// <summary>
		/// 少なくとも、このStructに登録必須なので、エラーを返します。
		/// </summary>
		/// <param name="entryIndex"></param>
		/// <param name="ID"></param>
		/// <exception cref="System.InvalidOperationException"></exception>
		public IUCKeyValue InsertNewEntry(int entryIndex, string ID)
		{
			throw ExceptionHelper.CreateInvalidOperationException();
		}

		/// <summary>
		/// 少なくとも、このStructに登録必須なので、エラーを返します。
		/// </summary>
		/// <param name="entryIndex"></param>
		/// <exception cref="System.InvalidOperationException"></exception>
		public void RemoveAt(int entryIndex)
		{
			throw ExceptionHelper.CreateInvalidOperationException();
		}

		/// <summary>
		///  オブジェクトのディープ コピーを作成します。
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			UCProperty_Struct ret = new UCProperty_Struct(this._entryDescs.ToArray());
			List<IUCKeyValue> copyEntries = null;

			if(this._entries != null)
			{
				copyEntries = new List<IUCKeyValue>();
				// Entries that do not implement ICloneable are silently left out of the copy
				// rather than shared with the original.
				foreach (IUCKeyValue entry in this._entries)
				{
					var cloneableEntry = entry as ICloneable;
					if (cloneableEntry != null)
					{
						copyEntries.Add((IUCKeyValue)cloneableEntry.Clone());
					}
				}
			}
			ret._id = this._id;
			// Assigned directly instead of through Set, so the copy skips ID validation and keeps
			// null when the source had never been filled.
			ret._entries = copyEntries;
			return ret;
		}
	}

}
