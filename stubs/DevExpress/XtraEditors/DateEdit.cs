// Stands in for the DevExpress library (DevExpress.XtraEditors): a date editor. Its popup is a
// calendar; typed text, and a value that is a date's text, is read as a date.
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class DateEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();

        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        public DateTime DateTime
        {
            get => EditValue is DateTime d ? d : EditValue is string text && TextValue(text) is DateTime t ? t : DateTime.MinValue;
            set => EditValue = value;
        }

        private string Format()
        {
            if (!string.IsNullOrEmpty(Properties.DisplayFormat.FormatString)) return Properties.DisplayFormat.FormatString;
            if (!string.IsNullOrEmpty(Properties.Mask.EditMask) && Properties.Mask.MaskType != Mask.MaskType.RegEx) return Properties.Mask.EditMask;
            return "d";
        }

        protected override string DisplayText(object value)
        {
            if (value is DateTime d && !Properties.HasCustomDisplayText) return d.ToString(Format(), CultureInfo.CurrentCulture);
            return base.DisplayText(value);
        }

        protected override object TextValue(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            if (DateTime.TryParseExact(text, Format(), CultureInfo.CurrentCulture, DateTimeStyles.None, out var d) || DateTime.TryParse(text, out d)) return d;
            return EditValue;
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            UpdateDisplay();
        }

        protected override Control CreatePopupControl()
        {
            var calendar = new MonthCalendar { MaxSelectionCount = 1 };
            if (EditValue is DateTime d) calendar.SetDate(d);
            calendar.DateSelected += (s, e) =>
            {
                var old = EditValue is DateTime o ? o : DateTime.MinValue;
                EditValue = e.Start.Date + old.TimeOfDay;
                ClosePopup();
            };
            return calendar;
        }
    }
}
