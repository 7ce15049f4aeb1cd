/*
 * Exports data to an Excel workbook by copying the bundled TalvoVik.xlsx template and rewriting
 * its XML parts directly. Open runs when InsertIntoCell or Sheet finds no package loaded. It
 * copies the template to the file set through FileName and loads the shared strings, the first
 * worksheet and the first chart into XmlDocuments that share one namespace manager. Sheet replaces
 * all rows of the worksheet, InsertIntoCell writes single cells, Chart rewrites the chart's title,
 * axis limits and event labels, and Save writes the three parts back. InsertIntoCell, Sheet and
 * Chart log errors through DebugHandler and still return true.
 */
using System;
using System.Xml;
using System.IO.Packaging;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;


namespace TalvoVik
{
    /// <summary>
    /// Edits a copy of the bundled TalvoVik.xlsx template in place through System.IO.Packaging.
    /// All state is static, so only one workbook can be open at a time, and the Save call closes
    /// it.
    /// </summary>
    public static class ExcelXML
    {
        private const string documentRelationshipType = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument";
        private const string worksheetSchema = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        private const string sharedStringSchema = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        private const string sharedStringsRelationshipType = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/sharedStrings";
        private const string chartType = "http://schemas.openxmlformats.org/drawingml/2006/chart";


        private static string sFileName; 

        private static XmlDocument docSheet;
        private static XmlDocument docSharedString;
        private static XmlDocument docChart;

        private static PackagePart sheetPart;
        private static PackagePart sharedStringPart;
        private static PackagePart chartPart;

        private static XmlNamespaceManager nsManager;
        private static Package xlPackage;
        private static Uri documentUri;
        /// <summary>
        /// False until the template has been copied to sFileName; while true, Open neither deletes
        /// nor recopies the file, so a call after Save reopens the saved workbook and adds to it,
        /// and setting FileName clears it for a fresh copy.
        /// </summary>
        private static bool bReopen = false;
        /// <summary>
        /// Taken from de-CH, whose decimal separator is a point, so numbers written into the XML
        /// keep the form the file format reads, e.g. 1.5 stays 1.5.
        /// </summary>
        private static NumberFormatInfo iFormat;

        public static string FileName { set { sFileName = value; bReopen = false; } }

        private static bool Open()
        {
          
        // Without a FileName nothing can be opened, and the calling method returns false.
        if (sFileName == null) return false;
 
        // An existing target is deleted before a fresh copy is made; while another program holds
        // it the user is asked again until the delete succeeds, or Cancel ends Open with false,
        // and when bReopen is true the loop exits at once.
        if (System.IO.File.Exists(sFileName))
            while (true) try { if (!bReopen) System.IO.File.Delete(sFileName); break; }
            catch (System.IO.IOException)
            {
                if (MessageBox.Show("Datei ist von anderem Programm geöffnet: Das Programm muss erst geschlossen werden.", "TalvoVik Excel Export", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    return false;
            }
        
        if (!bReopen)
            try { System.IO.File.Copy(Application.StartupPath + "\\TalvoVik.xlsx", sFileName); bReopen = true; }
            catch (System.IO.FileNotFoundException) 
            { MessageBox.Show("Die Excel-Vorlage TalvoVik.xlsx fehlt, bitte von ins Programmverzeichnis kopieren", "TalvoVik Excel Export", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning); return false; }
          
       // The three parts are loaded only when no package is open. An exception here is logged, the
       // package is closed again and Open returns false.
       if (xlPackage==null)
           try
           {
               xlPackage = Package.Open(sFileName, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);

               documentUri = new Uri("/xl/sharedStrings.xml", UriKind.Relative);
               docSharedString = new XmlDocument();
               docSharedString.Load((sharedStringPart = xlPackage.GetPart(documentUri)).GetStream());

               documentUri = new Uri("/xl/worksheets/sheet1.xml", UriKind.Relative);
               docSheet = new XmlDocument();
               docSheet.Load((sheetPart = xlPackage.GetPart(documentUri)).GetStream());

               documentUri = new Uri("/xl/charts/chart1.xml", UriKind.Relative);
               docChart = new XmlDocument();
               docChart.Load((chartPart = xlPackage.GetPart(documentUri)).GetStream());

               // Shared-string queries also use the d prefix, which presumes the shared strings'
               // root has the worksheet's namespace, as in standard spreadsheetml.
               nsManager = new XmlNamespaceManager(docSheet.NameTable);
               nsManager.AddNamespace("d", docSheet.DocumentElement.NamespaceURI);
               nsManager.AddNamespace("s", docSharedString.DocumentElement.NamespaceURI);
               nsManager.AddNamespace("c", docChart.DocumentElement.NamespaceURI);
               nsManager.AddNamespace("a", docChart.DocumentElement.NamespaceURI);
               
               iFormat = new CultureInfo("de-CH").NumberFormat;
           }catch (Exception exc) { DebugHandler.Write("ExelXML:Open: ", exc); if (xlPackage != null) xlPackage.Close(); xlPackage = null; return false; }

        return true;
        }


        // document is saved
        public static void Save()
        {
            try
            {
                // FileMode.Create truncates each part's stream, so the saved document replaces the
                // old part content completely.
                docSharedString.Save(sharedStringPart.GetStream(System.IO.FileMode.Create, System.IO.FileAccess.Write));
                docSheet.Save(sheetPart.GetStream(System.IO.FileMode.Create, System.IO.FileAccess.Write));
                docChart.Save(chartPart.GetStream(System.IO.FileMode.Create, System.IO.FileAccess.Write));
                
                docSheet = null;
                docSharedString = null;
                sheetPart = null;
                nsManager = null;

               // With xlPackage null the next InsertIntoCell or Sheet calls Open again; the
               // finally block also closes the package when a write threw.
               xlPackage.Close();
               xlPackage = null;
            }
            catch (Exception exc) { DebugHandler.Write("ExelXML:Save: ", exc); }
            finally { if (xlPackage != null) xlPackage.Close(); xlPackage = null; }
        }



        // select actual table cell
        public static bool InsertIntoCell(string sAddress, object oVal)
        {
            // sAddress is an A1-style reference such as B12, and the cell must already exist in
            // the template sheet; otherwise the null node throws inside the try, which is only
            // logged.
            if (xlPackage == null) if (!Open()) return false;
            int iIdx = -1;
            Regex regexSplitCoordinates = new Regex(@"^(?<col>\D+)(?<row>\d+)");

            string sRow = regexSplitCoordinates.Match(sAddress).Result("${row}");
         
            XmlNode nodeCell = docSheet.SelectSingleNode(String.Format("//d:sheetData/d:row/d:c[@r='{0}']", sAddress), nsManager);
            try
            {
                XmlNode nodeValue = nodeCell.SelectSingleNode("d:v",nsManager);
                XmlNode nodeSi   = null;
                XmlNode nodeText = null;
                
                // A cell without a v element gets a new one here.
                if (nodeValue == null)  // if the cell is empty
                {
                    nodeValue = docSheet.CreateElement("v", worksheetSchema);
                    nodeCell.AppendChild(nodeValue);
                }

 
                // Only the exact runtime types String, Double and DateTime are written; any other
                // type, such as an int, leaves the v element as it was, or empty if it was just
                // created.
                if (oVal.GetType().ToString() == "System.String")
                { 
                    // The string is looked up among the shared strings and reused if present. Each
                    // apostrophe ends the XPath literal and is joined back in through concat().
                    if ((nodeSi = docSharedString.SelectSingleNode(String.Format("//d:si[d:t=concat('{0}', '')]", oVal.ToString().Replace("'", "', \"'\", '")), nsManager)) == null)
                    {
                        // For example, it's is looked up as concat('it', "'", 's', ''); when no si
                        // matches, a new one is appended at the end of the list.
                        nodeSi = docSharedString.CreateElement("si", worksheetSchema);
                        nodeText = docSharedString.CreateElement("t", worksheetSchema);
                        nodeText.InnerText = oVal.ToString();
                        nodeSi.AppendChild(nodeText);    //<si><t>oVal</t></si>
                        docSharedString.DocumentElement.AppendChild(nodeSi);
                    }
                    // The index is the number of si elements before this one, e.g. 2 for the third
                    // entry, which is the value a shared-string cell refers to.
                    iIdx = nodeSi.SelectNodes("preceding-sibling::d:si", nsManager).Count;
                }

                switch (oVal.GetType().ToString())
                {
                    case "System.DateTime":
                        DateTime dDatum = (DateTime)oVal;
                        // Dates are stored as OLE Automation day numbers, the serial form a date
                        // style in the template displays.
                        nodeValue.InnerText = dDatum.ToOADate().ToString(iFormat);
                        break;
                    case "System.Double":
                        double dZahl = (double)oVal;
                        nodeValue.InnerText = dZahl.ToString(iFormat);
                        break;
                    case "System.String":
                        // The index is read as text only where the template cell already carries
                        // t="s", as the type attribute is not set here.
                        nodeValue.InnerText = iIdx.ToString();
                        break;
                }
            }
            catch (Exception exc) { DebugHandler.Write("ExelXML:InsertIntoCell: ", exc); }
            return true;
        }

        /// <summary>
        /// Chart does not call Open, so a workbook must already be loaded by Sheet or
        /// InsertIntoCell; otherwise the lookups throw and the error is only logged. intSelVon and
        /// intSelBis index sEvents and times inclusively.
        /// </summary>
        public static bool Chart(double dXmin, double dXmax, double dYmin, double dYmax, string sTitle, int intSelVon, int intSelBis, String[] sEvents, DateTime[] times)
        {
           try { 

             XmlNode nodeTitle = 
                docChart.SelectSingleNode("//c:title/c:tx/c:rich",nsManager);
             
             // The path counts child nodes by position inside the title's rich text, so it depends
             // on the template keeping that layout.
             nodeTitle.ChildNodes[2].ChildNodes[1].ChildNodes[1].InnerText = sTitle;
          
             XmlNodeList nodeMins = docChart.SelectNodes("//c:min",nsManager);
             // The first c:min and c:max found are taken as the X axis and the second as the Y
             // axis, following their order in the chart part, and each value goes into the
             // element's first attribute.
             nodeMins[0].Attributes[0].Value = (dXmin).ToString(iFormat);
             nodeMins[1].Attributes[0].Value = (dYmin).ToString(iFormat);

             XmlNodeList nodeMaxs = docChart.SelectNodes("//c:max",nsManager);
             nodeMaxs[0].Attributes[0].Value = (dXmax).ToString(iFormat);
             nodeMaxs[1].Attributes[0].Value = (dYmax).ToString(iFormat);
                         
             // The label index counts every row in the selection from 0, including rows without an
             // event, so each label idx lines up with its data point.
             int iRowIndex = 0;
             string sLabel = "";
             for(int i = intSelVon; i <= intSelBis; i++) 
             { if (sEvents[i]!=null)
               { string label = string.Format("{0} {1:t}", sEvents[i], times[i]).Replace('&','+').Replace("<", "&lt;"); 
                 // The label is spliced in as markup, so & becomes +, < is escaped and double
                 // quotes become apostrophes; with the short time pattern an event Start at 14:30
                 // gives a label such as Start 14:30.
                 sLabel += innerXML(iRowIndex,-1,label.Replace('"','\'')); 
               } 
               iRowIndex++; 
             }

             XmlNode nodeLabel = 
                docChart.SelectSingleNode("//c:dLbls",nsManager);
             // Without any event the label list is emptied, and the text styling below is not
             // added.
             if(sLabel == "") {nodeLabel.InnerXml = sLabel; return true;}   

             // Labels not listed are hidden by delete val=1; the text is rotated by -5400000, a
             // quarter turn in the 60000ths of a degree DrawingML uses, and placed above its
             // point.
             nodeLabel.InnerXml = sLabel + "<c:delete val=\"1\"/><c:txPr><a:bodyPr rot=\"-5400000\" vert=\"horz\"/><a:lstStyle/><a:p><a:pPr><a:defRPr baseline=\"0\"><a:solidFill><a:srgbClr val=\"C00000\"/></a:solidFill></a:defRPr></a:pPr><a:endParaRPr lang=\"" + CultureInfo.CurrentCulture.Name + "\"/></a:p></c:txPr><c:dLblPos val=\"t\"/>";
           }catch (Exception exc) { DebugHandler.Write("ExelXML:Chart: ", exc); }

          return true; 
        }

        /// <summary>
        /// Replaces every row of the first sheet with a header row and one row per index from
        /// iStartIndex to iStopIndex inclusive; a null dCol2 leaves out column D.
        /// </summary>
        public static bool Sheet(int iStartIndex, int iStopIndex, DateTime[] dTimes, double[] dCol1, double[] dCol2)
        {
          try
           {
             if (xlPackage==null) 
               if (!Open()) return false; 

          int iRows = iStartIndex - iStopIndex;      
          
          string sheetdata = "";
          for (int i = iStartIndex; i <= iStopIndex; i++) 
             if (dCol2 != null)
               sheetdata += innerXMLRow(iStartIndex, i + 2, dTimes[i].ToOADate(), dCol1[i], dCol2[i]); 
             else
               sheetdata += innerXMLRow(iStartIndex, i + 2, dTimes[i].ToOADate(), dCol1[i], double.NaN); 

          // The header cells and column C of each data row hold shared-string indexes from the
          // template, so they depend on the order of its shared strings.
          string header = "<row r=\"1\" spans=\"1:4\">" +
	                      "<c r=\"A1\" s=\"7\"  t=\"s\"><v>6</v></c>" +
		                  "<c r=\"B1\" s=\"7\"  t=\"s\"><v>7</v></c>"+
                          "<c r=\"C1\" s=\"12\" t=\"s\"><v>0</v></c></row>";

          XmlNode sheetData = docSheet.SelectSingleNode("//d:sheetData",nsManager);
          sheetData.InnerXml = header + sheetdata;

        }  
       catch (Exception exc) { DebugHandler.Write("ExelXML:Chart: ", exc); }
          return true;
        }

        /// <summary>
        /// Builds one c:dLbl element for data point idx, declaring its own namespaces so it parses
        /// on its own inside c:dLbls; x is a fixed offset, y comes from the caller (-1 from Chart)
        /// and lang is the current culture's name.
        /// </summary>
        private static string innerXML(int idx, double y, string sEvent)
        {
          return String.Format("<c:dLbl xmlns:c=\"http://schemas.openxmlformats.org/drawingml/2006/chart\" xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">" +
            "<c:idx val=\"{0}\"/>" +
            "<c:layout><c:manualLayout>" +
            "<c:x val=\"-1.5413276465441819E-2\"/>" +
            "<c:y val=\"{1}\"/>" +
            "</c:manualLayout></c:layout>" +
            "<c:tx><c:rich>" +
            "<a:bodyPr/><a:lstStyle/><a:p><a:r>" +
            "<a:rPr lang=\"{3}\"/><a:t>{2}</a:t></a:r></a:p>" +
            "</c:rich></c:tx><c:dLblPos val=\"r\"/>" +
	        "<c:showVal val=\"1\"/>" +
            "</c:dLbl>",  

            idx.ToString(), y.ToString(), sEvent, CultureInfo.CurrentCulture.Name);
        }

        private static string innerXMLRow(int iStartIndex, int idx, double dTimes, double dCol1, double dCol2)
        {
          // As Sheet passes i + 2 as idx, the difference is the worksheet row number, which also
          // goes into each cell reference such as A2.
          int iRow = idx - iStartIndex;

          // NaN in dCol2 marks a missing second series, so the row ends after column C; times and
          // values are written with iFormat.
          if (double.IsNaN(dCol2))
           return String.Format("<row r=\"{0}\" spans=\"1:4\">" + 
	       "<c r=\"A{0}\" s=\"1\"><v>{1}</v></c>" +   
	       "<c r=\"B{0}\" s=\"9\"><v>{2}</v></c>" +
	       "<c r=\"C{0}\" s=\"14\" t=\"s\"><v>1</v></c>" + 
           "</row>",  iRow, dTimes.ToString(iFormat), dCol1.ToString(iFormat));
          else
            return String.Format("<row r=\"{0}\" spans=\"1:4\">" + 
	       "<c r=\"A{0}\" s=\"1\"><v>{1}</v></c>" +   
	       "<c r=\"B{0}\" s=\"9\"><v>{2}</v></c>" +
	       "<c r=\"C{0}\" s=\"14\" t=\"s\"><v>1</v></c>" + 
	       "<c r=\"D{0}\" s=\"9\"><v>{3}</v></c>" +
            "</row>", iRow, dTimes.ToString(iFormat), dCol1.ToString(iFormat), dCol2.ToString(iFormat));
        }
    }
}
