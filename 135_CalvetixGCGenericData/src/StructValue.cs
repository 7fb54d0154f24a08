/*
 * Holds an ordered list of member values under one ID and acts like a struct: the shown methods
 * never edit this instance and return new StructValue objects for any change. CreateChanged swaps
 * members by matching IDs, and AreSame compares member by member regardless of order. The XML
 * methods write each member that can produce XML as a child of an element named by the ID, and
 * read members back the same way.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData {
  /// <summary>
  /// ストラクチャ型と同じ動作をする値情報クラス
  /// </summary>
  public class StructValue : IValueStruct, IValueXelementCreator {
    // ID
    private string _id = string.Empty;

    // メンバ値のコレクション
    private List<IValueAbstruct> _memberCollection = new List<IValueAbstruct>();

    /// <summary>
    /// インスタンスを生成します。
    /// </summary>
    /// <param name="id"></param>
    public StructValue(string id, List<IValueAbstruct> members) {
      _id = id;
      // Members are copied into a private list, so later changes to the caller's list do not
      // affect this value.
      foreach (IValueAbstruct one in members) {
        _memberCollection.Add(one);
      }
    }

    /// <summary>
    /// 指定したIDと一致するIDを持つ値を返します。
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public IValueAbstruct GetMember(string id) {
      // Returns the first member with that ID, or null when none matches.
      return this._memberCollection.FirstOrDefault(one => one.GetID() == id);
    }

    #region IValueStruct メンバ

    /// <summary>
    /// 指定したメンバの値を変更した複製値を生成
    /// </summary>
    /// <param name="newMember"></param>
    /// <returns></returns>
    public IValueStruct CreateChanged(params IValueAbstruct[] newMember) {
      List<IValueAbstruct> members = new List<IValueAbstruct>();
      foreach (var oneMember in _memberCollection) {
        // Members not named in newMember stay as they are, null entries are skipped, and entries
        // whose IDs match no member are ignored, so the member set and order stay the same.
        // Example: members a, b with newMember b' give a, b'.
        var changedMember = newMember.FirstOrDefault(one => (one != null) && one.GetID() == oneMember.GetID());
        IValueAbstruct result = changedMember != null ? changedMember : oneMember;
        members.Add(result);
      }

      return new StructValue(_id, members);
    }

    #endregion

    #region IValueAbstruct メンバ

    public string GetID() {
      return _id;
    }

    /// <summary>
    /// 具象クラスは、引数のobjectが自身と同じ『パラメータ値』であるかどうか判定するメソッドです。
    /// </summary>
    /// <param name="otherValue"></param>
    /// <returns></returns>
    public bool AreSame(IValueAbstruct otherValue) {
      IValueStruct other = otherValue as IValueStruct;
      if (other == null) {
        return false;
      }

      // The structs count as the same when the counts are equal and each of the other's members
      // finds a same-ID member here that it reports as the same; the structs' own IDs are not
      // compared.
      if (other.Count() != _memberCollection.Count()) {
        return false;
      }

      foreach (var oneMember in other) {
        var thisOne = this._memberCollection.FirstOrDefault(one => one.GetID() == oneMember.GetID());
        if (thisOne == null || !oneMember.AreSame(thisOne)) {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// 値情報を渡し、新しいIValueAbstructのクラスが生成できるかどうかをそれぞれの値情報クラスで判定
    /// しながら対応した値を生成します。
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public bool TryCreateChanged(IValueAbstruct value, out IValueAbstruct newValue) {
      IValueStruct newStruct = value as IValueStruct;

      // Given a value that is not a struct, an unchanged copy is still produced, but false is
      // returned.
      newValue = (newStruct == null) ? this.CreateChanged(_memberCollection.ToArray()) : this.CreateChanged(newStruct.ToArray());
      return newStruct != null;
    }

    #endregion

    #region IEnumerable<IDValueAbstruct> メンバ

    public IEnumerator<IValueAbstruct> GetEnumerator() {
      return _memberCollection.GetEnumerator();
    }

    #endregion

    #region IEnumerable メンバ

    IEnumerator IEnumerable.GetEnumerator() {
      return _memberCollection.GetEnumerator();
    }

    #endregion

    #region IValueXelementCreator メンバ

    public XElement CreateXElement() {
      List<XElement> memberXmlElements = new List<XElement>();

      foreach (var one in _memberCollection) {
        IValueXelementCreator creator = one as IValueXelementCreator;
        if (creator != null) {
          memberXmlElements.Add(creator.CreateXElement());
        }
      }

      // Members that cannot produce XML are left out of the element.
      XElement result = new XElement(_id, memberXmlElements.ToArray());
      return result;
    }

    /// <summary>
    /// XMLの値に変換出来るメンバを返します。
    /// </summary>
    /// <returns></returns>
    private List<IValueXelementCreator> GetXMLValueMembers() {
      return (from one in _memberCollection.OfType<IValueXelementCreator>() select one).ToList();
    }

    #endregion

    #region IValueXelementCreator メンバ

    public bool TryCreateChanged(XElement element, out IValueAbstruct result) {
      // When the names differ, the result is a copy with the same members and false is returned.
      if (this._id != element.Name.LocalName) {
        // 名前が違うときはこのメソッドが動くことはありえないので即座に失敗
        List<IValueAbstruct> copiedValues = new List<IValueAbstruct>();
        _memberCollection.ForEach(one => copiedValues.Add(one));
        result = new StructValue(_id, copiedValues);
        return false;
      }

      bool successed = true;
      // A child count that differs from the number of XML-capable members marks failure, but
      // parsing continues, so extra or missing children still give a partial result.
      if (element.Elements().Count() != this.GetXMLValueMembers().Count()) {
        successed = false;
      }

      List<IValueAbstruct> members = new List<IValueAbstruct>();
      foreach (var one in this.GetXMLValueMembers()) {
        if (one == null) {
          successed = false;
          continue;
        }

        var oneElement = element.Element(one.GetID());
        var oneCreator = one as IValueXelementCreator;
        // A member with no matching child element keeps its current value and marks failure.
        if (oneElement == null || oneCreator == null) {
          successed = false;
          members.Add(one);
          continue;
        }

        IValueAbstruct newMember;
        if (!oneCreator.TryCreateChanged(oneElement, out newMember)) {
          successed = false;
        }

        // The member's own parse result is added even when it reports failure.
        members.Add(newMember);
      }

      result = new StructValue(_id, members);
      return successed;
    }

    #endregion
  }
}
