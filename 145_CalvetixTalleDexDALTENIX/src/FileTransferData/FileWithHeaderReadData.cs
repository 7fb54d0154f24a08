/*
 * Parses a byte image with a header into two keyed tables: 8-byte ASCII strings keyed by ushort
 * ID, and float parameters keyed by ushort ID. SetBytes is the entry point. It clears all state
 * and copies the bytes, then runs ReadHeader, which reads file size, header size, string count,
 * the ID list and the string list. After that it runs ReadBlocks, which walks parameter blocks
 * from the end of the header up to the stated file size, and validity is true only when both
 * stages succeed. The getters and overwrite methods then search the lists linearly under
 * lock(this), and SetIdsForDemo can seed placeholder entries without any bytes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace Calvetix.TalleDex.DALTENIX.FileTransferData
{
    /// <summary>
    /// 読み込んだファイルのデータ設定クラス
    /// </summary>
    internal class FileWithHeaderReadData : IFileReadData
    {
        /// <summary>
        /// ファイルデータ
        /// </summary>
        private List<byte> _bytes = new List<byte>();
        /// <summary>
        /// ファイルのバリデーション
        /// true : ファイルに記載されているファイルサイズと実測定のファイルサイズが同じ
        /// </summary>
        private bool _valid = false;
        /// <summary>
        /// ファイルサイズ
        /// </summary>
        private ushort _fileByteLength = 0;
        /// <summary>
        /// ヘッダ情報サイズ
        /// </summary>
        private ushort _headerByteLength = 0;
        /// <summary>
        /// 文言数
        /// </summary>
        private ushort _stringCount = 0;
        /// <summary>
        /// 別名称データをリスト化
        /// </summary>
        private List<KeyValuePair<ushort, string>> _listStrings = new List<KeyValuePair<ushort, string>>();
        /// <summary>
        /// パラメータデータをリスト化
        /// </summary>
        private List<KeyValuePair<ushort, float>> _listParameters = new List<KeyValuePair<ushort, float>>();
        /// <summary>
        /// 文言数（ヘッダサイズから計算したもの）と文言数（Headerに記載されているもの）が異なっていた場合の、切り替え時の情報
        /// </summary>
        private string _stringCountDifferentFromstringCountFromHeader = string.Empty;     

        /// <summary>
        /// Validation
        /// </summary>
        public bool IsValid
        {
            // False until SetBytes finishes both header and block parsing; an empty or failed load
            // leaves it false.
            get { return _valid; }
        } // IsValid

        /// <summary>
        /// File Size
        /// </summary>
        public int FileSize
        {
            // This is the size stated in the first two header bytes, not the length of the buffer
            // passed in, and it serves as the end mark for block parsing.
            get { return _fileByteLength; }
        } // FileSize

        /// <summary>
        /// Header Size
        /// </summary>
        public ushort HeaderSize
        {
            // Also the offset where the first parameter block starts.
            get { return _headerByteLength; }
        } // HeaderSize

        /// <summary>
        /// 文言数
        /// </summary>
        public ushort StringCount
        {
            // May differ from the count stored in the header, because ReadHeader replaces it with
            // the value derived from the header size.
            get { return _stringCount; }
        } // StringCount

        /// <summary>
        /// 別名称情報のリストを返す
        /// </summary>
        /// <returns>別名称情報リスト</returns>
        public List<KeyValuePair<ushort, string>> GetAllStringValues()
        {
            List<KeyValuePair<ushort, string>> rt = null;
            // The list is copied under the lock so callers can enumerate it while another thread
            // reloads or overwrites. Entries are value-type pairs holding immutable strings, so
            // the copy shares nothing mutable.
            lock (this)
            {
                // copy
                rt = new List<KeyValuePair<ushort, string>>(_listStrings);
            } // lock
            return rt;
        } // GetAllStringValues

        /// <summary>
        /// リストを返す
        /// </summary>
        /// <returns>リスト</returns>
        public List<KeyValuePair<ushort, float>> GetAllValues()
        {
            List<KeyValuePair<ushort, float>> rt = null;
            // Same snapshot pattern as GetAllStringValues, for the float parameters.
            lock (this)
            {
                // copy
                rt = new List<KeyValuePair<ushort, float>>(_listParameters);
            } // lock
            return rt;
        } // GetAllValues

        /// <summary>
        /// パラメータ取得
        /// </summary>
        /// <param name="id">取得対象パラメータのID</param>
        /// <returns>パラメータ</returns>
        /// <exception cref="System.InvalidOperationException">対象パラメータが存在しない場合</exception>
        public float GetValue(ushort id)
        {
            lock (this)
            {
                // Linear search. If the same ID was added twice, for example by two blocks whose
                // ID ranges overlap, the first entry wins.
                foreach (KeyValuePair<ushort, float> kvp in _listParameters)
                {
                    if (kvp.Key == id)
                    {
                        return kvp.Value;
                    }
                }
            } // lock
            // この例外が発生するのはプログラムの不具合。
            throw new System.InvalidOperationException();
        } // GetValue

        /// <summary>
        /// パラメータ取得
        /// </summary>
        /// <typeparam name="T">取得対象パラメータの列挙子型</typeparam>
        /// <param name="id">取得対象パラメータのID</param>
        /// <returns>パラメータの値</returns>
        public T GetValue<T>(ushort id)
        {
            // A missing ID surfaces here as InvalidOperationException from GetValue, before any
            // conversion.
            float value = GetValue(id);
            Type tp = typeof(T);
            if (tp.IsEnum)
            {
                // Convert.ToInt32 rounds a float to the nearest integer with ties to even, so 3.7
                // gives 4 and 2.5 gives 2 before the enum is built; Enum.ToObject also accepts
                // values that name no member.
                int nRes = Convert.ToInt32(value);
                return (T)Enum.ToObject(tp, nRes);
            } // if
            // Non-enum targets go through ChangeType with the invariant culture; an integer target
            // rounds the same way, and an unconvertible type throws.
            return (T)Convert.ChangeType(value, tp, CultureInfo.InvariantCulture);
        } // GetValue

        /// <summary>
        /// パラメータ取得
        /// </summary>
        /// <param name="ids">取得対象パラメータのIDのリスト</param>
        /// <returns>パラメータ値のリスト</returns>
        public List<float> GetValues(IEnumerable<ushort> ids)
        {
            List<float> values = new List<float>();
            // Each lookup takes the lock on its own, so the list is not one atomic snapshot, and
            // the first unknown ID throws and discards the values already collected.
            foreach (ushort id in ids)
            {
                values.Add(GetValue(id));
            } // foreach
            return values;
        } // GetValues

        /// <summary>
        /// 文言取得（文言はUnicodeStringなのだがShort名は使用されないので、
        /// 文字数が制限されてきれいにUnicodeStringを作れないので、固定でANSIを想定して文言として取得している。
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>指定したIDの文言</returns>
        /// <exception cref="System.InvalidOperationException">対称文言が存在しない場合</exception>
        public string GetStringValue(ushort id)
        {
            lock (this)
            {
                // Same first-match linear search as GetValue, over the strings read from the
                // header.
                foreach (KeyValuePair<ushort, string> kvp in _listStrings)
                {
                    if (kvp.Key == id)
                    {
                        return kvp.Value;
                    }
                }
            } // lock
            // この例外が発生するのはプログラムの不具合。
            throw new System.InvalidOperationException();
        } // GetStringValue

        /// <summary>
        /// 文言取得
        /// </summary>
        /// <param name="ids">取得するID</param>
        /// <returns>指定したIDのリスト</returns>
        public List<string> GetStringValues(IEnumerable<ushort> ids)
        {
            List<string> values = new List<string>();
            foreach (ushort id in ids)
            {
                // As in GetValues, a missing ID throws from here and no partial list is returned.
                values.Add(GetStringValue(id));
            } // foreach
            return values;
        } // GetStringValues

        /// <summary>
        /// パラメータの値を設定
        /// </summary>
        /// <param name="id">ParamID</param>
        /// <param name="value">数値</param>
        public void OverwriteValue(ushort id, float value)
        {
            lock (this)
            {
                // Only replaces an existing entry, at the same position, so list order stays as
                // loaded; an ID that was never loaded or seeded falls through to an
                // ArgumentException rather than being added.
                for (int i = 0; i < _listParameters.Count; i++)
                {
                    KeyValuePair<ushort, float> kvp = _listParameters[i];
                    if (kvp.Key == id)
                    {
                        _listParameters[i] = new KeyValuePair<ushort, float>(id, value);
                        return;
                    }
                } // for
            } // lock
            // ここにいることはあり得ない。
            throw new System.ArgumentException();
        } // OverwriteValue

        /// <summary>
        /// 文言の値を設定
        /// </summary>
        /// <param name="id">ParamID</param>
        /// <param name="value">文言</param>
        public void OverwriteValue(ushort id, string value)
        {
            lock (this)
            {
                // Same replace-in-place rule as the float overload; the new string is not limited
                // to 8 characters or to ASCII here.
                for (int i = 0; i < _listStrings.Count; i++)
                {
                    KeyValuePair<ushort, string> kvp = _listStrings[i];
                    if (kvp.Key == id)
                    {
                        _listStrings[i] = new KeyValuePair<ushort, string>(id, value);
                        return;
                    }
                } // for
            } // lock
            // ここにいることはあり得ない。
            throw new System.ArgumentException();
        } // OverwriteValue

        /// <summary>
        /// パラメータの値を設定
        /// </summary>
        /// <param name="values">values</param>
        public void OverwriteValues(List<KeyValuePair<ushort, float>> values)
        {
            // Entries are written one by one, each under its own lock; if one ID is unknown, the
            // exception stops the loop and the earlier entries stay overwritten.
            foreach (KeyValuePair<ushort, float> kvp in values)
            {
                OverwriteValue(kvp.Key, kvp.Value);
            } // foreach
        } // OverwriteValues

        /// <summary>
        /// クリア
        /// </summary>
        private void Clear()
        {
            // Resets every field, including list contents; it runs at the start of every SetBytes
            // and again when block parsing fails.
            _valid = false;
            _fileByteLength = 0;
            _headerByteLength = 0;
            _stringCount = 0;
            _bytes.Clear();
            _listStrings.Clear();
            _listParameters.Clear();
            _stringCountDifferentFromstringCountFromHeader = string.Empty;
        } // Clear

        /// <summary>
        /// ファイルの内容を設定
        /// </summary>
        /// <param name="bytes">ファイルの内容</param>
        /// <returns>true : OK , false : NG</returns>
        public bool SetBytes(byte[] bytes)
        {
            lock (this)
            {
                // Clearing first means a reload also discards entries seeded by SetIdsForDemo and
                // any earlier overwrites.
                Clear();
                // The input is copied, so later changes to the caller's array do not affect the
                // parsed data; a null array makes the List constructor throw.
                _bytes = new List<byte>(bytes);
                // An empty buffer returns false with everything cleared.
                if (_bytes.Count == 0)
                {
                    return _valid;
                } // if
                // A buffer shorter than the six fixed header bytes, or than the ID and string
                // tables, makes BitConverter or Buffer.BlockCopy throw inside ReadHeader, and
                // SetBytes does not catch that exception.
                _valid = ReadHeader();
                if (!_valid)
                {
                    // After a false header result the fields read so far are kept; only a block
                    // failure clears again below.
                    return _valid;
                }
                _valid = ReadBlocks();
                if (!_valid)
                {
                    // Discards the parameters already added by earlier blocks, so a partly read
                    // file exposes no half-filled table.
                    Clear();
                }
            } // lock
            return _valid;
        } // SetBytes

        /// <summary>
        /// ブロックを全て処理。
        /// ファイルからデータを抜き出す。
        /// </summary>
        /// <returns>true : OK , false : NG</returns>
        protected bool ReadBlocks()
        {
            // Blocks start right after the header; a header size of zero is treated as a failed
            // read.
            int startIndex = _headerByteLength;
            if (startIndex == 0)
            {
                _valid = false;
                return _valid;
            } // if
            // Array snapshot so ReadBlock can pass offsets straight to BitConverter.
            byte[] byteArray = _bytes.ToArray();
            // The do-while reads at least one block, even when the header size already reaches the
            // stated file size. It stops once the offset equals or passes that size, and a stated
            // size beyond the array ends in an exception and false.
            do
            {
                try
                {
                    // Each call returns the offset just past the block it read; any exception,
                    // such as a block running past the end of the array, ends parsing with false.
                    startIndex = ReadBlock(byteArray, startIndex);
                }
                catch (System.Exception)
                {
                    _valid = false;
                    return _valid;
                } // catch
            } while (_fileByteLength > startIndex); // ファイルサイズまで処理。
            return true;
        } // ReadBlocks

        /// <summary>
        /// ブロックを処理。
        /// ファイルからデータを抜き出す。
        /// </summary>
        /// <remarks>
        /// パラメータ数の数だけ繰り返す。(パラメータ数はファイルから取得する）
        /// </remarks>
        /// <param name="byteArray">byte array</param>
        /// <param name="startIndex">index number of the first item</param>
        /// <returns>index number of the next item</returns>
        protected int ReadBlock(byte[] byteArray, int startIndex)
        {
            // A block is a 2-byte start ID, a 2-byte count, then count 4-byte floats in
            // BitConverter's platform byte order. For example, at offset 46 with ID 100 and count
            // 3, it adds IDs 100, 101 and 102 and returns 46 + 4 + 12 = 62.
            int currentIndex = startIndex;
            try
            {
                // ID
                ushort id = System.BitConverter.ToUInt16(byteArray, startIndex);
                currentIndex += 2;
                // 数
                ushort num = System.BitConverter.ToUInt16(byteArray, startIndex + 2);
                currentIndex += 2;
                // 解凍してパラメータを抜き出す
                for (int i = 0; i < num; i++)
                {
                    float value = System.BitConverter.ToSingle(byteArray, currentIndex);
                    currentIndex += 4;
                    ushort index = id;
                    // The ushort addition wraps, so a start ID of 65535 with count 2 gives IDs
                    // 65535 and 0.
                    index += (ushort)i;
                    // Entries are appended, never merged, so an ID already present from an earlier
                    // block is added again.
                    _listParameters.Add(new KeyValuePair<ushort, float>(index, value));
                } // for 
            }
            catch (System.Exception e)
            {
                // Marks the object invalid before passing the exception on to ReadBlocks, which
                // turns it into false.
                _valid = false;
                throw e;
            } // catch
            return currentIndex;
        } // ReadBlock

        /// <summary>
        /// ヘッダ情報を処理。
        /// ファイルからヘッダ情報を抜き出す。
        /// </summary>
        /// <returns>true : OK , false : NG</returns>
        protected bool ReadHeader()
        {
            byte[] byteArray = _bytes.ToArray();
            int startIndex = 0;

            // ファイルサイズ:2byte
            _fileByteLength = BitConverter.ToUInt16(byteArray, startIndex);
            startIndex += 2;
            // ヘッダ情報サイズ：2byte
            _headerByteLength = BitConverter.ToUInt16(byteArray, startIndex);
            startIndex += 2;
            // 文言数：2byte
            _stringCount = BitConverter.ToUInt16(byteArray, startIndex);
            startIndex += 2;
            _stringCountDifferentFromstringCountFromHeader = string.Empty;

            // 初期化ファイルの文言数にミスがある場合に備え、
            // ヘッダサイズから文言数を逆算できるかを調査
            int stringCountFromHeaderSize = (_headerByteLength - (sizeof(UInt16)/*byte length*/ + sizeof(UInt16)/*header length*/ + sizeof(UInt16)/*strings count*/)) / (sizeof(UInt16)/*ID*/ + 8/*ID define string length*/);
            if (_stringCount != stringCountFromHeaderSize)
            {
                _stringCountDifferentFromstringCountFromHeader = "String Count: " + _stringCount + " / From Header: " + stringCountFromHeaderSize;
                // The derived count replaces the stored one, and the mismatch is kept as text in a
                // field that Clear resets.
                _stringCount = (ushort)stringCountFromHeaderSize;
            } // if

            // idリスト取得
            List<ushort> ids = new List<ushort>();
            List<string> idStrings = new List<string>();
            int startIndexStringIds = startIndex;
            for (int i = 0; i < _stringCount; i++)
            {
                // IDs are read from a fixed base offset while startIndex advances separately, so
                // after this loop startIndex points at the first 8-byte string.
                int index = startIndexStringIds + (i * sizeof(UInt16));
                ushort id = BitConverter.ToUInt16(byteArray, index);
                ids.Add(id);
                startIndex += sizeof(UInt16);
            } // for

            // 文言リスト取得
            byte[] value = new byte[8/*8byte*/];
            for (int i = 0; i < _stringCount; i++)
            {
                // The same 8-byte buffer is reused for every string, so the length is recounted
                // each time.
                Buffer.BlockCopy(byteArray, startIndex, value, 0, value.Length);
                startIndex += value.Length;
                int length = 0;
                // Length stops at the first zero byte; a field with no zero uses all 8 bytes, and
                // a field starting with zero gives an empty string.
                foreach (byte b in value)
                {
                    if (b == 0) { break; };
                    length++;
                } // foreach
                string strValue = string.Empty;
                if(0 < length)
                {
                    // ASCII decoding turns bytes above 127 into '?'.
                    strValue = System.Text.Encoding.ASCII.GetString(value, 0, length);
                } // if
                idStrings.Add(strValue);
            } // for

            // リストをpairで作成
            for (int i = 0; i < ids.Count; i++)
            {
                try
                {
                    // IDs and strings are paired by position; duplicate IDs are all kept, and
                    // lookups return the first.
                    _listStrings.Add(new KeyValuePair<ushort, string>(ids[i], idStrings[i]));
                }
                catch (System.Exception)
                {
                    _valid = false;
                    return _valid;
                } // catch
            } // for

            return true;
        } // ReadHeader

        /// <summary>
        /// 仮想モード用のMocデータをセットする
        /// </summary>
        /// <param name="idValues">データリスト</param>
        /// <param name="idStrings">名称リスト</param>
        public void SetIdsForDemo(List<ushort> idValues, List<ushort> idStrings)
        {
            // Appends zero-valued placeholders without taking the lock and without clearing, so
            // existing entries stay and duplicates are possible. These entries let GetValue and
            // OverwriteValue succeed for the IDs without loading bytes, until the next SetBytes
            // clears them.
            foreach (ushort i in idValues)
            {
                _listParameters.Add(new KeyValuePair<ushort, float>(i, 0.0f));    
            }
            foreach (ushort i in idStrings)
            {
                // Empty strings serve as placeholder names for the seeded string IDs.
                _listStrings.Add(new KeyValuePair<ushort, string>(i, string.Empty));   
            }
        } // SetIdsForDemo
    } // FileWithHeaderReadData
} // namespace Calvetix.TalleDex.DALTENIX.FileTransferData
