/*
 * Converts a semicolon-separated list of tooth numbers into quadrant labels. Patients older than
 * ten by calendar year use eight positions per quadrant; others use five. Each number is wrapped
 * in semicolons and found with the case-insensitive CheckString, so a number only matches with a
 * semicolon on both sides. Labels come out in the order UL, UR, LR, LL, not in input order.
 */
using System;
namespace PatientDocumentManager.Commons
{
	public class SearchString
	{
		/// <summary>
		/// True if pattern occurs anywhere in source, ignoring case. If pattern is longer than source the
		/// loop never runs and the result is false.
		/// </summary>
		public bool CheckString(string pattern, string source)
		{
			pattern = pattern.ToUpper();
			for(int i = 0; i <= source.Length - pattern.Length; i++)
			{
				string part = source.Substring(i, pattern.Length);
				part = part.ToUpper();
				if (pattern == part)
				{
					return true;
				}
			}
			return false;
		}
		public string GetPositionTooth(string positionTooth, DateTime birthDay)
		{
			// Only the years are compared, so someone born late in a year counts a year older
			// before their birthday.
			int age = DateTime.Now.Year - birthDay.Year;
			string labels = "";
			if (age > 10)
			{
				// Numbers 1–8 map to UL8 down to UL1. For example, ";3;" in the input yields
				// "UL6".
				int tooth = 1;
				int position = 8;
				while (tooth <= 8)
				{
					if (this.CheckString(";" + tooth + ";", positionTooth))
					{
						labels = labels + "UL" + position + ";";
					}
					tooth++;
					position--;
				}
				tooth = 9;
				position = 1;
				while (tooth <= 16)
				{
					if (this.CheckString(";" + tooth + ";", positionTooth))
					{
						labels = labels + "UR" + position + ";";
					}
					tooth++;
					position++;
				}
				// Lower right is emitted before lower left, so numbers 25–32 appear ahead of
				// 17–24.
				tooth = 25;
				position = 1;
				while (tooth <= 32)
				{
					if (this.CheckString(";" + tooth + ";", positionTooth))
					{
						labels = labels + "LR" + position + ";";
					}
					tooth++;
					position++;
				}
				tooth = 17;
				position = 8;
				while (tooth <= 24)
				{
					if (this.CheckString(";" + tooth + ";", positionTooth))
					{
						labels = labels + "LL" + position + ";";
					}
					tooth++;
					position--;
				}
			}
			else
			{
				int tooth = 1;
				int position = 5;
				while (tooth <= 5)
				{
					if (this.CheckString(";" + tooth + ";", positionTooth))
					{
						labels = labels + "UL" + position + ";";
					}
					tooth++;
					position--;
				}
				tooth = 6;
				position = 1;
				while (tooth <= 10)
				{
					if (this.CheckString(";" + tooth + ";", positionTooth))
					{
						labels = labels + "UR" + position + ";";
					}
					tooth++;
					position++;
				}
				// Here 16–20 give LR1–LR5 and 11–15 give LL5–LL1.
				tooth = 16;
				position = 1;
				while (tooth <= 20)
				{
					if (this.CheckString(";" + tooth + ";", positionTooth))
					{
						labels = labels + "LR" + position + ";";
					}
					tooth++;
					position++;
				}
				tooth = 11;
				position = 5;
				while (tooth <= 15)
				{
					if (this.CheckString(";" + tooth + ";", positionTooth))
					{
						labels = labels + "LL" + position + ";";
					}
					tooth++;
					position--;
				}
			}
			if (labels != "")
			{
				// Drops the trailing semicolon. With no match, the empty string is returned.
				return labels.Substring(0, labels.Length - 1);
			}
			return labels;
		}
	}
}
