/*
 * Combines a DateTimePicker for the date with two vertical scrollbars and text boxes for hour and
 * minute into one date-and-time value. Every change from the picker, a scrollbar or a text box on
 * leave ends in dateTimePicker_ValueChanged. That method rebuilds the picker's value as its date
 * plus the scrollbar time, refreshes the text boxes and raises ValueChanged. The scrollbars hold
 * the negated hour and minute, so the up arrow, which lowers a scrollbar value, raises the time.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DateTimeControl
{
	/// <summary>
	/// Zusammenfassung für Picker.
	/// </summary>
	public class Picker : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.TextBox txtStd;
		private System.Windows.Forms.TextBox txtMin;
		/// <summary>
		/// Holds minus the minute, from -60 to 1, so minutes -1 and 60 can be reached and roll over
		/// into the neighbouring hour.
		/// </summary>
		private System.Windows.Forms.VScrollBar vsbMin;
		/// <summary>
		/// Holds minus the hour, from -24 to 1, so hours -1 and 24 can be reached and roll over
		/// into the neighbouring day.
		/// </summary>
		private System.Windows.Forms.VScrollBar vsbStd;
		internal System.Windows.Forms.DateTimePicker dateTimePicker;

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public delegate void ValueEventHandler(object sender, System.EventArgs e);
		/// <summary>
		/// Raised from dateTimePicker_ValueChanged, so one user step can raise it more than once.
		/// </summary>
		public event ValueEventHandler ValueChanged;
	
		public Picker()
		{
			// Dieser Aufruf ist für den Windows Form-Designer erforderlich.
			InitializeComponent();
			// Each assignment raises the scrollbar's ValueChanged, which already writes the
			// current time into the picker.
			this.vsbMin.Value = -DateTime.Now.Minute;
			this.vsbStd.Value = -DateTime.Now.Hour;
			txtStd.Text = Convert.ToString(-vsbStd.Value);
			txtMin.Text = Convert.ToString(-vsbMin.Value);

		}
		
		public System.DateTime Value
		{
			get { return dateTimePicker.Value;}
			// Setting the picker first re-applies the old scrollbar time; the scrollbar
			// assignments below then put in the new minute and hour, and seconds are dropped.
			set
			{
				if(value < dateTimePicker.MinDate)
					dateTimePicker.Value = value = dateTimePicker.MinDate;
				else if(value > dateTimePicker.MaxDate)
					dateTimePicker.Value = value = dateTimePicker.MaxDate;
				else
					dateTimePicker.Value = value;
				this.vsbMin.Value = -value.Minute;
				this.vsbStd.Value = -value.Hour;
			}
		}

		public System.DateTime MinDate
		{
			get {return dateTimePicker.MinDate;}
			set
			{
				dateTimePicker.MinDate = value;
			}
		}

		public System.DateTime MaxDate
		{
			get {return dateTimePicker.MaxDate;}
			set {dateTimePicker.MaxDate = value;}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	
		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Picker));
			this.txtStd = new System.Windows.Forms.TextBox();
			this.txtMin = new System.Windows.Forms.TextBox();
			this.vsbMin = new System.Windows.Forms.VScrollBar();
			this.vsbStd = new System.Windows.Forms.VScrollBar();
			this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.SuspendLayout();
			// 
			// txtStd
			// 
			this.txtStd.AccessibleDescription = null;
			this.txtStd.AccessibleName = null;
            resources.ApplyResources(this.txtStd, "txtStd");
			this.txtStd.BackgroundImage = null;
			this.txtStd.Font = null;
			this.txtStd.Name = "txtStd";
			this.txtStd.Leave += new System.EventHandler(this.txtStd_Leave);
			// 
			// txtMin
			// 
			this.txtMin.AccessibleDescription = null;
			this.txtMin.AccessibleName = null;
            resources.ApplyResources(this.txtMin, "txtMin");
			this.txtMin.BackgroundImage = null;
			this.txtMin.Font = null;
			this.txtMin.Name = "txtMin";
			this.txtMin.Leave += new System.EventHandler(this.txtMin_Leave);
			// 
			// vsbMin
			// 
			this.vsbMin.AccessibleDescription = null;
			this.vsbMin.AccessibleName = null;
            resources.ApplyResources(this.vsbMin, "vsbMin");
			this.vsbMin.BackgroundImage = null;
			this.vsbMin.Font = null;
			this.vsbMin.LargeChange = 1;
			this.vsbMin.Maximum = 1;
			this.vsbMin.Minimum = -60;
			this.vsbMin.Name = "vsbMin";
			this.vsbMin.Value = 1;
			this.vsbMin.ValueChanged += new System.EventHandler(this.vsbMin_ValueChanged);
			// 
			// vsbStd
			// 
			this.vsbStd.AccessibleDescription = null;
			this.vsbStd.AccessibleName = null;
            resources.ApplyResources(this.vsbStd, "vsbStd");
			this.vsbStd.BackgroundImage = null;
			this.vsbStd.Font = null;
			this.vsbStd.LargeChange = 1;
			this.vsbStd.Maximum = 1;
			this.vsbStd.Minimum = -24;
			this.vsbStd.Name = "vsbStd";
			this.vsbStd.ValueChanged += new System.EventHandler(this.vsbStd_ValueChanged);
			// 
			// dateTimePicker
			// 
			this.dateTimePicker.AccessibleDescription = null;
			this.dateTimePicker.AccessibleName = null;
            resources.ApplyResources(this.dateTimePicker, "dateTimePicker");
			this.dateTimePicker.BackgroundImage = null;
			this.dateTimePicker.CalendarFont = null;
			this.dateTimePicker.CustomFormat = null;
			this.dateTimePicker.Font = null;
			this.dateTimePicker.Name = "dateTimePicker";
			this.dateTimePicker.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
			// 
			// Picker
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.dateTimePicker);
			this.Controls.Add(this.vsbStd);
			this.Controls.Add(this.vsbMin);
			this.Controls.Add(this.txtMin);
			this.Controls.Add(this.txtStd);
			this.Font = null;
			this.Name = "Picker";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void dateTimePicker_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Date plus minutes, e.g. scrollbars at -30 and -9 give 30 + 9 * 60 = 570 minutes,
				// 09:30; seconds and smaller parts are dropped.
				dateTimePicker.Value = dateTimePicker.Value.Date.AddMinutes(-vsbMin.Value - 60 * vsbStd.Value);
			}
			catch(ArgumentException)
			{
				// A result outside MinDate or MaxDate throws, so fall back to the limit it passed (a
				// time later than the current one can only pass MaxDate) and resync the scrollbars.
				dateTimePicker.Value = -vsbMin.Value - 60 * vsbStd.Value > dateTimePicker.Value.TimeOfDay.TotalMinutes ? dateTimePicker.MaxDate : dateTimePicker.MinDate;
				this.vsbMin.Value = -dateTimePicker.Value.Minute;
				this.vsbStd.Value = -dateTimePicker.Value.Hour;
			}
			txtMin.Text = dateTimePicker.Value.Minute.ToString("00");
			txtStd.Text = dateTimePicker.Value.Hour.ToString("00");
			OnValueChanged(e);
		}

		protected virtual void OnValueChanged(System.EventArgs e)
		{
			if (ValueChanged != null)
			{
				this.ValueChanged(this,e);
			}
		}

		private void txtMin_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// A parse failure or a number outside the scrollbar's range of -1 to 60 lands in
				// the catch.
				vsbMin.Value = -int.Parse(txtMin.Text);
			}
			catch
			{
				MessageBox.Show("Eingabefehler: Minuten","Eingabefehler",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private void txtStd_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// As with minutes, accepted hours run from -1 to 24, and the ends roll into the
				// neighbouring day.
				vsbStd.Value = -int.Parse(txtStd.Text);
			}
			catch
			{
				MessageBox.Show("Eingabefehler Stunden","Eingabefehler",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private void vsbStd_ValueChanged(object sender, System.EventArgs e)
		{
			switch(-vsbStd.Value)
			{
				// Hours -1 and 24 lie one step past the valid range and roll into the previous or
				// next day, held within MinDate and MaxDate by Value.
				case -1: vsbStd.Value = -23; Value = dateTimePicker.Value.AddDays(-1); break;
				case 24: vsbStd.Value = 0; Value = dateTimePicker.Value.AddDays(1); break;
			}
			// The text is written again from the picker's value by the call below.
			this.txtStd.Text = vsbStd.Value.ToString("00");
			dateTimePicker_ValueChanged(sender,e);
		}

		private void vsbMin_ValueChanged(object sender, System.EventArgs e)
		{
			switch(-vsbMin.Value)
			{
				// Minute -1 becomes minute 59 of the previous hour, e.g. 10:00 stepped down gives
				// 09:59; raising the hour scrollbar value lowers the hour and may in turn roll the
				// day.
				case -1:  vsbMin.Value = -59; vsbStd.Value += 1; break;
				case 60: vsbMin.Value = 0; vsbStd.Value -= 1; break;
			}
			txtMin.Text = vsbMin.Value.ToString("00");
			dateTimePicker_ValueChanged(sender,e);
		}
	}
}
