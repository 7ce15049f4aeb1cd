using System;
using System.Windows.Forms;

namespace iButton
{
	/// <summary>
	/// Text, caption and icon of the message box shown after a chip job, with the logger's sample
	/// count and calibration date for the notes on old or uncalibrated loggers.
	/// </summary>
	public class Msg
	{
		public string Prompt;
		// null until set; the caller then shows "TalvoVik".
		public string Caption;
		public MessageBoxIcon Icon;
		public long lSamples;
		// DateTime.MaxValue means no calibration date.
		public DateTime datJustierung;
	}
}
