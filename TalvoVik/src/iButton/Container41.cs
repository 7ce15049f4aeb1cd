/*
 * Drives one 1-Wire temperature logger through a DalSemi PortAdapter, keeping a local byte image
 * of its memory and a separate staging buffer for writes. ReadMemPage fills the image page by page
 * with CRC checks, and the properties decode registers, BCD clock values, strings and log samples
 * from it. Setters either write a register byte at once through WriteMem or stage whole pages and
 * mark them dirty until ApplyChanges sends them through the write, read-back and copy scratchpad
 * sequence. DecodeTemperature turns log bytes into degrees and can apply a quadratic correction
 * and a polynomial justification loaded from the chip. OpenDevice must run first, and a static
 * flag stops new reads and commands while a page read is running.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DalSemi.OneWire;
using DalSemi.OneWire.Adapter;
using DalSemi.OneWire.Container;
using DalSemi.Utils;
using System.IO;

namespace iButton
{
    /// <summary>
    /// Every member assumes OpenDevice has already stored the adapter, ROM id and passwords.
    /// </summary>
    public class Container41
    {
        #region Declare
        /// <summary>
        /// Type maps the device byte at 0x226 onto this enum; any byte not listed gives Unknown.
        /// </summary>
        public enum DSType : int { DS2422, DS1923, DS1922L, DS1922T, DS1922E, Unknown }
        private const byte MATCH_ROM = 0x55;
        private const byte OVERDRIVE_MATCH_ROM = 0x69;
        private const byte READ_MEM = 0x69;
        private const byte WRITE_SCRATCH_PAD = 0x0F;
        private const byte READ_SCRATCH_PAD = 0xAA;
        private const byte COPY_SCRATCH_PAD = 0x99;
        private const byte MEMORY_CLEAR = 0x96;
        private const byte FORCED_CONVERSATION = 0x55;
        private const byte START_MISSION = 0xCC;
        private const byte STOP_MISSION = 0x33;

        //Page
        private const byte SAMPLE_NAME = 0x00;
        private const byte SAMPLE_NUMBER = 0x01;
        private const byte SAMPLE_TITLE = 0x02;
        private const byte EMAIL = 0x04;
        private const byte MKT_ALARMS = 0x06;
        private const byte JUSTIFICATION_RANGE = 0x0C;
        /// <summary>
        /// Unlike its neighbours this is a byte address, not a page number: 0x1A0 lies in page 13,
        /// which is why the TCorrCoeffDate setter flags JUSTIFICATION_PAGE - 1.
        /// </summary>
        private const int JUSTIFICATION_DATE = 0x01A0;
        private const byte JUSTIFICATION_PAGE = 0x0E;
        private const byte REGISTER_PAGE = 0x10;

        /// <summary>
        /// These codes are compared with the byte at 0x226 that OpenDevice copies into
        /// mbytTypDS1922.
        /// </summary>
        private const byte DS2422 = 0x00;
        private const byte DS1923 = 0x20;
        private const byte DS1922L = 0x40;
        private const byte DS1922T = 0x60;
        private const byte DS1922E = 0x80;

        /// <summary>
        /// Raised by onAnimation after each 32-byte page is copied into the memory map, with the
        /// chip status as sender and null event data.
        /// </summary>
        public event System.EventHandler Animation;

        /// <summary>
        /// Last exception passed to DebugHandle; ReadMemPage uses it as the inner exception when it
        /// throws for read errors.
        /// </summary>
        private Exception mEx;
        protected PortAdapter mAdapter;
        private string msAdressID = "";
        private StreamWriter swDebug;
        /// <summary>
        /// Mirror of device memory: 0x3000 bytes, i.e. 384 pages of 32 bytes. Only ReadMemPage
        /// writes it, and every getter decodes from it.
        /// </summary>
        private byte[] mabytMemoryMap = new byte[0x3000];
        /// <summary>Mission sample counter as read with the log pages; later register reads may count newer samples.</summary>
        internal int miLogSampleCounter;
        private byte mbytTypDS1922;
        /// <summary>
        /// ROM id sent after each MATCH_ROM or OVERDRIVE_MATCH_ROM to select this device on the
        /// bus.
        /// </summary>
        private byte[] mabytAdress = new byte[8];
        private byte[] mabytPasswordRD = new byte[8];
        private byte[] mabytPasswordWR = new byte[8];
        /// <summary>
        /// Staging area for writes, 20 pages of 32 bytes, using the same offsets as the memory map.
        /// OpenDevice fills it with 0xFF.
        /// </summary>
        private byte[] mabytScratchBuffer = new byte[32 * 20];
        /// <summary>
        /// Dirty flag per staging page. ApplyChanges writes and clears the flags of pages 0 to 16
        /// only.
        /// </summary>
        private bool[] mabPage = new bool[20];
        private bool bReadErrors = false;
        /// <summary>
        /// Selects what DecodeTemperature applies: SW_NO_CORRATALL, SWCORRECTION (quadratic
        /// correction) or SWJUSTIFICATION (correction plus polynomial).
        /// </summary>
        private int mSWCorrection = SWCORRECTION;
        private double[] mTCorrCoeff = new double[8];
        /// <summary>
        /// A first element of -1000 is a sentinel that makes the TCorrRange getter load the range
        /// from the memory map at 0x180.
        /// </summary>
        private double[] mTCorrRange = new double[2] { -1000d, 1000d };
        /// <summary>
        /// Set only when the TCorrRange getter accepts a range from the chip; the SWCorrection
        /// setter requires it before allowing SWJUSTIFICATION.
        /// </summary>
        private bool mbTCorrCoeff;
        private string msEmail = "";
        private string msSampleName = "";
        private string msSampleNumber = "";
        private string msSampleTitle = "";
        /// <summary>
        /// OpenDevice compares the chip's justification date with this value; earlier dates select
        /// the bOldCalib formulas in DecodeTemperature.
        /// </summary>
        private System.DateTime datCalibChange = new System.DateTime(2009, 07, 01);
        public const byte SWCORRECTION = 0x01;
        public const byte SWJUSTIFICATION = 0x02;
        public const byte SW_NO_CORRATALL = 0x00;
        /// <summary>
        /// Adapter name and port are kept so ReadMemPage and WriteMem can reopen the adapter
        /// through AccessProvider.GetAdapter after a communication failure.
        /// </summary>
        private string msAdapter;
        private string msPort;
        private bool bOldCalib;

        #endregion

        /// <summary>
        /// Sets nothing; OpenDevice has to run before any member that touches the adapter or the
        /// memory map.
        /// </summary>
        public Container41()
        {
        }

        /// <summary>
        /// The logging paths call swDebug.WriteLine without a null check, so this should be
        /// assigned before OpenDevice or any other call.
        /// </summary>
        public System.IO.StreamWriter SetDebug
        {
            set
            {
                swDebug = value;
            }
        }

        public void OpenDevice(PortAdapter Adapter, byte[] ROM_Id, byte[] PasswordRD, byte[] PasswordWR, string strAdapter, string strPort)
        {
            msAdressID = "";
            msAdapter = strAdapter;
            msPort = strPort;

            ROM_Id.CopyTo(mabytAdress, 0);
            int i;
            // Builds the hex id from byte 7 down to byte 0, so the last array byte comes first in
            // ROM_Address.
            for (i = 7; i >= 0; i += -1)
                msAdressID += ROM_Id[i].ToString("X2");

            if (ROM_Id.Length < 8)
                throw new Exception("ROM_Id.Length<8 bytes");

            if (PasswordRD.Length < 8)
                throw new Exception("ReadPassword.Length<8 bytes");
            PasswordRD.CopyTo(mabytPasswordRD, 0);

            if (PasswordWR.Length < 8)
                throw new Exception("WritePassword.Length<8 bytes");
            PasswordWR.CopyTo(mabytPasswordWR, 0);

            // Passwords and ROM id are copied into this instance's arrays, so later changes to the
            // caller's arrays have no effect.
            if (Adapter == null) throw new ArgumentNullException("mAdapter", "mAdapter not defined");
            mAdapter = Adapter;

            //Erstmal alle registter löschen
            for (i = 0; i < mabytScratchBuffer.Length; i++)
                mabytScratchBuffer[i] = 0xFF;

            // Reads only the register pages, so MissionSampleCounter is current for the progress
            // bar maximum. Example: 3000 samples / 16 + 44 = 231 steps.
            RefreshMemory(true);
            TalvoVik.clsMain.frmMainMed.frmProgressBar.prgBarRead.Maximum = MissionSampleCounter / (TLFS ? 16 : 32) + 44;

            TLFS = true; // MUST be set TRUE for the first reading in order to read the extra 8K of data possible in a TLFS mission.
            // Full read of pages 0 to 20 plus the log pages; miLogSampleCounter is captured
            // inside, before the log size is worked out.
            RefreshMemory(false);
            // Each string is read up to the first zero byte of its page: name from page 0, number
            // from page 1, email from page 4, and the title from pages 2 and 3 joined.
            msSampleName = GetString(SAMPLE_NAME);
            msEmail = GetString(EMAIL);
            msSampleNumber = GetString(SAMPLE_NUMBER);
            msSampleTitle = GetString(SAMPLE_TITLE) + GetString(SAMPLE_TITLE + 1);

            //TLFS resetten wenn alles== 0
            int iCheckNulls = 0;
            try
            {
                // Adds the low five bits of every second log byte from 0x1001, which is the second
                // byte of each two-byte sample. With 3 samples it reads 0x1001, 0x1003 and 0x1005.
                // The catch ends the sum if the counter reaches past the memory map.
                for (int i2 = 0x1001; i2 < 0x1000 + 2 * MissionSampleCounter; i2 += 2)
                    iCheckNulls += mabytMemoryMap[i2] & 0x1F;
            }
            catch { }
            // A zero sum decides the value handed to the TLFS setter.
            TLFS = iCheckNulls == 0;

            // Reloads the registers after the TLFS write so the type byte at 0x226 and the control
            // flags match the device.
            RefreshMemory(true);
            mbytTypDS1922 = mabytMemoryMap[0x226];
            // Reading TCorrCoeff fills mTCorrCoeff, which DecodeTemperature uses for
            // justification.
            double[] cTCorrCoeff = TCorrCoeff;
            // Clears bit 1 of register 0x213, keeping the other bits as last read.
            WriteMem(BitMatch(0x213, 1, false), 0x213);
            // Restores the sentinel so the TCorrRange getter reloads the range from the chip.
            // Assigning its result keeps either the chip's range or the previous value.
            mTCorrRange[0] = -1000d;
            mTCorrRange = TCorrRange;
            // Fixes which correction formulas DecodeTemperature uses for the rest of this session.
            bOldCalib = TCorrCoeffDate < datCalibChange;
        }

        /// <summary>
        /// Eight little-endian doubles at 0x1C0 to 0x1FF, which are pages 14 and 15.
        /// </summary>
        public double[] TCorrCoeff
        {
            get
            {
                // The read starts at page 14 and, because the page loop is inclusive, runs through
                // page 16.
                ReadMemPage(JUSTIFICATION_PAGE, 2);
                for (int i = 0; i < mTCorrCoeff.Length; i++)
                    mTCorrCoeff[i] = BitConverter.ToDouble(mabytMemoryMap, 0x1C0 + i * 8);
                return mTCorrCoeff;
            }
            set
            {
                // Entries missing from a short or null array are written as 0. The setter flags
                // both pages and calls ApplyChanges, which also sends any other pages still
                // pending.
                for (int i = 0; i < mTCorrCoeff.Length; i++)
                    try
                    {
                        BitConverter.GetBytes(value[i]).CopyTo(mabytScratchBuffer, 0x1C0 + i * 8);
                    }
                    catch { BitConverter.GetBytes((double)0).CopyTo(mabytScratchBuffer, 0x1C0 + i * 8); }
                mabPage[JUSTIFICATION_PAGE] = mabPage[JUSTIFICATION_PAGE + 1] = true;
                ApplyChanges();
            }
        }

        public double[] TCorrRange
        {
            get
            {
                double[] T = new double[2] { -1000d, 1000d };
                // The map is decoded only while the sentinel is in place; once a range has been
                // accepted, later calls return the cached array.
                if (mTCorrRange[0] == -1000d)
                {
                    T[0] = BitConverter.ToDouble(mabytMemoryMap, 0x180);
                    T[1] = BitConverter.ToDouble(mabytMemoryMap, 0x180 + 8);
                    try
                    {
                        // Accepted only if the upper bound's magnitude is below 140. Otherwise
                        // mTCorrRange keeps its previous value and mbTCorrCoeff stays as it was.
                        if (Math.Abs(T[1]) < 140)
                        {
                            mTCorrRange = T;
                            mbTCorrCoeff = true;
                        }
                    }
                    catch { }

                }
                return mTCorrRange;
            }
            // Stages two doubles at 0x180 (page 12) and writes them at once; mTCorrRange and
            // mbTCorrCoeff are left unchanged.
            set
            {
                for (int i = 0; i < 2; i++)
                    try
                    {
                        BitConverter.GetBytes(value[i]).CopyTo(mabytScratchBuffer, 0x180 + i * 8);
                    }
                    catch { BitConverter.GetBytes((double)0).CopyTo(mabytScratchBuffer, 0x180 + i * 8); }
                mabPage[JUSTIFICATION_RANGE] = true;
                ApplyChanges();
            }
        }

        /// <summary>
        /// Three single-precision floats at 0xC0 (page 6), widened to double.
        /// </summary>
        public double[] MKTAlarms
        {
            get
            {
                try
                {
                    double[] T = new double[3];
                    T[0] = BitConverter.ToSingle(mabytMemoryMap, 0xC0);
                    T[1] = BitConverter.ToSingle(mabytMemoryMap, 0xC0 + 4);
                    T[2] = BitConverter.ToSingle(mabytMemoryMap, 0xC0 + 8);
                    // The first two values become NaN when they are NaN or outside plus or minus
                    // 1000; the third is passed on unchecked. double.Equals treats NaN as equal to
                    // NaN, unlike ==.
                    if (T[0].Equals(double.NaN) || T[0] > 1000d || T[0] < -1000d) T[0] = double.NaN;
                    if (T[1].Equals(double.NaN) || T[1] > 1000d || T[1] < -1000d) T[1] = double.NaN;
                    return T;
                }
                catch { }
                // Reached only if decoding threw.
                return null;
            }
            set
            {
                // Each value is narrowed to float. An entry missing from a short or null array is
                // stored as float NaN.
                for (int i = 0; i < 3; i++)
                    try
                    {
                        BitConverter.GetBytes((float)value[i]).CopyTo(mabytScratchBuffer, 0xC0 + i * 4);
                    }
                    catch { BitConverter.GetBytes(float.NaN).CopyTo(mabytScratchBuffer, 0xC0 + i * 4); }
                mabPage[MKT_ALARMS] = true;
                ApplyChanges();
            }
        }

        /// <summary>
        /// Six BCD bytes at 0x1A0 in the same order as the RTC: second, minute, hour, day, month,
        /// year minus 2000.
        /// </summary>
        public System.DateTime TCorrCoeffDate
        {
            get
            {
                return GetTime(JUSTIFICATION_DATE);
            }
            set
            {
                mabytScratchBuffer[JUSTIFICATION_DATE] = BCD(value.Second);
                mabytScratchBuffer[JUSTIFICATION_DATE + 1] = BCD(value.Minute);
                mabytScratchBuffer[JUSTIFICATION_DATE + 2] = BCD(value.Hour);
                mabytScratchBuffer[JUSTIFICATION_DATE + 3] = BCD(value.Day);
                mabytScratchBuffer[JUSTIFICATION_DATE + 4] = BCD(value.Month);
                mabytScratchBuffer[JUSTIFICATION_DATE + 5] = BCD(value.Year - 2000);
                mabPage[JUSTIFICATION_PAGE - 1] = true;
                ApplyChanges();
            }
        }

        /// <summary>
        /// Returns true or throws. It also returns true when ReadMemPage skipped its read because
        /// another read held the static flag.
        /// </summary>
        public bool RefreshMemory(bool RegisterOnly)
        {
            bool Success = false;
            try
            {
                if (!RegisterOnly)
                {
                    // Pages 0 to 20 include the registers at 0x200, so MissionSampleCounter below
                    // reflects this read.
                    ReadMemPage(0, 20);
                    miLogSampleCounter = MissionSampleCounter;
                    // determining the page count to read regarding to length of mission
                    int pageCount = MissionSampleCounter / (TLFS ? 16 : 32);
                    if (pageCount > 255)
                        pageCount = 255;
                    // The log area starts at 0x1000, which is page 128.
                    ReadMemPage(128, pageCount);
                }
                else
                {
                    ReadMemPage(REGISTER_PAGE, 2);
                }
                Success = true;
            }
            catch (ApplicationException appEx)
            {
                throw new ApplicationException("ReadError(s)", appEx);
            }
            catch (Exception Ex)
            {
                string sOut = DateTime.Now.ToString() + "\t" + DateTime.Now.ToString() + "\tContainer41.RefreshMemory-Exception: " + Ex.Message;
                swDebug.WriteLine(sOut);
                throw new Exception("ReadError(s)", Ex);
            }
            return Success;
        }

        /// <summary>
        /// Writes each flagged staging page through the scratchpad sequence and clears its flag
        /// only after WriteMem returns. A throw therefore leaves that page and later ones flagged.
        /// </summary>
        public void ApplyChanges()
        {
            for (int i = 0; i < 17; i++)
                if (mabPage[i])
                {
                    WriteMem(mabytScratchBuffer, i);
                    mabPage[i] = false;
                }
        }

        public byte[] MemoryMap
        {
            get
            {
                // Returns the instance's own array, so later reads change what the caller holds.
                return mabytMemoryMap;
            }

        }

        public void StopMission()
        {
            if (!MissionInProgress) return;
            // Each MissionInProgress check reloads the registers, so the loop ends as soon as the
            // device reports no mission, after at most 10 commands.
            for (int i = 0; MissionInProgress && i < 10; i++)
                SendCommand(STOP_MISSION);
            if (MissionInProgress)
                throw new Exception("unable to stop mission");
            // The oscillator is switched off only once the mission is confirmed stopped; the full
            // refresh then loads the final log.
            OscEnable = false;
            RefreshMemory(false);
        }

        public void StartMission(bool bSynch)
        {
            // Es muss sicher gestellt sein, dass der Oscillator eingeschalten ist
            // Es muss sichergestellt sein, dass die RTC gesetzt ist
            if (!OscEnable) OscEnable = true;
            // Clears the device memory before starting, then sets ETL (bit 0 of 0x213) and clears
            // bit 1 of the same register.
            MemoryClear();
            ETL = true;
            WriteMem(BitMatch(0x213, 1, false), 0x213);
            // SampleRate is decoded from the memory map in seconds, so a zero register value stops
            // the start here.
            if (SampleRate == 0)
                throw new Exception("SampleRate must not 0.");
            RefreshMemory(true);
            // The RTC is written before START_MISSION because the RTC setter refuses while a
            // mission runs. It is set one second ahead, in UTC, which is what ClockDifference
            // compares against.
            if (bSynch)
            {
                DateTime dtNow = DateTime.Now;
                dtNow = dtNow.Add(new TimeSpan(0, 0, 1));
                RTC = dtNow.ToUniversalTime();
            }
            SendCommand(START_MISSION);
        }

        public void StartMission(ushort Delay, int SampleRate, bool bSynch)
        {
            // Rate and delay are register writes that must reach the device before the other
            // overload sends the start command.
            if (SampleRate == 0)
                throw new ArgumentOutOfRangeException("SampleRate must not 0.");
            this.SampleRate = SampleRate;
            StartDelay = Delay;
            StartMission(bSynch);
        }

        public void WriteMemPage(byte[] DataBlock, int Page)
        {
            // Only stages the data, after checks; nothing reaches the device until ApplyChanges.
            // Pages above 16 and the register page 16 are refused.
            if (DataBlock.Length > 32)
                throw (new Exception("DataBlock.Length > Page size (32bytes)"));
            if (Page == REGISTER_PAGE)
                throw new Exception("Page 16: Register page! Use specific Contanier21 methods to manipulate register settings");
            if (Page > 16 | Page < 0)
                throw new Exception("Page " + Page + " is readonly");
            Array.Copy(DataBlock, 0, mabytScratchBuffer, 32 * Page, DataBlock.Length);
            mabPage[Page] = true;
        }

        ///<summary>Will return an array of temperatures, built from content of open chip instance.</summary>
        public double[] DecodeTemperature()
        {
            // Decodes the whole log in chronological order. The result is cut short at the first
            // sample that fails to decode.
            int i = 0;
            int iTempPerPage = TLFS ? 2 : 1;
            // Uses the counter captured with the log pages, not MissionSampleCounter, which a
            // later register read may have advanced.
            int iMissSampCounter = (miLogSampleCounter);
            // Caps the count at the number of samples the log area can hold. With two bytes per
            // sample, 8192 / 2 = 4096.
            if (iMissSampCounter > 8192 / iTempPerPage)
                iMissSampCounter = 8192 / iTempPerPage;
            double[] o = new double[iMissSampCounter];
            try
            {
                // After the log wraps, the oldest sample is not at index 0. With TLFS, a counter
                // of 5000 gives k = 4096 - 904 = 3192, so sample 0 goes to slot 3192 and sample
                // 904 to slot 0.
                int iStart = TLFS ? 4096 : 8192;
                int k = 0;
                if (miLogSampleCounter > iStart) //nach Überlauf
                    k = iStart - miLogSampleCounter % iStart;

                for (i = 0; i < iMissSampCounter; i++)
                {
                    o[(k + i) % iStart] = DecodeTemperature(i);
                }
            }
            catch (Exception Ex)
            {
                // A throw, for example an index past MissionSampleCounter, stops the loop. Only
                // the first i slots are returned.
                string sOut = DateTime.Now.ToString() + "\t" + DateTime.Now.ToString() + "\t" + Ex.Message + " at " + i;
                swDebug.WriteLine(sOut);
            }
            double[] okay = new double[i];
            Array.Copy(o, 0, okay, 0, i);
            return okay;
        }

        ///<summary>Will return single temperature value of given container instance.</summary>
        ///<param name="Index">Measured temperature value to be computed. (-1 will default to actual temperature)</param>
        public double DecodeTemperature(int Index)
        {
            // Index -1 decodes the current temperature at 0x20D; other indexes decode log sample
            // Index from 0x1000.
            int i;
            double T;
            int iTempPerPage = TLFS ? 2 : 1;

            // Four calibration values at 0x240 to 0x247, each stored as a low/high pair and read
            // as low / 2 + high / 512. Example: FL = 100, FH = 128 gives 50 + 0.25 = 50.25.
            byte FL = mabytMemoryMap[0x240 + 4];
            byte FH = mabytMemoryMap[0x240 + 5];
            byte V1L = mabytMemoryMap[0x240];
            byte V1H = mabytMemoryMap[0x240 + 1];
            byte VAL = mabytMemoryMap[0x240 + 2];
            byte VAH = mabytMemoryMap[0x240 + 3];
            byte VBL = mabytMemoryMap[0x240 + 6];
            byte VBH = mabytMemoryMap[0x240 + 7];

            double FLLT = (FL / 2d + FH / 512d);
            double V1LT = (V1L / 2d + V1H / 512d);
            double VALT = (VAL / 2d + VAH / 512d);
            double VBLT = (VBL / 2d + VBH / 512d);
            double V2 = 0;

            // Valid indexes run from -1 to MissionSampleCounter - 1, using the register value in
            // the map.
            if (Index > MissionSampleCounter - 1 || Index < -1)
                throw new ArgumentOutOfRangeException("Index", Index, "-1>Index>MissionSampleCounter");

            if (Index == -1) // actual temperature
                i = 0x20D;
            else
                i = iTempPerPage * Index + 0x1000;

            if (i > mabytMemoryMap.Length) // high log size length
                throw new ArgumentOutOfRangeException("Index", Index, "Index>0x3000");

            // Each type has its own byte-to-degree offset. Example: for DS1922L a byte of 100
            // gives 100 / 2 - 41 = 9.0. An unknown type gives -999.9, which still passes through
            // the correction below.
            switch (mbytTypDS1922)
            {
                //this is from the DS1922L / 1922T datasheet
                case DS1922L: T = mabytMemoryMap[i] / 2d - 41d; //T is 2 degree high. See p16, V1.0.3a
                    // With correction on, the calibration values get the same type offset. In the
                    // bOldCalib branch the negative constant is subtracted, so the offset is added
                    // instead.
                    if (mSWCorrection >= SWCORRECTION)
                    {
                        if (bOldCalib)
                        {
                            VALT -= -41d;
                            V1LT -= -41d;
                            VBLT -= -41d;
                            FLLT -= -41d;
                        }
                        else
                        {
                            VALT -= 41d;
                            V1LT -= 41d;
                            VBLT -= 41d;
                            FLLT -= 41d;
                        }
                        // V2 is the fixed reference temperature that the quadratic fit below is
                        // pinned to.
                        V2 = 60d; //Theoretical frequency @ V2: TV2=(140°-V2)*500/(140°+40°); See V1.0.3a page 16 for details
                    }
                    break;
                case DS1922T: T = mabytMemoryMap[i] / 2d - 1d; //T is 1 degree high. ONLY VALID AMP
                    if (mSWCorrection >= SWCORRECTION)
                    {
                        if (bOldCalib)
                        {
                            VALT -= -1;
                            V1LT -= -1;
                            VBLT -= -1;
                            FLLT -= -1;
                        }
                        else
                        {
                            VALT -= 1;
                            V1LT -= 1;
                            VBLT -= 1;
                            FLLT -= 1;
                        }
                        V2 = 90d; //Theoretical frequency @ V2: TV2=(140°-V2)*500/(140°+40°); See V1.0.3a page 16 for details
                    }
                    break;
                case DS1922E: T = mabytMemoryMap[i] / 2d + 14d;
                    break;
                default: T = -999.9;
                    break;
            }

            // In two-byte mode the second byte adds a fraction in 1/512 steps. For the current
            // temperature the fraction byte is the one before, at 0x20C.
            if (TLFS)
                if (i == 0x20D) // actual temperature
                    T += mabytMemoryMap[i - 1] / 512d;
                else
                    T += mabytMemoryMap[i + 1] / 512d;

            // Builds a quadratic from V1LT, VALT, VBLT, FLLT and V2, then subtracts its value at T
            // from T. DS1922E is skipped.
            if (mbytTypDS1922 != DS1922E)
                if (mSWCorrection >= SWCORRECTION)
                {
                    double CO1, CO2;
                    double FD;
                    if (bOldCalib)
                    {
                        FD = VALT - V1LT;
                        CO2 = VBLT - FLLT;
                        CO1 = (V1LT * V1LT - V2 * V2) * (CO2 - FD) / (V1LT * V1LT - V2 * V2 + (FLLT * FLLT - V2 * V2) * (V2 - V1LT));
                        double COZ = CO1 * (V2 - V1LT) / (V1LT * V1LT - V2 * V2);
                        double CO0 = FD - COZ * V2 * V2 - CO1 * V2;

                        T = T - (COZ * T * T + CO1 * T + CO0);
                    }
                    else
                    {
                        double LD = VALT - V1LT;
                        double CN = VBLT - FLLT;
                        CO1 = (V1LT * V1LT - V2 * V2) * (CN - LD) / ((V1LT * V1LT - V2 * V2) * (FLLT - V2) + (FLLT * FLLT - V2 * V2) * (V2 - V1LT));
                        double QC = CO1 * (V2 - V1LT) / (V1LT * V1LT - V2 * V2);
                        double N = LD - QC * V2 * V2 - CO1 * V2;
                        T = T - (QC * T * T + CO1 * T + N);
                    }
                    // Rounds to three decimals: 12.34567 becomes 12345.67 + 0.5, truncated to
                    // 12346, giving 12.346.
                    T = (int)(T * 1000 + 0.5) / 1000d;
                }
            // SWJUSTIFICATION (2) also passes the SWCORRECTION (1) check above, so justification
            // is applied after the quadratic correction. Inside the open range the sum of
            // mTCorrCoeff[k] * T^k for k = 0 to 7 is subtracted; outside it T is returned
            // unchanged.
            if (mSWCorrection == SWJUSTIFICATION)
            {
                double TJust = 0;
                if (T > mTCorrRange[0] && T < mTCorrRange[1])
                    for (int k = 0; k < mTCorrCoeff.Length; k++)
                        TJust = TJust + mTCorrCoeff[k] * Math.Pow(T, k);
                return T - TJust;
            }
            return T;
        }

        public int SWCorrection
        {
            get
            {
                return mSWCorrection;
            }
            set
            {
                // Justification is refused when the chip holds no range.
                if (value == SWJUSTIFICATION && mbTCorrCoeff == false)
                {
                    // The mode falls back to SWCORRECTION before the exception is thrown, so the
                    // caller ends in a defined mode.
                    mSWCorrection = SWCORRECTION;
                    throw new ArgumentException("No Justification Data in Chip");
                }
                else
                    mSWCorrection = value;
            }
        }

        public double ActualTemperature
        {
            get
            {
                // A first conversion is requested only when no mission runs, the oscillator is on
                // and no read holds the flag. The OscEnable write that follows also polls the
                // registers.
                if (MissionInProgress == false && OscEnable && bRunningReadMemPage == false) SendCommand(FORCED_CONVERSATION);
                OscEnable = true;

                DateTime start = DateTime.Now;
                // Waits up to 600 ms for a running read while pumping the message loop. After the
                // timeout it clears the shared flag so the command and read below are not skipped.
                while (bRunningReadMemPage)
                {
                    Application.DoEvents();
                    if (start.AddMilliseconds(600) < DateTime.Now)
                        bRunningReadMemPage = false;
                }
                // Requests a conversion and waits a fixed 600 ms before reading the result.
                SendCommand(FORCED_CONVERSATION);
                start = DateTime.Now;
                while (start.AddMilliseconds(600) > DateTime.Now)
                    Application.DoEvents();

                // The result lands in register page 16, at 0x20C and 0x20D, which
                // DecodeTemperature(-1) reads.
                ReadMemPage(REGISTER_PAGE, 1);
                return DecodeTemperature(-1);
            }
        }

        public string ROM_Address
        {
            get { return msAdressID; }
        }

        public System.DateTime RTC
        {
            get
            {
                // GetTime(0x200) reloads the registers before decoding.
                if (OscEnable)
                    return GetTime(0x200);
                else
                    throw new ApplicationException("RTC can't be read, while Oscillator is in sleep-mode (check OscEnable)");
            }
            set
            {
                if (MissionInProgress) throw new ApplicationException("RTC can't be set, while Mission in Progress");
                if (OscEnable == false)
                    throw new ApplicationException("RTC can't be set, while Oscillator is in sleep-mode (check OscEnable)");
                System.DateTime d = new DateTime(value.Ticks);
                mabytScratchBuffer[0x200] = BCD(d.Second);
                mabytScratchBuffer[0x201] = BCD(d.Minute);
                mabytScratchBuffer[0x202] = BCD(d.Hour);
                mabytScratchBuffer[0x203] = BCD(d.Day);
                mabytScratchBuffer[0x204] = BCD(d.Month);
                mabytScratchBuffer[0x205] = BCD(d.Year - 2000);
                // The register page is flagged directly because WriteMemPage refuses page 16;
                // ApplyChanges then writes it.
                mabPage[REGISTER_PAGE] = true;
                ApplyChanges();
            }
        }

        public string SampleName
        {
            get
            {
                return msSampleName;
            }
            set
            {
                msSampleName = value;
                SetWriteBuffer(msSampleName, SAMPLE_NAME);
            }
        }

        public string SampleTitle
        {
            get
            {
                return msSampleTitle;
            }
            set
            {
                msSampleTitle = value;
                // Splits the title over pages 2 and 3. Example: 40 characters put 32 on page 2 and
                // 8 on page 3; a title of 32 or fewer characters sends an empty string for page 3.
                int L = Math.Min(msSampleTitle.Length, 32);
                SetWriteBuffer(msSampleTitle.Substring(0, L), SAMPLE_TITLE);
                if (msSampleTitle.Length > 32)
                    SetWriteBuffer(msSampleTitle.Substring(32), SAMPLE_TITLE + 1);
                else
                    SetWriteBuffer("", SAMPLE_TITLE + 1);
            }
        }

        public string SampleNumber
        {
            get
            {
                return msSampleNumber;
            }
            set
            {
                msSampleNumber = value;
                SetWriteBuffer(msSampleNumber, SAMPLE_NUMBER);
            }
        }

        public string Email
        {
            get
            {
                return msEmail;
            }
            set
            {
                msEmail = value;
                // Unlike the other text setters, which only stage their page, this one writes
                // every pending page and then reloads the whole memory.
                SetWriteBuffer(msEmail, EMAIL);
                // Writes the queued email page, then reloads the full memory.
                ApplyChanges();
                RefreshMemory(false);
            }
        }

        public System.TimeSpan ClockDifference
        {
            get
            {
                System.DateTime rtc = RTC;
                // Positive when the device clock is behind the current UTC time.
                return DateTime.Now.ToUniversalTime() - rtc;
            }
        }

        public System.DateTime MissionTimeStamp
        {
            get
            {
                // Decoded from the map without a register refresh, so it reflects the last read.
                return GetTime(0x219);
            }
        }

        public int SampleRate
        {
            get
            {
                // A 16-bit little-endian value at 0x206, in minutes unless EHSS is set. Example:
                // 0x0A, 0x00 with EHSS clear gives 10 * 60 = 600 seconds.
                return (mabytMemoryMap[0x206] + mabytMemoryMap[0x206 + 1] * 256) * (EHSS ? 1 : 60);
            }
            set
            {
                // Without EHSS the seconds are divided by 60 with integer division, so 90 becomes
                // 1. WriteMem stores both bytes at 0x206.
                WriteMem(EHSS ? value : value / 60, 0x206);
            }
        }

        public double TempLowAlrm
        {
            get
            {
                switch (mbytTypDS1922)
                {
                    // Alarm bytes use the same offsets as the log. Example: for DS1922L a byte of
                    // 122 gives (122 - 82) / 2 = 20. Unknown types return 255.
                    case DS1922L: return (double)(mabytMemoryMap[0x208] - 82) / 2;
                    case DS1922T: return (double)(mabytMemoryMap[0x208] - 2) / 2;
                    case DS1922E: return (double)(mabytMemoryMap[0x208] + 28) / 2;
                }
                return 255d;
            }
            set
            {
                switch (mbytTypDS1922)
                {
                    // The inverse of the getter, truncated by the int cast: 20.5 on a DS1922L
                    // gives 123. For unknown types nothing is written.
                    case DS1922L: WriteMem((int)(value * 2 + 82), 0x208); break;
                    case DS1922T: WriteMem((int)(value * 2 + 2), 0x208); break;
                    case DS1922E: WriteMem((int)(value * 2 - 28), 0x208); break;
                }
            }
        }

        public double TempHighAlrm
        {
            get
            {
                switch (mbytTypDS1922)
                {
                    // Same encoding as TempLowAlrm, but at 0x209.
                    case DS1922L: return (double)(mabytMemoryMap[0x209] - 82) / 2;
                    case DS1922T: return (double)(mabytMemoryMap[0x209] - 2) / 2;
                    case DS1922E: return (double)(mabytMemoryMap[0x209] + 28) / 2;
                }
                return 255d;
            }
            set
            {
                switch (mbytTypDS1922)
                {
                    case DS1922L: WriteMem((int)(value * 2 + 82), 0x209); break;
                    case DS1922T: WriteMem((int)(value * 2 + 2), 0x209); break;
                    case DS1922E: WriteMem((int)(value * 2 - 28), 0x209); break;
                }
            }
        }

        public bool OscEnable
        {
            get
            {
                return (mabytMemoryMap[0x212] & 0x01) != 0;
            }
            set
            {
                // After writing bit 0 of 0x212, the registers are polled up to 100 times until the
                // bit matches; otherwise it throws.
                WriteMem(BitMatch(0x212, 0, value), 0x212);
                bool ready = false;
                for (int i = 0; i < 100; i++)
                {
                    RefreshMemory(true);
                    if (((mabytMemoryMap[0x212] & 0x01) != 0) == value)
                        ready = true;
                    if (ready) break;
                }
                if (ready == false)
                    throw new ApplicationException("OscEnable could not be set to " + value);
            }
        }

        public bool EnableHighSpeedSample
        {
            get { return (mabytMemoryMap[0x212] & 0x02) != 0; }
            // Bit 1 of 0x212, the same bit as EHSS.
            set { WriteMem(BitMatch(0x212, 1, value), 0x212); }
        }

        public DSType Type
        {
            get
            {
                switch (mbytTypDS1922)
                {
                    case DS1922L: return DSType.DS1922L;
                    case DS1922T: return DSType.DS1922T;
                    case DS1922E: return DSType.DS1922E;
                    case DS1923: return DSType.DS1923;
                    case DS2422: return DSType.DS2422;
                    default: return DSType.Unknown;
                }
            }
        }

        public bool MemoryClear()
        {
            SendCommand(MEMORY_CLEAR);
            RefreshMemory(true);
            // The answer comes from the MemoryCleared flag in the registers reloaded after the
            // command.
            return MemoryCleared;
        }

        public bool ETL
        {
            get { return (mabytMemoryMap[0x213] & 0x01) != 0; }
            // ETL, RolloverEnable and SUTA are bits 0, 4 and 5 of 0x213. Each setter rewrites the
            // whole byte from the memory map.
            set { WriteMem(BitMatch(0x213, 0, value), 0x213); }
        }

        public bool TLFS
        {
            get { return true; }
            set { WriteMem(BitMatch(0x213, 2, true), 0x213); }
        }

        public bool RolloverEnable
        {
            get { return (mabytMemoryMap[0x213] & 0x10) != 0; }
            set { WriteMem(BitMatch(0x213, 4, value), 0x213); }
        }

        public bool SUTA
        {
            get { return (mabytMemoryMap[0x213] & 0x20) != 0; }
            set { WriteMem(BitMatch(0x213, 5, value), 0x213); }
        }

        public bool ETLA
        {
            get { return (mabytMemoryMap[0x210] & 0x01) != 0; }
            // ETLA and ETHA are bits 0 and 1 of 0x210. TLF, THF and BOR are bits 2, 1 and 7 of
            // 0x214.
            set { WriteMem(BitMatch(0x210, 0, value), 0x210); }
        }

        public bool ETHA
        {
            get { return (mabytMemoryMap[0x210] & 0x02) != 0; }
            set { WriteMem(BitMatch(0x210, 1, value), 0x210); }
        }

        public bool EHSS
        {
            get { return (mabytMemoryMap[0x212] & 0x02) != 0; }
            set { WriteMem(BitMatch(0x212, 1, value), 0x212); }
        }

        public bool WFTA
        {
            // WFTA, MemoryCleared and MissionInProgress are bits of 0x215. Only MissionInProgress
            // reloads the registers first; the other two reflect the last read.
            get { return (mabytMemoryMap[0x215] & 0x10) != 0; }
        }

        public bool MemoryCleared
        {
            get { return (mabytMemoryMap[0x215] & 0x08) != 0; }
        }

        public bool MissionInProgress
        {
            get
            {
                RefreshMemory(true);
                return (mabytMemoryMap[0x215] & 0x02) != 0;
            }
        }

        public bool TLF
        {
            get { return (mabytMemoryMap[0x214] & 0x04) != 0; }
            set { WriteMem(BitMatch(0x214, 2, value), 0x214); }
        }

        public bool THF
        {
            get { return (mabytMemoryMap[0x214] & 0x02) != 0; }
            set { WriteMem(BitMatch(0x214, 1, value), 0x214); }
        }

        public bool BOR
        {
            get { return (mabytMemoryMap[0x214] & 0x80) != 0; }
        }

        public bool PWEnable
        {
            // Protection counts as enabled only when 0xAA is stored at 0x227.
            get { return (mabytMemoryMap[0x227] == 0xAA); }
            set
            {
                // Stages the flag and both passwords at 0x228 and 0x230 and writes page 17
                // directly, bypassing ApplyChanges, which stops at page 16.
                mabytScratchBuffer[0x227] = value ? (byte)0xAA : (byte)0;
                Array.Copy(mabytPasswordRD, 0, mabytScratchBuffer, 0x228, 8);
                Array.Copy(mabytPasswordWR, 0, mabytScratchBuffer, 0x230, 8);
                WriteMem(mabytScratchBuffer, 17);
            }
        }

        public int StartDelay
        {
            // A 24-bit little-endian value at 0x216. Example: 0x70, 0x11, 0x01 gives 70000.
            get { return mabytMemoryMap[0x216] + mabytMemoryMap[0x216 + 1] * 256 + mabytMemoryMap[0x216 + 2] * 65536; }
            set { WriteMem(value, 0x216); }
        }

        public int DeviceSampleCounter
        {
            // DeviceSampleCounter (0x223) and MissionSampleCounter (0x220) are both 24-bit
            // little-endian values read from the map, so they are only as current as the last
            // register read.
            get { return (mabytMemoryMap[0x223]) + (mabytMemoryMap[0x223 + 1] * 256) + (mabytMemoryMap[0x223 + 2] * 65536); }
        }

        public int MissionSampleCounter
        {
            get { return mabytMemoryMap[0x220] + mabytMemoryMap[0x220 + 1] * 256 + mabytMemoryMap[0x220 + 2] * 65536; }
        }

        #region "Private Functions"

        private void SetWriteBuffer(string strOut, int iPage)
        {
            try
            {
                // An empty string is stored as one space, so the page still gets at least one
                // character.
                if (strOut.Length == 0) strOut = " ";
                if (strOut.Length > 32) strOut.Substring(0, 32);
                int iAdr = (iPage) * 32;
                // Each character is cast to a byte and followed by a zero terminator, which the
                // next character overwrites. Example: "AB" becomes 0x41, 0x42, 0x00, with the rest
                // of the page untouched. The break stops at the page end.
                foreach (char c in strOut)
                {
                    mabytScratchBuffer[iAdr] = (byte)c;
                    iAdr++;
                    if (iAdr >= (iPage + 1) * 32) break;
                    mabytScratchBuffer[iAdr] = 0x00;
                }
                mabPage[iPage] = true;
            }
            catch (Exception Ex)
            {
                string sOut = DateTime.Now.ToString() + "\t" + DateTime.Now.ToString() + "\t" + "SetWriteBuffer " + Ex.Message;
                swDebug.WriteLine(sOut);
            }
        }

        private byte BCD(int intValue)
        {
            // Packs 0 to 99 as two decimal digits: 45 becomes (4 << 4) + 5 = 0x45.
            return (byte)((intValue / 10 << 4) + (intValue - (intValue / 10) * 10));
        }

        private byte hBCD(byte Coded)
        {
            return (byte)((((Coded) & 0xF0) >> 4));
        }
        
        private byte hBCD(byte Coded, byte Mask)
        {
            // The mask keeps only some tens bits. With 0x30, an hour byte of 0x23 gives 2, so the
            // hour decodes to 23.
            return (byte)((((Coded) & 0xF0 & Mask) >> 4));
        }

        private byte lBCD(byte Coded)
        {
            return (byte)(((Coded) & 0x0F));
        }

        private byte lBCD(byte Coded, byte Mask)
        {
            return (byte)(((Coded) & 0x0F & Mask));
        }

        internal System.DateTime GetTime(int LowMemAdr)
        {
            // Decodes six BCD bytes from LowMemAdr: second, minute, hour, day, month, and year
            // counted from 2000.
            int[] T = new int[6];
            //reading RTC twice causes differences!! ROM-time can be read as BCD-value. use for clock-diff display!

            if (LowMemAdr == 0x200)
                RefreshMemory(true);
            T[5] = hBCD(mabytMemoryMap[LowMemAdr + 5]) * 10 + lBCD(mabytMemoryMap[LowMemAdr + 5]) + 2000;
            // The month uses mask 0x10 and the hour mask 0x30, so only those tens bits count.
            // Example: a month byte of 0x12 gives 1 * 10 + 2 = 12.
            T[4] = hBCD(mabytMemoryMap[LowMemAdr + 4], 0x10) * 10 + lBCD(mabytMemoryMap[LowMemAdr + 4]);
            T[3] = hBCD(mabytMemoryMap[LowMemAdr + 3]) * 10 + lBCD(mabytMemoryMap[LowMemAdr + 3]);
            T[2] = hBCD(mabytMemoryMap[LowMemAdr + 2], 0x30) * 10 + lBCD(mabytMemoryMap[LowMemAdr + 2]);
            T[1] = hBCD(mabytMemoryMap[LowMemAdr + 1]) * 10 + lBCD(mabytMemoryMap[LowMemAdr + 1]);
            T[0] = hBCD(mabytMemoryMap[LowMemAdr]) * 10 + lBCD(mabytMemoryMap[LowMemAdr]);

            DateTime RTC = DateTime.MaxValue;
            try
            {
                // A day of 32 or more, or any component DateTime rejects, yields
                // DateTime.MaxValue; rejections of that kind are not logged.
                if (T[3] < 32)
                    RTC = new System.DateTime(T[5], T[4], T[3], T[2], T[1], T[0]);
            }
            catch (ArgumentOutOfRangeException)
            {
            }
            catch (Exception Ex)
            {
                string sOut = DateTime.Now.ToString() + "\t" + "Container41: RTC Conversation thows: " + Ex.Message;
                swDebug.WriteLine(sOut);
            }
            return RTC;
        }

        /// <summary>
        /// Static, so one running read blocks reads and commands on every instance. ReadMemPage and
        /// SendCommand return false while it is set.
        /// </summary>
        private static bool bRunningReadMemPage;

        /// <summary>
        /// Reads pages into the memory map at their own offsets and throws an ApplicationException
        /// at the end if any step recorded an error through DebugHandle.
        /// </summary>
        private bool ReadMemPage(int Page, int PageCount)
        {
            int i = 0;
            bool logError = false;
            // Read layout: [0] ROM command, [1-8] ROM id, [9] READ_MEM, [10-11] address, [12-19]
            // read password, [20-51] data, [52-53] inverted CRC16.
            byte[] checksumArray = new byte[3 + 32];
            byte[] Buffer = new byte[1 + 8 + 3 + 32 + 2 + 8];
            // A negative count, or a read already running, returns false without reading or
            // throwing.
            if (bRunningReadMemPage || PageCount < 0) return false;
            int iPageEend = Page + PageCount;
            // 383 is the last 32-byte page of the 0x3000-byte map.
            if (Page > 383) throw new ArgumentOutOfRangeException("Page", Page, "Page>383");
            if (iPageEend > 383) throw new ArgumentOutOfRangeException("Page+PageCount > 383");

            bRunningReadMemPage = true;
            // Error state starts clear for each call; DebugHandle sets it again on any logged
            // failure.
            bReadErrors = false;
            int failCount = 0;

            while (true)
            {
                bool bRetry = false;
                try
                {

                    try
                    {
                        if (mAdapter == null)
                            throw new ArgumentNullException("No iButton-Adapter");

                        Array.Copy(mabytAdress, 0, Buffer, 1, 8);

                        mAdapter.BeginExclusive(true);
                        OWResetResult ReadOK = OWResetResult.RESET_PRESENCE;
                        try
                        {
                            mAdapter.BeginExclusive(true);
                            mAdapter.Speed = OWSpeed.SPEED_REGULAR;
                            ReadOK = mAdapter.Reset();
                        }
                        catch (AdapterException)
                        {
                            // If the adapter throws here, it is reopened by name and port, and the
                            // read goes on at regular speed.
                            mAdapter = DalSemi.OneWire.AccessProvider.GetAdapter(msAdapter, msPort);
                            mAdapter.Speed = OWSpeed.SPEED_REGULAR;
                        }

                        // A reset without presence is logged through DebugHandle, which marks a
                        // read error, but the read still proceeds.
                        if (ReadOK != OWResetResult.RESET_PRESENCE)
                        {
                            string resetResult = string.Empty;
                            switch (ReadOK)
                            {
                                case OWResetResult.RESET_NOPRESENCE: resetResult = "OWResetResult.RESET_NOPRESENCE"; break;
                                case OWResetResult.RESET_ALARM: resetResult = "OWResetResult.RESET_ALARM"; break;
                                case OWResetResult.RESET_SHORT: resetResult = "OWResetResult.RESET_SHORT"; break;
                            }
                            DebugHandle(DateTime.Now.ToString() + "\tReadMemPage:" + resetResult, null);
                        }

                        // Switches to overdrive only for reads of more than two pages, and only if
                        // the adapter supports it.
                        if (PageCount > 2 && mAdapter.CanOverdrive)
                        {
                            Buffer[0] = OVERDRIVE_MATCH_ROM;
                            mAdapter.DataBlock(Buffer, 0, 1);
                            mAdapter.Speed = OWSpeed.SPEED_FLEX;
                            mAdapter.DataBlock(Buffer, 1, 9);
                            mAdapter.Reset();
                        }
                        Buffer[0] = MATCH_ROM;

                    }
                    catch (Exception Ex)
                    {
                        DebugHandle(DateTime.Now.ToString() + "\tReadMemPage:Speed: " + Ex.Message, Ex);
                    }

                    /***** READ MEM COMMAND ****/
                    try
                    {
                        Buffer[0 + 8 + 1] = READ_MEM;
                        // The start address is Page * 32, sent low byte first.
                        Buffer[1 + 8 + 1] = BitConverter.GetBytes(Page * 32)[0];
                        Buffer[2 + 8 + 1] = BitConverter.GetBytes(Page * 32)[1];
                        Array.Copy(mabytPasswordRD, 0, Buffer, 3 + 8 + 1, 8);
                        for (int k = 3 + 8 + 1 + 8; k < Buffer.Length; k++)
                            Buffer[k] = 0xFF;
                        mAdapter.DataBlock(Buffer, 0, Buffer.Length);
                    }
                    catch (Exception Ex)
                    {
                        DebugHandle(DateTime.Now.ToString() + "\tReadMemPage:READ_MEM: " + Ex.Message, Ex);
                        DebugHandle(DateTime.Now + "\t" + Ex.StackTrace, Ex);
                    }

                    /***** CRC CHECKSUM ****/
                    try
                    {
                        checksumArray = new byte[3 + 32];
                        Array.Copy(Buffer, 0 + 8 + 1, checksumArray, 0, 3);
                        Array.Copy(Buffer, 3 + 8 + 1 + 8, checksumArray, 3, 32);
                        // The last two bytes hold the inverted CRC16 of the command, the address
                        // bytes and the 32 data bytes, stored low byte first.
                        if (Buffer[Buffer.Length - 1] * 256 + Buffer[Buffer.Length - 2] != (CRC16.compute(checksumArray) ^ 0xFFFF))
                        {
                            // Post-increment allows four retries 100 ms apart. Each continue
                            // repeats the whole sequence from reset. On the fifth failure the
                            // error is logged, the counter is reset and the data is copied anyway.
                            if (failCount++ > 3)
                            {
                                // The hint logged depends on whether the first two data bytes came
                                // back as 0xFF.
                                if (Buffer[3 + 8 + 1 + 8] == 0xFF && Buffer[3 + 8 + 1 + 8 + 1] == 0xFF)
                                    DebugHandle(DateTime.Now.ToString() + "\tReadMemPage(" + Page + "): Count>3 (Passowrd Ok?)", null);
                                else
                                    DebugHandle(DateTime.Now.ToString() + "\tReadMemPage(" + Page + "): Count>3 (Battery ok?)", null);
                                logError = true;
                                failCount = 0;
                            }
                            else
                            {
                                Thread.Sleep(100);
                                continue;
                            }
                        }
                        Array.Copy(Buffer, 3 + 8 + 1 + 8, mabytMemoryMap, 32 * Page, 32);
                        onAnimation(TalvoVik.FrmMainMed.CHIP.READING_CHIP_GO);
                    }
                    catch (Exception Ex)
                    {
                        DebugHandle(DateTime.Now.ToString() + "\tReadMemPage:READ_MEM: " + Ex.Message, Ex);
                        DebugHandle(DateTime.Now + "\t" + Ex.StackTrace, Ex);
                    }

                    // Later pages stream on without a new command, 32 data bytes and 2 CRC bytes
                    // each. The loop runs through iPageEend inclusive, so RefreshMemory(true)
                    // fills pages 16 to 18.
                    for (i = Page + 1; i <= iPageEend; i++)
                    {
                        try
                        {
                            for (int k = 0; k < 32 + 2; k++)
                                Buffer[k] = 0xFF;
                            mAdapter.DataBlock(Buffer, 0, 32 + 2);
                        }
                        catch (Exception Ex)
                        {
                            DebugHandle(DateTime.Now.ToString() + "\tReadMemPage:READ_MEM(" + Page + "): " + Ex.Message, Ex);
                            DebugHandle(DateTime.Now.ToString() + "\tReadMemPage:" + Ex.StackTrace, Ex);
                        }

                        // Here the CRC covers the data bytes only. On a mismatch the read restarts
                        // with a new command at the failing page, while iPageEend stays the same.
                        if (Buffer[32 + 1] * 256 + Buffer[32] != (CRC16.compute(Buffer, 0, 32) ^ 0xFFFF))
                        {
                            Page = i;
                            Thread.Sleep(250);
                            bRetry = true;
                            break;
                        }
                        else
                        {
                            /***** Copy memory *****/
                            Array.Copy(Buffer, 0, mabytMemoryMap, 32 * i, 32);
                            onAnimation(TalvoVik.FrmMainMed.CHIP.READING_CHIP_GO);
                        }
                    } //for

                    if (bRetry)
                        continue;

                    try
                    {
                        // Returns the bus to regular speed and releases exclusive use after a
                        // successful pass.
                        mAdapter.Speed = OWSpeed.SPEED_REGULAR;
                        mAdapter.Reset();
                        mAdapter.EndExclusive();
                    }
                    catch (Exception Ex)
                    {
                        DebugHandle(DateTime.Now.ToString() + "\tReadMemPage(" + i + "): " + Ex.Message, Ex);
                    }
                }
                catch
                {
                    //Kommunikationsfehler-> Zustand des Chips als undefiniert betrachten
                }

                break;
            }

            // The flag is cleared before any throw, so a failed read does not block later calls.
            // logError selects a null inner exception instead of mEx.
            bRunningReadMemPage = false;
            if (bReadErrors)
                if (logError)
                    throw new ApplicationException("ReadError(s)", null);
                else
                    throw new ApplicationException("ReadError(s)", mEx);
            return true;
        }

        private bool SendCommand(byte Command)
        {
            if (bRunningReadMemPage) return false;
            // Command layout: [0] ROM command, [1-8] ROM id, [9] command, then for stop, clear and
            // start the read password at [10-17] and the write password at [18-25].
            byte[] Buffer = new Byte[1 + 8 + 16 + 1];
            int iLen = 0;
            try
            {
                Array.Copy(mabytAdress, 0, Buffer, 1, 8);
                Buffer[8 + 1] = Command;
                switch (Command)
                {
                    // A forced conversion sends 11 bytes; stop, clear and start send all 26.
                    case FORCED_CONVERSATION: iLen = 1 + 8 + 1 + 1; break;
                    case STOP_MISSION:
                    case MEMORY_CLEAR:
                    case START_MISSION: //Stop, Clear, Start
                        iLen = 1 + 8 + 16 + 1;
                        Array.Copy(mabytPasswordRD, 0, Buffer, 8 + 2, 8);
                        Array.Copy(mabytPasswordWR, 0, Buffer, 1 + 8 + 8 + 1, 8);
                        break;
                }
                // The last byte sent is 0xFF.
                Buffer[iLen - 1] = 0xFF;
                mAdapter.BeginExclusive(true);
                mAdapter.Speed = 0;
                mAdapter.Reset();
            }
            catch (Exception Ex)
            {
                DebugHandle(DateTime.Now.ToString() + "\tSEMD_COMMAND:WRITE_SCRATCH_PAD " + Ex.Message, Ex);
            }

            try
            {
                // Selects the device at overdrive speed when the adapter can; the block then goes
                // out with MATCH_ROM and the bus returns to regular speed.
                if (mAdapter.CanOverdrive)
                {
                    Buffer[0] = OVERDRIVE_MATCH_ROM;
                    mAdapter.DataBlock(Buffer, 0, 1);
                    mAdapter.Speed = OWSpeed.SPEED_FLEX;
                    mAdapter.DataBlock(Buffer, 1, 9);
                    mAdapter.Reset();
                }
                Buffer[0] = MATCH_ROM;
                mAdapter.DataBlock(Buffer, 0, iLen);
                mAdapter.Speed = OWSpeed.SPEED_REGULAR;
                mAdapter.Reset();
                mAdapter.EndExclusive();

            }
            catch (Exception Ex)
            {
                DebugHandle(DateTime.Now.ToString() + "\tREAD_MEM:WRITE_SCRATCH_PAD " + Ex.Message, Ex);
                // Returns false on a send failure. DebugHandle also sets bReadErrors, which the
                // next ReadMemPage clears when it starts.
                return false;
            }

            return true;
        }

        private void WriteMem(int Data, int Adr)
        {
            // read current chip memory to local container
            int i = (Adr / 32) * 32;
            // Reads the page first so the bytes not being changed are written back as they are on
            // the device.
            ReadMemPage(Adr / 32, 1);
            Array.Copy(mabytMemoryMap, i, mabytScratchBuffer, i, 32);

            // apply new value to local container
            mabytScratchBuffer[Adr] = BitConverter.GetBytes(Data)[0];
            // Multi-byte registers take extra little-endian bytes: 0x206 takes two, 0x216 takes
            // three. StartDelay 70000 stores 0x70, 0x11, 0x01.
            switch (Adr)
            {
                case 0x206: mabytScratchBuffer[Adr + 1] = BitConverter.GetBytes(Data)[1]; break;
                case 0x216:
                    mabytScratchBuffer[Adr + 1] = BitConverter.GetBytes(Data)[1];
                    mabytScratchBuffer[Adr + 2] = BitConverter.GetBytes(Data)[2]; break;
            }
            WriteMem(mabytScratchBuffer, Adr / 32);
        }


        /// <summary>
        /// DataBlock is a whole staging image indexed by page: bytes 32 * Page to 32 * Page + 31
        /// are sent. With the 640-byte staging buffer, Page must stay below 20.
        /// </summary>
        private void WriteMem(byte[] DataBlock, int Page)
        {
            /* iButtonLink-procedure:
             * 
             * 1)Write address-block to SCRATCH_PAD with WRITE_SCRATCH_PAD
             * 2)Read back Scratch_Pad and compare it to the written Data with READ_SCRATCH_PAD
             * 
             * if ReadBackDATA != WrittenDATA then back to 1)
             * 
             * Now if ReadBackDATA = WrittenDATA, the Data in SCRATCH_PAD contains:
             * 
             * Bit0:     AA:  if set => Output Data may be invalid (will be always set after WRITING_SCRATCH_PAD)
             * Bit5,6:   PF:  Partial Filed Flags: indicates if power was lost before write was completed
             * Bit7:     AA:  Authorazation acepted: Indicates that the password, if enabled, was validated by the device
             * paging byte(address byte 1, Adr>>5)
             * 32Bytes Data...
             * 2Bytes CRC checksum (ones complement) from command, paging byte, and data
             * 
             * If Scratchpad contains correct data and contain no flags, then
             * 
             * 3)read back SCRATCH_PAD to check validation for CopyScratchPad to commit data to memory
             *   Now Byte:   0:4  :ES (Ending offset used to validate the data that was written into the SCRATCH_PAD)
             *         6:     :PF (Partial Files Flags)
             *         7:     :AA
             * 
             * 4)Issue COPY_SCRATCH this will update the data into mem-map
             */
            byte[] Buffer = new byte[1 + 8 + 3 + 32 + 2];
            // Counts readbacks whose flags were set, for the give-up check below.
            int i = 0;

            while (true)
            {
                for (int k = 1; k <= mabytAdress.Length; k++)
                    Buffer[k] = mabytAdress[k - 1];
                mAdapter.BeginExclusive(true);
                Buffer[0] = MATCH_ROM;

                Buffer[0 + 8 + 1] = WRITE_SCRATCH_PAD;
                Buffer[1 + 8 + 1] = BitConverter.GetBytes(Page * 32)[0];
                Buffer[2 + 8 + 1] = BitConverter.GetBytes(Page * 32)[1];
                // Write layout: [0] MATCH_ROM, [1-8] ROM id, [9] command, [10-11] address, [12-43]
                // data.
                Array.Copy(DataBlock, 32 * Page, Buffer, 3 + 8 + 1, 32);

                try
                {
                    mAdapter.Reset();
                }
                catch (Exception Ex)
                {
                    string sOut;
                    // Only errors whose message contains "Port" reopen the adapter; others are
                    // just logged.
                    if (Ex.Message.IndexOf("Port") > -1)
                    {
                        mAdapter = DalSemi.OneWire.AccessProvider.GetAdapter(msAdapter, msPort);
                        try
                        {
                            mAdapter.Reset();
                        }
                        catch
                        {
                            sOut = DateTime.Now.ToString() + "\t" + "READ_MEM:Reset " + Ex.Message;
                            swDebug.WriteLine(sOut);
                        }
                    }
                    else
                    {
                        sOut = DateTime.Now.ToString() + "\t" + "READ_MEM:Reset " + Ex.Message;
                        swDebug.WriteLine(sOut);
                    }
                }

                try
                {
                    mAdapter.DataBlock(Buffer, 0, Buffer.Length);
                }
                catch (Exception Ex)
                {
                    string sOut = DateTime.Now.ToString() + "\t" + "READ_MEM:DataBlock " + Ex.Message;
                    swDebug.WriteLine(sOut);
                }

                // clear message buffer
                Buffer[0 + 8 + 1] = READ_SCRATCH_PAD;
                // The read-back reuses the same buffer: the status byte is at [12] and the 32
                // scratchpad bytes follow it.
                for (int k = 3 + 8 + 1; k < Buffer.Length; k++)
                    Buffer[k] = 0xff;
                try
                {
                    mAdapter.Reset();
                    mAdapter.DataBlock(Buffer, 0, Buffer.Length - 1);
                }
                catch (Exception Ex)
                {
                    string sOut = DateTime.Now.ToString() + "\t" + DateTime.Now.ToString() + "\t" + "READ_MEM:READ_SCRATCH_PAD " + Ex.Message;
                    swDebug.WriteLine(sOut);
                }

                //77: PF=1,AA=0
                //255:PF=1,AA=1
                //192:PF=0,AA=1 -alle andern sind voll mist

                if ((Buffer[3 + 8 + 1] & 0xA0) != 0)
                {
                    // scratch pad contains invalid data
                    i++;
                    // The fifth flagged read-back releases the bus and throws, naming AA if bit 7
                    // is set, otherwise PF.
                    if (i > 4)
                    {
                        mAdapter.EndExclusive();
                        if ((Buffer[3 + 8 + 1] & 0x80) != 0) throw new ApplicationException("Write to ScratchPad failed (AA=1 after WRITE_SCRATCH_PAD)");
                        if ((Buffer[3 + 8 + 1] & 0x20) != 0) throw new ApplicationException("Write to ScratchPad failed (PF=1 after WRITE_SCRATCH_PAD)");
                    }
                    System.Threading.Thread.Sleep(250);
                    continue;
                }

                bool bEqual = true;
                for (int k = 0; k < 32; k++)
                    if (Buffer[k + 3 + 8 + 1 + 1] != DataBlock[k + 32 * Page])
                    {
                        bEqual = false;
                        break;
                    }
                // A data mismatch repeats the write without counting toward the give-up limit.
                if (!bEqual)
                    continue;
                break;
            }

            //Now issue COPY_SCRATCH to commit data from SCRATCH_PAD to memory

            Buffer[0 + 8 + 1] = COPY_SCRATCH_PAD;
            // The copy command resends the address and status bytes left in the buffer by the
            // read-back, followed by the write password at [13-20].
            for (int k = 0; k < 8; k++)
                Buffer[8 + 5 + k] = mabytPasswordWR[k];
            try
            {
                mAdapter.Reset();
                mAdapter.DataBlock(Buffer, 0, 1 + 8 + 1 + 3 + 8);
            }
            catch (Exception Ex)
            {
                string sOut = DateTime.Now.ToString() + "\t" + DateTime.Now.ToString() + "\t" + "READ_MEM:READ_SCRATCH_PAD " + Ex.Message;
                swDebug.WriteLine(sOut);
            }


            Buffer[0 + 8 + 1] = READ_SCRATCH_PAD;
            Buffer[1 + 8 + 1] = 0xFF;
            Buffer[2 + 8 + 1] = 0xFF;
            Buffer[3 + 8 + 1] = 0xFF;
            try
            {
                mAdapter.Reset();
                mAdapter.DataBlock(Buffer, 0, 1 + 8 + 3 + 1);
            }
            catch (Exception Ex)
            {
                string sOut = DateTime.Now.ToString() + "\t" + DateTime.Now.ToString() + "\t" + "READ_MEM:READ_SCRATCH_PAD after Writing ScratchPad " + Ex.Message;
                swDebug.WriteLine(sOut);
            }

            // After the copy a flag in 0xA0 must be set; if none is, the bus is released and the
            // write is reported as a password failure.
            if ((Buffer[3 + 8 + 1] & 0xA0) == 0)
            {
                mAdapter.EndExclusive();
                throw new Exception("Password failed");
            }

            // Reloads the written page so the memory map matches the device.
            ReadMemPage(Page, 1);
        }

        private byte BitMatch(int Adr, int Bit, bool Set)
        {
            //setzen eines BIT im Datenbuffer
            byte B;
            int M = 1;
            //Bit schieben
            M <<= Bit;
            // Builds the new byte from the memory map, not the device. Example: clearing bit 1 of
            // 0x07 gives 0x05.
            B = mabytMemoryMap[Adr];
            if (Set)
                B = (byte)(B | M);
            else
            {
                M = ~M;
                B = (byte)(B & M);
            }
            return B;
        }

        private void BitScratchBuffer(int Adr, int Bit, bool Set)
        {
            //setzen eines BIT im Datenbuffer
            int M = 1;
            //Bit schieben
            M <<= Bit;
            // A 0xFF staging byte counts as untouched and is first seeded from the memory map
            // before the bit is changed.
            if (mabytScratchBuffer[Adr] == 0xff)
                mabytScratchBuffer[Adr] = mabytMemoryMap[Adr];
            if (Set)
                mabytScratchBuffer[Adr] = (byte)(mabytScratchBuffer[Adr] | M);
            else
            {
                M = ~M;
                mabytScratchBuffer[Adr] = (byte)(mabytScratchBuffer[Adr] & (byte)M);
            }
        }


        /// <summary>
        /// Logs the message and the exception, keeps the exception for ReadMemPage's throw and
        /// marks a read error.
        /// </summary>
        private void DebugHandle(string sOut, Exception Ex)
        {
            swDebug.WriteLine(sOut);
            swDebug.WriteLine(Ex);
            mEx = Ex;
            bReadErrors = true;
        }

        private string GetString(byte Page)
        {
            string sOut = "";
            // Reads at most 32 bytes of one page, stopping at the first zero byte; each byte
            // becomes one char.
            for (int i = Page * 32; i < (Page + 1) * 32; i++)
            {
                if (mabytMemoryMap[i] == 0)
                    break;
                else
                    sOut += ((char)mabytMemoryMap[i]).ToString();
            }
            return sOut;
        }

        internal void onAnimation(TalvoVik.FrmMainMed.CHIP chipStatus)
        {
            // The event is raised only when a handler is attached.
            if (Animation != null)
            {
                Animation(chipStatus, null);
            }
        }

        #endregion
    }
}
