/*
 * Holds a dotted parameter identifier of the form gumName.gumNo.lineNo.unitName.unitNo, optionally
 * followed by .parameterName. It converts between that string and its separate parts. Setters
 * record edits in a dirty flag, and ToString rebuilds the cached string only when that flag is
 * set. The string constructor goes the other way: it splits the text back into fields. Build
 * overloads return edited copies and leave the source unchanged.
 */
using System;
using System.Text;
using Calvetix.TalleDex.GUC.CalvetixGC2.Tool;
namespace Calvetix.TalleDex.GUC.CalvetixGC2.Tool
{
    public class GC2ParameterId
    {
        public const char SEPARATOR = '.';

        public const int GUM_NO_MINIMUM = 1;
        public const int LINE_NO_MINIMUM = 1;
        public const int UNIT_NO_MINIMUM = 1;

        string _gumName;
        int _gumNo;
        int _lineNo;
        string _unitName;
        int _unitNo;
        string _parameterName;
        string _parameterId;
        int _separatorCount;

        /// <summary>
        /// Dirty flag. Any setter that changes a value sets it, and Build clears it. While it is
        /// false, ToString returns _parameterId as stored.
        /// </summary>
        bool _changed;

        public GC2ParameterId()
        {
            Clear();
        }

        /// <summary>
        /// Fields start as null, so the GumName setter always sees a change. This sets _changed,
        /// and the first ToString builds the string.
        /// </summary>
        public GC2ParameterId(string gumName, int gumNo, int lineNo, string unitName, int unitNo, string parameterName)
        {
            GumName = gumName;
            GumNo = gumNo;
            LineNo = lineNo;
            UnitName = unitName;
            UnitNo = unitNo;
            ParameterName = parameterName;
        }

        public GC2ParameterId(string parameterId)
        {
            // A null string is treated as empty. Parse then yields an empty gum name and zeros.
            _parameterId = ((parameterId == null) ? "" : parameterId);
            Parse();
        }

        /// <summary>
        /// Copies the dirty flag and the cached string together with the fields, so the copy reuses
        /// the cached string until it is edited.
        /// </summary>
        public GC2ParameterId(GC2ParameterId parameterId)
        {
            _gumName       = parameterId._gumName;
            _gumNo         = parameterId._gumNo;
            _lineNo        = parameterId._lineNo;
            _unitName      = parameterId._unitName;
            _unitNo        = parameterId._unitNo;
            _parameterName = parameterId._parameterName;
            _parameterId   = parameterId._parameterId;
            _separatorCount = parameterId._separatorCount;
            _changed       = parameterId._changed;
        }

        public string GumName
        {
            get
            {
                return _gumName;
            }
            set
            {
                // Null is stored as "", so comparisons and Build never see a null name.
                string newName = ((value == null) ? "" : value);
                if (newName != _gumName)
                {
                    _gumName = newName;
                    _changed = true;
                }
            }
        }

        public int GumNo
        {
            get
            {
                return _gumNo;
            }
            set
            {
                if (value != _gumNo)
                {
                    _gumNo = value;
                    _changed = true;
                }
            }
        }

        public int LineNo
        {
            get
            {
                return _lineNo;
            }
            set
            {
                if (value != _lineNo)
                {
                    _lineNo = value;
                    _changed = true;
                }
            }
        }

        public string UnitName
        {
            get
            {
                return _unitName;
            }
            set
            {
                string newName = ((value == null) ? "" : value);
                if (newName != _unitName)
                {
                    _unitName = newName;
                    _changed = true;
                }
            }
        }

        public int UnitNo
        {
            get
            {
                return _unitNo;
            }
            set
            {
                if (value != _unitNo)
                {
                    _unitNo = value;
                    _changed = true;
                }
            }
        }

        public string ParameterName
        {
            get
            {
                return _parameterName;
            }
            set
            {
                string newName = ((value == null) ? "" : value);
                if (newName != _parameterName)
                {
                    _parameterName = newName;
                    _changed = true;
                }
            }
        }

        /// <summary>
        /// Updated only when Build or Parse runs. After a setter changes a value, it is stale until
        /// ToString is called.
        /// </summary>
        public int SeparatorCount
        {
            get
            {
                return _separatorCount;
            }
        }

        public static implicit operator string(GC2ParameterId parameterId)
        {
            return parameterId.ToString();
        }
        public override string ToString()
        {
            Build();
            return _parameterId;
        }

        /// <summary>
        /// Goes through the setters, so it marks the object dirty whenever a value actually
        /// changes.
        /// </summary>
        public void Clear()
        {
            GumName = "";
            GumNo   = 0;
            LineNo  = 0;
            UnitName = "";
            UnitNo = 0;
            ParameterName = "";
        }

        /// <summary>
        /// Placeholders {0} to {5} map to gumName, gumNo, lineNo, unitName, unitNo and
        /// parameterName in that order. For example, "{0}-{1}" gives "G-2".
        /// </summary>
        public string Format(string formatString)
		{
            return string.Format(
			    formatString,
				_gumName,
				_gumNo,
				_lineNo,
				_unitName,
				_unitNo,
				_parameterName);
		}


		/// <summary>
		/// Copies this ID and replaces only the parameter name. The source object keeps its own
		/// values and cache.
		/// </summary>
		public GC2ParameterId Build(string parameterName)
		{
			GC2ParameterId param = new GC2ParameterId(this);
			// パラメータ名だけを変更
			param.ParameterName = parameterName;

			return param;
		}

		public GC2ParameterId Build(int unitNo, string parameterName)
		{
			GC2ParameterId param = new GC2ParameterId(this);
			// ユニット番号とパラメータ名のみを修正
			param.UnitNo          = unitNo;
			param.ParameterName   = parameterName;

			return param;
		}

		/// <summary>
		/// Example: G, 2, 0, U, 0, "" gives "G.2.0.U." with 4 separators. Adding parameter P gives
		/// "G.2.0.U..P" with 5.
		/// </summary>
		private void Build()
		{
			if(_changed)
			{
                _separatorCount = 0;
                StringBuilder builder = new StringBuilder();
                
                // GC ID 
                builder.Append(_gumName);
                builder.Append(GC2ParameterId.SEPARATOR);
                _separatorCount++;
                // A gum number of zero or less leaves its slot empty, but the separator is still
                // written so the field positions stay fixed.
                if(_gumNo > 0)
                {
                    builder.Append(_gumNo);
                }

                builder.Append(GC2ParameterId.SEPARATOR);
                _separatorCount++;
                // Unlike the gum and unit numbers, a line number of 0 is written. Only negative
                // values leave the slot empty.
                if(_lineNo >= 0)
                {
                    builder.Append(_lineNo);
                }

                builder.Append(GC2ParameterId.SEPARATOR);
                _separatorCount++;
                builder.Append(_unitName);

                builder.Append(GC2ParameterId.SEPARATOR);
                _separatorCount++;
                if(_unitNo > 0)
                {
                    builder.Append(_unitNo);
                }

                // The parameter part and its separator appear only when a name is set. That is why
                // the count is 4 or 5.
                if(_parameterName != "")
                {
                    builder.Append(GC2ParameterId.SEPARATOR);
                    _separatorCount++;
                    builder.Append(_parameterName);
                }

                _parameterId = builder.ToString();
				_changed     = false;
			}
		}

		void Parse()
		{
			Clear();
			// Clear marked the object dirty. Resetting the flag keeps the input string as the
			// cached result instead of rebuilding it.
			_changed = false;

			// Fields are filled by position. "G.2" sets only the gum name and number, and the rest
			// keep Clear's defaults.
			string[]  split = _parameterId.Split(SEPARATOR);
            _separatorCount = 0;

			if(split.Length > 0)
			{
				_separatorCount = split.Length - 1;

				_gumName          = split[0];
				
				if(split.Length > 1)
				{
					// If a number part does not parse, TryParse writes 0 into the field.
					int.TryParse(split[1], out _gumNo);
                    if (split.Length > 2)
					{
						int.TryParse(split[2], out _lineNo);
                        if (split.Length > 3)
						{
							_unitName = split[3];
                            if (split.Length > 4)
							{
								int.TryParse(split[4], out _unitNo);
                                if (split.Length > 5)
								{
									// Parts past index 5 are dropped. A dot inside a parameter
									// name therefore truncates the name, although the separator
									// count still includes those extra parts.
									_parameterName = split[5];
                                }
                            }
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Compares the gum name and number, the line number, and the unit name and number. The
		/// parameter name and the cached string are ignored.
		/// </summary>
		public bool IsEqualValueOnly(GC2ParameterId src)
		{
			bool isEqual = false;
            if(
               (_gumName          == src._gumName)  &&
               (_gumNo            == src._gumNo)    &&
               (_lineNo           == src._lineNo)   &&
               (_unitName         == src._unitName) &&
               (_unitNo           == src._unitNo)
              )
            {
                isEqual = true;
            }

			return isEqual;
		}
    }
}
