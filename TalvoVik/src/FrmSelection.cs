/*
 * Dialog for narrowing a time span with two date pickers, both bounded by the span passed to the
 * constructor. A change in either picker moves the other picker's bound so that start cannot pass
 * stop. Select only hides the form with DialogResult.OK, so the caller can still read the internal
 * pickers afterwards, while Cancel closes it.
 */
namespace TalvoVik
{using System;
 using System.Drawing;
 using System.ComponentModel;
 using System.Windows.Forms;

 /// <summary>
/// Time selection dialog
/// </summary>
public class FrmSelection : System.Windows.Forms.Form
 { private System.ComponentModel.IContainer components;
   internal DateTimeControl.Picker dateStopPicker;
   internal DateTimeControl.Picker dateStartPicker;
   private System.Windows.Forms.Label lblSelectionStart;
   private System.Windows.Forms.Label lblSelectionStop;
   private System.Windows.Forms.Button cmdCancel;
   private System.Windows.Forms.Button cmdSelect;

   /// <summary>
   /// Values are assigned first, then both pickers are limited to [dStart, dStop]. bStart is
   /// cleared only at the end, so none of these changes reach the handler.
   /// </summary>
   public FrmSelection(DateTime dStart,DateTime dStop)
    { 
     InitializeComponent();
     dateStartPicker.Value= dStart;
     dateStopPicker.Value  = dStop;

     dateStartPicker.MaxDate = dStop;
     dateStopPicker.MinDate  = dStart;

     dateStartPicker.MinDate = dStart;
     dateStopPicker.MaxDate  = dStop;
     bStart = false;
    }//public FrmSelection

   private void cmdSelect_Click(object sender, System.EventArgs e)
    { this.Hide();
    }

   private void cmdCancel_Click(object sender, System.EventArgs e)
    { Close();
    }

   /// <summary>
   /// Wired to the ValueChanged of both pickers, e.g. moving start to 10:00 raises stop's MinDate
   /// to 10:00, and moving stop lowers start's MaxDate.
   /// </summary>
   private void dateStartPicker_ValueChanged(object sender, System.EventArgs e)
    {if (bStart) return;
     dateStartPicker.MaxDate = dateStopPicker.Value;
     dateStopPicker.MinDate  = dateStartPicker.Value;
    }//private void dateStartPicker_ValueChanged(object sender, EventArgs e)

   /// <summary>
   /// Starts true because field initializers run before the constructor body, so events raised
   /// during InitializeComponent and the constructor return early.
   /// </summary>
   private bool bStart=true;

   #region Windows Form Designer generated code
   /// <summary>
   /// Clean up any resources being used.
   /// </summary>
    protected override void Dispose( bool disposing)
     { if( disposing && components != null)
        {components.Dispose();}
       base.Dispose(disposing);
      }//protected override void Dispose(bool disposing)

   /// <summary>
   /// Required method for Designer support - do not modify
   /// the contents of this method with the code editor.
   /// </summary>
    private void InitializeComponent()
     { System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelection));
       this.dateStopPicker = new DateTimeControl.Picker();
       this.dateStartPicker = new DateTimeControl.Picker();
       this.lblSelectionStart = new System.Windows.Forms.Label();
       this.lblSelectionStop = new System.Windows.Forms.Label();
       this.cmdCancel = new System.Windows.Forms.Button();
       this.cmdSelect = new System.Windows.Forms.Button();
       this.SuspendLayout();
       // 
       // dateStopPicker
       // 
       resources.ApplyResources(this.dateStopPicker, "dateStopPicker");
       this.dateStopPicker.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
       this.dateStopPicker.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
       this.dateStopPicker.Name = "dateStopPicker";
       this.dateStopPicker.Value = new System.DateTime(2007, 8, 13, 14, 40, 0, 0);
       this.dateStopPicker.ValueChanged += new DateTimeControl.Picker.ValueEventHandler(this.dateStartPicker_ValueChanged);
       // 
       // dateStartPicker
       // 
       resources.ApplyResources(this.dateStartPicker, "dateStartPicker");
       this.dateStartPicker.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
       this.dateStartPicker.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
       this.dateStartPicker.Name = "dateStartPicker";
       this.dateStartPicker.Value = new System.DateTime(2007, 8, 13, 14, 40, 0, 0);
       this.dateStartPicker.ValueChanged += new DateTimeControl.Picker.ValueEventHandler(this.dateStartPicker_ValueChanged);
       // 
       // lblSelectionStart
       // 
       resources.ApplyResources(this.lblSelectionStart, "lblSelectionStart");
       this.lblSelectionStart.Name = "lblSelectionStart";
       // 
       // lblSelectionStop
       // 
       resources.ApplyResources(this.lblSelectionStop, "lblSelectionStop");
       this.lblSelectionStop.Name = "lblSelectionStop";
       // 
       // cmdCancel
       // 
       this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
       resources.ApplyResources(this.cmdCancel, "cmdCancel");
       this.cmdCancel.Name = "cmdCancel";
       this.cmdCancel.UseVisualStyleBackColor = true;
       this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
       // 
       // cmdSelect
       // 
       this.cmdSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
       resources.ApplyResources(this.cmdSelect, "cmdSelect");
       this.cmdSelect.Name = "cmdSelect";
       this.cmdSelect.UseVisualStyleBackColor = true;
       this.cmdSelect.Click += new System.EventHandler(this.cmdSelect_Click);
       // 
       // FrmSelection
       // 
       this.AcceptButton = this.cmdSelect;
       resources.ApplyResources(this, "$this");
       this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
       this.CancelButton = this.cmdCancel;
       this.Controls.Add(this.cmdSelect);
       this.Controls.Add(this.cmdCancel);
       this.Controls.Add(this.lblSelectionStop);
       this.Controls.Add(this.lblSelectionStart);
       this.Controls.Add(this.dateStopPicker);
       this.Controls.Add(this.dateStartPicker);
       this.MaximizeBox = false;
       this.MinimizeBox = false;
       this.Name = "FrmSelection";
       this.ShowInTaskbar = false;
       this.ResumeLayout(false);
       this.PerformLayout();
      }
   #endregion
  }//public class FrmSelection : System.Windows.Forms.Form
}//namespace TalvoVik
