/*
 * Holds a fixed-schema set of key values: the descriptors given at construction decide which IDs
 * are accepted, and each ID holds at most one entry. Set is the single write path, and Add,
 * AddNewEntry and the Entries setter all go through it. So every stored entry passes the ID check
 * and replaces any earlier entry with the same ID. The entry list is created lazily, so Entries
 * returns null until something is written. Positional insert, positional removal and removal by ID
 * throw, and Clone copies entries that can clone themselves.
 */
using System;
using System.Collections.Generic;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using System.Linq;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// クライアントの入出力変数をRapidControlで使用するコンテナ情報。
    /// </summary>
    /// <remarks>
    /// Rapidコントロールの入出力変数はインジケータ未登録の状態で設定しても
    /// リモートクライアントには反映されない現象があるため、これら情報を
    /// RCContainerに格納し、インジケータ登録後（登録済み場合は即座に）に一括して
    /// 最新の状態をリモートクライアントに反映する手法を導入するための
    /// 格納構造の実装である。
    /// </remarks>
    class RCProperty_Struct : IUCKeyValueCollection, IUCKeyValue, ICloneable
    {
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="entryDescs">格納するRapidControlのタグインスタンスの配列</param>
        public RCProperty_Struct(IUCKeyIdentification[] entryDescs)
        {
            _entryDescs = new List<IUCKeyIdentification>(entryDescs);
        }
        #endregion

        #region IUCKeyValueCollection Interface

        /// <summary>
        /// 入力変数を仕込む
        /// ない場合は新規に追加
        /// </summary>
        /// <param name="entry"></param>
        public void Set(IUCKeyValue entry)
        {
            // Check throws for a null entry and returns false for an ID not among the descriptors,
            // so either case ends in an exception and no entry outside the schema is ever stored.
            if (!Check(entry))
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }
            //コンテナが設定されておらず、１からのコンテナの場合の対応
            if (_entries == null)
            {
                _entries = new List<IUCKeyValue>();
            }
            bool isOver = false;
            // Linear search by ID: with descriptors a and b and a already stored, setting a new a
            // replaces it at its index while setting b appends, so order follows first insertion.
            for (int i = 0; i < _entries.Count; i++) {
                if (_entries[i].ID == entry.ID)
                {
                    _entries[i] = entry;
                    isOver = true;
                    break;
                }
            }
            if (!isOver)
            {
                _entries.Add(entry);
            }
        }

        private bool Check(IUCKeyValue entry)
        {
            if (entry == null)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }
            bool findFlag = false;
            foreach (IUCKeyIdentification desc in _entryDescs)
            {
                if (desc.ID == entry.ID)
                {
                    findFlag = true;
                    break;
                }
            }
            return findFlag;
        }

        /// <summary>
        /// A second Add with the same ID overwrites the stored entry rather than adding a
        /// duplicate.
        /// </summary>
        public void Add(IUCKeyValue entry)
        {
            Set(entry);
        }

        public IUCKeyValue AddNewEntry(string ID)
        {
            IUCKeyIdentificationDefault entryDesc = null;
            foreach (IUCKeyIdentification desc in _entryDescs)
            {
                if (desc.ID == ID)
                {
                    // Only a descriptor that also implements IUCKeyIdentificationDefault can
                    // supply a default value; a matching ID whose descriptor lacks it is treated
                    // like an unknown ID and throws.
                    entryDesc = desc as IUCKeyIdentificationDefault;
                    break;
                }
            }
            if (entryDesc == null)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }
            // The new value is stored through Set, and the same instance is returned so the caller
            // can fill it in.
            IUCKeyValue entry = entryDesc.CreateDefaultValue();
            Set(entry);
            return entry;
        }

        /// <summary>
        /// 保存されている入力変数を削除
        /// </summary>
        public void Clear()
        {
            // Clearing keeps the list object, so Entries then returns an empty array rather than
            // null.
            if(_entries!=null)
            _entries.Clear();
        }

        /// <summary>
        /// 入力変数エントリを取る
        /// </summary>
        public IUCKeyValue[] Entries
        {
            get {
                if (_entries != null)
                {
                    // ToArray gives a snapshot array; editing it does not change the stored list,
                    // though its elements are the same objects.
                    return _entries.ToArray();
                }
                else
                    return null;
            }
            set {
                // Assigning null empties an existing list but does not reset it to null.
                if (value == null)
                {
                    if (_entries != null)
                    {
                        _entries.Clear();
                    }
                }
                else {
                    if (_entries == null)
                        _entries = new List<IUCKeyValue>();
                    // Each value goes through Set, so an unknown ID throws partway with earlier
                    // items already stored, and repeated IDs collapse to the last one.
                    _entries.Clear();
                    for (int j = 0; j < value.Length; j++)
                    {
                        this.Set(value[j]);
                    }
                }
            }
        }

        public void InsertAt(int entryIndex, IUCKeyValue entry)
        {
             // The positional members and RemoveID always throw; entries can only be dropped by
             // Clear or by assigning Entries.
             throw ExceptionHelper.CreateInvalidOperationException(true);
        }

        public IUCKeyValue InsertNewEntry(int entryIndex, string ID)
        {
             throw ExceptionHelper.CreateInvalidOperationException(true);
        }

        public void RemoveAt(int entryIndex)
        {
             throw ExceptionHelper.CreateInvalidOperationException(true);
        }

        public void RemoveID(string ID)
        {
             throw ExceptionHelper.CreateInvalidOperationException(true);
        }

        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        #endregion

        public object Clone()
        {
            // The copy gets its own descriptor list holding the same descriptor objects.
            RCProperty_Struct copy = new RCProperty_Struct(_entryDescs.ToArray());
            List<IUCKeyValue> entries = null;
            if (_entries != null)
            {
                entries = new List<IUCKeyValue>();
                foreach(object obj in _entries){
                    // Entries that do not implement ICloneable are left out of the copy.
                    ICloneable clone = obj as ICloneable;
                    if (clone != null)
                    {
                        entries.Add((IUCKeyValue)clone.Clone());
                    }
                }
            }
            copy._id = _id;
            // A null entry list stays null in the copy, so a never-written struct copies as never
            // written.
            copy._entries = entries;
            return copy;
        }

        #region member variables

        private string _id;

        private List<IUCKeyValue> _entries;

        /// <summary>
        /// The schema Check compares against; it is filled in the constructor and not changed
        /// afterwards.
        /// </summary>
        private List<IUCKeyIdentification> _entryDescs;

        #endregion
    }

}
