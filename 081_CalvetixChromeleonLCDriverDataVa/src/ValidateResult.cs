/*
 * Gathers error entries of two kinds. Formatted entries pair a DDK ID with a format string
 * containing {0}. Plain entries hold a finished message. Both kinds add an initial flag. Entries
 * with an empty format or message stand for success. GetErrorMessageList fills the formats with
 * display paths.
 */
using Calvetix.ChromeleonLCDriver.DataValidator.Resources;
using System;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.DataValidator
{
  public class ValidateResult
  {
    private List<string> _ddkID = new List<string>();
    /// <summary>
    /// Reads the first entry, so it throws if the result was built with the parameterless
    /// constructor or the plain-message constructor.
    /// </summary>
    public string DDKPropertyID { get { return _ddkID[0]; } }

    private List<string> _errorMessageFormat = new List<string>();

    private List<string> _errorMessage = new List<string>();

    /// <summary>
    /// One flag per entry of either kind, so its indexes line up with _ddkID only when no plain
    /// messages were added.
    /// </summary>
    private List<bool> _isInitialList = new List<bool>();

    public bool IsInitial { get { return _isInitialList[0]; } }
    public List<string> DDKPropertyIDs { get { return _ddkID; } }
    public List<bool> IsInitialFlags { get { return _isInitialList; } }

    public ValidateResult()
    {
        _ddkID = new List<string>();
        _errorMessageFormat = new List<string>();
        _errorMessage = new List<string>();
        _isInitialList = new List<bool>();
    }

    public ValidateResult(string ddkID, string errorMessageFormat, bool isInitial)
    {
        _ddkID.Add(ddkID);
        _errorMessageFormat.Add(errorMessageFormat);
        _isInitialList.Add(isInitial);
    }

    public ValidateResult(string errorMessage, bool isInitial)
    {
        _errorMessage.Add(errorMessage);
        _isInitialList.Add(isInitial);
    }

    public void AddErrorMessage(string ddkID, string errorMessageFormat, bool isInitial)
    {
        _ddkID.Add(ddkID);
        _errorMessageFormat.Add(errorMessageFormat);
        _isInitialList.Add(isInitial);
    }

    public void AddErrorMessage(string errorMessage, bool isInitial)
    {
        _errorMessage.Add(errorMessage);
        _isInitialList.Add(isInitial);
    }

    public bool IsOK()
    {
        // Only the first entry of each kind is checked. A result whose first format or first
        // message is empty counts as OK whatever follows. OK() relies on this with its empty
        // format.
        if((_errorMessageFormat.Count == 0 && _errorMessage.Count == 0)
            || (_errorMessageFormat.Count != 0 && string.IsNullOrEmpty(_errorMessageFormat[0]))
            || (_errorMessage.Count != 0 && string.IsNullOrEmpty(_errorMessage[0])))
        {
            return true;
        }
        return false;
    }

    public List<string> GetErrorMessageList(List<string> ddkSymbolPathList)
    {
      if(_errorMessageFormat.Count == 0 && _errorMessage.Count == 0)
      {
          return new List<string>();
      }

      string targetName = "";

        List<string> formattedMessageList = new List<string>();

        for (int i = 0; i < _errorMessageFormat.Count; i++)
        {
            // Format i takes path i. When there are fewer paths, the last path seen is reused, or
            // "" if none. For example, three formats and one path all use paths[0].
            if (i < ddkSymbolPathList.Count)
            {
                targetName = ddkSymbolPathList[i];
            }
            // An empty format becomes "", so an OK() result yields one empty string, not an empty
            // list.
            formattedMessageList.Add(string.Format(_errorMessageFormat[i], targetName));
        }

        // Plain messages come after all formatted ones, and empty ones are skipped.
        foreach (string errorMessage in _errorMessage)
        {
            if (!string.IsNullOrEmpty(errorMessage))
            {
                formattedMessageList.Add(errorMessage);
            }
        }

      return formattedMessageList;
    }

    public static ValidateResult OK()
    {
      // Empty ID and empty format, which IsOK treats as success.
      return new ValidateResult("", "", false);
    }

    public static ValidateResult Missing(string ddkID, bool isInitial)
    {
        return new ValidateResult(ddkID, ValidateMessage.Missing, isInitial);
    }

    public static ValidateResult Error(string ddkID, bool isInitial)
    {
        return new ValidateResult(ddkID, ValidateMessage.Error, isInitial);
    }
  }
}
