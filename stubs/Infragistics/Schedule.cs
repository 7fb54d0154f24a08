// Stand-in for the Infragistics control library (Infragistics.Win.UltraWinSchedule): the calendar combo over a DateTimePicker.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule.CalendarCombo;

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
    /// <summary>A button of the drop-down calendar; the picker's own calendar offers today.</summary>
    public class DateButton
    {
    }
}

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>Date picker whose Value takes a date or its text; ReadOnly undoes the user's changes.</summary>
    public class UltraCalendarCombo : DateTimePicker, ISupportInitialize, UltraControlBase
    {
        private readonly List<DateButton> _dateButtons = new List<DateButton>();
        private DateTime _lastValue;
        private bool _settingValue;

        public UltraCalendarCombo() { _lastValue = base.Value; }

        /// <summary>
        /// Buttons added here are only kept; this stub never shows them, unlike Infragistics, which
        /// puts them in the drop-down.
        /// </summary>
        public List<DateButton> DateButtons { get { return _dateButtons; } }
        public int NonAutoSizeHeight { get; set; }
        public bool ReadOnly { get; set; }
        /// <summary>
        /// Stored only; no style library is loaded or applied here, unlike Infragistics.
        /// </summary>
        public string StyleLibraryName { get; set; }

        public new object Value
        {
            get { return base.Value; }
            set
            {
                DateTime date;
                if (value is DateTime) date = (DateTime)value;
                else if (value == null || value is DBNull || !DateTime.TryParse(value.ToString(), CultureInfo.CurrentCulture, DateTimeStyles.None, out date)) date = DateTime.Today;
                _settingValue = true;
                try { base.Value = date < MinDate ? MinDate : date > MaxDate ? MaxDate : date; }
                finally { _settingValue = false; }
                _lastValue = base.Value;
            }
        }

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(false); }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            if (ReadOnly && !_settingValue && base.Value != _lastValue)
            {
                _settingValue = true;
                try { base.Value = _lastValue; }
                finally { _settingValue = false; }
                return;
            }
            _lastValue = base.Value;
            base.OnValueChanged(eventargs);
        }
    }
}
