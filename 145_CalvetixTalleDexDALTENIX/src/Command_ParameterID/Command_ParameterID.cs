/*
 * An XML-serializable record that pairs a command string with two ushort IDs, K and M, written as
 * a CID element with Cmd, K and M children. Zero marks an ID as unset. A non-empty command whose
 * IDs are both zero counts as having both IDs, and only such a record matches a lookup for 0.
 */
using System;
using System.Xml.Serialization;

namespace Calvetix.TalleDex.DALTENIX.Command_ParameterID
{
  [XmlType("CID")]
  [XmlRoot("CID")]
  [Serializable()]
  
  public class Command_ParameterID
  {
    #region Private Members
    private string _command = string.Empty;
    private ushort _kID = 0x0;
    private ushort _mID = 0x0;
    #endregion

    #region Properties
    [XmlElement("Cmd")]
    public string Command
    {
      get { return this._command; }
      set { this._command = value; }
    }
    [XmlElement("K")]
    public ushort KParamID
    {
      get { return this._kID; }
      set { this._kID = value; }
    }
    [XmlElement("M")]
    public ushort MParamID
    {
      get{return this._mID;}
      set{this._mID = value;}
    }

    [XmlIgnore()]
    public bool HasKParamID
    {
      get
      {
        // K counts as present when it is nonzero, or when both IDs are zero and the command is
        // non-empty. For ("X", 0, 0) this property and HasMParamID both return true, while ("", 0,
        // 0) gives false for both.
        if (this._kID == 0x0)
        {
          if (!string.IsNullOrEmpty(this._command) && this._mID == 0x0)
          {
            return true;
          }
          else
          {
            return false;
          }
        }
        else
        {
          return true;
        }
      }
    }

    [XmlIgnore()]
    public bool HasMParamID
    {
      get
      {
        // This mirrors HasKParamID with the roles of K and M swapped.
        if (this._mID == 0x0)
        {
          if (!string.IsNullOrEmpty(this._command) && this._kID == 0x0)
          {
            return true;
          }
          else
          {
            return false;
          }
        }
        else
        {
          return true;
        }
      }
    }
    #endregion

    #region Methods
    public Command_ParameterID(){}
    public Command_ParameterID(string command, ushort kID, ushort mID)
    {
      this._command = command;
      this._kID = kID;
      this._mID = mID;
    }

    public bool HasID(ushort id)
    {
      // A lookup for 0 cannot match an ID field, because zero means unset. It matches only a
      // command-only record. Any other id is compared with K first and then with M.
      if (id == 0x0)
      {
        if (!string.IsNullOrEmpty(this._command) && this._kID == 0x0 && this._mID == 0x0)
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      if (this._kID == id)
      {
        return true;
      }
      if (this._mID == id)
      {
        return true;
      }

      return false;
    }
    #endregion
  }
}
