/*
 * Drives the sample window's name-to-speech and date controls through text boxes, combo boxes and
 * button clicks. It then checks the resulting text, the day-list sizes, the spoken output in the
 * host's Lines and the message boxes raised. Each test gets the sample window the host returns in
 * setup.
 */
using System;
using Calletro.Valleno.DLL.AK_SimpleExample;
using NUnit.Framework;

namespace Calletro.Valleno.DLL.Tests
{
	/// <summary>
	/// Tasks 3 and 4 of the tour's sample window, used as a user would, with the run paused.
	/// </summary>
	[TestFixture]
	public class SampleWindowTests : TourFixture
	{
		private SimpleExample mySample;

		[SetUp]
		public void ShowSample()
		{
			mySample = myHost.ShowSample();
		}

		[Test]
		public void Task3_SpeaksTheCleanedName_AndEmptiesTheBoxWhereNoLetterIsLeft()
		{
			// Digits and punctuation are dropped, the ends are trimmed and inner spaces stay:
			// removing 2, the comma, the apostrophe and ! leaves " Sam  ONeil ", which trims to
			// "Sam  ONeil".
			mySample.textBox_NameToSpeech.Text = " Sam 2, O'Neil! ";
			mySample.button_DoSpeech.PerformClick();
			Assert.AreEqual("Sam  ONeil", mySample.textBox_NameToSpeech.Text);
			StringAssert.IsMatch("Robby speaks: (Hello,|Hi,|How are you!|Congratulation,|I'm your servant|I will be glad to help|I will be very happy to help) Sam  ONeil. Welcome to 'NORNERIO-Matrix!'" + Environment.NewLine + "$", myHost.Lines);

			string mySpoken = myHost.Lines;
			// With no letter left the box is emptied and nothing is spoken, so Lines must equal
			// the copy taken before.
			mySample.textBox_NameToSpeech.Text = "2007 !";
			mySample.button_DoSpeech.PerformClick();
			Assert.AreEqual("", mySample.textBox_NameToSpeech.Text);
			Assert.AreEqual(mySpoken, myHost.Lines);

			mySample.textBox_NameToSpeech.Text = "Sam";
			mySample.button_Task3_Clear.PerformClick();
			Assert.AreEqual("", mySample.textBox_NameToSpeech.Text);
		}

		[Test]
		public void Task4_TheDayListFollowsTheMonthAndTheLeapYears()
		{
			// Day counts follow the leap-year rules: 2000 (divisible by 400) and 2004 give 29
			// February days, while 1900 (divisible by 100 but not 400) and 2007 give 28.
			mySample.comboBox_Year.Text = "2000";
			mySample.comboBox_Month.Text = "2";
			Assert.AreEqual(29, mySample.comboBox_Day.Items.Count);
			mySample.comboBox_Year.Text = "1900";
			Assert.AreEqual(28, mySample.comboBox_Day.Items.Count);
			mySample.comboBox_Year.Text = "2004";
			Assert.AreEqual(29, mySample.comboBox_Day.Items.Count);
			mySample.comboBox_Year.Text = "2007";
			Assert.AreEqual(28, mySample.comboBox_Day.Items.Count);
			mySample.comboBox_Month.Text = "4";
			Assert.AreEqual(30, mySample.comboBox_Day.Items.Count);
			mySample.comboBox_Month.Text = "12";
			Assert.AreEqual(31, mySample.comboBox_Day.Items.Count);
		}

		[Test]
		public void Task4_ChecksTheDate_NamesItsDay_AndListsEveryInvalidPart()
		{
			// Message boxes raised by the clicks are collected in myCloser.Shown and compared in
			// order at the end.
			using (MessageBoxCloser myCloser = new MessageBoxCloser())
			{
				mySample.comboBox_Year.Text = "2004";
				mySample.comboBox_Month.Text = "2";
				mySample.comboBox_Day.Text = "29";
				mySample.button_CheckDate.PerformClick();
				mySample.button_DayName.PerformClick();
				// 29 February 2004 was a Sunday, and the date exists only because 2004 is a leap
				// year.
				Assert.AreEqual("Sunday", mySample.label_DayName.Text);

				// A blank year, month 13 and a blank day give one box each for year and month,
				// then a summary naming all three parts. The first expected entry comes from the
				// earlier valid check.
				mySample.comboBox_Year.Text = "";
				mySample.comboBox_Month.Text = "13";
				mySample.comboBox_Day.Text = "";
				mySample.button_CheckDate.PerformClick();
				CollectionAssert.AreEqual(new string[] {
					"Congratulation...: Congratulation.\n\n\tYour inputs is OK...      ",
					": Please select valid Year.",
					": Please Select the month from the List\n\tThe month should be from 1 to 12",
					"The Day is't correct!: Please Select valid Year!...\nPlease Select valid Month!...\nPlease Select valid day!...\n" }, myCloser.Shown);
			}
		}
	}
}
