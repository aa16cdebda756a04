/*
 * Keeps one game clock and calendar in static fields. A constructor resets them to fixed unit
 * sizes, twelve 28-day months and a start time. Each Add method converts its amount down through
 * days, hours and minutes to seconds. AddSeconds then carries any overflow back up through minute,
 * hour, day, weekday, day of year, year and month. Date formats the current state as text, and the
 * static properties read or overwrite each field directly. A Calendar must be constructed before
 * any static method is used, because until then every per-unit count is zero.
 */
using System.Collections.Generic;

namespace MMTribute.Core
{
    class Calendar
    {
        // Time Variables  
        static int second;
        static int minute;
        static int hour;
        static int day;
        static int month;
        static string suffix;
        static int secondsPerMinute;
        static int minutesPerHour;
        static int hoursPerDay;
        static int daysPerWeek;
        static int monthsPerYear;
        static int daysPerYear;

        // Utility Variables
        static int dayOfTheWeek;
        static int dayOfTheYear;
        static int year;
        /// <summary>
        /// Index 0 of each list holds a placeholder, so weekdays, months and month lengths are
        /// 1-based and line up with dayOfTheWeek and month.
        /// </summary>
        static List<string> daysOfTheWeekList = new List<string>();
        static List<string> monthsOfTheYearList = new List<string>();
        static List<int> daysPerMonthList = new List<int>();
        static int secondsSinceStartOfGame = 0;
        static int dawnMinute;

        /// <summary>
        /// The fields are static, so every new Calendar resets the one shared clock to these
        /// defaults, including the elapsed-seconds counter.
        /// </summary>
        public Calendar()
        {
            // Default Naming (change per world)
            secondsPerMinute = 200;
            minutesPerHour = 60;
            hoursPerDay = 24;

            // 5 * 60 = 300, the minute of the day at which the clock reads 05:00.
            dawnMinute = 5 * minutesPerHour;

            // Compute Weeks
            daysOfTheWeekList.Clear();
            daysOfTheWeekList.Add("day");
            daysOfTheWeekList.Add("Monday");
            daysOfTheWeekList.Add("Tuesday");
            daysOfTheWeekList.Add("Wednesday");
            daysOfTheWeekList.Add("Thursday");
            daysOfTheWeekList.Add("Friday");
            daysOfTheWeekList.Add("Saturday");
            daysOfTheWeekList.Add("Sunday");
            // Eight entries minus the placeholder gives 7.
            daysPerWeek = daysOfTheWeekList.Count - 1;

            // Compute Months
            monthsOfTheYearList.Clear();
            monthsOfTheYearList.Add("month");
            monthsOfTheYearList.Add("January");
            monthsOfTheYearList.Add("February");
            monthsOfTheYearList.Add("March");
            monthsOfTheYearList.Add("April");
            monthsOfTheYearList.Add("May");
            monthsOfTheYearList.Add("June");
            monthsOfTheYearList.Add("July");
            monthsOfTheYearList.Add("August");
            monthsOfTheYearList.Add("September");
            monthsOfTheYearList.Add("October");
            monthsOfTheYearList.Add("November");
            monthsOfTheYearList.Add("December");
            monthsPerYear = monthsOfTheYearList.Count - 1;

            // Compute Days per Months - No leap years for now
            daysPerMonthList.Clear();
            daysPerMonthList.Add(0);
            daysPerMonthList.Add(28);
            daysPerMonthList.Add(28); 
            daysPerMonthList.Add(28); 
            daysPerMonthList.Add(28); 
            daysPerMonthList.Add(28); 
            daysPerMonthList.Add(28); 
            daysPerMonthList.Add(28); 
            daysPerMonthList.Add(28); 
            daysPerMonthList.Add(28); 
            daysPerMonthList.Add(28); 
            daysPerMonthList.Add(28); 
            daysPerMonthList.Add(28); 
            // With twelve 28-day months the sum is 12 * 28 = 336.
            daysPerYear = 0;
            for (int i = 1; i <= monthsPerYear; i++)
                daysPerYear = daysPerYear + daysPerMonthList[i];

            // Set Default starting time
            second = 0;
            minute = 0;
            hour = 9;
            day = 1;
            month = 1;
            year = 1083;
            suffix = "AS";
            dayOfTheWeek = 1;
            dayOfTheYear = 1;
            secondsSinceStartOfGame = 0;
        }

        /// <summary>
        /// All amounts travel down to seconds as int products. One year is 336 * 24 * 60 * 200 =
        /// 96,768,000 seconds, so more than 22 years in one call exceeds the Int32 range.
        /// </summary>
        static public void AddYears(int years)
        {
            if (years > 0)
                AddDays(years * daysPerYear);
        }

        /// <summary>
        /// Each AddDays call moves the calendar forward before the next iteration, so every pass
        /// uses the length of the month it has just reached.
        /// </summary>
        static public void AddMonths( int months )
        {
            if ( months > 0 )
            {
                for ( int i = 0; i < months; i++ )
                    AddDays(daysPerMonthList[month]);
            }
        }

        static public void AddWeeks(int weeks)
        {
            if (weeks > 0)
                AddDays(weeks * daysPerWeek);
        }

        static public void AddDays(int days)
        {
            if (days > 0)
                AddHours(days * hoursPerDay);
        }

        static public void AddHours(int hours)
        {
            if (hours > 0)
                AddMinutes(hours * minutesPerHour);
        }

        static public void AddMinutes(int minutes)
        {
            if (minutes > 0)
                AddSeconds(minutes * secondsPerMinute);
        }

        /// <summary>
        /// A single negative argument makes the whole call do nothing. There is no hours parameter,
        /// so hours must be given as minutes or through AddHours.
        /// </summary>
        static public void AddTime(int years, int months, int weeks, int days, int minutes, int seconds)
        {
            if (years >= 0 && months >= 0 && weeks >= 0 && days >= 0 && minutes >= 0 && seconds >= 0)
            {
                AddYears(years);
                AddMonths(months);
                AddWeeks(weeks);
                AddDays(days);
                AddMinutes(minutes);
                AddSeconds(seconds);
            }
        }

        static public void AddTime(int years, int months, int days, int minutes, int seconds)
        {
            AddTime(years, months, 0, days, minutes, seconds);
        }   

        /// <summary>
        /// Here the first argument is weeks, not years as in the longer overloads.
        /// </summary>
        static public void AddTime(int weeks, int days, int minutes, int seconds)
        {
            AddTime(0, 0, weeks, days, minutes, seconds);
        }

        static public void AddTime(int days, int minutes, int seconds)
        {
            AddTime(0, 0, 0, days, minutes, seconds);
        }

        static public void AddSeconds(int seconds)
        {
            if (seconds > 0)
            {
                second += seconds;
                // The running total grows by the raw amount, independent of the carries below.
                secondsSinceStartOfGame += seconds;
                if (second >= secondsPerMinute)
                {
                    // Carry example: second 150 + 250 = 400 gives minute + 2 and second 0 with 200
                    // seconds per minute.
                    minute = minute + second / secondsPerMinute;
                    second = second % secondsPerMinute;
                    if (minute >= minutesPerHour)
                    {
                        hour = hour + minute / minutesPerHour;
                        minute = minute % minutesPerHour;
                        if (hour >= hoursPerDay)
                        {
                            day = day + hour / hoursPerDay;
                            dayOfTheWeek += hour / hoursPerDay;
                            // Keeps the weekday in 1..7. Sunday (7) plus one day gives 8, and (8 -
                            // 1) % 7 + 1 = 1, Monday.
                            dayOfTheWeek = (dayOfTheWeek - 1) % daysPerWeek + 1;
                            dayOfTheYear += hour / hoursPerDay;
                            hour = hour % hoursPerDay;
                            if (dayOfTheYear > daysPerYear)
                            {
                                // Example: dayOfTheYear 337 with 336 days per year adds (336 /
                                // 336) = 1 year and becomes (336 % 336) + 1 = 1.
                                year += (dayOfTheYear - 1) / daysPerYear;
                                dayOfTheYear = (dayOfTheYear - 1) % daysPerYear + 1;
                            }
                            // Once day passes the current month's length, day and month are
                            // rebuilt from dayOfTheYear. Example: day of year 30 subtracts
                            // January's 28, leaving day 2 of month 2.
                            if (day > daysPerMonthList[month])
                            {
                                day = dayOfTheYear;
                                month = 1;
                                while (day > daysPerMonthList[month])
                                {
                                    day -= daysPerMonthList[month];
                                    month++;
                                }
                            }
                        }
                    }
                }
            }
        }

        static public string Date()
        {
            // Builds text such as "Jan 1, 1083 AS, 09:00 Mon". Hours and minutes are zero-padded
            // below, and month and weekday names must have at least three characters for
            // Substring.
            string date = monthsOfTheYearList[month].Substring(0,3) + " " + day + ", " + year + " " + suffix + ", ";
            if (hour < 10)
                date += "0";
            date += hour + ":";
            if (minute < 10)
                date += "0";
            date += minute + " " + daysOfTheWeekList[dayOfTheWeek].Substring(0,3);
            
            return date;
        }

        /// <summary>
        /// These setters store values as given and re-derive nothing. Changing them does not update
        /// daysPerYear, the month-length list or dawnMinute, which were computed in the
        /// constructor.
        /// </summary>
        static public int SecondsPerMinute { get { return secondsPerMinute; } set { secondsPerMinute = value; } }
        static public int MinutesPerHour { get { return minutesPerHour; } set { minutesPerHour = value; } }
        static public int HoursPerDay { get { return hoursPerDay; } set { hoursPerDay = value; } }
        static public int DaysPerWeek { get { return daysPerWeek; } set { daysPerWeek = value; } }
        static public int MonthsPerYear { get { return monthsPerYear; } set { monthsPerYear = value; } }
        static public int DaysPerYear { get { return daysPerYear; } set { daysPerYear = value; } }

        /// <summary>
        /// Writing the date parts directly skips the carry logic, so the caller must keep day,
        /// month, dayOfTheWeek and dayOfTheYear consistent with each other.
        /// </summary>
        static public int Second { get { return second; } set { second = value; } }
        static public int Minute { get { return minute; } set { minute = value; } }
        static public int Hour { get { return hour; } set { hour = value; } }
        static public int Day { get { return day; } set { day = value; } }
        static public int Month { get { return month; } set { month = value; } }
        /// <summary>
        /// The setter renames the list entry at the current month index, and that name is reused
        /// when the month comes round again.
        /// </summary>
        static public string NameOfTheMonth { get { return monthsOfTheYearList[month]; } set { monthsOfTheYearList[month] = value; } }
        static public int Year { get { return year; } set { year = value; } }
        static public int DayOfTheWeek { get { return dayOfTheWeek; } set { dayOfTheWeek = value; } }
        /// <summary>
        /// As with months, this renames the entry for the current weekday index, and the name
        /// persists in the shared list.
        /// </summary>
        static public string NameOfTheDay { get { return daysOfTheWeekList[dayOfTheWeek]; } set { daysOfTheWeekList[dayOfTheWeek] = value; } }
        static public int DayOfTheYear { get { return dayOfTheYear; } set { dayOfTheYear = value; } }
        static public int SecondsSinceStartOfGame { get { return secondsSinceStartOfGame; } set { secondsSinceStartOfGame = value; } }
        static public int DawnMinute { get { return dawnMinute; } set { dawnMinute = value; } }
        static public string Suffix { get { return suffix; } set { suffix = value; } }
    }
}
