/*
 * Static helpers for the histogram control: shared drawing resources, date and time arithmetic,
 * and text handling. The static constructor builds the string formats and hatch brush before any
 * member is used, and the fonts are created when the type is initialised. compareCharacters fills
 * funnyCharacters through setFunnyCharacters on its first call. getLastDayOfMonth builds on
 * getNumberDaysInMonth. getHours parses "hours.minutes" text into an int pair, and formatTime
 * turns that pair back into text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Windows.Forms;

namespace SELTEZA.Histogram
{
	/// <summary>
	/// Used for utility functoins thorughout the application
	/// </summary>
	class Util
	{
		/// <summary>
		/// The StringFormat fields are assigned in the static constructor, which runs before any
		/// Util member is first used, so callers always find them set.
		/// </summary>
		public static StringFormat STRING_FORMAT_LEFT;
		public static StringFormat STRING_FORMAT_RIGHT;
		public static StringFormat STRING_FORMAT_CENTER;
		public static StringFormat STRING_FORMAT_TOP_CENTER;
		public static StringFormat STRING_FORMAT_LEFT_WRAP;
		public static StringFormat STRING_FORMAT_TOP_LEFT_WRAP;
		public static Font FONT = new Font(FontFamily.GenericSansSerif, 8);
		public static Font FONT_SMALL = new Font(FontFamily.GenericSansSerif, 7);
		/// <summary>
		/// Shared list of characters that compareCharacters strips. It stays empty until
		/// setFunnyCharacters runs. It holds boxed chars, so Contains only matches when given a
		/// char.
		/// </summary>
		public static ArrayList funnyCharacters = new ArrayList();
		public static Font FONTBOLD = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold);
		public static HatchBrush HATCH_BRUSH;

		/// <summary>
		/// The first four formats use NoWrap and keep text on one line. The two WRAP formats keep
		/// the default flags so text can wrap. The TOP variants align to the top instead of
		/// centring vertically.
		/// </summary>
		static Util()
		{
			STRING_FORMAT_LEFT = new StringFormat(StringFormatFlags.NoWrap);
			STRING_FORMAT_LEFT.Alignment = StringAlignment.Near;
			STRING_FORMAT_LEFT.LineAlignment = StringAlignment.Center;

			STRING_FORMAT_RIGHT = new StringFormat(StringFormatFlags.NoWrap);
			STRING_FORMAT_RIGHT.Alignment = StringAlignment.Far;
			STRING_FORMAT_RIGHT.LineAlignment = StringAlignment.Center;

			STRING_FORMAT_CENTER = new StringFormat(StringFormatFlags.NoWrap);
			STRING_FORMAT_CENTER.Alignment = StringAlignment.Center;
			STRING_FORMAT_CENTER.LineAlignment = StringAlignment.Center;

			STRING_FORMAT_TOP_CENTER = new StringFormat(StringFormatFlags.NoWrap);
			STRING_FORMAT_TOP_CENTER.Alignment = StringAlignment.Center;
			STRING_FORMAT_TOP_CENTER.LineAlignment = StringAlignment.Near;

			STRING_FORMAT_LEFT_WRAP = new StringFormat();
			STRING_FORMAT_LEFT_WRAP.Alignment = StringAlignment.Near;
			STRING_FORMAT_LEFT_WRAP.LineAlignment = StringAlignment.Center;

			STRING_FORMAT_TOP_LEFT_WRAP = new StringFormat();
			STRING_FORMAT_TOP_LEFT_WRAP.Alignment = StringAlignment.Near;
			STRING_FORMAT_TOP_LEFT_WRAP.LineAlignment = StringAlignment.Near;

			HatchStyle hs = HatchStyle.ForwardDiagonal;
			// Draws light gray forward-diagonal lines over a white background.
			HATCH_BRUSH = new HatchBrush(hs, Color.LightGray, Color.White);
		}

		public static void setFunnyCharacters()
		{
			// Clearing first means repeated calls do not leave duplicate entries.
			funnyCharacters.Clear();
			funnyCharacters.Add('%');
			funnyCharacters.Add('&');
			funnyCharacters.Add('?');
			funnyCharacters.Add('-');
			funnyCharacters.Add('"');
			funnyCharacters.Add('!');
		}

		public static RectangleF toRectangleF(Rectangle rect)
		{
			System.Drawing.RectangleF newRect = new System.Drawing.RectangleF(rect.X, rect.Y, rect.Width, rect.Height);
			return newRect;
		}

		public static Rectangle toRectangle(RectangleF rect)
		{
			// The casts truncate toward zero, so X 2.9 becomes 2 and -1.5 becomes -1.
			System.Drawing.Rectangle newRect = new System.Drawing.Rectangle((int)rect.X, (int)rect.Y, (int)rect.Width, (int)rect.Height);
			return newRect;
		}

		public static Rectangle cloneRectangle(Rectangle rect)
		{
			System.Drawing.Rectangle newRect = new System.Drawing.Rectangle(rect.X, rect.Y, rect.Width, rect.Height);
			return newRect;
		}

		public static RectangleF cloneRectangleF(RectangleF rect)
		{
			System.Drawing.RectangleF newRect = new System.Drawing.RectangleF(rect.X, rect.Y, rect.Width, rect.Height);
			return newRect;
		}

		/// <summary>
		/// Returns a non-negative day count. Within one year it compares DayOfYear, which ignores
		/// the time of day. Across years it truncates the tick difference to whole days, so 23:00
		/// on the last day of a year to 01:00 the next day gives 0.
		/// </summary>
		public static int daysDifference(DateTime d1, DateTime d2)
		{
			int retVal = 0;

			if (d1.Year == d2.Year)
			{
				retVal = Math.Abs(d1.DayOfYear - d2.DayOfYear);
			}
			else
			{
				long diff = d1.Ticks - d2.Ticks;
				TimeSpan t = new TimeSpan(Math.Abs(d1.Ticks - d2.Ticks));

				retVal = diff >= 0 ? (int)t.TotalDays : -(int)t.TotalDays;
			}

			if (retVal < 0)
			{
				int d = -1;
				retVal *= d;
			}

			return retVal;
		}

		/// <summary>
		/// Signed version of daysDifference: the result is positive when d1 is later. Within a
		/// non-leap year, the 1st of March (day 60) minus the 1st of February (day 32) gives 28.
		/// </summary>
		public static int daysDifferenceNeg(DateTime d1, DateTime d2)
		{
			int retVal = 0;

			if (d1.Year == d2.Year)
			{
				retVal = d1.DayOfYear - d2.DayOfYear;
			}
			else
			{
				long diff = d1.Ticks - d2.Ticks;
				TimeSpan t = new TimeSpan(Math.Abs(d1.Ticks - d2.Ticks));

				retVal = diff >= 0 ? (int)t.TotalDays : -(int)t.TotalDays;
			}

			return retVal;
		}

		/// <summary>
		/// Within one year this is the absolute month difference, ignoring days. Across years it
		/// makes d1 the earlier date and counts AddMonths steps until the year and month match.
		/// November to the next February steps through December, January and February, giving 3.
		/// </summary>
		public static int monthDifference(DateTime d1, DateTime d2)
		{
			int retVal = 0;

			if (d1.Year == d2.Year)
			{
				retVal = Math.Abs(d1.Month - d2.Month);
			}
			else
			{
				if (d1.CompareTo(d2) > 0)
				{ //swap d1 and d2
					DateTime temp = d1;
					d1 = d2;
					d2 = temp;
				}

				//increment one month with every iteration until d1 = d2
				//num of iterations is the month difference
				while (d1.Year < d2.Year || d1.Month < d2.Month)
				{
					d1 = d1.AddMonths(1);
					retVal++;
				}
			}

			return retVal;
		}


		/// <summary>
		/// Truncates toward zero and takes the sign of d1 minus d2, so dates 90 minutes apart give
		/// 1 or -1. The minute and second versions below follow the same pattern.
		/// </summary>
		public static int hoursDifference(DateTime d1, DateTime d2)
		{
			int retVal = 0;
			long diff = d1.Ticks - d2.Ticks;
			TimeSpan t = new TimeSpan(Math.Abs(d1.Ticks - d2.Ticks));
			retVal = diff >= 0 ? (int)t.TotalHours : -(int)t.TotalHours;
			return retVal;
		}

		public static int minutesDifference(DateTime d1, DateTime d2)
		{
			int retVal = 0;
			long diff = d1.Ticks - d2.Ticks;
			TimeSpan t = new TimeSpan(Math.Abs(d1.Ticks - d2.Ticks));
			retVal = diff >= 0 ? (int)t.TotalMinutes : -(int)t.TotalMinutes;
			return retVal;
		}

		public static int SecondsDifference(DateTime d1, DateTime d2)
		{
			int retVal = 0;
			long diff = d1.Ticks - d2.Ticks;
			TimeSpan t = new TimeSpan(Math.Abs(d1.Ticks - d2.Ticks));
			retVal = diff >= 0 ? (int)t.TotalSeconds : -(int)t.TotalSeconds;
			return retVal;
		}

		/// <summary>
		/// English names regardless of culture. Month is always 1 to 12, so one case always sets
		/// the name.
		/// </summary>
		public static string getMonthName(DateTime date)
		{
			string name = "";

			switch (date.Month)
			{
				case 1:
					name = "January";
					break;

				case 2:
					name = "February";
					break;

				case 3:
					name = "March";
					break;

				case 4:
					name = "April";
					break;

				case 5:
					name = "May";
					break;

				case 6:
					name = "June";
					break;

				case 7:
					name = "July";
					break;

				case 8:
					name = "August";
					break;

				case 9:
					name = "September";
					break;

				case 10:
					name = "October";
					break;

				case 11:
					name = "November";
					break;

				case 12:
					name = "December";
					break;
			}

			return name;
		}

		/// <summary>
		/// February gets 29 days when the year leaves remainder 0 when divided by 4, and 28
		/// otherwise. No other leap rule is applied.
		/// </summary>
		public static int getNumberDaysInMonth(DateTime date)
		{
			int numDay = 0;

			switch (date.Month)
			{
				case 1:
					numDay = 31;
					break;

				case 2:
					{
						int quotient = 0;
						int remainder = 0;
						quotient = Math.DivRem(date.Year, 4, out remainder);
						if (remainder == 0)
							numDay = 29; //leap year
						else
							numDay = 28;
					}
					break;

				case 3:
					numDay = 31;
					break;

				case 4:
					numDay = 30;
					break;

				case 5:
					numDay = 31;
					break;

				case 6:
					numDay = 30;
					break;

				case 7:
					numDay = 31;
					break;

				case 8:
					numDay = 31;
					break;

				case 9:
					numDay = 30;
					break;

				case 10:
					numDay = 31;
					break;

				case 11:
					numDay = 30;
					break;

				case 12:
					numDay = 31;
					break;
			}

			return numDay;
		}

		public static DateTime getLastDayOfMonth(DateTime month)
		{
			int numDays = getNumberDaysInMonth(month);
			// The result keeps the year and month but uses the month length as the day, at
			// midnight.
			return new DateTime(month.Year, month.Month, numDays);
		}

		/// <summary>
		/// Used for searching and other comparison. This method contains
		/// a list of characters that we need to ignore while comparing.
		/// If the character is not in the list, method copies it to another string 
		/// that we end up comparing.
		/// </summary>
		public static string compareCharacters(string str)
		{
			// Fills the list lazily on first use.
			if (funnyCharacters.Count == 0)
				setFunnyCharacters();

			StringBuilder retVal = new StringBuilder();

			for (int i = 0; i < str.Length; i++)
			{
				// For example, "50%-off!" becomes "50off".
				if (!funnyCharacters.Contains(str[i]))
					retVal.Append(str[i]);
			}

			return retVal.ToString();
		}

		/// <summary>
		/// Notes are stored as one long string. This method splits it by line 
		/// and also extra spaces at the beginning of the line if any
		/// </summary>
		private static string splitNote(string inpNote, int inpLineNumber)
		{
			// Cuts the note at the last space within each 45-character window. Each remainder
			// keeps its leading space, which is trimmed on continuation lines. The first line is
			// numbered inpLineNumber + 1. Continuation lines are indented by one space per digit
			// of inpLineNumber plus two more. Lines are joined with "\r".
			List<string> lines = new List<string>();
			StringBuilder retVal = new StringBuilder();
			string tempNote = inpNote;
			bool endWhile = false;
			StringBuilder strBlankSpace;
			int blankIndex;

			do
			{
				blankIndex = tempNote.Substring(0, 45).LastIndexOf(" ");
				lines.Add(tempNote.Substring(0, blankIndex));
				tempNote = tempNote.Substring(blankIndex);
				// Splitting repeats while the remainder is 45 characters or longer. A shorter,
				// non-empty remainder becomes the last line.
				if (tempNote.Length < 45)
				{
					if (tempNote.Length > 0)
						lines.Add(tempNote);

					endWhile = true;
				}

			} while (endWhile != true);

			strBlankSpace = new StringBuilder();
			string tempStr = inpLineNumber.ToString();
			for (int j = 0; j < tempStr.Length; j++)
			{
				char temp = tempStr[j];
				strBlankSpace.Append(" ");
			}
			strBlankSpace.Append("  ");

			for (int i = 0; i < lines.Count; i++)
			{
				if (i.Equals(0))
				{
					retVal.Append((inpLineNumber + 1).ToString() + ". " + lines[i] + "\r");
				}
				else
				{
					retVal.Append(strBlankSpace.ToString() + lines[i].Trim() + "\r");
				}
			}

			return retVal.ToString();
		}

		/// <summary>
		/// Hours come from TotalHours and can exceed 24, with minutes after a dot. 5,430,000 ms is
		/// 1 h 30 m 30 s and gives "01.30". The seconds are dropped.
		/// </summary>
		public static string formatMillisToHourMinute(long millis)
		{
			TimeSpan ts = TimeSpan.FromMilliseconds(millis);
			string retVal = String.Format("{0:00}.{1:00}",
				  (int)ts.TotalHours, ts.Minutes);

			return retVal;
		}

		/// <summary>
		/// time[0] is hours and time[1] is minutes. A single-digit minute value is zero-padded, so
		/// {2, 5} gives "2.05".
		/// </summary>
		public static string formatTime(int[] time)
		{
			string hours = time[0].ToString();
			string minutes = time[1].ToString().Length == 1 ? "0" + time[1].ToString() : time[1].ToString();

			return hours + "." + minutes;
		}

		/// <summary>
		/// Adds the parsed time to data in place and returns the same array. The minutes are then
		/// normalised: data[1] / 60 is integer division, so Truncate receives a whole number. For
		/// example, {0, 40} plus "2.30" becomes {2, 70}, then {3, 10}.
		/// </summary>
		public static int[] getHours(int[] data, string time)
		{
			string[] hours = time.Split('.');
			data[0] += Convert.ToInt32(hours[0]);
			if (hours.Length > 1)
			{
				// A one-digit fraction counts as tens of minutes, so "1.5" adds 50 minutes, while
				// "1.05" adds 5.
				data[1] += hours[1].Length == 1 ? (Convert.ToInt32(hours[1]) * 10) : Convert.ToInt32(hours[1]);
			}

			double minute_terms = Math.Truncate((double)(data[1] / 60));
			data[0] += (int)minute_terms;
			data[1] = data[1] - (int)(minute_terms * 60);

			return data;
		}
	}
}
