/*
 * Holds a calendar in memory and writes it out as iCalendar text. The outer class keeps the header
 * properties and an ordered list of events. ToString gives only the header lines, while
 * GenerateiCalContents joins the header, each event's own text and the closing END:VCALENDAR line.
 * The nested event class carries one VEVENT's properties, fills in defaults for new events and
 * renders itself. Clone on either class copies the events, so edits to a copy leave the original
 * list untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace P90X_iCal_Tool
{
    public class iCalendar : ICloneable
    {
        public string ProdID { get; set; }
        public string Version { get; set; }
        public string CalScale { get; set; }
        public string Method { get; set; }
        public string Name { get; set; }
        public string timeZone { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Callers can add, remove and reorder events but cannot swap in another list; only the
        /// constructor and Clone assign it.
        /// </summary>
        public List<iCalEvent> EventList { get; private set; }

        public iCalendar(string name, string description)
        {
            // Apart from name and description, the header values start at fixed defaults that can
            // be overwritten later, as the file import does.
            ProdID = "-//P90X iCal Generator//P90X Calendar 0.001//EN";
            Version = "2.0";
            CalScale = "GREGORIAN";
            Method = "PUBLISH";
            Name = name;
            Description = description;

            EventList = new List<iCalEvent>();
        }

        /// <summary>
        /// Returns just the iCal heading info.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string cal = "BEGIN:VCALENDAR" + Environment.NewLine +
                "PRODID:" + ProdID + Environment.NewLine +
                "VERSION:" + Version + Environment.NewLine +
                "CALSCALE:" + CalScale + Environment.NewLine +
                "METHOD:" + Method + Environment.NewLine +
                "X-WR-CALNAME:" + Name + Environment.NewLine +
                ((timeZone == null) ? "" : "X-WR-TIMEZONE:" + this.timeZone + Environment.NewLine) +
                "X-WR-CALDESC:" + Description;

            return cal;
        }

        /// <summary>
        /// Builds the full iCal contents, heading and all events in EventList
        /// </summary>
        /// <returns></returns>
        public string GenerateiCalContents()
        {
            StringBuilder iCalContents = new StringBuilder();
            // The header ends without a line break, so one is added here. Each event then ends
            // with AppendLine's newline, and END:VCALENDAR closes the text with no final break.
            iCalContents.Append(this.ToString() + "\r\n");

            if (EventList != null)
            {
                foreach (iCalEvent icE in EventList)
                {
                    iCalContents.AppendLine(icE.ToString());
                }
            }
            iCalContents.Append("END:VCALENDAR");

            return iCalContents.ToString();
        }

        /// <summary>
        /// Performs a deep clone of iCalendar object;
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // MemberwiseClone shares the string properties, which is harmless because strings are
            // immutable. It would also share EventList, so a new list of cloned events replaces
            // it.
            iCalendar iCal = (iCalendar)this.MemberwiseClone();
            // Do a deep clone of the event list
            iCal.EventList = new List<iCalEvent>(iCal.EventList.Count);
            for (int i = 0; i < this.EventList.Count; i++)
                iCal.EventList.Add((iCalEvent)this.EventList[i].Clone());
            return iCal;
        }

        /// <summary>
        /// Events are mutable and held by reference in a calendar's list, so InsertDelay changes
        /// them in place.
        /// </summary>
        public class iCalEvent : ICloneable
        {
            // Required properties
            public DateTime StartDate { get; set; } // DTSTART
            public DateTime EndDate { get; set; } // DTEND
            public string StampDate { get; set; } // DTSTAMP
            public Guid Uid { get; set; } // UID
            public DateTime CreatedDate { get; set; } // CREATED
            public string Description { get; set; }  // DESCRIPTION
            public DateTime ModifiedDate { get; set; } // LAST-MODIFIED
            public string Location { get; set; } // LOCATION
            public int Sequence { get; set; } // SEQUENCE
            public string Status { get; set; } // STATUS
            public string Summary { get; set; } // SUMMARY
            public string Transparency { get; set; } // TRANSP
            public bool AllDayEvent { get; set; } // Allows All day events in Google Calendar

            public iCalEvent(string summary, DateTime startDate, bool allDayEvent, string description = "")
            {
                // A single clock reading feeds the stamp, created and modified times, so all three
                // match exactly.
                DateTime currentDate = DateTime.Now;

                this.AllDayEvent = allDayEvent;

                // The backslash makes T a literal separator, giving text such as 20240115T083000Z
                // from the UTC time.
                StampDate = currentDate.ToUniversalTime().ToString("yyyyMMdd\\THHmmssZ");
                Uid = Guid.NewGuid();
                CreatedDate = currentDate.ToUniversalTime();
                Description = description;
                ModifiedDate = currentDate.ToUniversalTime();
                Location = "";
                Sequence = 0;
                Status = "CONFIRMED";
                Summary = summary;

               
                // All-day events end on the next day's date, because iCalendar treats a DATE end
                // as exclusive: an event starting on the 15th ends on the 16th. Timed events last
                // 1.25 hours, so an 18:00 start ends at 19:15.
                if (AllDayEvent)
                {
                    this.StartDate = startDate;
                    this.EndDate = startDate.AddDays(1);
                    this.Transparency = "TRANSPARENT";
                }
                else
                {
                    this.StartDate = startDate;
                    this.EndDate = startDate.AddHours(1.25);
                    this.Transparency = "OPAQUE";
                }
            }

            /// <summary>
            /// Sets every property exactly as given, with no defaults or checks; Clone uses it to
            /// copy an event field by field.
            /// </summary>
            public iCalEvent(DateTime startDate, DateTime endDate, string stampDate, Guid uid, DateTime createdDate,
                string description, DateTime modifiedDate, string location, int sequence, string status,
                string summary, string transparency, bool allDayEvent)
            {
                this.StartDate = startDate;
                this.EndDate = endDate;
                this.StampDate = stampDate;
                this.Uid = uid;
                this.CreatedDate = createdDate;
                this.Description = description;
                this.ModifiedDate = modifiedDate;
                this.Location = location;
                this.Sequence = sequence;
                this.Status = status;
                this.Summary = summary;
                this.Transparency = transparency;
                this.AllDayEvent = allDayEvent;
            }

            public override string ToString()
            {
                // All-day events write VALUE=DATE with only yyyyMMdd. Timed events write
                // yyyyMMddTHHmmss with no Z or TZID, so their start and end are floating local
                // times. CREATED and LAST-MODIFIED always carry a Z suffix.
                string eventObject = "BEGIN:VEVENT\r\n" +
                    "DTSTART" + ((AllDayEvent == true) ? ";VALUE=DATE:" + StartDate.ToString("yyyyMMdd") : ":" + this.StartDate.ToString("yyyyMMddTHHmmss")) + "\r\n" +
                    "DTEND" + ((AllDayEvent == true) ? ";VALUE=DATE:" + EndDate.ToString("yyyyMMdd") : ":" + this.EndDate.ToString("yyyyMMddTHHmmss")) + "\r\n" +
                    "DTSTAMP:" + this.StampDate + "\r\n" +
                    "UID:" + this.Uid.ToString().ToUpper() + "\r\n" +
                    "CREATED:" + this.CreatedDate.ToString("yyyyMMdd\\THHmmssZ") + "\r\n" +
                    "DESCRIPTION:" + this.Description + "\r\n" +
                    "LAST-MODIFIED:" + this.ModifiedDate.ToString("yyyyMMdd\\THHmmssZ") + "\r\n" +
                    "LOCATION:" + this.Location + "\r\n" +
                    "SEQUENCE:" + this.Sequence + "\r\n" +
                    "STATUS:" + this.Status + "\r\n" +
                    "SUMMARY:" + this.Summary + "\r\n" +
                    "TRANSP:" + ((AllDayEvent == true) ? "TRANSPARENT" : Transparency) + // Prevent showing "available" all-day events
                    "\r\nEND:VEVENT";

                return eventObject;
            }

            public Object Clone()
            {
                // The copy keeps the same UID value, so the clone still stands for the same
                // calendar event.
                iCalEvent iCalE = new iCalEvent(this.StartDate, this.EndDate, this.StampDate, new Guid(this.Uid.ToString()), this.CreatedDate, this.Description, this.ModifiedDate, this.Location,
                    this.Sequence, this.Status, this.Summary, this.Transparency, this.AllDayEvent);
                return iCalE;
            }
        }
    }
}
