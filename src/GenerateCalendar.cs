/*
 * Builds and changes iCalendar objects. CreateNew turns a script of one summary per day into
 * consecutive events from a start date. ImportFromFile rebuilds a calendar by reading an .ics file
 * line by line and matching known property prefixes. InsertDelay pushes every event on or after a
 * chosen day later by a number of days and marks each one as revised. parseDate and isAllDayEvent
 * share the same yyyymmdd pattern, so a start value that parses as a bare date is also the one
 * treated as all-day.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Globalization;

namespace P90X_iCal_Tool
{
    public static class GenerateCalendar
    {
        /// <summary>
        /// Create a new iCalendar with the desired events in evenList
        /// </summary>
        /// <param name="calendarName"></param>
        /// <param name="calendarDescription"></param>
        /// <param name="eventScript"></param>
        /// <param name="startDate"></param>
        /// <param name="allDayEvent"></param>
        /// <param name="includeWeekNumber"></param>
        /// <returns>New iCalendar object</returns>
        public static iCalendar CreateNew(string calendarName, string calendarDescription, List<string> eventScript, DateTime startDate, bool allDayEvent, bool includeWeekNumber)
        {
            iCalendar iCal = new iCalendar(calendarName, calendarDescription);
            // Each script entry stands for exactly one calendar day, so tempDate advances one day
            // per entry whether or not an event is written.
            DateTime tempDate = startDate;
            // dayCount counts every entry, skipped ones included, so week numbers follow calendar
            // position rather than the number of events written.
            int dayCount = 0;
            int weekCount = 0;
            string weekDescription = "Week ";

            iCal.EventList.Clear();

            // Add the P90X event list
            foreach (string dateDay in eventScript)
            {
                dayCount++;

                // The week rolls over on entries 1, 8, 15 and so on. For the 8th entry (8 - 1) % 7
                // is 0, so weekCount goes from 1 to 2, and entries 8 to 14 are all labelled Week
                // 2.
                if ((dayCount - 1) % 7 == 0)
                {
                    weekCount++;
                }

                // Insert an event entry unless we are skipping (for maxout calendars)
                if (dateDay != "[SKIP]")
                {
                    // A "[SKIP]" entry writes nothing but still uses up a day: for the script A,
                    // [SKIP], B starting on the 1st, A lands on the 1st and B on the 3rd. The
                    // description is "Week N" when includeWeekNumber is set and empty otherwise,
                    // and the event constructor derives the end time and transparency from
                    // allDayEvent.
                    iCal.EventList.Add(new iCalendar.iCalEvent(dateDay, tempDate, allDayEvent, ((includeWeekNumber) ? weekDescription + weekCount.ToString() : "")));
                }

                tempDate = tempDate.AddDays(1);
            }

            return iCal;
        }

        /// <summary>
        /// Inserts breaks or skips into the calendar
        /// </summary>
        /// <param name="iCal"></param>
        /// <param name="dateToInsertDelay"></param>
        /// <param name="daysToDelay"></param>
        public static void InsertDelay(iCalendar iCal, DateTime dateToInsertDelay, int daysToDelay)
        {
            // Shift it all the days that are past dateToInsert out by daysToDelay
            foreach (iCalendar.iCalEvent icalE in iCal.EventList)
            {
                // Shift out the day times the daysToDelay
                if (icalE.StartDate.Date >= dateToInsertDelay.Date)
                {
                    // Only the Date parts are compared, so an event at any time on
                    // dateToInsertDelay itself moves as well, while earlier events stay put. Start
                    // and end shift together, which keeps each event's length. A negative
                    // daysToDelay moves events earlier instead.
                    icalE.StartDate = icalE.StartDate.AddDays(daysToDelay);
                    icalE.EndDate = icalE.EndDate.AddDays(daysToDelay);
                    // Raising SEQUENCE and stamping LAST-MODIFIED in UTC marks the event as a
                    // revision, so a client that already has it under the same UID can take the
                    // new copy as an update.
                    icalE.Sequence += 1;
                    icalE.ModifiedDate = DateTime.Now.ToUniversalTime();
                }
            }
        }

        /// <summary>
        /// Imports the file calendar data into a new iCalendar data type
        /// </summary>
        /// <param name="filePath">Path to event file</param>
        /// <returns>New iCalendar object</returns>
        public static iCalendar ImportFromFile(string filePath)
        {
            // Make sure the file is there
            if (File.Exists(filePath) == false)
            {
                // A missing path fails before anything is built, so callers get
                // FileNotFoundException rather than an empty calendar.
                throw new FileNotFoundException("iCal file does not exist or cannot be read");
            }

            // The name and description are placeholders that remain only when the file has no
            // X-WR-CALNAME or X-WR-CALDESC line. Version, CalScale and Method are set to fixed
            // values and are never read from the file.
            iCalendar iCal = new iCalendar("Name", "Description");
            iCal.Version = "2.0";
            iCal.CalScale = "GREGORIAN";
            iCal.Method = "PUBLISH";

            // Read the contents
            StreamReader FileReader = new StreamReader(filePath);
            // Lines are not unfolded, so a property that continues onto the next line keeps only
            // its first line, and the continuation matches no prefix and is ignored. Header
            // prefixes are recognised on any line outside an event block.
            while (FileReader.EndOfStream == false)
            {
                string currentLine = FileReader.ReadLine();

                // Add the components to the calendar object until we hit the events
                if (currentLine.StartsWith("PRODID:") == true)
                {
                    iCal.ProdID = currentLine.Remove(0, 7).Trim(); // Start index 7 to remove the header
                }
                else if (currentLine.StartsWith("X-WR-CALNAME:") == true)
                {
                    // Each Remove count equals the length of its prefix, here 13 for
                    // X-WR-CALNAME:, so only the value is kept.
                    iCal.Name = currentLine.Remove(0, 13).Trim();
                }
                else if (currentLine.StartsWith("X-WR-TIMEZONE:") == true)
                {
                    iCal.timeZone = currentLine.Remove(0, 14).Trim();
                }
                else if (currentLine.StartsWith("X-WR-CALDESC:") == true)
                {
                    iCal.Description = currentLine.Remove(0, 13).Trim();
                }
                else if (currentLine.StartsWith("BEGIN:VEVENT") == true)
                {
                    // Create a new dummy iCalEvent and store it
                    iCalendar.iCalEvent icalE = new iCalendar.iCalEvent("new", DateTime.MinValue, true);

                    // Read in the lines until we have a full event object
                    while ((FileReader.EndOfStream == false) && (currentLine.StartsWith("END:VEVENT") == false))
                    {
                        // The placeholder event starts as an all-day event at DateTime.MinValue
                        // with summary "new" and a fresh random UID. Any property missing from the
                        // block keeps that default; for example, with no DTEND the end stays one
                        // day after DateTime.MinValue. The loop exits once END:VEVENT has been
                        // read or the stream ends, and the event is added in either case.
                        currentLine = FileReader.ReadLine();

                        /**** REQUIRED PROPERTIES ****/
                        if (currentLine.StartsWith("DTSTART;VALUE=DATE:") == true || currentLine.StartsWith("DTSTART:") == true)
                        {
                            // try parsing the date
                            DateTime tempDate;
                            // Taking the text after the first colon handles both the plain
                            // DTSTART: form and the ;VALUE=DATE: form. A DTSTART carrying another
                            // parameter, such as TZID, matches neither prefix and is ignored.
                            if (parseDate(currentLine.Remove(0, currentLine.IndexOf(':') + 1).Trim(), out tempDate))
                            {
                                icalE.StartDate = tempDate;

                                // Check if it is an all day event
                                if (isAllDayEvent(currentLine.Remove(0, currentLine.IndexOf(':') + 1).Trim()))
                                {
                                    icalE.AllDayEvent = true;
                                }
                                else
                                {
                                    icalE.AllDayEvent = false;
                                }
                            }
                            else
                            {
                                icalE.EndDate = DateTime.MinValue;
                                // An unparseable start ends the whole import with FormatException,
                                // and no calendar is returned.
                                throw new FormatException("Invalid DTSTART value " + currentLine.Remove(0, currentLine.IndexOf(':') + 1).Trim());
                            }
                        }
                        else if (currentLine.StartsWith("DTEND;VALUE=DATE:") == true || currentLine.StartsWith("DTEND:") == true)
                        {
                            // try parsing the date
                            DateTime tempDate;
                            if (parseDate(currentLine.Remove(0, currentLine.IndexOf(':') + 1).Trim(), out tempDate))
                            {
                                icalE.EndDate = tempDate;
                            }
                            else
                            {
                                icalE.EndDate = DateTime.MinValue;
                                throw new FormatException("Invalid DTEND value " + currentLine.Remove(0, currentLine.IndexOf(':') + 1).Trim());
                            }
                        }
                        else if (currentLine.StartsWith("DTSTAMP:") == true)
                        {
                            // DTSTAMP is kept as raw text and written back unchanged on export.
                            icalE.StampDate = currentLine.Remove(0, 8).Trim();
                        }
                        else if (currentLine.StartsWith("UID:") == true)
                        {
                            Guid testUid = new Guid();
                            // A UID that is not a GUID is replaced with a new random one, so such
                            // an event carries a different UID when written out again.
                            if (Guid.TryParse(currentLine.Remove(0, 4).Trim(), out testUid))
                            {
                                icalE.Uid = testUid;
                            }
                            else
                            {
                                icalE.Uid = Guid.NewGuid();
                            }
                        }
                        else if (currentLine.StartsWith("CREATED:") == true)
                        {
                            // try parsing the date
                            DateTime tempDate;
                            if (parseDate(currentLine.Remove(0, 8).Trim(), out tempDate))
                            {
                                icalE.CreatedDate = tempDate;
                            }
                            else
                            {
                                icalE.CreatedDate = DateTime.Now;
                            }
                        }
                        else if (currentLine.StartsWith("DESCRIPTION:") == true)
                        {
                            icalE.Description = currentLine.Remove(0, 12).Trim();
                        }
                        else if (currentLine.StartsWith("LAST-MODIFIED:") == true)
                        {
                            // try parsing the date
                            DateTime tempDate;
                            if (parseDate(currentLine.Remove(0, 14).Trim(), out tempDate))
                            {
                                icalE.ModifiedDate = tempDate;
                            }
                            else
                            {
                                icalE.ModifiedDate = DateTime.Now;
                            }
                        }
                        else if (currentLine.StartsWith("LOCATION:") == true)
                        {
                            icalE.Location = currentLine.Remove(0, 9).Trim();
                        }
                        else if (currentLine.StartsWith("SEQUENCE:") == true)
                        {
                            int testSeq = 0;
                            // If the value is not an integer, TryParse leaves testSeq at 0, so a
                            // malformed SEQUENCE reads as 0.
                            int.TryParse(currentLine.Remove(0, 9).Trim(), out testSeq);
                            icalE.Sequence = testSeq;
                        }
                        else if (currentLine.StartsWith("STATUS:") == true)
                        {
                            icalE.Status = currentLine.Remove(0, 7).Trim();
                        }
                        else if (currentLine.StartsWith("SUMMARY:") == true)
                        {
                            icalE.Summary = currentLine.Remove(0, 8).Trim();
                        }
                        else if (currentLine.StartsWith("TRANSP:") == true)
                        {
                            icalE.Transparency = currentLine.Remove(0, 7).Trim();
                        }
                    }

                    // Add this event to the calendar
                    iCal.EventList.Add(icalE);
                }
            }
            FileReader.Close();

            return iCal;
        }

        /// <summary>
        /// Uses regular expressions to check whether dateString is
        /// yyyymmdd, yyyymmddThhmmss or yyyymmddThhmmssZ
        /// </summary>
        /// <param name="dateString"></param>
        /// <returns></returns>
        private static bool parseDate(string dateString, out DateTime parsedDate)
        {
            // The three patterns differ only in their tail: a bare date, a date with T and six
            // time digits, and the same with a trailing Z. Years must be 19xx or 20xx, months
            // 01-12 and days 01-31. For example, 20240115T083000Z fails the first two patterns,
            // matches the third, and is parsed with the third format.
            Regex dateStringEntered = new Regex("^(19|20)\\d\\d(0[1-9]|1[012])(0[1-9]|[12][0-9]|3[01])$");
            Regex dateTimeStringEntered = new Regex("^(19|20)\\d\\d(0[1-9]|1[012])(0[1-9]|[12][0-9]|3[01])T([0-2][0-9])([0-5][0-9])([0-5][0-9])$");
            Regex dateTimeZoneStringEntered = new Regex("^(19|20)\\d\\d(0[1-9]|1[012])(0[1-9]|[12][0-9]|3[01])T([0-2][0-9])([0-5][0-9])([0-5][0-9])Z$");

            if (dateStringEntered.IsMatch(dateString) == true)
            {
                parsedDate = DateTime.ParseExact(dateString, "yyyyMMdd", CultureInfo.InvariantCulture);
                return true;
            }
            else if (dateTimeStringEntered.IsMatch(dateString) == true)
            {
                parsedDate = DateTime.ParseExact(dateString, "yyyyMMddTHHmmss", CultureInfo.InvariantCulture);
                return true;
            }
            else if (dateTimeZoneStringEntered.IsMatch(dateString) == true)
            {
                parsedDate = DateTime.ParseExact(dateString, "yyyyMMddTHHmmssZ", CultureInfo.InvariantCulture);
                return true;
            }
            else
            {
                // On no match the method returns false with DateTime.MinValue. For DTSTART and
                // DTEND the caller treats this as an error; for CREATED and LAST-MODIFIED it falls
                // back to the current time.
                parsedDate = DateTime.MinValue;
                return false;
            }
        }

        private static bool isAllDayEvent(string startDateString)
        {
            // This is the same bare-date pattern parseDate uses, so true means exactly eight date
            // digits with no time part.
            Regex dateStringEntered = new Regex("^(19|20)\\d\\d(0[1-9]|1[012])(0[1-9]|[12][0-9]|3[01])$");

            if (dateStringEntered.IsMatch(startDateString) == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
