/*
 * xUnit tests for the meeting types check four things: each constructor adds one meeting and its
 * duration to the totals, the average equals total hours over count, IsNow and both Postpone
 * overloads move the start as expected, and DoubleBudget doubles a private field.
 */
using System;
using System.Reflection;
using Xunit;

namespace WpfApplication2.Tests
{
    // Meeting's totals are statics shared by the whole run, so every test that creates meetings
    // stays in this one class (run one after another) and asserts on differences.
    public class MeetingTests
    {
        [Fact]
        public void ButtonsMeetingCountsOnceWithItsDuration()
        {
            // Snapshot before creating, so the asserts compare differences rather than absolute
            // totals.
            int number = Meeting.TotalNumber;
            TimeSpan duration = Meeting.TotalDuration;

            new BusinessMeeting(DateTime.Now, TimeSpan.FromHours(2), "Aufsichtsrat", 100000, "Jahresabschluss");

            Assert.Equal(number + 1, Meeting.TotalNumber);
            Assert.Equal(duration + TimeSpan.FromHours(2), Meeting.TotalDuration);
        }

        [Fact]
        public void EveryConstructorCountsOnceWithItsDuration()
        {
            int number = Meeting.TotalNumber;
            TimeSpan duration = Meeting.TotalDuration;

            new Meeting();
            new Meeting(1.5);
            new Meeting(DateTime.Now, TimeSpan.FromMinutes(30), "Team");
            new Dinner();

            Assert.Equal(number + 4, Meeting.TotalNumber);
            // The test expects the parameterless Meeting and Dinner to add two hours each,
            // Meeting(1.5) one and a half, and the explicit one half an hour, six hours in all.
            Assert.Equal(duration + TimeSpan.FromHours(2 + 1.5 + 0.5 + 2), Meeting.TotalDuration);
            Assert.Equal(Meeting.TotalDuration.TotalHours / Meeting.TotalNumber, Meeting.GetAverageDuration());
        }

        [Fact]
        public void IsNowHoldsOnlyBetweenStartAndEndAndPostponeMovesTheStart()
        {
            // Started an hour ago and lasting two, so now falls inside the interval.
            DateTime start = DateTime.Now.AddHours(-1);
            Meeting m = new Meeting(start, TimeSpan.FromHours(2), "Team");
            Assert.True(m.IsNow());

            // The start moves to one hour from now, so the meeting has not begun.
            m.Postpone(2.0);
            Assert.Equal(start.AddHours(2), m.When);
            Assert.False(m.IsNow());

            // Four hours back puts the start three hours ago and the end one hour ago, already
            // over.
            m.Postpone(TimeSpan.FromHours(-4));
            Assert.Equal(start.AddHours(-2), m.When);
            Assert.False(m.IsNow());
        }

        [Fact]
        public void DoubleBudgetDoublesTheBudget()
        {
            BusinessMeeting m = new BusinessMeeting(DateTime.Now, TimeSpan.FromHours(2), "Aufsichtsrat", 100000, "Jahresabschluss");
            // The budget field is private, so it is read through reflection.
            FieldInfo budget = typeof(BusinessMeeting).GetField("budget", BindingFlags.NonPublic | BindingFlags.Instance);

            m.DoubleBudget();

            // 100000 doubled is 200000, compared as a decimal.
            Assert.Equal(200000m, budget.GetValue(m));
        }
    }
}
