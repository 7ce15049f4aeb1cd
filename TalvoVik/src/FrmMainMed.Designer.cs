namespace TalvoVik
{
	public partial class FrmMainMed : System.Windows.Forms.Form
	{

        /// <summary>
        /// Builds the main window; captions, sizes and help text come from the form's localized
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TalvoVik.FrmMainMed));
            Dundas.Charting.WinControl.ChartArea chartArea1 = new Dundas.Charting.WinControl.ChartArea();
            Dundas.Charting.WinControl.Legend legend1 = new Dundas.Charting.WinControl.Legend();
            Dundas.Charting.WinControl.Series series1 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.Series series2 = new Dundas.Charting.WinControl.Series();
            this.hlpMain = new System.Windows.Forms.HelpProvider();
            this.Chart1 = new Dundas.Charting.WinControl.Chart();
            this.mnuMouse = new System.Windows.Forms.ContextMenu();
            this.mnuNotizMouse = new System.Windows.Forms.MenuItem();
            this.mnuMouseTitel = new System.Windows.Forms.MenuItem();
            this.mnuNoteMouse = new System.Windows.Forms.MenuItem();
            this.mnuSelVon = new System.Windows.Forms.MenuItem();
            this.mnuSelBis = new System.Windows.Forms.MenuItem();
            this.mnuSelInput = new System.Windows.Forms.MenuItem();
            this.mnuSel = new System.Windows.Forms.MenuItem();
            this.mnuSelReset = new System.Windows.Forms.MenuItem();
            this.menuItem12 = new System.Windows.Forms.MenuItem();
            this.mnuSelSkipVon = new System.Windows.Forms.MenuItem();
            this.mnuSelSkipBis = new System.Windows.Forms.MenuItem();
            this.mnuSelSkip = new System.Windows.Forms.MenuItem();
            this.mnuSelSkipReset = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.mnuContextHelp = new System.Windows.Forms.MenuItem();
            this.sbBar = new System.Windows.Forms.StatusBar();
            this.sbDate = new System.Windows.Forms.StatusBarPanel();
            this.sbXPos = new System.Windows.Forms.StatusBarPanel();
            this.sbYPos = new System.Windows.Forms.StatusBarPanel();
            this.sbClientNo = new System.Windows.Forms.StatusBarPanel();
            this.sbClientName = new System.Windows.Forms.StatusBarPanel();
            this.sbSamples = new System.Windows.Forms.StatusBarPanel();
            this.sbTotal = new System.Windows.Forms.StatusBarPanel();
            this.sbMKT = new System.Windows.Forms.StatusBarPanel();
            this.sbOneWireStatus = new System.Windows.Forms.StatusBarPanel();
            this.tbToolBarRibbon = new System.Windows.Forms.ToolBar();
            this.tbReadMesurement = new System.Windows.Forms.ToolBarButton();
            this.tbOpen = new System.Windows.Forms.ToolBarButton();
            this.tbSave = new System.Windows.Forms.ToolBarButton();
            this.tbExcelExport = new System.Windows.Forms.ToolBarButton();
            this.tbSeparator1 = new System.Windows.Forms.ToolBarButton();
            this.tblSeparator3 = new System.Windows.Forms.ToolBarButton();
            this.tbPreview = new System.Windows.Forms.ToolBarButton();
            this.tbPrint = new System.Windows.Forms.ToolBarButton();
            this.tbSeparator = new System.Windows.Forms.ToolBarButton();
            this.tblSeparator4 = new System.Windows.Forms.ToolBarButton();
            this.tbSend = new System.Windows.Forms.ToolBarButton();
            this.tbSeparator2 = new System.Windows.Forms.ToolBarButton();
            this.tblSeparator5 = new System.Windows.Forms.ToolBarButton();
            this.tbDiagram = new System.Windows.Forms.ToolBarButton();
            this.tbStartMesurement = new System.Windows.Forms.ToolBarButton();
            this.tbStopMissionAfterRead = new System.Windows.Forms.ToolBarButton();
            this.tbStopMission = new System.Windows.Forms.ToolBarButton();
            this.imgToolbarBlau = new System.Windows.Forms.ImageList(this.components);
            this.pnlNoMesurement = new System.Windows.Forms.Panel();
            this.lblSampleStart = new System.Windows.Forms.Label();
            this.picSampleStart = new System.Windows.Forms.PictureBox();
            this.lblNoMesurementHeader = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblReadMesurement = new System.Windows.Forms.Label();
            this.picOpen = new System.Windows.Forms.PictureBox();
            this.picRead = new System.Windows.Forms.PictureBox();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.mnuFile = new System.Windows.Forms.MenuItem();
            this.mnuFileOpen = new System.Windows.Forms.MenuItem();
            this.mnuFileSave = new System.Windows.Forms.MenuItem();
            this.mnuFileSend = new System.Windows.Forms.MenuItem();
            this.mnuFileAppend = new System.Windows.Forms.MenuItem();
            this.mnuFileExport = new System.Windows.Forms.MenuItem();
            this.mnuFileExportExcel = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.mnuFilePrintSetup = new System.Windows.Forms.MenuItem();
            this.mnuFilePrintPreview = new System.Windows.Forms.MenuItem();
            this.mnuFilePrint = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.mnuFileExit = new System.Windows.Forms.MenuItem();
            this.mnuMission = new System.Windows.Forms.MenuItem();
            this.mnuMissionRead = new System.Windows.Forms.MenuItem();
            this.mnuMissionStop = new System.Windows.Forms.MenuItem();
            this.mnuMissionStopCheck = new System.Windows.Forms.MenuItem();
            this.mnuLine1 = new System.Windows.Forms.MenuItem();
            this.mnuMissionStart = new System.Windows.Forms.MenuItem();
            this.mnuMissionStartWizzard = new System.Windows.Forms.MenuItem();
            this.mnuMissionStartBasic = new System.Windows.Forms.MenuItem();
            this.mnuMissionStartStandard = new System.Windows.Forms.MenuItem();
            this.mnuLine2 = new System.Windows.Forms.MenuItem();
            this.mnuEvent = new System.Windows.Forms.MenuItem();
            this.mnuEventFrame = new System.Windows.Forms.MenuItem();
            this.mnuEventShow = new System.Windows.Forms.MenuItem();
            this.mnuEventEdit = new System.Windows.Forms.MenuItem();
            this.mnuEventTemplate = new System.Windows.Forms.MenuItem();
            this.mnuEventImport = new System.Windows.Forms.MenuItem();
            this.mnuView = new System.Windows.Forms.MenuItem();
            this.mnuViewDiagram = new System.Windows.Forms.MenuItem();
            this.mnuViewLifeTime = new System.Windows.Forms.MenuItem();
            this.mnuViewEmail = new System.Windows.Forms.MenuItem();
            this.mnuViewOptions = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.mnuViewSelectHint = new System.Windows.Forms.MenuItem();
            this.mnuViewResetSel = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.mnuViewToolbar = new System.Windows.Forms.MenuItem();
            this.mnuViewStatusbar = new System.Windows.Forms.MenuItem();
            this.mnuSettingsLanguage = new System.Windows.Forms.MenuItem();
            this.mnuSettingsLanguageEnglish = new System.Windows.Forms.MenuItem();
            this.mnuSettingsLanguageGerman = new System.Windows.Forms.MenuItem();
            this.mnuLanguage_de_DE = new System.Windows.Forms.MenuItem();
            this.mnuLanguage_de_LI = new System.Windows.Forms.MenuItem();
            this.mnuLanguage_de_LU = new System.Windows.Forms.MenuItem();
            this.mnuLanguage_de_AT = new System.Windows.Forms.MenuItem();
            this.mnuLanguage_de_CH = new System.Windows.Forms.MenuItem();
            this.mnuHelp = new System.Windows.Forms.MenuItem();
            this.mnuHelpTalvoVik = new System.Windows.Forms.MenuItem();
            this.mnuLine = new System.Windows.Forms.MenuItem();
            this.mnuHelpUpdate = new System.Windows.Forms.MenuItem();
            this.mnuHelpSupport = new System.Windows.Forms.MenuItem();
            this.mnuSuportDebug = new System.Windows.Forms.MenuItem();
            this.mnuSupportOnline = new System.Windows.Forms.MenuItem();
            this.mnuHelpRegister = new System.Windows.Forms.MenuItem();
            this.mnuHelpLog = new System.Windows.Forms.MenuItem();
            this.mnuLine3 = new System.Windows.Forms.MenuItem();
            this.mnuHelpAbout = new System.Windows.Forms.MenuItem();
            this.imgToolbarWindows = new System.Windows.Forms.ImageList(this.components);
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.dlgSaveXLS = new System.Windows.Forms.SaveFileDialog();
            this.dlgOpenImport = new System.Windows.Forms.OpenFileDialog();
            this.mnuNotiz1 = new System.Windows.Forms.MenuItem();
            this.dlgAppendData = new System.Windows.Forms.OpenFileDialog();
            this.icoWarning = new System.Windows.Forms.NotifyIcon(this.components);
            this.icoStop = new System.Windows.Forms.NotifyIcon(this.components);
            this.dlgPrint = new System.Windows.Forms.PrintDialog();
            this.imgToolbarTalvoVik = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.Chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbXPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbYPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbClientNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbClientName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbSamples)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbMKT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbOneWireStatus)).BeginInit();
            this.pnlNoMesurement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSampleStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRead)).BeginInit();
            this.SuspendLayout();
            // 
            // hlpMain
            // 
            resources.ApplyResources(this.hlpMain, "hlpMain");
            this.hlpMain.Tag = "";
            // 
            // Chart1
            // 
            resources.ApplyResources(this.Chart1, "Chart1");
            this.Chart1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.Chart1.BorderLineColor = System.Drawing.Color.DimGray;
            this.Chart1.BorderLineStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
            this.Chart1.BorderSkin.FrameBackColor = System.Drawing.Color.SteelBlue;
            this.Chart1.BorderSkin.FrameBackGradientEndColor = System.Drawing.Color.LightBlue;
            this.Chart1.BorderSkin.PageColor = System.Drawing.Color.AliceBlue;
            chartArea1.AxisX.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Hours;
            chartArea1.AxisX.LabelsAutoFitStyle = ((Dundas.Charting.WinControl.LabelsAutoFitStyle)((((Dundas.Charting.WinControl.LabelsAutoFitStyle.DecreaseFont | Dundas.Charting.WinControl.LabelsAutoFitStyle.OffsetLabels) 
            | Dundas.Charting.WinControl.LabelsAutoFitStyle.LabelsAngleStep30) 
            | Dundas.Charting.WinControl.LabelsAutoFitStyle.WordWrap)));
            chartArea1.AxisX.LabelStyle.Format = "t";
            chartArea1.AxisX.LabelStyle.Interval = 0D;
            chartArea1.AxisX.LabelStyle.IntervalOffset = 0D;
            chartArea1.AxisX.LabelStyle.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisX.LabelStyle.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Hours;
            chartArea1.AxisX.MajorGrid.Interval = 3D;
            chartArea1.AxisX.MajorGrid.IntervalOffset = 0D;
            chartArea1.AxisX.MajorGrid.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisX.MajorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Hours;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.DodgerBlue;
            chartArea1.AxisX.MajorTickMark.Interval = 3D;
            chartArea1.AxisX.MajorTickMark.IntervalOffset = 0D;
            chartArea1.AxisX.MajorTickMark.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisX.MajorTickMark.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Hours;
            chartArea1.AxisX.MajorTickMark.Style = Dundas.Charting.WinControl.TickMarkStyle.InsideArea;
            chartArea1.AxisX.Margin = false;
            chartArea1.AxisX.MinorGrid.Disabled = false;
            chartArea1.AxisX.MinorGrid.Interval = 0.5D;
            chartArea1.AxisX.MinorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Hours;
            chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.LightSteelBlue;
            chartArea1.AxisX.MinorGrid.LineStyle = Dundas.Charting.WinControl.ChartDashStyle.Dash;
            chartArea1.AxisX.MinorTickMark.Disabled = false;
            chartArea1.AxisX.MinorTickMark.Interval = 1D;
            chartArea1.AxisX.MinorTickMark.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Hours;
            chartArea1.AxisX.ScrollBar.BackColor = System.Drawing.Color.Gainsboro;
            chartArea1.AxisX.ScrollBar.ButtonColor = System.Drawing.Color.Silver;
            chartArea1.AxisX.ScrollBar.LineColor = System.Drawing.Color.Black;
            chartArea1.AxisX.StartFromZero = false;
            chartArea1.AxisX.Title = "Time";
            chartArea1.AxisX2.LabelStyle.Interval = 0D;
            chartArea1.AxisX2.LabelStyle.IntervalOffset = 0D;
            chartArea1.AxisX2.LabelStyle.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisX2.LabelStyle.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisX2.MajorGrid.Interval = 0D;
            chartArea1.AxisX2.MajorGrid.IntervalOffset = 0D;
            chartArea1.AxisX2.MajorGrid.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisX2.MajorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisX2.MajorTickMark.Interval = 0D;
            chartArea1.AxisX2.MajorTickMark.IntervalOffset = 0D;
            chartArea1.AxisX2.MajorTickMark.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisX2.MajorTickMark.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisY.Enabled = Dundas.Charting.WinControl.AxisEnabled.True;
            chartArea1.AxisY.LabelsAutoFitStyle = ((Dundas.Charting.WinControl.LabelsAutoFitStyle)((Dundas.Charting.WinControl.LabelsAutoFitStyle.DecreaseFont | Dundas.Charting.WinControl.LabelsAutoFitStyle.OffsetLabels)));
            chartArea1.AxisY.LabelStyle.Interval = 1D;
            chartArea1.AxisY.LabelStyle.IntervalOffset = 0D;
            chartArea1.AxisY.LabelStyle.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisY.LabelStyle.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisY.MajorGrid.Interval = 1D;
            chartArea1.AxisY.MajorGrid.IntervalOffset = 0D;
            chartArea1.AxisY.MajorGrid.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisY.MajorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.DodgerBlue;
            chartArea1.AxisY.MajorTickMark.Interval = 1D;
            chartArea1.AxisY.MajorTickMark.IntervalOffset = 0D;
            chartArea1.AxisY.MajorTickMark.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisY.MajorTickMark.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisY.Margin = false;
            chartArea1.AxisY.MinorGrid.Disabled = false;
            chartArea1.AxisY.MinorGrid.Interval = 0.1D;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.LightSteelBlue;
            chartArea1.AxisY.MinorTickMark.Disabled = false;
            chartArea1.AxisY.MinorTickMark.Interval = 1D;
            chartArea1.AxisY.MinorTickMark.Style = Dundas.Charting.WinControl.TickMarkStyle.None;
            chartArea1.AxisY.ScrollBar.BackColor = System.Drawing.Color.Gainsboro;
            chartArea1.AxisY.ScrollBar.ButtonColor = System.Drawing.Color.Silver;
            chartArea1.AxisY.ScrollBar.LineColor = System.Drawing.Color.Black;
            chartArea1.AxisY.StartFromZero = false;
            chartArea1.AxisY.Title = "Temp";
            chartArea1.AxisY2.LabelStyle.Interval = 0D;
            chartArea1.AxisY2.LabelStyle.IntervalOffset = 0D;
            chartArea1.AxisY2.LabelStyle.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisY2.LabelStyle.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisY2.MajorGrid.Interval = 0D;
            chartArea1.AxisY2.MajorGrid.IntervalOffset = 0D;
            chartArea1.AxisY2.MajorGrid.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisY2.MajorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisY2.MajorTickMark.Interval = 0D;
            chartArea1.AxisY2.MajorTickMark.IntervalOffset = 0D;
            chartArea1.AxisY2.MajorTickMark.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisY2.MajorTickMark.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.BackColor = System.Drawing.Color.Fuchsia;
            chartArea1.BorderColor = System.Drawing.Color.Empty;
            chartArea1.CursorX.Interval = 0.01D;
            chartArea1.CursorX.UserSelection = true;
            chartArea1.CursorY.UserSelection = true;
            chartArea1.InnerPlotPosition.Auto = false;
            chartArea1.InnerPlotPosition.Height = 87F;
            chartArea1.InnerPlotPosition.Width = 98F;
            chartArea1.InnerPlotPosition.X = 2F;
            chartArea1.InnerPlotPosition.Y = 1F;
            chartArea1.Name = "Chart Area 1";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 94F;
            chartArea1.Position.Width = 94F;
            chartArea1.Position.X = 3F;
            chartArea1.Position.Y = 3F;
            chartArea1.ShadowOffset = 1;
            this.Chart1.ChartAreas.Add(chartArea1);
            this.Chart1.ContextMenu = this.mnuMouse;
            this.hlpMain.SetHelpKeyword(this.Chart1, resources.GetString("Chart1.HelpKeyword"));
            this.hlpMain.SetHelpNavigator(this.Chart1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("Chart1.HelpNavigator"))));
            this.hlpMain.SetHelpString(this.Chart1, resources.GetString("Chart1.HelpString"));
            legend1.BackColor = System.Drawing.Color.Lavender;
            legend1.BorderColor = System.Drawing.Color.Gray;
            legend1.Enabled = false;
            legend1.Name = "Default";
            legend1.ShadowOffset = 2;
            this.Chart1.Legends.Add(legend1);
            this.Chart1.Name = "Chart1";
            this.Chart1.Palette = Dundas.Charting.WinControl.ChartColorPalette.Pastel;
            series1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            series1.ChartArea = "Chart Area 1";
            series1.ChartType = "StepLine";
            series1.MarkerSize = 1;
            series1.Name = "Temp0";
            series1.ShadowOffset = 1;
            series1.ShowInLegend = false;
            series1.XValueType = Dundas.Charting.WinControl.ChartValueTypes.DateTime;
            series1.YValueType = Dundas.Charting.WinControl.ChartValueTypes.Double;
            series2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            series2.ChartArea = "Chart Area 1";
            series2.ChartType = "Line";
            series2.Color = System.Drawing.Color.LightBlue;
            series2.Name = "Spline0";
            series2.ShadowOffset = 1;
            series2.ShowInLegend = false;
            series2.XValueType = Dundas.Charting.WinControl.ChartValueTypes.DateTime;
            series2.YValueType = Dundas.Charting.WinControl.ChartValueTypes.Double;
            this.Chart1.Series.Add(series1);
            this.Chart1.Series.Add(series2);
            this.hlpMain.SetShowHelp(this.Chart1, ((bool)(resources.GetObject("Chart1.ShowHelp"))));
            this.Chart1.Tag = "";
            this.Chart1.AxisViewChanged += new Dundas.Charting.WinControl.ViewEventHandler(this.Chart1_AxisViewChanged);
            this.Chart1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Chart1_MouseMove);
            // 
            // mnuMouse
            // 
            this.mnuMouse.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuNotizMouse,
            this.mnuMouseTitel,
            this.mnuNoteMouse,
            this.mnuSelVon,
            this.mnuSelBis,
            this.mnuSelInput,
            this.mnuSel,
            this.mnuSelReset,
            this.menuItem12,
            this.mnuSelSkipVon,
            this.mnuSelSkipBis,
            this.mnuSelSkip,
            this.mnuSelSkipReset,
            this.menuItem5,
            this.mnuContextHelp});
            resources.ApplyResources(this.mnuMouse, "mnuMouse");
            // 
            // mnuNotizMouse
            // 
            resources.ApplyResources(this.mnuNotizMouse, "mnuNotizMouse");
            this.mnuNotizMouse.Index = 0;
            this.mnuNoteMouse.Click += new System.EventHandler(this.mnuNoteMouse_Click);
            // 
            // mnuMouseTitel
            // 
            resources.ApplyResources(this.mnuMouseTitel, "mnuMouseTitel");
            this.mnuMouseTitel.Index = 1;
            this.mnuMouseTitel.Click += new System.EventHandler(this.mnuMouseTitel_Click);
            // 
            // mnuNoteMouse
            // 
            resources.ApplyResources(this.mnuNoteMouse, "mnuNoteMouse");
            this.mnuNoteMouse.Index = 2;
            // 
            // mnuSelVon
            // 
            resources.ApplyResources(this.mnuSelVon, "mnuSelVon");
            this.mnuSelVon.Index = 3;
            this.mnuSelVon.Click += new System.EventHandler(this.mnuSelVon_Click);
            // 
            // mnuSelBis
            // 
            resources.ApplyResources(this.mnuSelBis, "mnuSelBis");
            this.mnuSelBis.Index = 4;
            this.mnuSelBis.Click += new System.EventHandler(this.mnuSelBis_Click);
            // 
            // mnuSelInput
            // 
            resources.ApplyResources(this.mnuSelInput, "mnuSelInput");
            this.mnuSelInput.Index = 5;
            this.mnuSelInput.Click += new System.EventHandler(this.mnuSelInput_Click);
            // 
            // mnuSel
            // 
            resources.ApplyResources(this.mnuSel, "mnuSel");
            this.mnuSel.Index = 6;
            this.mnuSel.Click += new System.EventHandler(this.mnuSel_Click);
            // 
            // mnuSelReset
            // 
            resources.ApplyResources(this.mnuSelReset, "mnuSelReset");
            this.mnuSelReset.Index = 7;
            this.mnuSelReset.Click += new System.EventHandler(this.mnuSelReset_Click);
            // 
            // menuItem12
            // 
            resources.ApplyResources(this.menuItem12, "menuItem12");
            this.menuItem12.Index = 8;
            // 
            // mnuSelSkipVon
            // 
            resources.ApplyResources(this.mnuSelSkipVon, "mnuSelSkipVon");
            this.mnuSelSkipVon.Index = 9;
            this.mnuSelSkipVon.Click += new System.EventHandler(this.mnuSelSkipVon_Click);
            // 
            // mnuSelSkipBis
            // 
            resources.ApplyResources(this.mnuSelSkipBis, "mnuSelSkipBis");
            this.mnuSelSkipBis.Index = 10;
            this.mnuSelSkipBis.Click += new System.EventHandler(this.mnuSelSkipBis_Click);
            // 
            // mnuSelSkip
            // 
            resources.ApplyResources(this.mnuSelSkip, "mnuSelSkip");
            this.mnuSelSkip.Index = 11;
            this.mnuSelSkip.Click += new System.EventHandler(this.mnuSelSkip_Click);
            // 
            // mnuSelSkipReset
            // 
            resources.ApplyResources(this.mnuSelSkipReset, "mnuSelSkipReset");
            this.mnuSelSkipReset.Index = 12;
            this.mnuSelSkipReset.Click += new System.EventHandler(this.mnuSelSkipReset_Click);
            // 
            // menuItem5
            // 
            resources.ApplyResources(this.menuItem5, "menuItem5");
            this.menuItem5.Index = 13;
            // 
            // mnuContextHelp
            // 
            resources.ApplyResources(this.mnuContextHelp, "mnuContextHelp");
            this.mnuContextHelp.Index = 14;
            this.mnuContextHelp.Click += new System.EventHandler(this.mnuContextHelp_Click);
            // 
            // sbBar
            // 
            resources.ApplyResources(this.sbBar, "sbBar");
            this.hlpMain.SetHelpKeyword(this.sbBar, resources.GetString("sbBar.HelpKeyword"));
            this.hlpMain.SetHelpNavigator(this.sbBar, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("sbBar.HelpNavigator"))));
            this.hlpMain.SetHelpString(this.sbBar, resources.GetString("sbBar.HelpString"));
            this.sbBar.Name = "sbBar";
            this.sbBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.sbDate,
            this.sbXPos,
            this.sbYPos,
            this.sbClientNo,
            this.sbClientName,
            this.sbSamples,
            this.sbTotal,
            this.sbMKT,
            this.sbOneWireStatus});
            this.hlpMain.SetShowHelp(this.sbBar, ((bool)(resources.GetObject("sbBar.ShowHelp"))));
            this.sbBar.ShowPanels = true;
            this.sbBar.PanelClick += new System.Windows.Forms.StatusBarPanelClickEventHandler(this.sbBar_PanelClick);
            this.sbBar.Click += new System.EventHandler(this.sbBar_Click);
            this.sbBar.MouseEnter += new System.EventHandler(this.sbBar_MouseEnter);
            this.sbBar.MouseLeave += new System.EventHandler(this.sbBar_MouseLeave);
            // 
            // sbDate
            // 
            resources.ApplyResources(this.sbDate, "sbDate");
            this.sbDate.Tag = "";
            // 
            // sbXPos
            // 
            resources.ApplyResources(this.sbXPos, "sbXPos");
            this.sbXPos.Tag = "";
            // 
            // sbYPos
            // 
            resources.ApplyResources(this.sbYPos, "sbYPos");
            this.sbYPos.Tag = "";
            // 
            // sbClientNo
            // 
            resources.ApplyResources(this.sbClientNo, "sbClientNo");
            this.sbClientNo.Tag = "";
            // 
            // sbClientName
            // 
            resources.ApplyResources(this.sbClientName, "sbClientName");
            this.sbClientName.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.sbClientName.Tag = "";
            // 
            // sbSamples
            // 
            resources.ApplyResources(this.sbSamples, "sbSamples");
            this.sbSamples.Tag = "";
            // 
            // sbTotal
            // 
            resources.ApplyResources(this.sbTotal, "sbTotal");
            this.sbTotal.Tag = "";
            // 
            // sbMKT
            // 
            resources.ApplyResources(this.sbMKT, "sbMKT");
            // 
            // sbOneWireStatus
            // 
            resources.ApplyResources(this.sbOneWireStatus, "sbOneWireStatus");
            this.sbOneWireStatus.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.sbOneWireStatus.Tag = "";
            // 
            // tbToolBarRibbon
            // 
            resources.ApplyResources(this.tbToolBarRibbon, "tbToolBarRibbon");
            this.tbToolBarRibbon.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbReadMesurement,
            this.tbOpen,
            this.tbSave,
            this.tbExcelExport,
            this.tbSeparator1,
            this.tblSeparator3,
            this.tbPreview,
            this.tbPrint,
            this.tbSeparator,
            this.tblSeparator4,
            this.tbSend,
            this.tbSeparator2,
            this.tblSeparator5,
            this.tbDiagram,
            this.tbStartMesurement,
            this.tbStopMissionAfterRead,
            this.tbStopMission});
            this.hlpMain.SetHelpKeyword(this.tbToolBarRibbon, resources.GetString("tbToolBarRibbon.HelpKeyword"));
            this.hlpMain.SetHelpNavigator(this.tbToolBarRibbon, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tbToolBarRibbon.HelpNavigator"))));
            this.hlpMain.SetHelpString(this.tbToolBarRibbon, resources.GetString("tbToolBarRibbon.HelpString"));
            this.tbToolBarRibbon.ImageList = this.imgToolbarBlau;
            this.tbToolBarRibbon.Name = "tbToolBarRibbon";
            this.hlpMain.SetShowHelp(this.tbToolBarRibbon, ((bool)(resources.GetObject("tbToolBarRibbon.ShowHelp"))));
            this.tbToolBarRibbon.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.ToolBar_ButtonClick);
            this.tbToolBarRibbon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tbToolBarRibbon_MouseClick);
            // 
            // tbReadMesurement
            // 
            resources.ApplyResources(this.tbReadMesurement, "tbReadMesurement");
            this.tbReadMesurement.Name = "tbReadMesurement";
            // 
            // tbOpen
            // 
            resources.ApplyResources(this.tbOpen, "tbOpen");
            this.tbOpen.Name = "tbOpen";
            // 
            // tbSave
            // 
            resources.ApplyResources(this.tbSave, "tbSave");
            this.tbSave.Name = "tbSave";
            // 
            // tbExcelExport
            // 
            resources.ApplyResources(this.tbExcelExport, "tbExcelExport");
            this.tbExcelExport.Name = "tbExcelExport";
            this.tbExcelExport.Tag = "disabled";
            // 
            // tbSeparator1
            // 
            resources.ApplyResources(this.tbSeparator1, "tbSeparator1");
            this.tbSeparator1.Name = "tbSeparator1";
            this.tbSeparator1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tblSeparator3
            // 
            resources.ApplyResources(this.tblSeparator3, "tblSeparator3");
            this.tblSeparator3.Name = "tblSeparator3";
            this.tblSeparator3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbPreview
            // 
            resources.ApplyResources(this.tbPreview, "tbPreview");
            this.tbPreview.Name = "tbPreview";
            // 
            // tbPrint
            // 
            resources.ApplyResources(this.tbPrint, "tbPrint");
            this.tbPrint.Name = "tbPrint";
            // 
            // tbSeparator
            // 
            resources.ApplyResources(this.tbSeparator, "tbSeparator");
            this.tbSeparator.Name = "tbSeparator";
            this.tbSeparator.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tblSeparator4
            // 
            resources.ApplyResources(this.tblSeparator4, "tblSeparator4");
            this.tblSeparator4.Name = "tblSeparator4";
            this.tblSeparator4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbSend
            // 
            resources.ApplyResources(this.tbSend, "tbSend");
            this.tbSend.Name = "tbSend";
            // 
            // tbSeparator2
            // 
            resources.ApplyResources(this.tbSeparator2, "tbSeparator2");
            this.tbSeparator2.Name = "tbSeparator2";
            this.tbSeparator2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tblSeparator5
            // 
            resources.ApplyResources(this.tblSeparator5, "tblSeparator5");
            this.tblSeparator5.Name = "tblSeparator5";
            this.tblSeparator5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbDiagram
            // 
            resources.ApplyResources(this.tbDiagram, "tbDiagram");
            this.tbDiagram.Name = "tbDiagram";
            // 
            // tbStartMesurement
            // 
            resources.ApplyResources(this.tbStartMesurement, "tbStartMesurement");
            this.tbStartMesurement.Name = "tbStartMesurement";
            // 
            // tbStopMissionAfterRead
            // 
            resources.ApplyResources(this.tbStopMissionAfterRead, "tbStopMissionAfterRead");
            this.tbStopMissionAfterRead.Name = "tbStopMissionAfterRead";
            this.tbStopMissionAfterRead.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            // 
            // tbStopMission
            // 
            resources.ApplyResources(this.tbStopMission, "tbStopMission");
            this.tbStopMission.Name = "tbStopMission";
            this.tbStopMission.Tag = "disabled";
            // 
            // imgToolbarBlau
            // 
            this.imgToolbarBlau.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgToolbarBlau.ImageStream")));
            this.imgToolbarBlau.TransparentColor = System.Drawing.Color.Transparent;
            this.imgToolbarBlau.Images.SetKeyName(0, "Read");
            this.imgToolbarBlau.Images.SetKeyName(1, "Open");
            this.imgToolbarBlau.Images.SetKeyName(2, "Save.gif");
            this.imgToolbarBlau.Images.SetKeyName(3, "Preview.gif");
            this.imgToolbarBlau.Images.SetKeyName(4, "Print.gif");
            this.imgToolbarBlau.Images.SetKeyName(5, "Excel.png");
            this.imgToolbarBlau.Images.SetKeyName(6, "Mail.gif");
            this.imgToolbarBlau.Images.SetKeyName(7, "Diagramm.gif");
            this.imgToolbarBlau.Images.SetKeyName(8, "Start");
            this.imgToolbarBlau.Images.SetKeyName(9, "Stop.png");
            this.imgToolbarBlau.Images.SetKeyName(10, "Halt.gif");
            // 
            // pnlNoMesurement
            // 
            resources.ApplyResources(this.pnlNoMesurement, "pnlNoMesurement");
            this.pnlNoMesurement.BackColor = System.Drawing.Color.AliceBlue;
            this.pnlNoMesurement.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlNoMesurement.Controls.Add(this.lblSampleStart);
            this.pnlNoMesurement.Controls.Add(this.picSampleStart);
            this.pnlNoMesurement.Controls.Add(this.lblNoMesurementHeader);
            this.pnlNoMesurement.Controls.Add(this.label1);
            this.pnlNoMesurement.Controls.Add(this.lblReadMesurement);
            this.pnlNoMesurement.Controls.Add(this.picOpen);
            this.pnlNoMesurement.Controls.Add(this.picRead);
            this.hlpMain.SetHelpKeyword(this.pnlNoMesurement, resources.GetString("pnlNoMesurement.HelpKeyword"));
            this.hlpMain.SetHelpNavigator(this.pnlNoMesurement, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlNoMesurement.HelpNavigator"))));
            this.hlpMain.SetHelpString(this.pnlNoMesurement, resources.GetString("pnlNoMesurement.HelpString"));
            this.pnlNoMesurement.Name = "pnlNoMesurement";
            this.hlpMain.SetShowHelp(this.pnlNoMesurement, ((bool)(resources.GetObject("pnlNoMesurement.ShowHelp"))));
            // 
            // lblSampleStart
            // 
            resources.ApplyResources(this.lblSampleStart, "lblSampleStart");
            this.lblSampleStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpMain.SetHelpKeyword(this.lblSampleStart, resources.GetString("lblSampleStart.HelpKeyword"));
            this.hlpMain.SetHelpNavigator(this.lblSampleStart, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblSampleStart.HelpNavigator"))));
            this.hlpMain.SetHelpString(this.lblSampleStart, resources.GetString("lblSampleStart.HelpString"));
            this.lblSampleStart.Name = "lblSampleStart";
            this.hlpMain.SetShowHelp(this.lblSampleStart, ((bool)(resources.GetObject("lblSampleStart.ShowHelp"))));
            this.lblSampleStart.Click += new System.EventHandler(this.lblSampleStart_Click);
            // 
            // picSampleStart
            // 
            resources.ApplyResources(this.picSampleStart, "picSampleStart");
            this.picSampleStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpMain.SetHelpKeyword(this.picSampleStart, resources.GetString("picSampleStart.HelpKeyword"));
            this.hlpMain.SetHelpNavigator(this.picSampleStart, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("picSampleStart.HelpNavigator"))));
            this.hlpMain.SetHelpString(this.picSampleStart, resources.GetString("picSampleStart.HelpString"));
            this.picSampleStart.Image = global::TalvoVik.Properties.Resources.Start;
            this.picSampleStart.Name = "picSampleStart";
            this.hlpMain.SetShowHelp(this.picSampleStart, ((bool)(resources.GetObject("picSampleStart.ShowHelp"))));
            this.picSampleStart.TabStop = false;
            this.picSampleStart.Click += new System.EventHandler(this.lblSampleStart_Click);
            // 
            // lblNoMesurementHeader
            // 
            resources.ApplyResources(this.lblNoMesurementHeader, "lblNoMesurementHeader");
            this.hlpMain.SetHelpKeyword(this.lblNoMesurementHeader, resources.GetString("lblNoMesurementHeader.HelpKeyword"));
            this.hlpMain.SetHelpNavigator(this.lblNoMesurementHeader, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblNoMesurementHeader.HelpNavigator"))));
            this.hlpMain.SetHelpString(this.lblNoMesurementHeader, resources.GetString("lblNoMesurementHeader.HelpString"));
            this.lblNoMesurementHeader.Name = "lblNoMesurementHeader";
            this.hlpMain.SetShowHelp(this.lblNoMesurementHeader, ((bool)(resources.GetObject("lblNoMesurementHeader.ShowHelp"))));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpMain.SetHelpKeyword(this.label1, resources.GetString("label1.HelpKeyword"));
            this.hlpMain.SetHelpNavigator(this.label1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label1.HelpNavigator"))));
            this.hlpMain.SetHelpString(this.label1, resources.GetString("label1.HelpString"));
            this.label1.Name = "label1";
            this.hlpMain.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            this.label1.Click += new System.EventHandler(this.mnuOpen_Click);
            // 
            // lblReadMesurement
            // 
            resources.ApplyResources(this.lblReadMesurement, "lblReadMesurement");
            this.lblReadMesurement.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpMain.SetHelpKeyword(this.lblReadMesurement, resources.GetString("lblReadMesurement.HelpKeyword"));
            this.hlpMain.SetHelpNavigator(this.lblReadMesurement, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblReadMesurement.HelpNavigator"))));
            this.hlpMain.SetHelpString(this.lblReadMesurement, resources.GetString("lblReadMesurement.HelpString"));
            this.lblReadMesurement.Name = "lblReadMesurement";
            this.hlpMain.SetShowHelp(this.lblReadMesurement, ((bool)(resources.GetObject("lblReadMesurement.ShowHelp"))));
            this.lblReadMesurement.Click += new System.EventHandler(this.mnuReadMesurement_Click);
            // 
            // picOpen
            // 
            resources.ApplyResources(this.picOpen, "picOpen");
            this.picOpen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpMain.SetHelpKeyword(this.picOpen, resources.GetString("picOpen.HelpKeyword"));
            this.hlpMain.SetHelpNavigator(this.picOpen, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("picOpen.HelpNavigator"))));
            this.hlpMain.SetHelpString(this.picOpen, resources.GetString("picOpen.HelpString"));
            this.picOpen.Name = "picOpen";
            this.hlpMain.SetShowHelp(this.picOpen, ((bool)(resources.GetObject("picOpen.ShowHelp"))));
            this.picOpen.TabStop = false;
            this.picOpen.Click += new System.EventHandler(this.mnuOpen_Click);
            // 
            // picRead
            // 
            resources.ApplyResources(this.picRead, "picRead");
            this.picRead.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpMain.SetHelpKeyword(this.picRead, resources.GetString("picRead.HelpKeyword"));
            this.hlpMain.SetHelpNavigator(this.picRead, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("picRead.HelpNavigator"))));
            this.hlpMain.SetHelpString(this.picRead, resources.GetString("picRead.HelpString"));
            this.picRead.Image = global::TalvoVik.Properties.Resources.Read;
            this.picRead.Name = "picRead";
            this.hlpMain.SetShowHelp(this.picRead, ((bool)(resources.GetObject("picRead.ShowHelp"))));
            this.picRead.TabStop = false;
            this.picRead.Click += new System.EventHandler(this.mnuReadMesurement_Click);
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuFile,
            this.mnuMission,
            this.mnuEvent,
            this.mnuView,
            this.mnuHelp});
            resources.ApplyResources(this.mainMenu, "mainMenu");
            // 
            // mnuFile
            // 
            resources.ApplyResources(this.mnuFile, "mnuFile");
            this.mnuFile.Index = 0;
            this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuFileOpen,
            this.mnuFileSave,
            this.mnuFileSend,
            this.mnuFileAppend,
            this.mnuFileExport,
            this.menuItem10,
            this.mnuFilePrintSetup,
            this.mnuFilePrintPreview,
            this.mnuFilePrint,
            this.menuItem6,
            this.mnuFileExit});
            // 
            // mnuFileOpen
            // 
            resources.ApplyResources(this.mnuFileOpen, "mnuFileOpen");
            this.mnuFileOpen.Index = 0;
            this.mnuFileOpen.Tag = "";
            this.mnuFileOpen.Click += new System.EventHandler(this.mnuOpen_Click);
            // 
            // mnuFileSave
            // 
            resources.ApplyResources(this.mnuFileSave, "mnuFileSave");
            this.mnuFileSave.Index = 1;
            this.mnuFileSave.Tag = "";
            this.mnuFileSave.Click += new System.EventHandler(this.mnuSave_Click);
            // 
            // mnuFileSend
            // 
            resources.ApplyResources(this.mnuFileSend, "mnuFileSend");
            this.mnuFileSend.Index = 2;
            this.mnuFileSend.Tag = "";
            this.mnuFileSend.Click += (sender, e) => this.mnuSend_Click("eMail", e);
            // 
            // mnuFileAppend
            // 
            resources.ApplyResources(this.mnuFileAppend, "mnuFileAppend");
            this.mnuFileAppend.Index = 3;
            this.mnuFileAppend.Click += new System.EventHandler(this.mnuAppendData_Click);
            // 
            // mnuFileExport
            // 
            resources.ApplyResources(this.mnuFileExport, "mnuFileExport");
            this.mnuFileExport.Index = 4;
            this.mnuFileExport.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuFileExportExcel});
            // 
            // mnuFileExportExcel
            // 
            resources.ApplyResources(this.mnuFileExportExcel, "mnuFileExportExcel");
            this.mnuFileExportExcel.Index = 0;
            this.mnuFileExportExcel.Click += new System.EventHandler(this.mnuExcelExport_Click);
            // 
            // menuItem10
            // 
            resources.ApplyResources(this.menuItem10, "menuItem10");
            this.menuItem10.Index = 5;
            // 
            // mnuFilePrintSetup
            // 
            resources.ApplyResources(this.mnuFilePrintSetup, "mnuFilePrintSetup");
            this.mnuFilePrintSetup.Index = 6;
            this.mnuFilePrintSetup.Click += new System.EventHandler(this.mnuPrintSetup_Click);
            // 
            // mnuFilePrintPreview
            // 
            resources.ApplyResources(this.mnuFilePrintPreview, "mnuFilePrintPreview");
            this.mnuFilePrintPreview.Index = 7;
            this.mnuFilePrintPreview.Click += new System.EventHandler(this.mnuPreview_Click);
            // 
            // mnuFilePrint
            // 
            resources.ApplyResources(this.mnuFilePrint, "mnuFilePrint");
            this.mnuFilePrint.Index = 8;
            this.mnuFilePrint.Click += new System.EventHandler(this.mnuPrint_Click);
            // 
            // menuItem6
            // 
            resources.ApplyResources(this.menuItem6, "menuItem6");
            this.menuItem6.Index = 9;
            // 
            // mnuFileExit
            // 
            resources.ApplyResources(this.mnuFileExit, "mnuFileExit");
            this.mnuFileExit.Index = 10;
            this.mnuFileExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuMission
            // 
            resources.ApplyResources(this.mnuMission, "mnuMission");
            this.mnuMission.Index = 1;
            this.mnuMission.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuMissionRead,
            this.mnuMissionStop,
            this.mnuMissionStopCheck,
            this.mnuLine1,
            this.mnuMissionStart,
            this.mnuLine2});
            // 
            // mnuMissionRead
            // 
            resources.ApplyResources(this.mnuMissionRead, "mnuMissionRead");
            this.mnuMissionRead.Index = 0;
            this.mnuMissionRead.Click += new System.EventHandler(this.mnuReadMesurement_Click);
            // 
            // mnuMissionStop
            // 
            resources.ApplyResources(this.mnuMissionStop, "mnuMissionStop");
            this.mnuMissionStop.Index = 1;
            this.mnuMissionStop.Tag = "disabled";
            this.mnuMissionStop.Click += new System.EventHandler(this.mnuStopMission_Click);
            // 
            // mnuMissionStopCheck
            // 
            resources.ApplyResources(this.mnuMissionStopCheck, "mnuMissionStopCheck");
            this.mnuMissionStopCheck.Index = 2;
            this.mnuMissionStopCheck.Tag = "disabled";
            this.mnuMissionStopCheck.Click += new System.EventHandler(this.mnuMessungCheckEnde_Click);
            // 
            // mnuLine1
            // 
            resources.ApplyResources(this.mnuLine1, "mnuLine1");
            this.mnuLine1.Index = 3;
            // 
            // mnuMissionStart
            // 
            resources.ApplyResources(this.mnuMissionStart, "mnuMissionStart");
            this.mnuMissionStart.Index = 4;
            this.mnuMissionStart.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuMissionStartWizzard,
            this.mnuMissionStartBasic,
            this.mnuMissionStartStandard});
            // 
            // mnuMissionStartWizzard
            // 
            this.mnuMissionStartWizzard.Checked = true;
            resources.ApplyResources(this.mnuMissionStartWizzard, "mnuMissionStartWizzard");
            this.mnuMissionStartWizzard.Index = 0;
            this.mnuMissionStartWizzard.RadioCheck = true;
            this.mnuMissionStartWizzard.Click += new System.EventHandler(this.mnuMessungWizzard_Click);
            // 
            // mnuMissionStartBasic
            // 
            resources.ApplyResources(this.mnuMissionStartBasic, "mnuMissionStartBasic");
            this.mnuMissionStartBasic.Index = 1;
            this.mnuMissionStartBasic.RadioCheck = true;
            this.mnuMissionStartBasic.Click += new System.EventHandler(this.mnuSetMesurement_Click);
            // 
            // mnuMissionStartStandard
            // 
            resources.ApplyResources(this.mnuMissionStartStandard, "mnuMissionStartStandard");
            this.mnuMissionStartStandard.Index = 2;
            this.mnuMissionStartStandard.RadioCheck = true;
            this.mnuMissionStartStandard.Click += new System.EventHandler(this.mnuStandartMessung_Click);
            // 
            // mnuLine2
            // 
            resources.ApplyResources(this.mnuLine2, "mnuLine2");
            this.mnuLine2.Index = 5;
            // 
            // mnuEvent
            // 
            resources.ApplyResources(this.mnuEvent, "mnuEvent");
            this.mnuEvent.Index = 2;
            this.mnuEvent.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuEventFrame,
            this.mnuEventShow,
            this.mnuEventEdit,
            this.mnuEventTemplate,
            this.mnuEventImport});
            // 
            // mnuEventFrame
            // 
            resources.ApplyResources(this.mnuEventFrame, "mnuEventFrame");
            this.mnuEventFrame.Index = 0;
            this.mnuEventFrame.Click += new System.EventHandler(this.mnuNotizFormular_Click);
            // 
            // mnuEventShow
            // 
            resources.ApplyResources(this.mnuEventShow, "mnuEventShow");
            this.mnuEventShow.Index = 1;
            this.mnuEventShow.Tag = "disabled";
            this.mnuEventShow.Click += new System.EventHandler(this.mnuNotiz_Click);
            // 
            // mnuEventEdit
            // 
            resources.ApplyResources(this.mnuEventEdit, "mnuEventEdit");
            this.mnuEventEdit.Index = 2;
            this.mnuEventEdit.Click += new System.EventHandler(this.mnuNotizBearbeiten_Click);
            // 
            // mnuEventTemplate
            // 
            resources.ApplyResources(this.mnuEventTemplate, "mnuEventTemplate");
            this.mnuEventTemplate.Index = 3;
            this.mnuEventTemplate.Click += new System.EventHandler(this.mnuNotizKategorie_Click);
            // 
            // mnuEventImport
            // 
            resources.ApplyResources(this.mnuEventImport, "mnuEventImport");
            this.mnuEventImport.Index = 4;
            this.mnuEventImport.Click += new System.EventHandler(this.mnuImport_Click);
            // 
            // mnuView
            // 
            resources.ApplyResources(this.mnuView, "mnuView");
            this.mnuView.Index = 3;
            this.mnuView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuViewDiagram,
            this.mnuViewLifeTime,
            this.mnuViewEmail,
            this.mnuViewOptions,
            this.menuItem1,
            this.mnuViewSelectHint,
            this.mnuViewResetSel,
            this.menuItem9,
            this.mnuViewToolbar,
            this.mnuViewStatusbar,
            this.mnuSettingsLanguage});
            // 
            // mnuViewDiagram
            // 
            resources.ApplyResources(this.mnuViewDiagram, "mnuViewDiagram");
            this.mnuViewDiagram.Index = 0;
            this.mnuViewDiagram.Click += new System.EventHandler(this.mnuDiagramm_Click);
            // 
            // mnuViewLifeTime
            // 
            resources.ApplyResources(this.mnuViewLifeTime, "mnuViewLifeTime");
            this.mnuViewLifeTime.Index = 1;
            this.mnuViewLifeTime.Click += new System.EventHandler(this.mnuLifeTime_Click);
            // 
            // mnuViewEmail
            // 
            resources.ApplyResources(this.mnuViewEmail, "mnuViewEmail");
            this.mnuViewEmail.Index = 2;
            this.mnuViewEmail.Click += new System.EventHandler(this.mnuEmail_Click);
            // 
            // mnuViewOptions
            // 
            resources.ApplyResources(this.mnuViewOptions, "mnuViewOptions");
            this.mnuViewOptions.Index = 3;
            this.mnuViewOptions.Click += new System.EventHandler(this.mnuViewOptions_Click);
            // 
            // menuItem1
            // 
            resources.ApplyResources(this.menuItem1, "menuItem1");
            this.menuItem1.Index = 4;
            // 
            // mnuViewSelectHint
            // 
            resources.ApplyResources(this.mnuViewSelectHint, "mnuViewSelectHint");
            this.mnuViewSelectHint.Index = 5;
            this.mnuViewSelectHint.Click += new System.EventHandler(this.mnuSelectHint_Click);
            // 
            // mnuViewResetSel
            // 
            resources.ApplyResources(this.mnuViewResetSel, "mnuViewResetSel");
            this.mnuViewResetSel.Index = 6;
            this.mnuViewResetSel.Tag = "disabled";
            this.mnuViewResetSel.Click += new System.EventHandler(this.mnuReset_Click);
            // 
            // menuItem9
            // 
            resources.ApplyResources(this.menuItem9, "menuItem9");
            this.menuItem9.Index = 7;
            // 
            // mnuViewToolbar
            // 
            this.mnuViewToolbar.Checked = true;
            resources.ApplyResources(this.mnuViewToolbar, "mnuViewToolbar");
            this.mnuViewToolbar.Index = 8;
            this.mnuViewToolbar.Click += new System.EventHandler(this.mnuFktLeiste_Click);
            // 
            // mnuViewStatusbar
            // 
            this.mnuViewStatusbar.Checked = true;
            resources.ApplyResources(this.mnuViewStatusbar, "mnuViewStatusbar");
            this.mnuViewStatusbar.Index = 9;
            this.mnuViewStatusbar.Click += new System.EventHandler(this.mnuStatus_Click);
            // 
            // mnuSettingsLanguage
            // 
            resources.ApplyResources(this.mnuSettingsLanguage, "mnuSettingsLanguage");
            this.mnuSettingsLanguage.Index = 10;
            this.mnuSettingsLanguage.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuSettingsLanguageEnglish,
            this.mnuSettingsLanguageGerman});
            // 
            // mnuSettingsLanguageEnglish
            // 
            resources.ApplyResources(this.mnuSettingsLanguageEnglish, "mnuSettingsLanguageEnglish");
            this.mnuSettingsLanguageEnglish.Index = 0;
            this.mnuSettingsLanguageEnglish.Tag = "en";
            this.mnuSettingsLanguageEnglish.Click += new System.EventHandler(this.mnuSettingsLanguage_Click);
            // 
            // mnuSettingsLanguageGerman
            // 
            resources.ApplyResources(this.mnuSettingsLanguageGerman, "mnuSettingsLanguageGerman");
            this.mnuSettingsLanguageGerman.Index = 1;
            this.mnuSettingsLanguageGerman.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuLanguage_de_DE,
            this.mnuLanguage_de_LI,
            this.mnuLanguage_de_LU,
            this.mnuLanguage_de_AT,
            this.mnuLanguage_de_CH});
            // 
            // mnuLanguage_de_DE
            // 
            resources.ApplyResources(this.mnuLanguage_de_DE, "mnuLanguage_de_DE");
            this.mnuLanguage_de_DE.Index = 0;
            this.mnuLanguage_de_DE.Tag = "de-DE";
            this.mnuLanguage_de_DE.Click += new System.EventHandler(this.mnuSettingsLanguage_Click);
            // 
            // mnuLanguage_de_LI
            // 
            resources.ApplyResources(this.mnuLanguage_de_LI, "mnuLanguage_de_LI");
            this.mnuLanguage_de_LI.Index = 1;
            this.mnuLanguage_de_LI.Tag = "de-LI";
            this.mnuLanguage_de_LI.Click += new System.EventHandler(this.mnuSettingsLanguage_Click);
            // 
            // mnuLanguage_de_LU
            // 
            resources.ApplyResources(this.mnuLanguage_de_LU, "mnuLanguage_de_LU");
            this.mnuLanguage_de_LU.Index = 2;
            this.mnuLanguage_de_LU.Tag = "de-LU";
            this.mnuLanguage_de_LU.Click += new System.EventHandler(this.mnuSettingsLanguage_Click);
            // 
            // mnuLanguage_de_AT
            // 
            resources.ApplyResources(this.mnuLanguage_de_AT, "mnuLanguage_de_AT");
            this.mnuLanguage_de_AT.Index = 3;
            this.mnuLanguage_de_AT.Tag = "de-AT";
            this.mnuLanguage_de_AT.Click += new System.EventHandler(this.mnuSettingsLanguage_Click);
            // 
            // mnuLanguage_de_CH
            // 
            resources.ApplyResources(this.mnuLanguage_de_CH, "mnuLanguage_de_CH");
            this.mnuLanguage_de_CH.Index = 4;
            this.mnuLanguage_de_CH.Tag = "de-CH";
            this.mnuLanguage_de_CH.Click += new System.EventHandler(this.mnuSettingsLanguage_Click);
            // 
            // mnuHelp
            // 
            resources.ApplyResources(this.mnuHelp, "mnuHelp");
            this.mnuHelp.Index = 4;
            this.mnuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuHelpTalvoVik,
            this.mnuLine,
            this.mnuHelpUpdate,
            this.mnuHelpSupport,
            this.mnuLine3,
            this.mnuHelpAbout});
            // 
            // mnuHelpTalvoVik
            // 
            resources.ApplyResources(this.mnuHelpTalvoVik, "mnuHelpTalvoVik");
            this.mnuHelpTalvoVik.Index = 0;
            this.mnuHelpTalvoVik.Click += new System.EventHandler(this.mnuHelpTalvoVik_Click);
            // 
            // mnuLine
            // 
            resources.ApplyResources(this.mnuLine, "mnuLine");
            this.mnuLine.Index = 1;
            // 
            // mnuHelpUpdate
            // 
            resources.ApplyResources(this.mnuHelpUpdate, "mnuHelpUpdate");
            this.mnuHelpUpdate.Index = 2;
            this.mnuHelpUpdate.Click += new System.EventHandler(this.mnuUpdate_Click);
            // 
            // mnuHelpSupport
            // 
            resources.ApplyResources(this.mnuHelpSupport, "mnuHelpSupport");
            this.mnuHelpSupport.Index = 3;
            this.mnuHelpSupport.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuSuportDebug,
            this.mnuSupportOnline,
            this.mnuHelpRegister,
            this.mnuHelpLog});
            // 
            // mnuSuportDebug
            // 
            resources.ApplyResources(this.mnuSuportDebug, "mnuSuportDebug");
            this.mnuSuportDebug.Index = 0;
            this.mnuSuportDebug.Click += new System.EventHandler(this.mnuSupport_Click);
            // 
            // mnuSupportOnline
            // 
            resources.ApplyResources(this.mnuSupportOnline, "mnuSupportOnline");
            this.mnuSupportOnline.Index = 1;
            this.mnuSupportOnline.Click += new System.EventHandler(this.mnuSupportOnline_Click);
            // 
            // mnuHelpRegister
            // 
            resources.ApplyResources(this.mnuHelpRegister, "mnuHelpRegister");
            this.mnuHelpRegister.Index = 2;
            this.mnuHelpRegister.Click += new System.EventHandler(this.mnuHelpRegister_Click);
            // 
            // mnuHelpLog
            // 
            resources.ApplyResources(this.mnuHelpLog, "mnuHelpLog");
            this.mnuHelpLog.Index = 3;
            this.mnuHelpLog.Click += new System.EventHandler(this.mnuHelpLog_Click);
            // 
            // mnuLine3
            // 
            resources.ApplyResources(this.mnuLine3, "mnuLine3");
            this.mnuLine3.Index = 4;
            // 
            // mnuHelpAbout
            // 
            resources.ApplyResources(this.mnuHelpAbout, "mnuHelpAbout");
            this.mnuHelpAbout.Index = 5;
            this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // imgToolbarWindows
            // 
            this.imgToolbarWindows.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgToolbarWindows.ImageStream")));
            this.imgToolbarWindows.TransparentColor = System.Drawing.Color.Transparent;
            this.imgToolbarWindows.Images.SetKeyName(0, "Read");
            this.imgToolbarWindows.Images.SetKeyName(1, "Open");
            this.imgToolbarWindows.Images.SetKeyName(2, "DISK06.ICO");
            this.imgToolbarWindows.Images.SetKeyName(3, "search4doc.ico");
            this.imgToolbarWindows.Images.SetKeyName(4, "printer.ico");
            this.imgToolbarWindows.Images.SetKeyName(5, "Excel.png");
            this.imgToolbarWindows.Images.SetKeyName(6, "IPML.ICO");
            this.imgToolbarWindows.Images.SetKeyName(7, "performance.ico");
            this.imgToolbarWindows.Images.SetKeyName(8, "Start");
            this.imgToolbarWindows.Images.SetKeyName(9, "Stop1.png");
            this.imgToolbarWindows.Images.SetKeyName(10, "TRFFC14.ICO");
            // 
            // dlgSave
            // 
            this.dlgSave.DefaultExt = "*.txt";
            resources.ApplyResources(this.dlgSave, "dlgSave");
            this.dlgSave.ShowHelp = true;
            this.dlgSave.FileOk += new System.ComponentModel.CancelEventHandler(this.dlgSave_FileOk);
            this.dlgSave.HelpRequest += new System.EventHandler(this.dlgSave_HelpRequest);
            // 
            // dlgOpen
            // 
            this.dlgOpen.DefaultExt = "*.txt";
            resources.ApplyResources(this.dlgOpen, "dlgOpen");
            this.dlgOpen.ShowHelp = true;
            this.dlgOpen.FileOk += new System.ComponentModel.CancelEventHandler(this.dlgOpen_FileOk);
            this.dlgOpen.HelpRequest += new System.EventHandler(this.dlgOpen_HelpRequest);
            // 
            // dlgSaveXLS
            // 
            this.dlgSaveXLS.DefaultExt = "*.xls";
            resources.ApplyResources(this.dlgSaveXLS, "dlgSaveXLS");
            this.dlgSaveXLS.ShowHelp = true;
            this.dlgSaveXLS.FileOk += new System.ComponentModel.CancelEventHandler(this.dlgSaveXLS_FileOk);
            this.dlgSaveXLS.HelpRequest += new System.EventHandler(this.dlgSaveXLS_HelpRequest);
            // 
            // dlgOpenImport
            // 
            this.dlgOpenImport.DefaultExt = "*.txt";
            resources.ApplyResources(this.dlgOpenImport, "dlgOpenImport");
            this.dlgOpenImport.ShowHelp = true;
            this.dlgOpenImport.FileOk += new System.ComponentModel.CancelEventHandler(this.dlgOpenImport_FileOk);
            this.dlgOpenImport.HelpRequest += new System.EventHandler(this.dlgOpenImport_HelpRequest);
            // 
            // mnuNotiz1
            // 
            resources.ApplyResources(this.mnuNotiz1, "mnuNotiz1");
            this.mnuNotiz1.Index = -1;
            this.mnuNotiz1.Click += new System.EventHandler(this.mnuNotiz1_Click);
            // 
            // dlgAppendData
            // 
            this.dlgAppendData.DefaultExt = "*.txt";
            resources.ApplyResources(this.dlgAppendData, "dlgAppendData");
            this.dlgAppendData.ShowHelp = true;
            this.dlgAppendData.FileOk += new System.ComponentModel.CancelEventHandler(this.dlgAppendData_FileOk);
            this.dlgAppendData.HelpRequest += new System.EventHandler(this.dlgAppendData_HelpRequest);
            // 
            // icoWarning
            // 
            resources.ApplyResources(this.icoWarning, "icoWarning");
            // 
            // icoStop
            // 
            resources.ApplyResources(this.icoStop, "icoStop");
            // 
            // dlgPrint
            // 
            this.dlgPrint.UseEXDialog = true;
            // 
            // imgToolbarTalvoVik
            // 
            this.imgToolbarTalvoVik.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgToolbarTalvoVik.ImageStream")));
            this.imgToolbarTalvoVik.TransparentColor = System.Drawing.Color.Transparent;
            this.imgToolbarTalvoVik.Images.SetKeyName(0, "Read");
            this.imgToolbarTalvoVik.Images.SetKeyName(1, "Open");
            this.imgToolbarTalvoVik.Images.SetKeyName(2, "Save.png");
            this.imgToolbarTalvoVik.Images.SetKeyName(3, "Preview.png");
            this.imgToolbarTalvoVik.Images.SetKeyName(4, "Print.gif");
            this.imgToolbarTalvoVik.Images.SetKeyName(5, "Excel.png");
            this.imgToolbarTalvoVik.Images.SetKeyName(6, "Mail.gif");
            this.imgToolbarTalvoVik.Images.SetKeyName(7, "Diagramm.gif");
            this.imgToolbarTalvoVik.Images.SetKeyName(8, "Start");
            this.imgToolbarTalvoVik.Images.SetKeyName(9, "Stop1.png");
            this.imgToolbarTalvoVik.Images.SetKeyName(10, "Halt.png");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlNoMesurement);
            this.Controls.Add(this.tbToolBarRibbon);
            this.Controls.Add(this.sbBar);
            this.Controls.Add(this.Chart1);
            this.HelpButton = true;
            this.hlpMain.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.hlpMain.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.hlpMain.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Menu = this.mainMenu;
            this.Name = "FrmMainMed";
            this.hlpMain.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMainMed_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.Chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbXPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbYPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbClientNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbClientName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbSamples)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbMKT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbOneWireStatus)).EndInit();
            this.pnlNoMesurement.ResumeLayout(false);
            this.pnlNoMesurement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSampleStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRead)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
