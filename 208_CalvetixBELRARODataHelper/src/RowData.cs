/*
 * Holds one table row as an ordered list of parameters. Add ignores null and creates the list on
 * first use, so a row never given a parameter keeps Parameter null, and table text output then
 * skips that row.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.DataHelper
{
  /// <summary>
  /// Row in GroupData.
  /// </summary>
  [XmlRoot("Row")]
  public class RowData
  {
    public int RowIndex { get; set; }
    [XmlElement]
    public List<ParameterData> Parameter { get; set; }

    /// <summary>
    /// Constructor.
    /// </summary>
    public RowData()
    {
      RowIndex = 0;
      Parameter = null;
    }

    /// <summary>
    /// Adding method.
    /// </summary>
    /// <param name="parameter"></param>
    public void Add(ParameterData parameter)
    {
      if (null == parameter)
      {
        return;
      }
      if (null == Parameter)
      {
        Parameter = new List<ParameterData>();
      }
      Parameter.Add(parameter);
    }
  }
}
