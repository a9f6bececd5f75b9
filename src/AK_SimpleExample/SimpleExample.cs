/*
 * Builds a borderless, maximized form with a text box for speech input and year, month and day
 * combo boxes. The speech button filters the text down to English letters and spaces and raises
 * onReceiveDoSpeech with the result for whoever subscribed. Changing the month or year rebuilds
 * the day list from IsGetMaximumDay, which needs a valid year to size February. The check-date and
 * day-name buttons both validate the three boxes through IsDateIsOK, and the day-name button then
 * shows the weekday that DateTime computes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Calletro.Valleno.DLL.AK_SimpleExample
{
	internal class SimpleExample : System.Windows.Forms.Form
	{
		#region SimpleExample Fields
		internal System.Windows.Forms.GroupBox groupBox_Task1;
		internal System.Windows.Forms.GroupBox groupBox_Task2;  		
		internal System.Windows.Forms.Button button1_Task1;
		internal System.Windows.Forms.Button button2_Task1;
		internal System.Windows.Forms.Button button3_Task1;
		internal System.Windows.Forms.Button button3_Task2;
		internal System.Windows.Forms.Button button2_Task2;
		internal System.Windows.Forms.Button button1_Task2;
		internal System.Windows.Forms.ComboBox comboBox_Year;
		internal System.Windows.Forms.ComboBox comboBox_Month;
		internal System.Windows.Forms.ComboBox comboBox_Day;
		internal System.Windows.Forms.Button button_CheckDate;
		internal System.Windows.Forms.Button button_DayName;
		internal System.Windows.Forms.Label label_DayName;
		internal System.Windows.Forms.GroupBox groupBox_Task3;
		internal System.Windows.Forms.GroupBox groupBox_Task4;
		internal System.Windows.Forms.TextBox textBox_NameToSpeech;
		internal System.Windows.Forms.Button button_DoSpeech;
		internal System.Windows.Forms.Button button_Task3_Clear;
		
		#endregion

		/// <summary>
		/// Subscribers receive text that has already been filtered and trimmed; it is never empty
		/// when the event is raised.
		/// </summary>
		internal delegate void ReceiveDoSpeech(string validText);

		#region SimpleExample PRIVATE Fields
		private System.ComponentModel.IContainer components = null;
		#endregion

		internal SimpleExample()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox_Task1 = new System.Windows.Forms.GroupBox();
			this.button3_Task1 = new System.Windows.Forms.Button();
			this.button2_Task1 = new System.Windows.Forms.Button();
			this.button1_Task1 = new System.Windows.Forms.Button();
			this.groupBox_Task2 = new System.Windows.Forms.GroupBox();
			this.button3_Task2 = new System.Windows.Forms.Button();
			this.button2_Task2 = new System.Windows.Forms.Button();
			this.button1_Task2 = new System.Windows.Forms.Button();
			this.groupBox_Task4 = new System.Windows.Forms.GroupBox();
			this.label_DayName = new System.Windows.Forms.Label();
			this.button_DayName = new System.Windows.Forms.Button();
			this.button_CheckDate = new System.Windows.Forms.Button();
			this.comboBox_Day = new System.Windows.Forms.ComboBox();
			this.comboBox_Month = new System.Windows.Forms.ComboBox();
			this.comboBox_Year = new System.Windows.Forms.ComboBox();
			this.groupBox_Task3 = new System.Windows.Forms.GroupBox();
			this.button_Task3_Clear = new System.Windows.Forms.Button();
			this.button_DoSpeech = new System.Windows.Forms.Button();
			this.textBox_NameToSpeech = new System.Windows.Forms.TextBox();
			this.groupBox_Task1.SuspendLayout();
			this.groupBox_Task2.SuspendLayout();
			this.groupBox_Task4.SuspendLayout();
			this.groupBox_Task3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox_Task1
			// 
			this.groupBox_Task1.Controls.Add(this.button3_Task1);
			this.groupBox_Task1.Controls.Add(this.button2_Task1);
			this.groupBox_Task1.Controls.Add(this.button1_Task1);
			this.groupBox_Task1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox_Task1.Location = new System.Drawing.Point(40, 32);
			this.groupBox_Task1.Name = "groupBox_Task1";
			this.groupBox_Task1.Size = new System.Drawing.Size(256, 232);
			this.groupBox_Task1.TabIndex = 0;
			this.groupBox_Task1.TabStop = false;
			// 
			// button3_Task1
			// 
			this.button3_Task1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button3_Task1.Location = new System.Drawing.Point(76, 32);
			this.button3_Task1.Name = "button3_Task1";
			this.button3_Task1.Size = new System.Drawing.Size(96, 40);
			this.button3_Task1.TabIndex = 2;
			// 
			// button2_Task1
			// 
			this.button2_Task1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button2_Task1.Location = new System.Drawing.Point(76, 104);
			this.button2_Task1.Name = "button2_Task1";
			this.button2_Task1.Size = new System.Drawing.Size(96, 36);
			this.button2_Task1.TabIndex = 1;
			// 
			// button1_Task1
			// 
			this.button1_Task1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1_Task1.Location = new System.Drawing.Point(76, 168);
			this.button1_Task1.Name = "button1_Task1";
			this.button1_Task1.Size = new System.Drawing.Size(96, 40);
			this.button1_Task1.TabIndex = 0;
			// 
			// groupBox_Task2
			// 
			this.groupBox_Task2.Controls.Add(this.button3_Task2);
			this.groupBox_Task2.Controls.Add(this.button2_Task2);
			this.groupBox_Task2.Controls.Add(this.button1_Task2);
			this.groupBox_Task2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox_Task2.Location = new System.Drawing.Point(40, 296);
			this.groupBox_Task2.Name = "groupBox_Task2";
			this.groupBox_Task2.Size = new System.Drawing.Size(256, 232);
			this.groupBox_Task2.TabIndex = 1;
			this.groupBox_Task2.TabStop = false;
			// 
			// button3_Task2
			// 
			this.button3_Task2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button3_Task2.Location = new System.Drawing.Point(61, 32);
			this.button3_Task2.Name = "button3_Task2";
			this.button3_Task2.Size = new System.Drawing.Size(136, 40);
			this.button3_Task2.TabIndex = 5;
			// 
			// button2_Task2
			// 
			this.button2_Task2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button2_Task2.Location = new System.Drawing.Point(61, 100);
			this.button2_Task2.Name = "button2_Task2";
			this.button2_Task2.Size = new System.Drawing.Size(136, 40);
			this.button2_Task2.TabIndex = 4;
			// 
			// button1_Task2
			// 
			this.button1_Task2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1_Task2.Location = new System.Drawing.Point(61, 168);
			this.button1_Task2.Name = "button1_Task2";
			this.button1_Task2.Size = new System.Drawing.Size(136, 40);
			this.button1_Task2.TabIndex = 3;
			// 
			// groupBox_Task4
			// 
			this.groupBox_Task4.Controls.Add(this.label_DayName);
			this.groupBox_Task4.Controls.Add(this.button_DayName);
			this.groupBox_Task4.Controls.Add(this.button_CheckDate);
			this.groupBox_Task4.Controls.Add(this.comboBox_Day);
			this.groupBox_Task4.Controls.Add(this.comboBox_Month);
			this.groupBox_Task4.Controls.Add(this.comboBox_Year);
			this.groupBox_Task4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox_Task4.Location = new System.Drawing.Point(336, 264);
			this.groupBox_Task4.Name = "groupBox_Task4";
			this.groupBox_Task4.Size = new System.Drawing.Size(416, 224);
			this.groupBox_Task4.TabIndex = 2;
			this.groupBox_Task4.TabStop = false;
			// 
			// label_DayName
			// 
			this.label_DayName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.label_DayName.ForeColor = System.Drawing.Color.DarkBlue;
			this.label_DayName.Location = new System.Drawing.Point(104, 128);
			this.label_DayName.Name = "label_DayName";
			this.label_DayName.Size = new System.Drawing.Size(224, 64);
			this.label_DayName.TabIndex = 6;
			this.label_DayName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// button_DayName
			// 
			this.button_DayName.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_DayName.Location = new System.Drawing.Point(168, 80);
			this.button_DayName.Name = "button_DayName";
			this.button_DayName.Size = new System.Drawing.Size(96, 32);
			this.button_DayName.TabIndex = 4;
			this.button_DayName.Click += new System.EventHandler(this.button_DayName_Click);
			// 
			// button_CheckDate
			// 
			this.button_CheckDate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_CheckDate.Location = new System.Drawing.Point(17, 24);
			this.button_CheckDate.Name = "button_CheckDate";
			this.button_CheckDate.Size = new System.Drawing.Size(40, 17);
			this.button_CheckDate.TabIndex = 3;
			this.button_CheckDate.Click += new System.EventHandler(this.button_CheckDate_Click);
			// 
			// comboBox_Day
			// 
			this.comboBox_Day.Location = new System.Drawing.Point(101, 24);
			this.comboBox_Day.Name = "comboBox_Day";
			this.comboBox_Day.Size = new System.Drawing.Size(72, 21);
			this.comboBox_Day.TabIndex = 2;
			this.comboBox_Day.TextChanged += new System.EventHandler(this.comboBox_Day_TextChanged);
			// 
			// comboBox_Month
			// 
			this.comboBox_Month.Items.AddRange(new object[] {
																"1",
																"2",
																"3",
																"4",
																"5",
																"6",
																"7",
																"8",
																"9",
																"10",
																"11",
																"12"});
			this.comboBox_Month.Location = new System.Drawing.Point(214, 24);
			this.comboBox_Month.Name = "comboBox_Month";
			this.comboBox_Month.Size = new System.Drawing.Size(72, 21);
			this.comboBox_Month.TabIndex = 1;
			this.comboBox_Month.TextChanged += new System.EventHandler(this.comboBox_Month_TextChanged);
			// 
			// comboBox_Year
			// 
			this.comboBox_Year.Items.AddRange(new object[] {
															   "1900",
															   "1901",
															   "1902",
															   "1903",
															   "1904",
															   "1905",
															   "1906",
															   "1907",
															   "1908",
															   "1909",
															   "1910",
															   "1911",
															   "1912",
															   "1913",
															   "1914",
															   "1915",
															   "1916",
															   "1917",
															   "1918",
															   "1919",
															   "1920",
															   "1921",
															   "1922",
															   "1923",
															   "1924",
															   "1925",
															   "1926",
															   "1927",
															   "1928",
															   "1929",
															   "1930",
															   "1931",
															   "1932",
															   "1933",
															   "1934",
															   "1935",
															   "1936",
															   "1937",
															   "1938",
															   "1939",
															   "1940",
															   "1941",
															   "1942",
															   "1943",
															   "1944",
															   "1945",
															   "1946",
															   "1947",
															   "1948",
															   "1949",
															   "1950",
															   "1951",
															   "1952",
															   "1953",
															   "1954",
															   "1955",
															   "1956",
															   "1957",
															   "1958",
															   "1959",
															   "1960",
															   "1961",
															   "1962",
															   "1963",
															   "1964",
															   "1965",
															   "1966",
															   "1967",
															   "1968",
															   "1969",
															   "1970",
															   "1971",
															   "1972",
															   "1973",
															   "1974",
															   "1975",
															   "1976",
															   "1977",
															   "1978",
															   "1979",
															   "1980",
															   "1981",
															   "1982",
															   "1983",
															   "1984",
															   "1985",
															   "1986",
															   "1987",
															   "1988",
															   "1989",
															   "1990",
															   "1991",
															   "1992",
															   "1993",
															   "1994",
															   "1995",
															   "1996",
															   "1997",
															   "1998",
															   "1999",
															   "2000",
															   "2001",
															   "2002",
															   "2003",
															   "2004",
															   "2005",
															   "2006",
															   "2007"});
			this.comboBox_Year.Location = new System.Drawing.Point(327, 24);
			this.comboBox_Year.Name = "comboBox_Year";
			this.comboBox_Year.Size = new System.Drawing.Size(72, 21);
			this.comboBox_Year.TabIndex = 0;
			this.comboBox_Year.TextChanged += new System.EventHandler(this.comboBox_Year_TextChanged);
			// 
			// groupBox_Task3
			// 
			this.groupBox_Task3.Controls.Add(this.button_Task3_Clear);
			this.groupBox_Task3.Controls.Add(this.button_DoSpeech);
			this.groupBox_Task3.Controls.Add(this.textBox_NameToSpeech);
			this.groupBox_Task3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox_Task3.Location = new System.Drawing.Point(336, 96);
			this.groupBox_Task3.Name = "groupBox_Task3";
			this.groupBox_Task3.Size = new System.Drawing.Size(408, 128);
			this.groupBox_Task3.TabIndex = 3;
			this.groupBox_Task3.TabStop = false;
			// 
			// button_Task3_Clear
			// 
			this.button_Task3_Clear.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_Task3_Clear.Location = new System.Drawing.Point(96, 96);
			this.button_Task3_Clear.Name = "button_Task3_Clear";
			this.button_Task3_Clear.Size = new System.Drawing.Size(248, 16);
			this.button_Task3_Clear.TabIndex = 7;
			this.button_Task3_Clear.Click += new System.EventHandler(this.button_Task3_Clear_Click);
			// 
			// button_DoSpeech
			// 
			this.button_DoSpeech.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_DoSpeech.Location = new System.Drawing.Point(40, 24);
			this.button_DoSpeech.Name = "button_DoSpeech";
			this.button_DoSpeech.Size = new System.Drawing.Size(72, 24);
			this.button_DoSpeech.TabIndex = 6;
			this.button_DoSpeech.Click += new System.EventHandler(this.button_DoSpeech_Click);
			// 
			// textBox_NameToSpeech
			// 
			this.textBox_NameToSpeech.BackColor = System.Drawing.Color.Black;
			this.textBox_NameToSpeech.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.textBox_NameToSpeech.ForeColor = System.Drawing.Color.Yellow;
			this.textBox_NameToSpeech.Location = new System.Drawing.Point(144, 24);
			this.textBox_NameToSpeech.Name = "textBox_NameToSpeech";
			this.textBox_NameToSpeech.Size = new System.Drawing.Size(248, 21);
			this.textBox_NameToSpeech.TabIndex = 0;
			this.textBox_NameToSpeech.Text = "";
			// 
			// SimpleExample
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(802, 576);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox_Task3);
			this.Controls.Add(this.groupBox_Task4);
			this.Controls.Add(this.groupBox_Task1);
			this.Controls.Add(this.groupBox_Task2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SimpleExample";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "\'NORNERIO-Matrix\' example";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.groupBox_Task1.ResumeLayout(false);
			this.groupBox_Task2.ResumeLayout(false);
			this.groupBox_Task4.ResumeLayout(false);
			this.groupBox_Task3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		//===================================================================
		internal event SimpleExample.ReceiveDoSpeech onReceiveDoSpeech;
		private void button_Task3_Clear_Click(object sender, System.EventArgs e)
		{
			textBox_NameToSpeech.Clear();
		}
		private void button_DoSpeech_Click(object sender, System.EventArgs e)
		{
			// The event fires only when filtering leaves some text, e.g. "Ab3 c!" raises "Ab c".
			string validText = string.Empty;
			if(Is_GetValidTextInputs(out validText))
				if(onReceiveDoSpeech != null)
					onReceiveDoSpeech(validText);
			// This runs whether or not validation passed, so the box always shows the filtered
			// text, and input such as "123" empties it.
			textBox_NameToSpeech.Text = validText;
		}

		#region Method Is_GetValidTextInputs()
		//===================================================================
		private bool Is_GetValidTextInputs(out string validText)
		{
			// Set first so the out parameter is assigned on every return path.
			validText = string.Empty;
			string sourceText = textBox_NameToSpeech.Text;
			if(sourceText == string.Empty)
				return false;
			else
			{
				validText = GetAlphabeticalEnglishOnly(sourceText);
				// Input made only of digits or symbols filters to empty and is reported as
				// invalid.
				if(validText == string.Empty)
					return false;
				else
				return true;
			}
		}
		#endregion

		#region Method GetAlphabeticalEnglishOnly()
		//===================================================================
		private string GetAlphabeticalEnglishOnly(string sourceText)
		{
			string outText = string.Empty;
			// Cast to char, codes 65 through 90 give 'A' through 'Z', the only letters the inner
			// loop accepts.
			int i_ClearFromInt = 65;
			int i_ClearToInt = 90;
			for(int k = 0;k < sourceText.Length;k++)
			{
				// Only the plain space character is kept; tabs and other whitespace fall through
				// the letter loop and are dropped.
				if(sourceText[k] == ' ')
				{
					outText += sourceText[k].ToString();
					continue;
				}
				// The comparison ignores case, so lowercase letters match their uppercase forms
				// and are kept with their original case; the break adds each character at most
				// once.
				for(int i = i_ClearFromInt;i <= i_ClearToInt;i++)
					if(string.Compare(sourceText[k].ToString(),
						((char)i).ToString() ,/* case */ true) == 0)
					{
						outText += sourceText[k].ToString();
						break;
					}
			}
			// Trimming drops leading and trailing spaces but keeps inner runs, so " a  b " becomes
			// "a  b", and all-space input becomes empty.
			outText = outText.Trim();
			return outText;
		}
		#endregion

		#region method comboBox_TextChanged_CheckDate
		//===================================================================
		private void comboBox_Year_TextChanged(object sender, System.EventArgs e)
		{
			label_DayName.Text = string.Empty;
			int beEnteredYear = 0;
			// Runs on every text change, so any edit that leaves the year empty, non-numeric or
			// below 1 shows this message.
			if (IsSelectValidYear(out beEnteredYear) == false)
			{
				MessageBox.Show("Please select valid Year.");
			}

			int beEnteredMonth = 0;
			// On success IsSelectValidMonth also refills the day list, which is how a year change
			// updates February between 28 and 29 days.
			if (IsSelectValidMonth(out beEnteredMonth) == false)
			{
				comboBox_Day.Items.Clear();
				return;
			}
		}

		//===================================================================
		private void comboBox_Month_TextChanged(object sender, System.EventArgs e)
		{
			label_DayName.Text = string.Empty;
			if (comboBox_Month.Text == string.Empty)
			{
				comboBox_Day.Items.Clear();
				return;
			}
			int selectedMonth = 0;
			try
			{
				// Non-numeric text such as "Jan" makes int.Parse throw, which the catch turns into
				// a message.
				selectedMonth = int.Parse(comboBox_Month.Text);
			}
			catch
			{
				comboBox_Day.Items.Clear();
				MessageBox.Show("Please Select the month from the List");
				return;
			}
			if (selectedMonth >= 1 && selectedMonth <= 12)
			{
				int maximumDay = 0;
				// This fails only for February when no valid year is selected, so the day list
				// stays empty until a year is chosen.
				if (IsGetMaximumDay(selectedMonth, out maximumDay))
					FillDayList(maximumDay);
				else
					comboBox_Day.Items.Clear();
			}
			else
			{
				comboBox_Day.Items.Clear();
				MessageBox.Show(string.Format("{0}{1}{2}", "Please Select the month from the List", "\n",
						"\tThe month should be from 1 to 12"));
			}
		}

		//===================================================================
		private void comboBox_Day_TextChanged(object sender, System.EventArgs e)
		{
			label_DayName.Text = string.Empty;
		}

		//===================================================================
		private bool IsGetMaximumDay(int selectedMonth, out int maximumLength)
		{
			// Applies the Gregorian leap rule to February: 2004 and 2000 give 29, while 1900
			// (divisible by 100 but not 400) gives 28.
			maximumLength = 0;
			if (selectedMonth == 2)
			{
				int beEnteredYear = 0;
				if (IsSelectValidYear(out beEnteredYear))
				{
					if ((beEnteredYear % 4 == 0 && beEnteredYear % 100 != 0) || beEnteredYear % 400 == 0)
					{
						maximumLength = 29;
						return true;
					}
					else
					{
						maximumLength = 28;
						return true;
					}
				}
				else
					return false;
			}
			else if ((selectedMonth == 4) || (selectedMonth == 6) || (selectedMonth == 9) || (selectedMonth == 11))
				maximumLength = 30;
			else
				maximumLength = 31;
			// Months other than February need no year, so they always succeed.
			return true;
		}

		//===================================================================
		private void FillDayList(int maximumDay)
		{
			// Clearing first keeps repeated calls from duplicating days; items are stored as ints,
			// and IsSelectValidDay reads them back by parsing the box text.
			comboBox_Day.Items.Clear();
			for (int d = 1; d <= maximumDay; d++)
				comboBox_Day.Items.Add(d);
		}

		//===================================================================
		private void button_CheckDate_Click(object sender, System.EventArgs e)
		{
			label_DayName.Text = string.Empty;
			int year = 0, month = 0, day = 0;

			// On failure IsDateIsOK has already shown its own error message, so only success is
			// handled here.
			if (IsDateIsOK(out year, out month, out day))
				MessageBox.Show(string.Format("{0}{1}{2}{3}",
					"Congratulation.", "\n\n\t",
					"Your inputs is OK...",
					"      "), "Congratulation...");
		}

		//===================================================================
		private void button_DayName_Click(object sender, System.EventArgs e)
		{
			label_DayName.Text = string.Empty;
			int year = 0, month = 0, day = 0;

			if (IsDateIsOK(out year, out month, out day))
			{
				try
				{
					// The constructor throws for values that pass the earlier checks but fall
					// outside DateTime's range, such as year 10000, which IsSelectValidYear
					// accepts.
					DateTime beEnteredDate = new DateTime(year, month, day);
					// For example, year 2000, month 1, day 1 shows "Saturday".
					label_DayName.Text = beEnteredDate.DayOfWeek.ToString();
				}
				catch
				{
					MessageBox.Show("Please Select valid birth Date!.....");
				}
			}
		}

		//===================================================================
		private bool IsDateIsOK(out int year, out int month, out int day)
		{
			// All three fields are checked without stopping at the first failure, so one message
			// box lists every bad field; the month and day checks also rebuild the day list as a
			// side effect.
			year = 0;
			string errorMessage_Year = string.Empty;
			bool ret = true;
			if (IsSelectValidYear(out year) == false)
			{
				ret = false;
				errorMessage_Year = string.Format("{0}{1}",
					"Please Select valid Year!...", "\n");
			}

			month = 0;
			string errorMessage_Month = string.Empty;
			if (IsSelectValidMonth(out month) == false)
			{
				ret = false;
				errorMessage_Month = string.Format("{0}{1}",
					"Please Select valid Month!...", "\n");
			}

			day = 0;
			string errorMessage_Day = string.Empty;
			// IsSelectValidDay checks the month again itself, so an empty month also reports a bad
			// day.
			if (IsSelectValidDay(out day) == false)
			{
				ret = false;
				errorMessage_Day = string.Format("{0}{1}",
					"Please Select valid day!...", "\n");
			}

			if( ret == false)
				MessageBox.Show(string.Format("{0}{1}{2}", errorMessage_Year, errorMessage_Month, errorMessage_Day),
					"The Day is't correct!");
			return ret;
		}

		//===================================================================
		private bool IsSelectValidYear(out int selectedYear)
		{
			// Any integer of at least 1 is accepted, not only the listed years; "0" fails, and
			// text too large for int makes Parse throw, which returns false.
			selectedYear = 0;
			if (comboBox_Year.Text == string.Empty)
				return false;
			try
			{
				selectedYear = int.Parse(comboBox_Year.Text);
				if (selectedYear >= 1)
					return true;
				else
					return false;
			}
			catch
			{
				return false;
			}
		}

		//===================================================================
		private bool IsSelectValidMonth(out int month)
		{
			month = 0;
			if (comboBox_Month.Text == string.Empty)
				return false;
			int selectedMonth = 0;
			try
			{
				selectedMonth = int.Parse(comboBox_Month.Text);
			}
			catch
			{
				return false;
			}
			// On success this rebuilds the day list each time it is called, including the calls
			// from IsDateIsOK and IsSelectValidDay.
			if (selectedMonth >= 1 && selectedMonth <= 12)
			{
				int maximumDay = 0;
				if (IsGetMaximumDay(selectedMonth, out maximumDay))
				{
					FillDayList(maximumDay);
					month = selectedMonth;
					return true;
				}
				else
					return false;
			}
			else
				return false;
		}

		//===================================================================
		private  bool IsSelectValidDay(out int day)
		{
			day = 0;
			if (comboBox_Day.Text == string.Empty)
				return false;
			try
			{
				// The day is parsed before IsSelectValidMonth rebuilds the day list below, and it
				// stays in the out parameter even when the range check fails.
				day = int.Parse(comboBox_Day.Text);
			}
			catch
			{
				return false;
			}

			int month = 0;
			if (IsSelectValidMonth(out month))
			{
				int maximumDay = 0;
				// Bounds the day by the month's length, e.g. day 30 in February 2001 (maximum 28)
				// returns false.
				if (IsGetMaximumDay(month, out maximumDay))
					if (day >= 1 && day <= maximumDay)
						return true;
					else
						return false;
				else
					return false;
			}
			else
				return false;
		}
		#endregion
	}
}
