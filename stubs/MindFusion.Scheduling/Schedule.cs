// Stand-in for the calendar library's schedule data: only the members that the theme editor sets.
using System;
using System.Collections.Generic;

namespace MindFusion.Scheduling
{
    public enum ReminderType { ShowMessage, PlaySoundAndShowMessage }

    public enum RecurrencePattern { Daily }

    /// <summary>
    /// The items and contacts that a calendar shows.
    /// </summary>
    public class Schedule
    {
        public List<Contact> Contacts { get; } = new List<Contact>();
        public List<Item> Items { get; } = new List<Item>();
        public bool DisableReminders { get; set; }
    }

    public class Contact
    {
        public string Name { get; set; }
        public string FirstName { get; set; }
    }

    public abstract class Item
    {
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string HeaderText { get; set; }
        public string DescriptionText { get; set; }
        public List<Contact> Contacts { get; } = new List<Contact>();
        public Reminder Reminder { get; set; }
        public Recurrence Recurrence { get; set; }
    }

    public class Appointment : Item
    {
    }

    public class Reminder
    {
        public ReminderType Type { get; set; }
        public TimeSpan TimeInterval { get; set; }
    }

    public class Recurrence
    {
        public RecurrencePattern Pattern { get; set; }
        public DateTime StartDate { get; set; }
        public int Days { get; set; }
    }
}
