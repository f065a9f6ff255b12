/*
 * Models meetings with a start time and duration, and keeps class-wide running counts that every
 * Meeting constructor updates, including those reached through the BusinessMeeting and Dinner
 * constructors. The window's button handler creates a business meeting and then reads the shared
 * count. Subclasses change how reminders are given.
 */
using System;
using System.Windows;
using System.Windows.Controls;



namespace WpfApplication2
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {

            BusinessMeeting m = new BusinessMeeting(DateTime.Now,TimeSpan.FromHours(2),"Aufsichtsrat",100000,"Jahresabschluss");
            // Read after the constructor ran, so the count includes the meeting just created.
            int n = Meeting.TotalNumber;
        }
    }

    /// <summary>
    /// The static counters are shared by all instances, including subclasses, for the whole
    /// process.
    /// </summary>
    class Meeting
    {
        private DateTime when;
        private TimeSpan duration;
        protected string title;
        public Meeting()
        {
            when = DateTime.Now; duration = TimeSpan.FromHours(2); title = "Unbenannt";
            ++totalNumber; totalDuration += duration;
        }

        public Meeting(double hours)
        {
            when = DateTime.Now; duration = TimeSpan.FromHours(hours); title = "Unbenannt";
            ++totalNumber; totalDuration += duration;
        }

        public Meeting(DateTime when, TimeSpan duration, string title)
        {
            this.when = when;
            this.duration = duration;
            this.title = title;
            ++totalNumber; totalDuration += duration;

        }
        /// <summary>
        /// Both ends are inclusive: a 9:00 start with 2 hours is "now" from 9:00 to 11:00.
        /// </summary>
        public bool IsNow()
        {
            DateTime now = DateTime.Now;
            return (when <= now && now <= when + duration);
        }
        public void Postpone(double hours) { when += TimeSpan.FromHours(hours); }
        public void Postpone(TimeSpan ts) { when += ts; }

        /// <summary>
        /// TotalDuration keeps the duration given at construction; setting it here leaves that
        /// total unchanged.
        /// </summary>
        public TimeSpan Duration { get { return duration; } set { duration = value; } }
        public DateTime When { get { return when; } set { when = value; } }

        public static int TotalNumber { get { return totalNumber; } }
        public static TimeSpan TotalDuration { get { return totalDuration; } }

        /// <summary>
        /// Double division, so with no meetings this gives NaN (0.0 / 0) rather than throwing.
        /// </summary>
        public static double GetAverageDuration()
        {
            return TotalDuration.TotalHours / TotalNumber;
        }
        public virtual void Remind()
        {
            DateTime now = DateTime.Now;
            // Fires from 10 hours before the start until the end, e.g. 20:00 for 2 hours gives
            // 10:00 to 22:00.
            if (now + TimeSpan.FromHours(10) >= When && now <= When + Duration)
            {
                MessageBox.Show(title + " nicht vergessen!");
            }
        }
        private static int totalNumber = 0;
        private static TimeSpan totalDuration = TimeSpan.Zero;
    }

    class BusinessMeeting : Meeting
    {
        private decimal budget;
        private string topic;
        public BusinessMeeting(DateTime when, TimeSpan duration, string title, decimal budget, string topic)
            : base(when, duration, title)
        {
            this.budget = budget;
            this.topic = topic;
        }
        public void DoubleBudget()
        {
            budget *= 2;
            TimeSpan ts = Duration;
            string s = title;
        }

        public override void Remind()
        {
            DateTime now = DateTime.Now;
            // Uses a 5-hour lead and a system sound instead of the base class's message box.
            if (now + TimeSpan.FromHours(5) >= When && now <= When + Duration)
            {
                System.Media.SystemSounds.Exclamation.Play();
            }
        }
    }

    class Dinner : Meeting
    {   
        public enum Style { Italian=0, Turkish=1, Chinese=2 };

        private Style style;
        /// <summary>
        /// Runs the parameterless base constructor, so each Dinner counts as a 2-hour meeting
        /// titled "Unbenannt".
        /// </summary>
        public Dinner() { }
    }

}
