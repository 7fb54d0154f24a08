/*
 * Reads values from direct children and attributes of a config XML element, logging a warning
 * through the driver logger and falling back to a default when a value is missing or can't be
 * parsed. The typed readers all go through GetStringValue, so a missing child yields an empty
 * string that then fails conversion. That produces two warnings, first for the missing child and
 * then for the failed parse, and the type's default: the enum's zero value, 0.0, 0 or false. Only
 * one level is searched, so grandchildren are never found.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Chm=Calvetix.ChromeleonGCDriver;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.Configuration;

namespace Calvetix.ChromeleonGCDriver.GC2030.Configuration
{
  /// <summary>
  /// configXML値取得
  /// </summary>
  class XElementValueGetter
  {

    private DriverLogger _logger;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="logger">logger object</param>
    public XElementValueGetter(DriverLogger logger)
    {
      this._logger = logger;
    }



    //-----------------------------------
    // メソッド
    //-----------------------------------

    #region value取得

    /// <summary>
    /// エレメントvalueの取得（1階層のみ）。取得できない場合は空文字
    /// </summary>
    /// <param name="xelement">Xelement</param>
    /// <param name="id">ID</param>
    /// <returns>value値</returns>
    public string GetStringValue(XElement xelement, string id)
    {
      // Element returns the first direct child with exactly this name, with no namespace.
      var element = xelement.Element(id);
      if (element == null)
      {
        this._logger.LogMessage(EAuditLevel.Warning, "Failed to find ID:" + id);
      }
      if (element != null)
      {
        return element.Value;
      }
      return string.Empty;
    }

    /// <summary>
    /// エレメントval値（または属性名値）の取得（1階層のみ）して、enum型へ変換
    /// </summary>
    /// <typeparam name="T">to enum型</typeparam>
    /// <param name="xelement">Xelement</param>
    /// <param name="id">ID</param>
    /// <returns>Enum型</returns>
    public T GetEnumValue<T>(XElement xelement, string id) where T : struct
    {
      var strValue = this.GetStringValue(xelement, id);
      try
      {
        // Enum.Parse is case-sensitive and also accepts numeric text or comma-separated names;
        // e.g. for an enum with A=0 and B=1, "B" and "1" both give B, while "b" fails and yields
        // new T(), which is A. A T that isn't an enum also ends in the catch.
        return (T)Enum.Parse(typeof(T), strValue);
      }
      catch
      {
        this._logger.LogMessage(EAuditLevel.Warning, "Failed to parse ID:" + id + " Value:" + strValue);
        return new T();
      }
    }

    /// <summary>
    /// エレメントvalueの取得（1階層のみ）してdouble変換
    /// </summary>
    /// <param name="xelement">Xelement</param>
    /// <param name="id">ID</param>
    /// <returns>double値</returns>
    public double GetDoubleValue(XElement xelement, string id)
    {
      var strValue = this.GetStringValue(xelement, id);
      try
      {
        // XmlConvert uses XML number rules regardless of culture, so "1.5" reads as 1.5 while
        // "1,5" fails and yields 0.0; "INF", "-INF" and "NaN" are accepted.
        var dbRet = XmlConvert.ToDouble(strValue);
        return dbRet;
      }
      catch
      {
        this._logger.LogMessage(EAuditLevel.Warning, "Failed to parse ID:" + id + " Value:" + strValue);
        return 0.0d;
      }
    }

    /// <summary>
    /// エレメントvalueの取得（1階層のみ）して32bit数値に変換
    /// </summary>
    /// <param name="xelement">Xelement</param>
    /// <param name="id">ID</param>
    /// <returns>数値</returns>
    public int GetIntValue(XElement xelement, string id)
    {
      var strValue = this.GetStringValue(xelement, id);
      try
      {
        // A value outside the Int32 range, e.g. "3000000000", throws an overflow exception, which
        // the catch also turns into 0.
        var ret = XmlConvert.ToInt32(strValue);
        return ret;
      }
      catch
      {
        this._logger.LogMessage(EAuditLevel.Warning, "Failed to parse ID:" + id + " Value:" + strValue);
        return 0;
      }
    }

    /// <summary>
    /// エレメントvalueの取得（1階層のみ）してbool値に変換
    /// </summary>
    /// <param name="xelement">Xelement</param>
    /// <param name="id">ID</param>
    /// <returns>bool値</returns>
    public bool GetBoolValue(XElement xelement, string id)
    {
      var strValue = this.GetStringValue(xelement, id);
      try
      {
        // Only "true", "false", "1" and "0" are accepted, so "True" fails and returns false.
        var ret = XmlConvert.ToBoolean(strValue);
        return ret;
      }
      catch
      {
        this._logger.LogMessage(EAuditLevel.Warning, "Failed to parse ID:" + id + " Value:" + strValue);
        return false;
      }
    } 

    #endregion

    #region 属性取得

    /// <summary>
    /// 子Element指定名（1階層のみ）の属性名を取得する
    /// </summary>
    /// <param name="xelement">Xelement</param>
    /// <param name="id">ID</param>
    /// <returns>attribute値</returns>
    public string GetAttribute(XElement xelement, string id)
    {
      // The attribute is read from xelement itself, not from a child element; a missing one logs a
      // warning and gives an empty string.
      var attribte = xelement.Attribute(id);
      if (attribte == null)
      {
        this._logger.LogMessage(EAuditLevel.Warning, "Failed to find attribute. ID:" + id);
      }
      if (attribte != null)
      {
        return attribte.Value;
      }
      return string.Empty;
    }

    /// <summary>
    /// 子Element（1階層のみ）複数持つElementから、
    /// 1つ目にアトリビュート指定（ID,AttributeID,AttributeValue）に
    /// 一致する要素を取得し、
    /// その要素のvalueをStringで取得する
    /// </summary>
    /// <param name="xelement">Xelement</param>
    /// <param name="parameterID">parameter ID</param>
    /// <param name="attributeID">attribute ID</param>
    /// <param name="attributeValue">attribute value</param>
    /// <returns>値</returns>
    public string GetStringValueOfAttribute(XElement xelement,
                                           string parameterID, string attributeID, string attributeValue)
    {
      // Among direct children named parameterID, the first whose attribute equals attributeValue
      // is taken. A missing attribute casts to null, so a null attributeValue matches a child that
      // lacks it. E.g. children P k="a" with value 1 and P k="b" with value 2, searched with
      // attribute k and value b, give "2".
      var element = xelement.Elements(parameterID)
        .FirstOrDefault(x => (string)x.Attribute(attributeID) == attributeValue);
      if (element == null)
      {
        this._logger.LogMessage(EAuditLevel.Warning, "Failed to find attribute. ID:" + parameterID +
          " Attribute:" + attributeID +
          "AttributeValue:" + attributeValue);
      }
      if (element != null)
      {
        return element.Value;
      }
      return string.Empty;
    }

    #endregion

  }
}
