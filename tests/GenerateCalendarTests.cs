/*
 * Tests the calendar generator: building calendars from workout lists, writing them as iCal text,
 * reading files back, cloning, and inserting delays. xUnit builds a new instance for each test, so
 * each test gets its own temporary folder, and Dispose deletes it. Write saves text to a file in
 * that folder for the import tests. Events and Field split the generated text into per-event lines
 * and pull out property values, so assertions can target single events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace P90X_iCal_Tool.Tests
{
    public class GenerateCalendarTests : IDisposable
    {
        /// <summary>
        /// A midnight date; tests add hours to it to get timed events.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2026, 12, 14);

        /// <summary>
        /// The prefixed temporary subdirectory is new for each test instance, so files from
        /// different tests never share a folder.
        /// </summary>
        private readonly string folder = Directory.CreateTempSubdirectory("p90x-ical-").FullName;

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private string Write(string contents)
        {
            // A Guid name lets one test write several files without them overwriting each other.
            string path = Path.Combine(folder, Guid.NewGuid() + ".ics");
            File.WriteAllText(path, contents);
            return path;
        }

        // Each VEVENT of a calendar's text, as its lines
        private static List<string[]> Events(string contents)
        {
            // Skip(1) drops the calendar header before the first event. Each remaining chunk runs
            // up to the next event, so it also holds END:VEVENT and, for the last event,
            // END:VCALENDAR. Splitting on both line endings accepts CRLF or LF text.
            return contents.Split("BEGIN:VEVENT").Skip(1)
                .Select(e => e.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries)).ToList();
        }

        private static string Field(string[] vevent, string name)
        {
            // Matching "name;" as well as "name:" finds properties that carry parameters such as
            // VALUE=DATE. Splitting at the first colon only keeps values that contain colons
            // whole. Single throws if the event lacks the property or repeats it.
            return vevent.Single(l => l.StartsWith(name + ":") || l.StartsWith(name + ";")).Split(':', 2)[1];
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void CreateNewWritesAWorkoutADayFromTheStart(bool includeWeekNumber)
        {
            var workouts = new List<string> { "Chest & Back", "Plyometrics", "[SKIP]", "Yoga X", "Legs & Back",
                "Kenpo X", "X Stretch", "Core Synergistics", "Shoulders & Arms" };

            string contents = GenerateCalendar.CreateNew("P90X Classic", "", workouts, Start, true, includeWeekNumber).GenerateiCalContents();

            Assert.Contains("X-WR-CALNAME:P90X Classic", contents);
            var events = Events(contents);
            // The "[SKIP]" entry at index 2 makes no event but still uses up its day. So event i
            // falls on day days[i]: for example, the third event, "Yoga X", is dated Start plus 3
            // days.
            int[] days = { 0, 1, 3, 4, 5, 6, 7, 8 };
            Assert.Equal(days.Length, events.Count);
            for (int i = 0; i < days.Length; i++)
            {
                Assert.Equal(workouts[days[i]], Field(events[i], "SUMMARY"));
                Assert.Equal(Start.AddDays(days[i]).ToString("yyyyMMdd"), Field(events[i], "DTSTART"));
                // Days 0 to 6 are week 1, and days 7 and 8 are week 2. When week numbers are off,
                // the description is expected to be empty.
                string week = days[i] < 7 ? "Week 1" : "Week 2";
                Assert.Equal(includeWeekNumber ? week : "", Field(events[i], "DESCRIPTION"));
            }
        }

        [Theory]
        [InlineData(true, "DTSTART;VALUE=DATE:20261214", "DTEND;VALUE=DATE:20261215", "TRANSPARENT")]
        [InlineData(false, "DTSTART:20261214T063000", "DTEND:20261214T074500", "OPAQUE")]
        public void EventsAreAllDayOrLastAnHourAndAQuarter(bool allDay, string start, string end, string transparency)
        {
            // Start plus 6.5 hours is 06:30. The expected 07:45 end shows that a timed event lasts
            // 1.25 hours, while an all-day event ends on the next date.
            var iCal = GenerateCalendar.CreateNew("P90X3 Classic", "", new List<string> { "Total Synergistics" },
                allDay ? Start : Start.AddHours(6.5), allDay, false);

            string[] vevent = Events(iCal.GenerateiCalContents()).Single();

            // A time of day is a DATE-TIME, which is the default value type
            Assert.Contains(start, vevent);
            Assert.Contains(end, vevent);
            Assert.Equal(transparency, Field(vevent, "TRANSP"));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ImportReadsBackAWrittenCalendarAndItsCloneIsDeep(bool allDay)
        {
            var written = GenerateCalendar.CreateNew("P90X Lean", "Lean schedule", new List<string> { "Core Synergistics", "Cardio X" },
                allDay ? Start : Start.AddHours(7), allDay, true);
            // The time zone and a non-default Sequence are set after creation to check that both
            // survive a write and re-import.
            written.timeZone = "America/Chicago";
            written.EventList[1].Sequence = 2;

            var imported = GenerateCalendar.ImportFromFile(Write(written.GenerateiCalContents()));

            Assert.Equal(("P90X Lean", "Lean schedule", "America/Chicago"), (imported.Name, imported.Description, imported.timeZone));
            Assert.Equal(written.EventList.Count, imported.EventList.Count);
            for (int i = 0; i < written.EventList.Count; i++)
            {
                var expected = written.EventList[i];
                var actual = imported.EventList[i];
                Assert.Equal((expected.Summary, expected.StartDate, expected.EndDate, expected.AllDayEvent, expected.Uid, expected.Sequence),
                    (actual.Summary, actual.StartDate, actual.EndDate, actual.AllDayEvent, actual.Uid, actual.Sequence));
            }

            // Shift a clone as the modified calendar is saved
            var output = (iCalendar)imported.Clone();
            // The checks after the loop show that changing the clone's method and event dates
            // leaves the imported calendar untouched. So Clone has to copy the event list and its
            // events rather than share them.
            output.Method = "REQUEST";
            foreach (var iCalEvent in output.EventList)
            {
                iCalEvent.StartDate = iCalEvent.StartDate.AddDays(3);
                iCalEvent.EndDate = iCalEvent.EndDate.AddDays(3);
                iCalEvent.Sequence = iCalEvent.Sequence + 1;
            }

            Assert.Equal("PUBLISH", imported.Method);
            Assert.Equal(written.EventList.Select(e => (e.StartDate, e.EndDate, e.Sequence)),
                imported.EventList.Select(e => (e.StartDate, e.EndDate, e.Sequence)));
            Assert.Equal(written.EventList[0].StartDate.AddDays(3), output.EventList[0].StartDate);
        }

        [Fact]
        public void InsertDelayShiftsTheEventsFromTheDateOn()
        {
            // Three timed events at 18:00 on days 0, 1 and 2.
            var iCal = GenerateCalendar.CreateNew("P90X Doubles", "", new List<string> { "Plyometrics", "Yoga X", "Kenpo X" },
                Start.AddHours(18), false, false);

            // Later in the day than the second event: the date alone counts
            GenerateCalendar.InsertDelay(iCal, Start.AddDays(1).AddHours(20), 2);

            // The delay date is day 1 at 20:00, later than the second event's 18:00, yet that
            // event still moves. Events on or after that date shift by 2 days, so days 1 and 2
            // become 3 and 4, and day 0 stays put.
            Assert.Equal(new[] { Start.AddHours(18), Start.AddDays(3).AddHours(18), Start.AddDays(4).AddHours(18) },
                iCal.EventList.Select(e => e.StartDate));
            // Shifted events keep their 1.25-hour length, because the end moves together with the
            // start.
            Assert.Equal(iCal.EventList.Select(e => e.StartDate.AddHours(1.25)), iCal.EventList.Select(e => e.EndDate));
            // Sequence goes up by one for each shifted event and only for those.
            Assert.Equal(new[] { 0, 1, 1 }, iCal.EventList.Select(e => e.Sequence));
        }

        [Fact]
        public void ImportReadsATimedEventWrittenAsADate()
        {
            // The date properties are marked VALUE=DATE but still carry a time of day. The import
            // reads that time and treats the event as timed, not all-day.
            string path = Write("BEGIN:VCALENDAR\r\nBEGIN:VEVENT\r\nDTSTART;VALUE=DATE:20261214T063000\r\n" +
                "DTEND;VALUE=DATE:20261214T074500\r\nEND:VEVENT\r\nEND:VCALENDAR");

            var iCalEvent = GenerateCalendar.ImportFromFile(path).EventList.Single();

            Assert.Equal((Start.AddHours(6.5), Start.AddHours(7.75), false), (iCalEvent.StartDate, iCalEvent.EndDate, iCalEvent.AllDayEvent));
        }

        [Fact]
        public void ImportOfAMissingFileThrows()
        {
            // A missing file comes back as FileNotFoundException with the importer's own message,
            // not the framework's.
            var error = Assert.Throws<FileNotFoundException>(() => GenerateCalendar.ImportFromFile(Path.Combine(folder, "missing.ics")));

            Assert.Equal("iCal file does not exist or cannot be read", error.Message);
        }

        [Theory]
        [InlineData("DTSTART")]
        [InlineData("DTEND")]
        public void ImportRejectsAnUnreadableDate(string property)
        {
            // Month 13 and day 32 cannot be read, and the error message names both the property
            // and its raw value.
            string path = Write("BEGIN:VCALENDAR\r\nBEGIN:VEVENT\r\n" + property + ";VALUE=DATE:20261332\r\nEND:VEVENT\r\nEND:VCALENDAR");

            var error = Assert.Throws<FormatException>(() => GenerateCalendar.ImportFromFile(path));

            Assert.Equal("Invalid " + property + " value 20261332", error.Message);
        }

        [Fact]
        public void ImportGivesAnUnreadableUidAFreshOne()
        {
            // A UID that is not a GUID is replaced with a new non-empty Guid, and the rest of the
            // event, such as its summary, is still read.
            string path = Write("BEGIN:VCALENDAR\r\nBEGIN:VEVENT\r\nUID:not-a-uid\r\nSUMMARY:X Stretch\r\nEND:VEVENT\r\nEND:VCALENDAR");

            var iCalEvent = GenerateCalendar.ImportFromFile(path).EventList.Single();

            Assert.Equal("X Stretch", iCalEvent.Summary);
            Assert.NotEqual(Guid.Empty, iCalEvent.Uid);
        }
    }
}
