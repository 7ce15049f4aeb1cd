/*
 * Drives the date-and-minute picker through its own child controls, found by name. The tests cover
 * how a value splits into date, hour and minute, clamping to MaxDate, carrying when a scroll step
 * passes the end of an hour or day, and rejecting a typed minute that is not a number.
 */
using System;
using System.Windows.Forms;
using DateTimeControl;
using Xunit;

namespace TalvoVik.Tests
{
    public class PickerTests : WindowTests
    {
        /// <summary>
        /// The cast throws if the named child is missing or has another type, so a renamed control
        /// fails the test at once.
        /// </summary>
        static T Part<T>(Picker p, string name) where T : Control { return (T)p.Controls[name]; }

        [Fact]
        public void ValueShowsDateHourAndMinute()
        {
            var p = new Picker();
            p.Value = new DateTime(2024, 3, 5, 14, 7, 0);
            Assert.Equal(new DateTime(2024, 3, 5, 14, 7, 0), p.Value);
            Assert.Equal("14", Part<TextBox>(p, "txtStd").Text);
            Assert.Equal("07", Part<TextBox>(p, "txtMin").Text);
            Assert.Equal(new DateTime(2024, 3, 5), Part<DateTimePicker>(p, "dateTimePicker").Value.Date);
            p.MaxDate = new DateTime(2024, 3, 9, 10, 0, 0);
            // The date lies after MaxDate and the time lies later than MaxDate's 10:00, so the
            // whole value must be clamped, not only the date.
            p.Value = new DateTime(2024, 3, 10, 12, 30, 0);     // after MaxDate, later in the day
            Assert.Equal(p.MaxDate, p.Value);
        }

        [Fact]
        public void StepsRollIntoNextAndPreviousHourAndDay()
        {
            var p = new Picker();
            p.Value = new DateTime(2024, 3, 5, 23, 59, 0);
            // Setting the scroll bar's value fires its change handling. The tests use negative
            // values to step up and positive values to step down.
            Part<VScrollBar>(p, "vsbMin").Value = -60;          // minute up past 59
            Assert.Equal(new DateTime(2024, 3, 6, 0, 0, 0), p.Value);
            Part<VScrollBar>(p, "vsbMin").Value = 1;            // minute down past 0
            // Stepping one minute down from 00:00 on the 6th must borrow across both the hour and
            // the day.
            Assert.Equal(new DateTime(2024, 3, 5, 23, 59, 0), p.Value);
            p.Value = new DateTime(2024, 3, 5, 23, 10, 0);
            Part<VScrollBar>(p, "vsbStd").Value = -24;          // hour up past 23
            Assert.Equal(new DateTime(2024, 3, 6, 0, 10, 0), p.Value);
            Part<VScrollBar>(p, "vsbStd").Value = 1;            // hour down past 0
            Assert.Equal(new DateTime(2024, 3, 5, 23, 10, 0), p.Value);
            p.MaxDate = new DateTime(2024, 3, 5, 23, 30, 0);    // data ending late on the day
            Part<VScrollBar>(p, "vsbStd").Value = -24;          // hour up past 23 and MaxDate
            // Rolling to the next day would pass MaxDate at 23:30, so the value must stop at
            // MaxDate.
            Assert.Equal(p.MaxDate, p.Value);
        }

        [Fact]
        public void TypedMinuteThatIsNoNumberKeepsValueAndWarns()
        {
            var p = new Picker();
            p.Value = new DateTime(2024, 3, 5, 8, 30, 0);
            var txt = Part<TextBox>(p, "txtMin");
            txt.Text = "xy";
            // Leaving the box is what checks the input. The warning box is closed with OK.
            var seen = Dialogs.Run(() => Call(txt, "OnLeave", EventArgs.Empty), DialogResult.OK);
            Assert.Equal(new DateTime(2024, 3, 5, 8, 30, 0), p.Value);
            Assert.Contains(seen, s => s.Contains("Eingabefehler"));
        }
    }
}
