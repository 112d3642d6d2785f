using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.ServiceProcess;
using System.Timers;
using System.Threading;
using RALVEROService;
using RALVEROService.App_Code;
using Utilities;

namespace RALVEROSvc
{
    /// <summary>
    /// Windows service that polls the schedule files in the install folder's Data directory once a
    /// minute and runs the plans that are due.
    /// </summary>
    public class RALVEROSvc : ServiceBase
    {
        private System.Timers.Timer timer;
        private const string _base = "Software";
        private const string _path = "GARLATIX";
        private const string _base_path = _base + @"\" + _path;
        private System.ComponentModel.IContainer components;
        private string strErrorFile = "Error_Log.txt";
        private int intType;
        private List<string> exe_Process = new List<string>();
        /// <summary>
        /// Held by the tick that is checking and running plans. A plan can outlast the interval,
        /// and the next tick waits for it rather than start that plan again.
        /// </summary>
        private readonly object tick_Lock = new object();

        /// <summary>
        /// The install folder is searched for once at construction and again on each tick while
        /// Exe_Path is still null or empty, so a service that starts before the tool is installed
        /// can still find it later.
        /// </summary>
        public RALVEROSvc()
        {
            this.InitializeComponent();
            exe_Process.Clear();
            exe_Process.Add("RALVERO SAFE.exe");
            exe_Process.Add("LicenseDate.txt");
            exe_Process.Add("License.txt");
            exe_Process.Add("Network_Map.ico");
            // Start:: Retrieve RALVERO SAFE's installation location.
            clsParentData.Find_File_Path(exe_Process);
            // Start:: Added Code to Find the real installation location because  e.g, TestSite is one of the folder names found and no installation for RALVERO SAFE in third party folder so this service should
            // Still search further to get the installation location or last folder
            if (clsParentData.Exe_Path == "")
            {
                // Second pass with the other search routine, used only when the first pass set no
                // path.
                clsParentData.Find_File_Path(exe_Process, false);
            }
            // End:: Added Code to Find the real installation location because  e.g, TestSite is one of the folder names found and no installation for RALVERO SAFE in third party folder so this service should
            // Still search further to get the installation location or last folder

            // End:: Retrieve RALVERO SAFE's installation location.

            this.timer = new System.Timers.Timer();
            // Sixty seconds between ticks. The five-minute windows below therefore give a plan
            // several chances to match, and the last-run checks are what stop it from running more
            // than once.
            this.timer.Interval = 60000;
            this.timer.Elapsed +=
                new System.Timers.ElapsedEventHandler(this.ServiceTimer_Tick);
        }
        protected override void OnStart(string[] args)
        {
            // AutoReset true keeps the timer firing every interval until OnStop turns it off.
            this.timer.AutoReset = true;
            this.timer.Enabled = true;
        }

        protected override void OnStop()
        {
            this.timer.AutoReset = false;
            this.timer.Enabled = false;
        }

        protected override void OnPause()
        {
            this.timer.Enabled = false;
        }

        protected override void OnContinue()
        {
            this.timer.Enabled = true;
        }

        /// <summary>
        /// Walks the four schedule kinds in turn. For each kind it loads the schedule file and that
        /// kind's data file, then runs each active plan whose time window matches now. Every
        /// exception ends up in Error_Log.txt under the Data folder, so one bad tick does not stop
        /// the service.
        /// </summary>
        private void ServiceTimer_Tick(object sender, ElapsedEventArgs e)
        {
            // Start:: Enter folder path that contain backup plan configuration data files.

            string strPath_Source = String.Empty;
            string strPath_File = string.Empty;
            string str_Last_Run = string.Empty;
            // End::  Enter folder path that contain backup plan configuration data files.

            clsLoadData objLoadData = new clsLoadData();
            DataTable dt_Load_File = new DataTable();
            DataTable dtLast_Run = new DataTable();
            string str_BK_Type = string.Empty;
            string str_ID = string.Empty;
            string str_Plan_Date_Start = string.Empty;
            string str_Time_Start = string.Empty;
            string str_Day_Mon = string.Empty;
            string str_Day_Tue = string.Empty;
            string str_Day_Wed = string.Empty;
            string str_Day_Thu = string.Empty;
            string str_Day_Fri = string.Empty;
            string str_Day_Sat = string.Empty;
            string str_Day_Sun = string.Empty;
            string str_Sch_Status = string.Empty;
            string strDay_Today = string.Empty;
            DateTime dtNow = DateTime.Now;
            TimeSpan tsDiff_Time = new TimeSpan();
            DateTime dtTime_Start = new DateTime();
            DateTime dtLast_Run_Time = new DateTime();
            bool blnExecute = false;
            string strResult = string.Empty;

            // Taken after dtNow is read, so a tick that waited still checks the plans against its
            // own time, and sees the Last_Run values the earlier tick wrote.
            Monitor.Enter(tick_Lock);
            try
            {
                // The list is rebuilt on every tick so that a search always gets the same four
                // marker file names.
                exe_Process.Clear();
                exe_Process.Add("RALVERO SAFE.exe");
                exe_Process.Add("LicenseDate.txt");
                exe_Process.Add("License.txt");
                exe_Process.Add("Network_Map.ico");

                // Start:: Retrieve RALVERO SAFE's installation location.
                if (clsParentData.Exe_Path == "" || clsParentData.Exe_Path == null)
                {
                    clsParentData.Find_File_Path(exe_Process);
                }
                // Start:: Added Code to Find the real installation location because  e.g, TestSite is one of the folder names found and no installation for RALVERO SAFE in third party folder so this service should
                // Still search further to get the installation location or last folder
                if (clsParentData.Exe_Path == "" || clsParentData.Exe_Path == null)
                {
                    clsParentData.Find_File_Path(exe_Process, false);
                }
                // intType is a field and doubles as the kind code passed to StartExternally: 0
                // directory, 1 file, 2 encrypt, 3 SSafe. The cases in the switch must stay in step
                // with that numbering.
                for (intType = (int)Plan.DIRECTORY; intType <= (int)Plan.SOURCESAFE; intType++)
                {

                    // Both paths are rebuilt from Exe_Path on each pass, because the switch
                    // appends a different file name for each kind.
                    strPath_Source = clsParentData.Exe_Path + @"\Data";
                    strPath_File = clsParentData.Exe_Path + @"\Data";

                    switch (intType)
                    {

                        case (int)Plan.DIRECTORY:
                            strPath_Source = strPath_Source + @"\Dir_Schedule.xml";
                            strPath_File = strPath_File + @"\Directory.xml";

                            break;
                        case (int)Plan.FILE:
                            strPath_Source = strPath_Source + @"\File_Schedule.xml";
                            strPath_File = strPath_File + @"\Files.xml";

                            break;
                        case (int)Plan.ENCRYPTION:
                            strPath_Source = strPath_Source + @"\Encry_Schedule.xml";
                            strPath_File = strPath_File + @"\Encrypt.xml";
                            break;

                        case (int)Plan.SOURCESAFE:
                            strPath_Source = strPath_Source + @"\SSafe_Schedule.xml";
                            strPath_File = strPath_File + @"\SSafe.xml";
                            break;

                    }
                    dt_Load_File.Clear();

                    // Start:: Open the schedule file

                    FileInfo file_Schedule = new FileInfo(strPath_Source);

                    // A kind with no schedule file is skipped silently.
                    if (file_Schedule.Exists) // if the schedule file exists keep going
                    {
                        dt_Load_File = objLoadData.Load_XML_File(strPath_Source);
                        str_BK_Type = string.Empty;
                        str_ID = string.Empty;
                        str_Plan_Date_Start = string.Empty;
                        str_Time_Start = string.Empty;
                        str_Day_Mon = string.Empty;
                        str_Day_Tue = string.Empty;
                        str_Day_Wed = string.Empty;
                        str_Day_Thu = string.Empty;
                        str_Day_Fri = string.Empty;
                        str_Day_Sat = string.Empty;
                        str_Day_Sun = string.Empty;
                        str_Sch_Status = string.Empty;

                        //  loop through the schedule file to find the backup plans to execute
                        foreach (DataRow row in dt_Load_File.Rows)
                        {
                            // Per-plan state is reset here. Without this, a last-run value or
                            // execute flag would carry over from the previous row.
                            blnExecute = false;
                            str_Last_Run = string.Empty;
                            dtLast_Run_Time = new DateTime();

                            // Start:: Retrieve data from the schedule file.
                            str_BK_Type = row[0].ToString();
                            str_Plan_Date_Start = row[1].ToString();
                            str_Time_Start = row[2].ToString();
                            str_Day_Mon = row[3].ToString();
                            str_Day_Tue = row[4].ToString();
                            str_Day_Wed = row[5].ToString();
                            str_Day_Thu = row[6].ToString();
                            str_Day_Fri = row[7].ToString();
                            str_Day_Sat = row[8].ToString();
                            str_Day_Sun = row[9].ToString();
                            str_Sch_Status = row[10].ToString();
                            str_ID = row[11].ToString();
                            // End:: Retrieve data from the schedule file.

                            FileInfo file_Last_Run = new FileInfo(strPath_File);
                            if (file_Last_Run.Exists)
                            {
                                // The data file is reloaded for every plan row, so each row sees
                                // last-run times written by earlier rows in the same tick.
                                dtLast_Run = objLoadData.Load_XML_File(strPath_File); // retrieve last run of each plan.

                                // Start:: Loop through data file to retreive the right last run for the current plan.
                                foreach (DataRow row_Last in dtLast_Run.Rows)
                                {
                                    // The first row whose ID matches supplies the last-run value.
                                    // If no row matches, str_Last_Run stays empty.
                                    if (row_Last["ID"].ToString() == str_ID && row_Last["Last_Run"] != null)
                                    {
                                        str_Last_Run = row_Last["Last_Run"].ToString();
                                        break;
                                    }
                                }
                                // End:: Loop through data file to retreive the right last run for the current plan.
                            }

                            // Both times are cut down to hours and minutes on today's date, so the
                            // subtractions below compare only the time of day. For example,
                            // 14:03:40 becomes today at 14:03.
                            dtNow = Convert.ToDateTime(dtNow.ToShortTimeString());
                            dtTime_Start = Convert.ToDateTime(str_Time_Start); // retrieve the start time of tthe scheduled plan.
                            dtTime_Start = Convert.ToDateTime(dtTime_Start.ToShortTimeString());


                            // Start:: Check the Backup Type 'ONE TIME'.
                            if (str_BK_Type.ToUpper() == "ONE TIME")
                            {
                                // A one-time plan runs only while it has never been recorded as
                                // run. Its start date must equal today in the short-date form of
                                // the current culture, so the stored date has to use that same
                                // format.
                                if (str_Last_Run == "")
                                {
                                    if (str_Plan_Date_Start == DateTime.Now.ToShortDateString())
                                    {
                                        // Now minus start time, as for the other occurrences.
                                        // With a 14:05 start, checks from 14:05 to 14:09 pass.
                                        tsDiff_Time = (dtNow.Subtract(dtTime_Start));
                                        if (tsDiff_Time.Hours == 0 && ((tsDiff_Time.Minutes > -0.01 && tsDiff_Time.Minutes < 5) || tsDiff_Time.Minutes == 0))
                                        {
                                            blnExecute = true; // indicates the backup can run 
                                        }
                                    }
                                }
                                // Start:: Execute the Plan.
                                if (blnExecute == true && str_Sch_Status.ToUpper() == "TRUE")
                                {

                                    RALVEROServ obj_RALVEROServ = new RALVEROServ();
                                    var objAsync = new Execute_Schedule(obj_RALVEROServ.StartExternally);
                                    // BeginInvoke followed straight away by EndInvoke blocks this
                                    // tick until the plan has finished.
                                    IAsyncResult objIAsync = objAsync.BeginInvoke(intType, str_ID, clsParentData.Exe_Path + @"\Data", null, null);
                                    strResult = objAsync.EndInvoke(objIAsync);
                                    // Any result containing "Failed" leaves the last run
                                    // untouched, so the plan stays eligible while its window
                                    // lasts.
                                    if (!strResult.Contains("Failed"))
                                    {
                                        // Stored as long date plus long time. The weekly branch
                                        // reads it back with Convert.ToDateTime, so the two
                                        // formats must stay parseable in the same culture.
                                        objLoadData.Append_Last_Run(strPath_File, str_ID, DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString());
                                    }
                                }
                                // End:: Execute the Plan.


                            }
                            // End:: Check the Backup Type 'ONE TIME'.
                            // Start:: Check for other Backup Type e.g DAILY, WEEKLY.
                            else
                            {
                                //if run date is brfore or = current date go ahead and run the plan
                                // Start:: Check Running Date of a Plan.
                                try
                                {
                                     if (str_Last_Run != "")
                                     {
                                        // Parsing first means a malformed value throws before it
                                        // is assigned. The catch logs it and leaves
                                        // dtLast_Run_Time at DateTime.MinValue.
                                        DateTime.Parse(str_Last_Run);
                                        dtLast_Run_Time = Convert.ToDateTime(str_Last_Run); // retrieve the last run date.
                                        
                                     }
                                   
                                }
                                catch (Exception ex)
                                {
                                    var strErrorLog = String.Empty;
                                    Utilities.Util.WriteToFile(clsParentData.Exe_Path + @"\Data", strErrorFile, ex.Message, out strErrorLog);
                                }
                             
                                // Dates only: a plan last run on an earlier day passes, whatever
                                // the time of that run. With no last run, dtLast_Run_Time is
                                // MinValue and the difference is hugely negative, so a plan that
                                // has never run passes the date check.
                                tsDiff_Time = (dtLast_Run_Time.Date.Subtract(dtNow.Date));

                                // End:: Check Running Date of a Plan.
                                // Start:: Check if the plan has passed the current date or is the current date = to the dtLast_Run_Time date.
                                if (tsDiff_Time.Days < -1 || tsDiff_Time.Days == -1)
                                {
                                    //if time in now is geater than or equal than the time to start the back up begain to backup 
                                    // Start:: Check Running Time of a Plan.

                                    tsDiff_Time = (dtNow.Subtract(dtTime_Start));
                                    // Now minus start time. With a 14:05 start, checks from
                                    // 14:05 to 14:09 pass.
                                    if (tsDiff_Time.Hours == 0 && ((tsDiff_Time.Minutes < 5 && tsDiff_Time.Minutes > -0.01) || tsDiff_Time.Minutes == 0))
                                    {

                                        // End:: Check Running Time of a Plan.

                                        //locate current day 
                                        strDay_Today = ((System.DateTime.Now.DayOfWeek).ToString());

                                        blnExecute = false;
                                        switch (strDay_Today.ToUpper())
                                        {
                                            case "MONDAY":
                                                // The day flags must hold "True" or "False" text.
                                                // Any other value makes Convert.ToBoolean throw, and
                                                // the outer catch then ends the whole tick.
                                                if (Convert.ToBoolean(str_Day_Mon) == true)
                                                {
                                                    blnExecute = true;
                                                }
                                                break;
                                            case "TUESDAY":
                                                if (Convert.ToBoolean(str_Day_Tue) == true)
                                                {
                                                    blnExecute = true;
                                                }
                                                break;
                                            case "WEDNESDAY":
                                                if (Convert.ToBoolean(str_Day_Wed) == true)
                                                {
                                                    blnExecute = true;
                                                }
                                                break;
                                            case "THURSDAY":
                                                if (Convert.ToBoolean(str_Day_Thu) == true)
                                                {
                                                    blnExecute = true;
                                                }
                                                break;
                                            case "FRIDAY":
                                                if (Convert.ToBoolean(str_Day_Fri) == true)
                                                {
                                                    blnExecute = true;
                                                }
                                                break;
                                            case "SATURDAY":
                                                if (Convert.ToBoolean(str_Day_Sat) == true)
                                                {
                                                    blnExecute = true;
                                                }
                                                break;
                                            case "SUNDAY":
                                                if (Convert.ToBoolean(str_Day_Sun) == true)
                                                {
                                                    blnExecute = true;
                                                }
                                                break;
                                            default:
                                                blnExecute = false;
                                                break;
                                        }
                                        // Start:: Execute the Plan.
                                        try
                                        {
                                            //if the back up can run and the backup plan is active go ahead and run it
                                            if (blnExecute == true && str_Sch_Status.ToUpper() == "TRUE")
                                            {

                                                RALVEROServ obj_RALVEROServ = new RALVEROServ();
                                                var objAsync = new Execute_Schedule(obj_RALVEROServ.StartExternally);
                                                IAsyncResult objIAsync = objAsync.BeginInvoke(intType, str_ID, clsParentData.Exe_Path + @"\Data", null, null);
                                                strResult = objAsync.EndInvoke(objIAsync);
                                                if (!strResult.Contains("Failed"))
                                                {
                                                    objLoadData.Append_Last_Run(strPath_File, str_ID, DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString());
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            var strErrorLog = String.Empty;
                                            Utilities.Util.WriteToFile(clsParentData.Exe_Path + @"\Data", strErrorFile, ex.Message, out strErrorLog);
                                        }

                                        // End:: Execute the Plan.
                                    }
                                }
                                // End:: Check if the plan has passed the current date or is the current date = to the dtLast_Run_Time date.
                            }
                           
                            // End:: Check for other Backup Type e.g DAILY, WEEKLY.
                         }

                    }
                    // End:: Open the schedule file

                }

            }
            catch (Exception ex)
            {
                // Logs only the message. Any kinds and plans not yet processed in this tick wait
                // for the next tick.
                var strErrorLog = String.Empty;
                Utilities.Util.WriteToFile(clsParentData.Exe_Path + @"\Data", strErrorFile, ex.Message, out strErrorLog);
            }
            finally
            {
                Monitor.Exit(tick_Lock);
            }
         
        }

        /// <summary>
        /// Signature that StartExternally must match: kind code, plan ID and the Data folder path.
        /// It returns a result string that is checked for "Failed".
        /// </summary>
        delegate String Execute_Schedule(int intType, string strBackupName, string strPath);

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.CanHandlePowerEvent = true;
            this.CanHandleSessionChangeEvent = true;
            this.CanPauseAndContinue = true;
            this.CanShutdown = true;
            this.ServiceName = "RALVEROSvc";
        }

        #endregion
    }
}
