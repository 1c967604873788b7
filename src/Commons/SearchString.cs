using System;
namespace PatientDocumentManager.Commons
{
	public class SearchString
	{
		/// <summary>
		/// True if str1 occurs anywhere in str2, ignoring case. If str1 is longer than str2 the
		/// loop never runs and the result is false.
		/// </summary>
		public bool CheckString(string str1, string str2)
		{
			str1 = str1.ToUpper();
			for(int i = 0; i <= str2.Length - str1.Length; i++)
			{
				string a = str2.Substring(i, str1.Length);
				a = a.ToUpper();
				if (str1 == a)
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Each tooth is matched as ";n;", so positionTooth needs a leading and trailing ';' or its
		/// first and last numbers are never found. Example: ";1;9;" gives "UL8;UR1".
		/// </summary>
		public string GetPositionTooth(string positionTooth, DateTime birthDay)
		{
			// Uses calendar years only, so a birthday later in this year still counts as a full
			// year. Over 10 gives the adult chart.
			int num = Convert.ToInt32((double)(DateTime.Now.Year - birthDay.Year));
			string text = "";
			if (num > 10)
			{
				int num2 = 1;
				int num3 = 8;
				while (num2 <= 8)
				{
					// Teeth 1 to 8 are labelled in reverse, so tooth 1 becomes UL8 and tooth 8
					// becomes UL1.
					if (this.CheckString(";" + num2 + ";", positionTooth))
					{
						text = string.Concat(new object[]
						{
							text,
							"UL",
							num3,
							";"
						});
					}
					num2++;
					num3--;
				}
				num2 = 9;
				num3 = 1;
				while (num2 <= 16)
				{
					if (this.CheckString(";" + num2 + ";", positionTooth))
					{
						text = string.Concat(new object[]
						{
							text,
							"UR",
							num3,
							";"
						});
					}
					num2++;
					num3++;
				}
				num2 = 25;
				num3 = 1;
				while (num2 <= 32)
				{
					if (this.CheckString(";" + num2 + ";", positionTooth))
					{
						text = string.Concat(new object[]
						{
							text,
							"LR",
							num3,
							";"
						});
					}
					num2++;
					num3++;
				}
				num2 = 17;
				num3 = 8;
				while (num2 <= 24)
				{
					if (this.CheckString(";" + num2 + ";", positionTooth))
					{
						text = string.Concat(new object[]
						{
							text,
							"LL",
							num3,
							";"
						});
					}
					num2++;
					num3--;
				}
			}
			else
			{
				int num2 = 1;
				int num3 = 5;
				while (num2 <= 5)
				{
					if (this.CheckString(";" + num2 + ";", positionTooth))
					{
						text = string.Concat(new object[]
						{
							text,
							"UL",
							num3,
							";"
						});
					}
					num2++;
					num3--;
				}
				num2 = 6;
				num3 = 1;
				while (num2 <= 10)
				{
					if (this.CheckString(";" + num2 + ";", positionTooth))
					{
						text = string.Concat(new object[]
						{
							text,
							"UR",
							num3,
							";"
						});
					}
					num2++;
					num3++;
				}
				num2 = 16;
				num3 = 1;
				while (num2 <= 20)
				{
					if (this.CheckString(";" + num2 + ";", positionTooth))
					{
						text = string.Concat(new object[]
						{
							text,
							"LR",
							num3,
							";"
						});
					}
					num2++;
					num3++;
				}
				num2 = 11;
				num3 = 5;
				while (num2 <= 15)
				{
					if (this.CheckString(";" + num2 + ";", positionTooth))
					{
						text = string.Concat(new object[]
						{
							text,
							"LL",
							num3,
							";"
						});
					}
					num2++;
					num3--;
				}
			}
			// Drops the trailing ';' that each appended label leaves behind.
			if (text != "")
			{
				return text.Substring(0, text.Length - 1);
			}
			return text;
		}
	}
}
