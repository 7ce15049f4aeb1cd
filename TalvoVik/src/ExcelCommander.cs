/*
 * Drives Excel through late-bound COM reflection to fill a chart template with values and save the
 * result as a workbook. CreateFile must run first. It starts Excel, adds a workbook from
 * TalvoVik.xlt, and caches the sheet "Werte", the active chart, its two axes, its first series and
 * its title in fields. Cell, ChartMiniMax and Close then work on those cached fields. Cell writes
 * values and chart labels while advancing a progress bar in Excel's status bar, ChartMiniMax fixes
 * the axis scales, and Close restores Excel's settings and saves. These methods catch exceptions
 * and return "Ok" or a message string instead of throwing.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
//Eine Late Binding Objektmanipulation;

namespace TalvoVik
{
/// <summary>
/// Excel-Controll statt Datei im Explorer zu öffnen, um die Farbwerte vor der Anzeige zu laden
/// </summary>
 public class ExcelCommander
 { //object Values
   /// <summary>
   /// Late-bound COM objects filled by CreateFile. oAxisY briefly holds the whole Axes collection
   /// before it is narrowed to one axis, and oPoints stays null until Cell first needs it.
   /// </summary>
   object oApp;
   object oBook;
	 object oBooks;
	 object oSheets;
	 object oSheet;
	 object oRange;
	 object oChart;
	 object oPoints;
	 object oPoint;
	 object oSeries;
	 object oTitle;
	 object oAxisX;
	 object oAxisY;
   object oCursor;
   //Excel-Konstanten
   private const int xlAutomatic = -4105;
	 private const int xlManual = -4135;
	 private const int xlUpward = -4171;
	 private const int xlXYScatterLines = 74;
	 private const int xlWait = 2;
   /// <summary>
   /// Shared argument array; CreateFile, Cell and Close each assign a fresh array before using it.
   /// </summary>
   object[] Parameters;
   /// <summary>
   /// A value of 0 means the version has not been read yet; once read, it is cached for the life of
   /// the process.
   /// </summary>
   public static float fVersion=0;
   /// <summary>
   /// Row of the first Cell call, used as the 100 % reference for the status-bar progress.
   /// </summary>
   private int iMaxLine=0;
   /// <summary>
   /// Last bar length drawn, from 0 to 25 characters.
   /// </summary>
   private int iBar = 0;
   /// <summary>
   /// Percentage shown in the status bar, raised by 4 for each change of the bar length.
   /// </summary>
   private int iBarP100 = 0;
   private string sFileName = "";
   /// <summary>
   /// 26 block characters, enough for the at most 25 that the progress formula asks for.
   /// </summary>
   private string sBar = new String('█',26);
   public static float ExcelVersion
    {get
      {if (fVersion==0)
        {object oExcel = Activator.CreateInstance(Type.GetTypeFromProgID("Excel.Application"));
         fVersion = float.Parse((string)oExcel.GetType().InvokeMember("Version", BindingFlags.GetProperty, null, oExcel, null));
        }
       return fVersion;
      }
    }//public static float ExcelVersion

   /// <summary>
   /// Returns "OpenXML" for Excel 12 or later without opening anything, "Stop" if the template
   /// cannot be added, otherwise "Ok" or "Error: ..." text.
   /// </summary>
   public string CreateFile(string FileName)
    {sFileName = FileName;
     try
      {if (ExcelVersion >11.99) return "OpenXML";
       //Open the application to get its underlying object.
       Parameters = new Object[1];
       Type objClassType = Type.GetTypeFromProgID("Excel.Application");
	     oApp = Activator.CreateInstance(objClassType);
	     oBooks = GetProperty(oApp, "Workbooks");
       // The template path is the startup folder plus TalvoVik.xlt; Workbooks.Add with a path
       // creates a new workbook based on that file.
       Parameters[0] = Application.StartupPath+"\\TalvoVik.xlt";
       try 
        {oBook=InvokeMethod(oBooks, "Add", Parameters);
        } catch (Exception)
         {MessageBox.Show(FrmMainMed.ActiveForm,RM.Msg("ExcelTemplateError",(string)Parameters[0]),"Export Excel Error: No Template");
          return "Stop";
         }
       oSheets = GetProperty(oBook, "Worksheets");
       oSheet =  GetProperty(oSheets, "Item", "Werte");
       // Manual calculation while filling; Close switches it back to automatic.
       SetProperty(oApp, "Calculation", xlManual);
       SetProperty(oApp, "Visible", true);
       // The current cursor is saved so Close can restore it after the wait cursor and disabled
       // user control set here.
       oCursor = GetProperty(oApp, "Cursor");
       SetProperty(oApp, "Cursor", xlWait);
       SetProperty(oApp, "UserControl", false);
       // ActiveChart is whatever chart is active right after Add, so the template must open with
       // its chart active; otherwise the next call fails and CreateFile returns error text.
       oChart   = GetProperty(oApp,"ActiveChart");
       oAxisY   = GetProperty(oChart, "Axes");
       // Items 1 and 2 of the Axes collection are kept as the X and Y axes that ChartMiniMax
       // scales.
       oAxisX   = GetProperty(oAxisY, "Item", 1);
       oAxisY   = GetProperty(oAxisY, "Item", 2);
       oSeries  = GetProperty(oChart, "SeriesCollection");
       oSeries  = GetProperty(oSeries, "Item", 1);
       oTitle   = GetProperty(oChart, "ChartTitle");
      } catch(Exception ex)
       {return "Error: "+ex.Message+" Line: "+ex.Source+Environment.NewLine+ex.InnerException;
       }
     return "Ok";
    }//public string CreateFile(string FileName)

   /// <summary>
   /// Writes Value in bold into cell (Row, Col). A string Value on a Row above 1 also annotates the
   /// chart. Point Row gets marker size 6, and point Row-1 gets an upward, size-7 data label
   /// reading Value, a space and sZeit. A null Value throws on GetType and comes back as "Error:
   /// ..." text.
   /// </summary>
   public string Cell(int Row,int Col,Object Value, string sZeit)
    {try
      {if (Value.GetType().ToString()=="System.String" && Row>1)
        {Parameters=new Object[1];
         Parameters[0]=1;
         // On the first labelled call oPoints is null, so GetType throws. The catch then fetches
         // series 1 with calculation briefly automatic and back to manual, and later calls reuse
         // it.
         try {oPoints.GetType();} catch {SetProperty(oApp,"Calculation",xlAutomatic);oPoints=GetProperty(oChart,"SeriesCollection");oPoints=InvokeMethod(oPoints,"Item",1);SetProperty(oApp,"Calculation",xlManual);}
         oPoint=InvokeMethod(oPoints,"Points",Row);
         SetProperty(oPoint,"MarkerSize",6);
         oPoint=InvokeMethod(oPoints,"Points",Row-1);
         SetProperty(oPoint,"HasDataLabel",true);
         Object oTemp=GetProperty(oPoint,"DataLabel");
         SetProperty(oTemp,"Text",(string)Value+" "+sZeit);
         SetProperty(oTemp,"Orientation",xlUpward);
         SetProperty(oTemp,"Top",10);
         oTemp=GetProperty(oTemp,"Font");
         SetProperty(oTemp,"Size",7);
         SetProperty(oTemp,"Color",255);
        }//if (Value.GetType().ToString()=="System.String" && Row>1)
       // The first call's Row becomes the reference, so progress grows as Row falls toward 0, e.g.
       // reference 100 and Row 60 give (40*25)/100 = 10 bar characters.
       if (iMaxLine==0) {iMaxLine=Row;}
       // Col is turned into a single column letter: 1 gives 'A' (65), 3 gives 'C', so Row 5, Col 2
       // addresses "B5".
       byte B=(byte)(Col+64);
       oRange = GetProperty(oSheet,"Range",((char)B).ToString()+Row.ToString(),System.Reflection.Missing.Value);
       SetProperty(oRange, "Value", Value);
       Object oTitel = GetProperty(oRange,"Font");
       SetProperty(oTitel,"Bold",true);
       // The status bar is rewritten only when the bar length changes. Each change adds 4 %, so 25
       // steps reach 100 %.
       if (iBar!=((iMaxLine-Row)*25)/iMaxLine)
        {iBarP100+= 4;
         SetProperty(oApp,"StatusBar",iBarP100.ToString()+"% "+sBar.Substring(0,((iMaxLine-Row)*25)/iMaxLine));
         iBar =((iMaxLine-Row)*25)/iMaxLine;
        }//if (iBar!=((iMaxLine-Row)*25)/iMaxLine)
      } catch(Exception ex)
       {return "Error: "+ex.Message+" Line: "+ex.Source+Environment.NewLine+ex.InnerException;
       }
     return "Ok";
    }//public string Cell(int Row, int Col, Object Value, string sZeit)

   /// <summary>
   /// Sets fixed axis limits and the chart title. bSpline false switches the series to scatter with
   /// straight lines; true keeps the template's chart type.
   /// </summary>
   public string ChartMiniMax(double Xmin, double Xmax, double Ymin, double Ymax, bool bSpline,string sTitle)
    {try
      {SetProperty(oAxisX,"MinimumScale", Xmin);  //Skalierungen setzen ...
       SetProperty(oAxisX,"MaximumScale", Xmax);
       SetProperty(oAxisY,"MinimumScale", Ymin);
       SetProperty(oAxisY,"MaximumScale", Ymax);
       SetProperty(oTitle,"Caption"     , sTitle);
       if (!bSpline) {SetProperty(oSeries, "ChartType", xlXYScatterLines);}
      } catch(Exception ex)
       {return "Error: "+ex.Message+" Line: "+ex.Source+Environment.NewLine+ex.InnerException;
       }
     return "Ok";
    }//public string ChartMiniMax(double Xmin, double Xmax, double Ymin, double Ymax, bool bSpline, string sTitle)

   /// <summary>
   /// Resets the status bar and restores calculation, user control and the cursor saved by
   /// CreateFile. It then saves the sheet under the file name given to CreateFile and leaves Excel
   /// open and visible.
   /// </summary>
   public string Close()
    {try
      {SetProperty(oApp,"StatusBar","Bereit");
       // The SaveAs argument count follows the major version: "10.0" gives 10 arguments, 9 and
       // every other version give 9. Every argument after the file name is Missing.Value, so Excel
       // uses its defaults.
       switch ((int)float.Parse((string)GetProperty(oApp, "Version")))
        {case 9: Parameters = new Object[9];
                 break;
         case 10:Parameters = new Object[10];
                 break;
         default:Parameters = new Object[9];
                 break;
        }//switch Excel Version
       SetProperty(oApp,"Calculation",xlAutomatic);
       SetProperty(oApp, "UserControl", true);
       SetProperty(oApp, "Cursor", oCursor);
       Parameters[0]=sFileName;
       for (int i=1;i<Parameters.Length;i++)
        {Parameters[i]=System.Reflection.Missing.Value;}
       try 
        {this.InvokeMethod(oSheet,"SaveAs",Parameters);} catch(Exception e) {MessageBox.Show(FrmMainMed.ActiveForm,RM.Msg("ExcelFileSaveError",e.InnerException.ToString()),"TalvoVik Excel Export Save Error" ,MessageBoxButtons.OK,MessageBoxIcon.Warning);return e.InnerException.ToString();}
       SetProperty(oApp,"Visible",true);
      } catch(Exception e) {return "Error: "+e.Message+" Line: "+e.Source+Environment.NewLine+e.InnerException;}
     return "Ok";
    }//public string Close()

   #region Late Binding Wrapper
   /// <summary>
   /// Each wrapper calls Type.InvokeMember on the COM object's runtime type, which dispatches by
   /// name. Errors raised by Excel arrive wrapped with the Excel error as InnerException, which is
   /// why the error strings append it.
   /// </summary>
   private void SetProperty(Object obj, string sProperty, Object oValue)
    {Object[] Param = new Object[1];
     Param[0] = oValue;
     obj.GetType().InvokeMember(sProperty, BindingFlags.SetProperty, null, obj, Param);
    }//private void SetProperty(Object obj, string sProperty, Object oValue)
   private Object GetProperty(Object obj, string sProperty, Object oValue)
    {Object[] Param = new Object[1];
     Param[0] = oValue;
     return obj.GetType().InvokeMember(sProperty, BindingFlags.GetProperty, null, obj, Param);
    }//ExcelCommander.GetProperty(Object obj, string sProperty, Object oValue)
   /// <summary>
   /// Two-argument getter, used for Range with a cell address and Missing.Value.
   /// </summary>
   private Object GetProperty(Object obj, string sProperty, Object oValue1, Object oValue2)
    {Object[] Param = new Object[2];
     Param[0] = oValue1;
     Param[1] = oValue2;
     return obj.GetType().InvokeMember(sProperty, BindingFlags.GetProperty, null, obj, Param);
    }//ExcelCommander.GetProperty(Object obj, string sProperty, Object oValue1,Object oValue2)
   private Object GetProperty(Object obj, string sProperty)
    {return obj.GetType().InvokeMember(sProperty, BindingFlags.GetProperty, null, obj, null); //Object[] Param = new Object[0] geht nicht
    }//ExcelCommander.GetProperty(Object obj, string sProperty)
   private Object InvokeMethod(Object obj, string sProperty, Object[] oParam)
    {return obj.GetType().InvokeMember(sProperty, BindingFlags.InvokeMethod, null, obj, oParam);
    }//ExcelCommander.InvokeMethod(Object obj, string sProperty, Object[] oParam)
   /// <summary>
   /// Single-argument form, used for Points(n).
   /// </summary>
   private Object InvokeMethod(Object obj, string sProperty, Object oValue)
    {Object[] oParam = new Object[1];
     oParam[0] = oValue;
     return obj.GetType().InvokeMember(sProperty, BindingFlags.InvokeMethod, null, obj, oParam);
    }//ExcelCommander.InvokeMethod(Object obj, string sProperty, Object oValue)
   #endregion
  }//public class ExcelCommander
}//namespace TalvoVik
