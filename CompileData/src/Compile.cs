/*
 * Stores backup plans of four kinds and their schedules as XML files in a Data folder under the
 * folder of the running assembly, and mirrors each schedule into the current user's registry.
 * Callers fill the properties through IBack and then call a save or delete method, which the
 * explicit interface methods forward to private ones. A save either writes a new file with one
 * entry or passes the existing file to an Append method. That method loads the file once to find
 * the plan's ID and again to insert or update the entry. The Append methods change this instance's
 * fields and the caller's lists in place, and failures are logged to Error_Log.txt.
 */
#region References

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Reflection;
using System.IO;
using System.Xml.XPath;
using Utilities;
using IBackUp;
using Microsoft.Win32;
using System.Xml.Schema;

#endregion

namespace CompileData
{
    /// <summary>
    /// Saves and deletes the backup plans and their schedules
    /// </summary>
    public class Compile : IBack
    {
        #region Member Vars

        /// <summary>
        /// Holds the file name, with a leading backslash, that the current save or delete appends
        /// to the Data folder path. Each save method sets it before use, but DeleteBackupPlan and
        /// SaveSchedule set it only for types 0 to 3, so for other types the name left by an
        /// earlier call on this instance is reused.
        /// </summary>
        string m_strFileName = string.Empty;
        /// <summary>
        /// Schedule file name paired with m_strFileName. Only DeleteBackupPlan sets and reads it,
        /// and it also keeps its previous value when BackUp_Type is outside 0 to 3.
        /// </summary>
        string m_strScheduleName = string.Empty;
        /// <summary>
        /// Log file name handed to Util.WriteToFile together with m_error_path in every catch
        /// block; only the exception message is passed, not the stack trace.
        /// </summary>
        string strErrorFile = "Error_Log.txt";
        /// <summary>
        /// Built from CodeBase without the "file:\" stripping that the save methods apply, so it
        /// still carries the URI prefix.
        /// </summary>
        string m_app_path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().CodeBase) + "\\Data";
        /// <summary>
        /// Folder passed to Util.WriteToFile for Error_Log.txt: the program's own folder.
        /// </summary>
        string m_error_path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        

        #region Backup Type

        /// <summary>
        /// Read only by DeleteBackupPlan, where 0, 1, 2 and 3 choose the folder, file list,
        /// encryption and SSafe files. SaveSchedule uses ScheduleType instead, with the same
        /// numbering.
        /// </summary>
        int m_BackUp_Type;

        #endregion // Backup Type

        #region Directory Fields

        /// <summary>
        /// Values of a folder plan. When the plan's ID already exists in Directory.xml,
        /// Append_XML_Data blanks any of the description, source and destination strings that equal
        /// the stored text, so after a save these fields can read back as empty through the
        /// interface.
        /// </summary>
        string m_DirNameIdentifier = string.Empty;
        string m_DirDescrIdentifier = string.Empty;
        string m_DirSourceDirectory = string.Empty;
        bool m_DirSubDir;
        /// <summary>
        /// Flags like this one are written through Convert.ToString and always overwritten on an
        /// update, so a false here replaces a stored "True".
        /// </summary>
        bool m_DirOverwrite;
        string m_DirDestDirectory = string.Empty;
        bool m_DirSchedule;
        /// <summary>
        /// Written verbatim as the Last_Run text. The update pass overwrites it whatever it holds,
        /// so an empty string here clears a stored last run.
        /// </summary>
        string m_DirLast_Run = string.Empty;
        bool m_DirRemoveFlag;

        #endregion // Directory Fields


        #region File Fields

        /// <summary>
        /// Values of a file list plan, stored in Files.xml by SaveFile or by the list overload of
        /// Append_XML_Data. As with the folder plan, an unchanged description or destination is
        /// blanked in its field during an update.
        /// </summary>
        string m_FileNameIdentifier = string.Empty;
        string m_FileDescrIdentifier = string.Empty;
        /// <summary>
        /// Holds whatever list reference the caller assigns, and stays null until then. SaveFile
        /// iterates it, and on an existing file the Append method removes matching paths from it
        /// and may clear it, so the caller sees its own list shrink.
        /// </summary>
        List<string> m_fileDirList;
        /// <summary>
        /// Stored under OverWrite. SaveFile writes it before Destination, and the new-entry path of
        /// Append_XML_Data keeps the same order.
        /// </summary>
        bool m_FileOverwrite;
        string m_FileDestDirectory = string.Empty;
        bool m_FileSchedule;
        /// <summary>
        /// Copied into Last_Run on every save, so an empty value erases the stored one in an
        /// update.
        /// </summary>
        string m_FileLast_Run = string.Empty;
        bool m_FileRemoveFlag;

        #endregion // File Fields


        #region Encryption Fields

        /// <summary>
        /// Values of an encryption plan, written to Encrypt.xml by SaveEncrypt or by the list
        /// overload of Append_Encrypt_SSafe_Data. Only the description is blanked when it equals
        /// the stored text.
        /// </summary>
        string m_EncryNameIdentifier = string.Empty;
        string m_EncryDescrIdentifier = string.Empty;
        /// <summary>
        /// Same ownership rule as m_fileDirList: the list passed in is the one trimmed and cleared
        /// by the Append method, and a null list makes the save fail.
        /// </summary>
        List<string> m_EncryList;
        /// <summary>
        /// Stored as Move. This flag and the two that follow are rewritten on every update.
        /// </summary>
        bool m_EncryMove;
        /// <summary>
        /// Stored under the element name ProcessType, not under a name matching the field.
        /// </summary>
        bool m_EncryType;
        bool m_EncryLastAction;
        /// <summary>
        /// Written to Destination. In an update it replaces the stored value even when empty,
        /// unlike the folder and file list destinations.
        /// </summary>
        string m_EncryDestDirectory = string.Empty;
        bool m_EncrySchedule;
        string m_EncryLast_Run = string.Empty;
        bool m_EncryRemoveFlag;

        #endregion // Encryption Fields


        #region Source Safe Fields

        /// <summary>
        /// Values of an SSafe plan, saved in SSafe.xml. The plan holds a single source path, and on
        /// an update the description, install drive, source and destination are blanked when
        /// unchanged so that the stored text is kept.
        /// </summary>
        string m_SSafeNameIdentifier = string.Empty;
        string m_SSafeDescrIdentifier = string.Empty;
        /// <summary>
        /// Saved under the element name InstallDrv.
        /// </summary>
        string m_SSafeInstallDrive = string.Empty;
        /// <summary>
        /// Saved as one Source element rather than inside a FileList, which is why the string
        /// overload of Append_Encrypt_SSafe_Data handles this plan type.
        /// </summary>
        string m_SSafeSourceDirectory = string.Empty;
        bool m_SSafeOverwrite;
        string m_SSafeDestDirectory = string.Empty;
        bool m_SSafeSchedule;
        bool m_SSafeRemoveFlag;
        /// <summary>
        /// Saved under SSPassword. SaveSSafe and both branches of the Append method copy it into
        /// the XML as given.
        /// </summary>
        string m_SSafePassword = string.Empty;
        /// <summary>
        /// Last run text; as for the other plan types it is overwritten on every update.
        /// </summary>
        string m_SSafeLast_Run = string.Empty;
        string m_SSafeUser = string.Empty;
        string m_SSafeUserPassword = string.Empty;

        #endregion // Source Safe Fields


        #region Schedule Fields

        /// <summary>
        /// Picks both the schedule file in SaveSchedule and the registry subkey in
        /// Add_New_Schedule. For example, 2 selects Encry_Schedule.xml and the key named "2"
        /// beneath _path.
        /// </summary>
        int m_ScheduleType;
        /// <summary>
        /// Serves as the ScheduleName ID in the schedule file and as the leaf registry key name
        /// beneath the type key. Append_Schedule_Data matches entries against it with exact,
        /// case-sensitive equality.
        /// </summary>
        string m_ScheduleName = string.Empty;
        /// <summary>
        /// Occurrence text, copied unchanged to both the XML entry and the registry value
        /// Occurrence.
        /// </summary>
        string m_ScheduleOccurrence = string.Empty;
        /// <summary>
        /// Goes only to the XML Date element; Add_New_Schedule does not write it to the registry.
        /// </summary>
        string m_ScheduleDate = string.Empty;
        /// <summary>
        /// Goes to the XML Time element and to the registry value TimeToRun.
        /// </summary>
        string m_ScheduleTime = string.Empty;
        /// <summary>
        /// Each day flag is stored in the XML and in the registry under the day's own name.
        /// </summary>
        bool m_Monday;
        bool m_Tuesday;
        bool m_Wednesday;
        bool m_Thursday;
        bool m_Friday;
        bool m_Saturday;
        bool m_Sunday;
        /// <summary>
        /// Stored as Enabled in both places and rewritten on every save of the schedule.
        /// </summary>
        bool m_Enabled;

        #endregion // Schedule Fields


        #region Generic Fields

        /// <summary>
        /// Plan ID that DeleteBackupPlan removes from both the plan file and the schedule file. It
        /// is independent of the per-type name fields, so the caller must set it before calling
        /// delete.
        /// </summary>
        string m_GenericNameIdentifier = string.Empty;
        /// <summary>
        /// _base and _path are opened one level at a time, while _base_path is the combined form
        /// that CreateSubKey takes. All three must name the same key under HKEY_CURRENT_USER.
        /// </summary>
        const string _base = "Software";
        /// <summary>
        /// Opened as a subkey of Software in CheckForKey and Add_New_Schedule. CreateKey spells out
        /// the same path as a literal, so changing this constant means changing that literal too.
        /// </summary>
        const string _path = @"GARLATIX";
        const string _base_path = @"Software\GARLATIX\";

        /// <summary>
        /// Set only by CreateKey and never closed in this class.
        /// </summary>
        RegistryKey key;

        #endregion // Generic Fields


        #endregion // Member Vars

        #region IBack Members

        /// <summary>
        /// Each property below is an explicit interface implementation that reads or writes its
        /// backing field with no checks, so these members are reachable only through an IBack
        /// reference.
        /// </summary>
        int IBack.BackUp_Type
        {
            get { return m_BackUp_Type; }
            set { m_BackUp_Type = value; }
        }

        string IBack.DirNameIdentifier
        {
            get { return m_DirNameIdentifier; }
            set { m_DirNameIdentifier = value; }
        }
        string IBack.DirDescrIdentifier
        {
            get { return m_DirDescrIdentifier; }
            set { m_DirDescrIdentifier = value; }
        }
        string IBack.DirSourceDirectory
        {
            get { return m_DirSourceDirectory; }
            set { m_DirSourceDirectory = value; }
        }
        bool IBack.DirSubDir
        {
            get { return m_DirSubDir; }
            set { m_DirSubDir = value; }
        }
        bool IBack.DirOverwrite
        {
            get { return m_DirOverwrite; }
            set { m_DirOverwrite = value; }
        }
        string IBack.DirDestDirectory
        {
            get { return m_DirDestDirectory; }
            set { m_DirDestDirectory = value; }
        }
        bool IBack.DirSchedule
        {
            get { return m_DirSchedule; }
            set { m_DirSchedule = value; }
        }
        string IBack.DirLast_Run
        {
            get { return m_DirLast_Run; }
            set { m_DirLast_Run = value; }
        }
        bool IBack.DirRemoveFlag
        {
            get
            {
                return m_DirRemoveFlag;
            }
            set
            {
                m_DirRemoveFlag = value;
            }
        }

        string IBack.FileNameIdentifier
        {
            get { return m_FileNameIdentifier; }
            set { m_FileNameIdentifier = value; }
        }
        string IBack.FileDescrIdentifier
        {
            get { return m_FileDescrIdentifier; }
            set { m_FileDescrIdentifier = value; }
        }
        /// <summary>
        /// Stores the reference, not a copy, so the list the caller passed in is the one that
        /// SaveFile and Append_XML_Data later trim.
        /// </summary>
        List<string> IBack.fileDirList
        {
            get { return m_fileDirList; }
            set { m_fileDirList = value; }
        }
        bool IBack.FileOverwrite
        {
            get { return m_FileOverwrite; }
            set { m_FileOverwrite = value; }
        }
        string IBack.FileDestDirectory
        {
            get { return m_FileDestDirectory; }
            set { m_FileDestDirectory = value; }
        }
        bool IBack.FileSchedule
        {
            get { return m_FileSchedule; }
            set { m_FileSchedule = value; }
        }
        string IBack.FileLast_Run
        {
            get { return m_FileLast_Run; }
            set { m_FileLast_Run = value; }
        }
        bool IBack.FileRemoveFlag
        {
            get
            {
                return m_FileRemoveFlag;
            }
            set
            {
                m_FileRemoveFlag = value;
            }
        }

        string IBack.EncryNameIdentifier
        {
            get { return m_EncryNameIdentifier; }
            set { m_EncryNameIdentifier = value; }
        }
        string IBack.EncryDescrIdentifier
        {
            get { return m_EncryDescrIdentifier; }
            set { m_EncryDescrIdentifier = value; }
        }
        /// <summary>
        /// Same reference behaviour as fileDirList, for the encryption list.
        /// </summary>
        List<string> IBack.EncryList
        {
            get { return m_EncryList; }
            set { m_EncryList = value; }
        }
        bool IBack.EncryMove
        {
            get { return m_EncryMove; }
            set { m_EncryMove = value; }
        }
        bool IBack.EncryType
        {
            get { return m_EncryType; }
            set { m_EncryType = value; }
        }
        bool IBack.EncryLastAction
        {
            get { return m_EncryLastAction; }
            set { m_EncryLastAction = value; }
        }
        string IBack.EncryDestDirectory
        {
            get { return m_EncryDestDirectory; }
            set { m_EncryDestDirectory = value; }
        }
        bool IBack.EncrySchedule
        {
            get { return m_EncrySchedule; }
            set { m_EncrySchedule = value; }
        }
        string IBack.EncryLast_Run
        {
            get { return m_EncryLast_Run; }
            set { m_EncryLast_Run = value; }
        }
        bool IBack.EncryRemoveFlag
        {
            get
            {
                return m_EncryRemoveFlag;
            }
            set
            {
                m_EncryRemoveFlag = value;
            }
        }

        string IBack.SSafeNameIdentifier
        {
            get { return m_SSafeNameIdentifier; }
            set { m_SSafeNameIdentifier = value; }
        }
        string IBack.SSafeDescrIdentifier
        {
            get { return m_SSafeDescrIdentifier; }
            set { m_SSafeDescrIdentifier = value; }
        }
        string IBack.SSafeInstallDrive
        {
            get { return m_SSafeInstallDrive; }
            set { m_SSafeInstallDrive = value; }
        }
        string IBack.SSafeSourceDirectory
        {
            get { return m_SSafeSourceDirectory; }
            set { m_SSafeSourceDirectory = value; }
        }
        bool IBack.SSafeOverwrite
        {
            get { return m_SSafeOverwrite; }
            set { m_SSafeOverwrite = value; }
        }
        string IBack.SSafeDestDirectory
        {
            get { return m_SSafeDestDirectory; }
            set { m_SSafeDestDirectory = value; }
        }
        bool IBack.SSafeSchedule
        {
            get { return m_SSafeSchedule; }
            set { m_SSafeSchedule = value; }
        }
        bool IBack.SSafeRemoveFlag
        {
            get
            {
                return m_SSafeRemoveFlag;
            }
            set
            {
                m_SSafeRemoveFlag = value;
            }
        }
        string IBack.SSafePassword
        {
            get { return m_SSafePassword; }
            set { m_SSafePassword = value; }
        }
        string IBack.SSafeLast_Run
        {
            get { return m_SSafeLast_Run; }
            set { m_SSafeLast_Run = value; }
        }
        string IBack.SSafeUser
        {
            get { return m_SSafeUser; }
            set { m_SSafeUser = value; }
        }
        string IBack.SSafeUserPassword
        {
            get { return m_SSafeUserPassword; }
            set { m_SSafeUserPassword = value; }
        }

        /// <summary>
        /// No range check here. SaveSchedule maps 0 to 3 to files and keeps the previous file name
        /// for other values, while Add_New_Schedule still creates a registry key named after the
        /// number when the Data folder exists.
        /// </summary>
        int IBack.ScheduleType
        {
            get { return m_ScheduleType; }
            set { m_ScheduleType = value; }
        }
        /// <summary>
        /// Shared by the XML write and the registry write, so changing it between calls creates a
        /// new entry in each rather than renaming the old one.
        /// </summary>
        string IBack.ScheduleName
        {
            get { return m_ScheduleName; }
            set { m_ScheduleName = value; }
        }
        string IBack.ScheduleOccurrence
        {
            get { return m_ScheduleOccurrence; }
            set { m_ScheduleOccurrence = value; }
        }
        string IBack.ScheduleDate
        {
            get { return m_ScheduleDate; }
            set { m_ScheduleDate = value; }
        }
        string IBack.ScheduleTime
        {
            get { return m_ScheduleTime; }
            set { m_ScheduleTime = value; }
        }
        bool IBack.Monday
        {
            get { return m_Monday; }
            set { m_Monday = value; }
        }
        bool IBack.Tuesday
        {
            get { return m_Tuesday; }
            set { m_Tuesday = value; }
        }
        bool IBack.Wednesday
        {
            get { return m_Wednesday; }
            set { m_Wednesday = value; }
        }
        bool IBack.Thursday
        {
            get { return m_Thursday; }
            set { m_Thursday = value; }
        }
        bool IBack.Friday
        {
            get { return m_Friday; }
            set { m_Friday = value; }
        }
        bool IBack.Saturday
        {
            get { return m_Saturday; }
            set { m_Saturday = value; }
        }
        bool IBack.Sunday
        {
            get { return m_Sunday; }
            set { m_Sunday = value; }
        }
        bool IBack.Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        /// <summary>
        /// Only DeleteBackupPlan reads this; the save methods use their type-specific name fields.
        /// </summary>
        string IBack.GenericNameIdentifier
        {
            get { return m_GenericNameIdentifier; }
            set { m_GenericNameIdentifier = value; }
        }

        /// <summary>
        /// Each forwarder returns the private method's result, and strStatus is always assigned
        /// because every private path sets it before returning.
        /// </summary>
        bool IBack.SaveDirectory(out string strStatus)
        {
            return SaveDirectory(out strStatus);
        }

        bool IBack.SaveFile(out string strStatus)
        {
            return SaveFile(out strStatus);
        }

        bool IBack.SaveEncrypt(out string strStatus)
        {
            return SaveEncrypt(out strStatus);
        }

        bool IBack.SaveSSafe(out string strStatus)
        {
            return SaveSSafe(out strStatus);
        }

        /// <summary>
        /// The private method writes the schedule file first and the registry entry after it.
        /// </summary>
        bool IBack.SaveSchedule(out string strStatus)
        {
            return SaveSchedule(out strStatus);
        }

        /// <summary>
        /// Removal uses GenericNameIdentifier and BackUp_Type, not the plan-specific name fields.
        /// </summary>
        bool IBack.DeleteBackupPlan(out string strStatus)
        {
            return DeleteBackupPlan(out strStatus);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Deletes the plan named by GenericNameIdentifier from the XML file for BackUp_Type, along
        /// with its schedule entry. The registry entry written by Add_New_Schedule is left in
        /// place.
        /// </summary>
        private bool DeleteBackupPlan(out string strStatus)
        {
            // Only a true result from RemovePlan turns this on; the schedule removal does not
            // affect it.
            bool lResult = false;

            // Selects the plan file and the schedule file for the plan type. There is no default
            // case, so a type outside 0 to 3 keeps whatever file names an earlier call on this
            // instance left in the two fields.
            switch (m_BackUp_Type)
            {
                // Each case names the plan file and its schedule file together. For BackUp_Type 1
                // the plan is looked up in Files.xml and its schedule in File_Schedule.xml.
                case 0:
                    m_strFileName = "\\Directory.xml";
                    m_strScheduleName = "\\Dir_Schedule.xml";
                    break;
                case 1:
                    m_strFileName = "\\Files.xml";
                    m_strScheduleName = "\\File_Schedule.xml";
                    break;
                case 2:
                    m_strFileName = "\\Encrypt.xml";
                    m_strScheduleName = "\\Encry_Schedule.xml";
                    break;
                case 3:
                    m_strFileName = "\\SSafe.xml";
                    m_strScheduleName = "\\SSafe_Schedule.xml";
                    break;
            }

            // Same Data folder path that every save method builds: the directory of the running
            // assembly plus "\Data".
            string strAp_Path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            //C : \Program Files\GARLATIX 3.0
            strAp_Path += "\\Data";

            // Any "file:\" URI prefix is stripped, in both casings.
            strAp_Path = strAp_Path.Replace("file:\\", "");
            strAp_Path = strAp_Path.Replace("File:\\", "");

            // Util.DoesPathExist is called with 0 on the folder path and 1 on file paths
            // throughout this class. A false here skips all removal and reports "could not be
            // Deleted".
            if (Util.DoesPathExist(0, strAp_Path, true))
            {
                // The schedule path is taken from the folder path before the plan file name is
                // appended, giving two sibling files in the same Data folder.
                string strSch_path = strAp_Path;
                strSch_path += m_strScheduleName;
                strAp_Path += m_strFileName;

                // The schedule is only touched when the plan file exists. Its removal result is
                // ignored, so the returned status reflects the plan removal alone.
                if (Util.DoesPathExist(1, strAp_Path, true))
                {
                    // The plan is removed first; RemovePlan saves the file itself as soon as it
                    // detaches the entry.
                    lResult = RemovePlan(strAp_Path, m_GenericNameIdentifier);
                    // Runs whenever the plan file exists, even if RemovePlan found no entry, so a
                    // schedule entry with this ID is still removed.
                    RemoveSchedule(strSch_path, m_GenericNameIdentifier);
                }
                // lResult is still false when the plan file is missing or no BackupName carries
                // the ID. Both cases report "failed to Delete".
                if (lResult)
                {
                    // The status names the plan by its generic ID in single quotes, while the save
                    // methods use double quotes.
                    strStatus = "The Backup Plan '" + m_GenericNameIdentifier + "' has been Deleted.";
                    return true;
                }
                else
                {
                    // Covers both a plan file that could not be edited and an ID that is not in
                    // it.
                    strStatus = "The Backup Plan '" + m_GenericNameIdentifier + "' failed to Delete.";
                    return false;
                }
            }
            // Reached only when the Data folder check fails.
            strStatus = "The Backup Plan '" + m_GenericNameIdentifier + "' could not be Deleted.";
            return false;
        }

        /// <summary>
        /// To save directory information
        /// </summary>
        /// <returns></returns>
        private bool SaveDirectory(out string strStatus)
        {
            // The out parameter must be assigned; every return below replaces this value with a
            // message.
            strStatus = string.Empty;
            // **** Saving everything as xml files

            m_strFileName = "\\Directory.xml";

            string strAp_Path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            //C : \Program Files\GARLATIX 3.0
            strAp_Path += "\\Data";

            strAp_Path = strAp_Path.Replace("file:\\", "");
            strAp_Path = strAp_Path.Replace("File:\\", "");

            // The first check is on the Data folder and the second on the plan file itself.
            if (Util.DoesPathExist(0, strAp_Path, true))
            {
                // From here strAp_Path names the plan file, that is the Data folder followed by
                // "\Directory.xml".
                strAp_Path += m_strFileName;
                // Starts true so that the new-file branch needs to change it only in its catch
                // block.
                bool blSaved = true;
                // An existing file is merged rather than rewritten, so other plans already saved
                // in it are kept.
                if (Util.DoesPathExist(1, strAp_Path, true))
                {
                    // Merging may blank this instance's unchanged description, source and
                    // destination fields.
                    blSaved = Append_XML_Data(strAp_Path, m_DirNameIdentifier, m_DirSourceDirectory);
                }
                else
                {
                    // The writer is created before the try, so an exception from opening the file
                    // leaves this method without passing through the catch, the log or the delete
                    // below.
                    XmlTextWriter writer = null;
                    // A null encoding makes XmlTextWriter write UTF-8 with no encoding attribute
                    // in the declaration.
                    writer = new XmlTextWriter(strAp_Path, null);
                    try
                    {
                        // Indented output with six spaces per level; XmlDocument.Save in the
                        // Append methods later rewrites the whole file with its own formatting.
                        writer.Formatting = System.Xml.Formatting.Indented;
                        writer.Indentation = 6;
                        // Element names are written without namespaces, so the XPath-free name
                        // matching in the Append methods can compare Name directly.
                        writer.Namespaces = false;

                        // The declaration comes first, before the creation comment and the root
                        // element.
                        writer.WriteStartDocument();
                        // The timestamp uses the current culture's default date format, so its
                        // text depends on machine settings. Only the first comment in a file says
                        // "Created"; later merges add "Modified" comments.
                        writer.WriteComment("Created  @ " + DateTime.Now.ToString());

                        // Root element for folder plans. Each plan is one BackupName child, and
                        // the Append method adds further BackupName children under this same root.
                        writer.WriteStartElement("Directory");
                        writer.WriteStartElement("BackupName");
                        // The plan's name is the key. Every later lookup compares this attribute
                        // with ==, which is exact and case-sensitive, so "Docs" and "docs" are
                        // separate plans.
                        writer.WriteAttributeString("ID", m_DirNameIdentifier);
                        writer.WriteElementString("Description", m_DirDescrIdentifier);
                        // A folder plan has one Source element directly under BackupName, unlike
                        // the FileList of file and encryption plans.
                        writer.WriteElementString("Source", m_DirSourceDirectory);
                        // Convert.ToString on a bool writes "True" or "False". Every flag in these
                        // files uses that form.
                        writer.WriteElementString("SubDir", Convert.ToString(m_DirSubDir));
                        writer.WriteElementString("OverWrite", Convert.ToString(m_DirOverwrite));
                        // Destination follows OverWrite, matching the order that the new-entry
                        // path of Append_XML_Data uses.
                        writer.WriteElementString("Destination", m_DirDestDirectory);
                        writer.WriteElementString("Schedule", Convert.ToString(m_DirSchedule));
                        // This element order is the layout that Append_XML_Data later updates by
                        // element name. Renaming an element here breaks updates to files that
                        // already exist.
                        writer.WriteElementString("Last_Run", m_DirLast_Run);
                        // The first call closes BackupName and the second the root element.
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                        // Flush pushes the buffered text to the file before Close runs in the
                        // finally block.
                        writer.Flush();
                    }
                    catch (Exception ex)
                    {
                        string strSts = string.Empty;
                        // strSts receives WriteToFile's status, which is not used here; the
                        // failure reaches the caller only through blSaved and strStatus.
                        Util.WriteToFile(m_error_path, strErrorFile, ex.Message, out strSts);
                        blSaved = false;
                    }
                    finally
                    {
                        // Close also runs after an exception, which releases the file handle so
                        // that File.Delete below can remove the file.
                        if (writer != null)
                            writer.Close();
                    }
                    // A file the catch above left unfinished is removed, so the next save writes
                    // it anew.
                    if (!blSaved)
                        File.Delete(strAp_Path);
                }
                // True after either a merged update or a complete new file.
                if (blSaved)
                {
                    strStatus = "The Backup Plan \"" + m_DirNameIdentifier + "\" saved successfully.";
                    return true;
                }
            }
            // Shared by a missing Data folder, a failed merge and a failed new write, so the
            // status does not tell them apart.
            strStatus = "The Backup Plan \"" + m_DirNameIdentifier + "\" failed to save.";
            return false;
        }

        /// <summary>
        /// To save file list information
        /// </summary>
        /// <returns></returns>
        private bool SaveFile(out string strStatus)
        {
            // **** Saving everything as xml files
            strStatus = string.Empty;

            // The file list plan type keeps a FileList element holding one Source child per path.
            m_strFileName = "\\Files.xml";

            string strAp_Path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            //C : \Program Files\GARLATIX 3.0
            strAp_Path += "\\Data";

            strAp_Path = strAp_Path.Replace("file:\\", "");
            strAp_Path = strAp_Path.Replace("File:\\", "");

            // If the Data folder is missing nothing is created, and the method goes straight to
            // the failure status.
            if (Util.DoesPathExist(0, strAp_Path, true))
            {
                strAp_Path += m_strFileName;
                bool blSaved = true;
                // With an existing Files.xml the list is merged: new paths are added, paths no
                // longer listed are dropped and those already stored stay in place.
                if (Util.DoesPathExist(1, strAp_Path, true))
                {
                    // The field's own list is passed, so after this call m_fileDirList may hold
                    // fewer items or none.
                    blSaved = Append_XML_Data(strAp_Path, m_FileNameIdentifier, m_fileDirList);
                }
                else
                {
                    XmlTextWriter writer = null;
                    // This constructor creates Files.xml; a file left half-written by an exception
                    // inside the try is deleted below.
                    writer = new XmlTextWriter(strAp_Path, null);
                    try
                    {
                        writer.Formatting = System.Xml.Formatting.Indented;
                        writer.Indentation = 6;
                        writer.Namespaces = false;

                        writer.WriteStartDocument();
                        writer.WriteComment("Created @ " + DateTime.Now.ToString());

                        // Root element for file list plans; new plans are added as further
                        // BackupName children of it.
                        writer.WriteStartElement("Files");
                        writer.WriteStartElement("BackupName");

                        writer.WriteAttributeString("ID", m_FileNameIdentifier);

                        writer.WriteElementString("Description", m_FileDescrIdentifier);
                        // FileList wraps one Source per path, in list order; an empty list gives
                        // an empty FileList element.
                        writer.WriteStartElement("FileList");
                        // A null m_fileDirList throws here and is caught below, and the
                        // unfinished file is removed.
                        for (int i = 0; i < m_fileDirList.Count; i++)
                        {
                            // A null entry in the list makes ToString throw, which is caught below
                            // and leads to the file being deleted.
                            writer.WriteElementString("Source", m_fileDirList[i].ToString());
                        }
                        writer.WriteEndElement();
                        // OverWrite is written after FileList and before Destination.
                        writer.WriteElementString("OverWrite", Convert.ToString(m_FileOverwrite));
                        writer.WriteElementString("Destination", m_FileDestDirectory);
                        writer.WriteElementString("Schedule", Convert.ToString(m_FileSchedule));
                        // Last_Run is the last child; Append_XML_Data writes the same sequence for
                        // a new ID.
                        writer.WriteElementString("Last_Run", m_FileLast_Run);
                        writer.WriteEndElement();
                        writer.WriteEndElement();

                        writer.Flush();
                    }
                    catch (Exception ex)
                    {
                        string strSts = string.Empty;
                        Util.WriteToFile(m_error_path, strErrorFile, ex.Message, out strSts);
                        blSaved = false;
                    }
                    finally
                    {
                        if (writer != null)
                            writer.Close();
                    }
                    // Removes the incomplete Files.xml so the next save goes down the new-file
                    // branch again.
                    if (!blSaved)
                        File.Delete(strAp_Path);
                }
                if (blSaved)
                {
                    strStatus = "The Backup Plan \"" + m_FileNameIdentifier + "\" saved successfully.";
                    return true;
                }
            }
            // Reached for a missing Data folder or any failed write or merge.
            strStatus = "The Backup Plan \"" + m_FileNameIdentifier + "\" failed to save.";
            return false;
        }
        /// <summary>
        /// To save encryption information
        /// </summary>
        /// <returns></returns>
        private bool SaveEncrypt(out string strStatus)
        {
            // **** Saving everything as xml files
            strStatus = string.Empty;

            // Encryption plans share the FileList layout of file plans but are merged by
            // Append_Encrypt_SSafe_Data.
            m_strFileName = "\\Encrypt.xml";

            string strAp_Path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            //C : \Program Files\GARLATIX 3.0
            strAp_Path += "\\Data";

            strAp_Path = strAp_Path.Replace("file:\\", "");
            strAp_Path = strAp_Path.Replace("File:\\", "");

            // No file is created when the Data folder is missing.
            if (Util.DoesPathExist(0, strAp_Path, true))
            {
                strAp_Path += m_strFileName;
                bool blSaved = true;
                if (Util.DoesPathExist(1, strAp_Path, true))
                {
                    // Passes the field's list, which the merge trims and may clear.
                    blSaved = Append_Encrypt_SSafe_Data(strAp_Path, m_EncryNameIdentifier, m_EncryList);
                }
                else
                {
                    XmlTextWriter writer = null;
                    // Creates Encrypt.xml; if a write below fails, the file is deleted again.
                    writer = new XmlTextWriter(strAp_Path, null);
                    try
                    {
                        writer.Formatting = System.Xml.Formatting.Indented;
                        writer.Indentation = 6;
                        writer.Namespaces = false;

                        writer.WriteStartDocument();
                        writer.WriteComment("Created @ " + DateTime.Now.ToString());

                        // Root element for encryption plans, under which every plan is a
                        // BackupName child.
                        writer.WriteStartElement("Encryption");
                        writer.WriteStartElement("BackupName");

                        writer.WriteAttributeString("ID", m_EncryNameIdentifier);

                        writer.WriteElementString("Description", m_EncryDescrIdentifier);
                        writer.WriteStartElement("FileList");
                        // A null m_EncryList throws on Count and sends control to the catch block,
                        // which leads to the file being removed.
                        for (int i = 0; i < m_EncryList.Count; i++)
                        {
                            writer.WriteElementString("Source", m_EncryList[i].ToString());
                        }
                        writer.WriteEndElement();
                        // In a new file Move is written right after FileList, before ProcessType
                        // and LastAction.
                        writer.WriteElementString("Move", Convert.ToString(m_EncryMove));
                        // ProcessType and LastAction hold EncryType and EncryLastAction as "True"
                        // or "False".
                        writer.WriteElementString("ProcessType", Convert.ToString(m_EncryType));
                        writer.WriteElementString("LastAction", Convert.ToString(m_EncryLastAction));
                        // Destination follows the two process flags in a new file.
                        writer.WriteElementString("Destination", m_EncryDestDirectory);
                        writer.WriteElementString("Schedule", Convert.ToString(m_EncrySchedule));
                        writer.WriteElementString("Last_Run", m_EncryLast_Run);
                        writer.WriteEndElement();
                        writer.WriteEndElement();

                        writer.Flush();
                    }
                    catch (Exception ex)
                    {
                        string strSts = string.Empty;
                        Util.WriteToFile(m_error_path, strErrorFile, ex.Message, out strSts);
                        blSaved = false;
                    }
                    finally
                    {
                        if (writer != null)
                            writer.Close();
                    }
                    // Deletes the unfinished Encrypt.xml so the next save starts a new one.
                    if (!blSaved)
                        File.Delete(strAp_Path);
                }
                if (blSaved)
                {
                    strStatus = "The Backup Plan \"" + m_EncryNameIdentifier + "\" saved successfully.";
                    return true;
                }
            }
            // Failure status for every path that does not return true above.
            strStatus = "The Backup Plan \"" + m_EncryNameIdentifier + "\" failed to save.";
            return false;
        }

        /// <summary>
        /// To save SourceSafe information
        /// </summary>
        /// <returns></returns>
        private bool SaveSSafe(out string strStatus)
        {
            // **** Saving everything as xml files
            strStatus = string.Empty;

            // Source control plans hold a single Source path, so the string overload of
            // Append_Encrypt_SSafe_Data merges them.
            m_strFileName = "\\SSafe.xml";

            string strAp_Path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            //C : \Program Files\GARLATIX 3.0
            strAp_Path += "\\Data";

            strAp_Path = strAp_Path.Replace("file:\\", "");
            strAp_Path = strAp_Path.Replace("File:\\", "");

            if (Util.DoesPathExist(0, strAp_Path, true))
            {
                strAp_Path += m_strFileName;
                bool blSaved = true;
                if (Util.DoesPathExist(1, strAp_Path, true))
                {
                    // The merge may blank the unchanged description, install drive, source and
                    // destination fields of this instance.
                    blSaved = Append_Encrypt_SSafe_Data(strAp_Path, m_SSafeNameIdentifier, m_SSafeSourceDirectory);
                }
                else
                {
                    XmlTextWriter writer = null;
                    writer = new XmlTextWriter(strAp_Path, null);
                    try
                    {
                        writer.Formatting = System.Xml.Formatting.Indented;
                        writer.Indentation = 6;
                        writer.Namespaces = false;

                        writer.WriteStartDocument();
                        // Only a comment text. Nothing reads it back.
                        writer.WriteComment("Creted  @ " + DateTime.Now.ToString());

                        writer.WriteStartElement("SourceSafe");
                        writer.WriteStartElement("BackupName");
                        writer.WriteAttributeString("ID", m_SSafeNameIdentifier);
                        writer.WriteElementString("Description", m_SSafeDescrIdentifier);
                        // One Source path per plan; there is no list for this type.
                        writer.WriteElementString("Source", m_SSafeSourceDirectory);
                        // The install drive text is stored as given, with no check on its form.
                        writer.WriteElementString("InstallDrv", m_SSafeInstallDrive);
                        // OverWrite comes after InstallDrv, the same position the new-entry path
                        // of the merge uses.
                        writer.WriteElementString("OverWrite", Convert.ToString(m_SSafeOverwrite));
                        writer.WriteElementString("Destination", m_SSafeDestDirectory);
                        // SSPassword, UserLogon and UserPassword are stored as the plain strings
                        // held in the fields.
                        writer.WriteElementString("SSPassword", m_SSafePassword);
                        writer.WriteElementString("UserLogon", m_SSafeUser);
                        writer.WriteElementString("UserPassword", m_SSafeUserPassword);
                        // The Schedule flag and Last_Run close the entry, in the same order as the
                        // other plan types.
                        writer.WriteElementString("Schedule", Convert.ToString(m_SSafeSchedule));
                        writer.WriteElementString("Last_Run", m_SSafeLast_Run);
                        writer.WriteEndElement();
                        writer.WriteEndElement();

                        writer.Flush();
                    }
                    catch (Exception ex)
                    {
                        string strSts = string.Empty;
                        Util.WriteToFile(m_error_path, strErrorFile, ex.Message, out strSts);
                        blSaved = false;
                    }
                    finally
                    {
                        if (writer != null)
                            writer.Close();
                    }
                    // Deletes the unfinished SSafe.xml.
                    if (!blSaved)
                        File.Delete(strAp_Path);
                }
                if (blSaved)
                {
                    strStatus = "The Backup Plan \"" + m_SSafeNameIdentifier + "\" saved successfully.";
                    return true;
                }
            }
            // Failure status for a missing Data folder or a failed write or merge.
            strStatus = "The Backup Plan \"" + m_SSafeNameIdentifier + "\" failed to save.";
            return false;
        }

        /// <summary>
        /// To save Schedule information
        /// </summary>
        /// <returns></returns>
        private bool SaveSchedule(out string strStatus)
        {
            // Assigned up front because the out parameter must be set; later returns overwrite it.
            strStatus = string.Empty;

            // Picks one of four schedule files by ScheduleType, using the same numbering as
            // BackUp_Type in DeleteBackupPlan. There is no default case, so an unknown type reuses
            // the file name left by the previous call.
            switch (m_ScheduleType)
            {
                // Example: ScheduleType 0 gives Dir_Schedule.xml, which sits next to Directory.xml
                // in the Data folder.
                case 0:
                    m_strFileName = "\\Dir_Schedule.xml";
                    break;
                case 1:
                    m_strFileName = "\\File_Schedule.xml";
                    break;
                case 2:
                    m_strFileName = "\\Encry_Schedule.xml";
                    break;
                case 3:
                    m_strFileName = "\\SSafe_Schedule.xml";
                    break;
            }

            // Built the same way as the plan files' path; strRegPath below is copied from it.
            string strAp_Path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            //C : \Program Files\GARLATIX 3.0
            strAp_Path += "\\Data";


            // Copied before the file name is appended, so the registry's AppPath receives the Data
            // folder and not the schedule file.
            string strRegPath = strAp_Path;

            // Both copies are stripped the same way, so the XML path and the registry's AppPath
            // start from identical text.
            strAp_Path = strAp_Path.Replace("file:\\", "");
            strAp_Path = strAp_Path.Replace("File:\\", "");

            strRegPath = strRegPath.Replace("file:\\", "");
            strRegPath = strRegPath.Replace("File:\\", "");

            // A missing Data folder skips the XML write, the key check and the registry write
            // entirely.
            if (Util.DoesPathExist(0, strAp_Path, true))
            {
                // Now the full schedule file path, for example the Data folder plus
                // "\File_Schedule.xml" for type 1.
                strAp_Path += m_strFileName;
                bool blSaved = true;
                if (Util.DoesPathExist(1, strAp_Path, true))
                {
                    // An existing file gets the schedule appended, or has every field of the entry
                    // rewritten if one with this name is present.
                    blSaved = Append_Schedule_Data(strAp_Path);
                }
                else
                {
                    XmlTextWriter writer = null;
                    // Creates the schedule file with one entry; an exception inside the try
                    // deletes it again below.
                    writer = new XmlTextWriter(strAp_Path, null);
                    try
                    {
                        writer.Formatting = System.Xml.Formatting.Indented;
                        writer.Indentation = 6;
                        writer.Namespaces = false;

                        writer.WriteStartDocument();
                        writer.WriteComment("Created  @ " + DateTime.Now.ToString());

                        // All four schedule files use the root name Directory_Schedule, whatever
                        // the ScheduleType.
                        writer.WriteStartElement("Directory_Schedule");
                        writer.WriteStartElement("ScheduleName");
                        // The ID is the schedule name. DeleteBackupPlan removes the schedule by
                        // the plan's name, so the two must be equal for deletion to find it.
                        writer.WriteAttributeString("ID", m_ScheduleName);
                        // Occurrence, Date and Time are copied as text with no format check.
                        writer.WriteElementString("Occurrence", m_ScheduleOccurrence);
                        // Date appears only in the XML, not in the registry entry.
                        writer.WriteElementString("Date", m_ScheduleDate);
                        writer.WriteElementString("Time", m_ScheduleTime);
                        writer.WriteElementString("Monday", Convert.ToString(m_Monday));
                        writer.WriteElementString("Tuesday", Convert.ToString(m_Tuesday));
                        writer.WriteElementString("Wednesday", Convert.ToString(m_Wednesday));
                        writer.WriteElementString("Thursday", Convert.ToString(m_Thursday));
                        writer.WriteElementString("Friday", Convert.ToString(m_Friday));
                        writer.WriteElementString("Saturday", Convert.ToString(m_Saturday));
                        writer.WriteElementString("Sunday", Convert.ToString(m_Sunday));
                        // Enabled closes the entry; Append_Schedule_Data writes the same order.
                        writer.WriteElementString("Enabled", Convert.ToString(m_Enabled));
                        writer.WriteEndElement();
                        writer.WriteEndElement();

                        writer.Flush();
                    }
                    catch (Exception ex)
                    {
                        string strSts = string.Empty;
                        Util.WriteToFile(m_error_path, strErrorFile, ex.Message, out strSts);
                        blSaved = false;
                    }
                    finally
                    {
                        if (writer != null)
                            writer.Close();
                    }
                    // Removes a half-written schedule file so the next save starts a new one.
                    if (!blSaved)
                        File.Delete(strAp_Path);
                }

                // CheckForKey and CreateKey make sure HKCU\Software\GARLATIX exists before
                // Add_New_Schedule opens it level by level.
                if (!CheckForKey())
                {
                    // Creates the _path key under Software so that the level-by-level opens in
                    // Add_New_Schedule find it.
                    CreateKey();
                }

                // The registry is written after the XML, whether or not the XML write succeeded.
                Add_New_Schedule(strRegPath);
                // The return value of Add_New_Schedule is not consulted; success depends only on
                // the XML result.
                if (blSaved)
                {
                    strStatus = "Scheduling for the Backup Plan \"" + m_ScheduleName + "\" saved successfully.";
                    return true;
                }
            }
            // Reached when the Data folder is missing or the XML write or merge failed.
            strStatus = "Scheduling for the Backup Plan \"" + m_ScheduleName + "\" failed to save.";
            return false;
        }

        /// <summary>
        /// Merges a file list plan into an existing Files.xml. The caller's list object is
        /// changed in place: items already stored are removed from it, and after an update it is
        /// emptied.
        /// </summary>
        private bool Append_XML_Data(string fileName, string bkPlan_Name, List<string> fileDirList)
        {
            // Collects stored paths that are absent from the incoming list. The update pass
            // removes these, so the saved list ends up matching the incoming one.
            List<string> strList = new List<string>();

            // Becomes true once the first pass finds a BackupName whose ID equals bkPlan_Name,
            // which chooses the update branch over the insert branch.
            bool lResult = false;

            try
            {
                // First of two loads of the same file: this document is only read, and changes go
                // into xmlDoc2.
                XmlDocument xmlDoc = new XmlDocument();
                // A null resolver stops Load from fetching external DTDs or entities named in the
                // file.
                xmlDoc.XmlResolver = null;

                // Open the document.
                xmlDoc.Load(fileName);

                // The first pass only inspects the file and records whether the plan ID exists.
                // The edit is done on a fresh load further down.
                foreach (XmlNode node in xmlDoc.ChildNodes)
                {
                    // Document children include the declaration and comments; only the root
                    // element passes this test.
                    if (node.NodeType == XmlNodeType.Element)
                    {
                        // Walks the root's direct children, so entries nested deeper than one
                        // level are never found.
                        foreach (XmlNode compNode in node)
                        {
                            // Comment and text nodes have no attribute collection, and this check
                            // skips them.
                            if (compNode.Name == "BackupName" && compNode.Attributes != null)
                            {
                                foreach (XmlAttribute attrNode in compNode.Attributes)
                                {
                                    // Exact, case-sensitive match on the ID attribute.
                                    if (attrNode.Name == "ID" && attrNode.Value == bkPlan_Name)
                                    {
                                        // If several entries share the ID, each of them is scanned
                                        // and the incoming list is trimmed against all of them.
                                        lResult = true;
                                        foreach (XmlNode xNode in compNode)
                                        {
                                            // An unchanged Description or Destination is blanked
                                            // here. The update pass treats an empty value as
                                            // "leave as is", so an empty value from the caller
                                            // also keeps the stored text.
                                            if (xNode.Name == "Description" && m_FileDescrIdentifier == xNode.InnerText)
                                            { m_FileDescrIdentifier = ""; }
                                            if (xNode.Name == "Destination" && m_FileDestDirectory == xNode.InnerText)
                                            { m_FileDestDirectory = ""; }
                                            if (xNode.Name == "FileList")
                                            {
                                                // Worked example: stored ["a","b"] and incoming
                                                // ["b","c"] leave the incoming list as ["c"] and
                                                // strList as ["a"]. The update pass then appends "c"
                                                // and removes "a", so the file holds ["b","c"].
                                                foreach (XmlNode sourceNode in xNode)
                                                {
                                                    // Contains and IndexOf act on the first equal entry
                                                    // only. Example: incoming ["a","a"] against a stored
                                                    // "a" leaves ["a"], so one more "a" is appended.
                                                    if (fileDirList.Contains(sourceNode.InnerText))
                                                    {
                                                        fileDirList.RemoveAt(fileDirList.IndexOf(sourceNode.InnerText));
                                                    }
                                                    else
                                                    {
                                                        strList.Add(sourceNode.InnerText);
                                                    }

                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // A new ID is appended as another BackupName under the root, in the same child
                // order that SaveFile writes.
                if (!lResult)
                {
                    // Insert branch: a fresh load is changed and saved, while xmlDoc stays as it
                    // was read.
                    XmlDocument xmlDoc2 = new XmlDocument();
                    xmlDoc2.XmlResolver = null;

                    // Open the document.
                    xmlDoc2.Load(fileName);

                    // A "Modified" comment is inserted before the root on every save, so these
                    // comments pile up at the top of the file.
                    XmlComment cmt = xmlDoc2.CreateComment("Modified @ " + DateTime.Now.ToString());
                    // The comment goes before the root element at document level, not inside the
                    // root.
                    XmlElement root = xmlDoc2.DocumentElement;
                    xmlDoc2.InsertBefore(cmt, root);

                    // Built in the same child order as SaveFile: Description, FileList, OverWrite,
                    // Destination, Schedule, Last_Run.
                    XmlElement elementBackupName = xmlDoc2.CreateElement("BackupName");
                    // Append returns the attribute it added, so its text can be set directly.
                    XmlAttribute attribute = elementBackupName.Attributes.Append(xmlDoc2.CreateAttribute("ID"));
                    attribute.InnerText = bkPlan_Name;

                    XmlElement elementDescription = xmlDoc2.CreateElement("Description");
                    elementDescription.InnerText = m_FileDescrIdentifier;

                    // Left empty here and filled from fileDirList once it is attached.
                    XmlElement elementFileList = xmlDoc2.CreateElement("FileList");

                    XmlElement elementDestination = xmlDoc2.CreateElement("Destination");
                    elementDestination.InnerText = m_FileDestDirectory;

                    XmlElement elementOverWrite = xmlDoc2.CreateElement("OverWrite");
                    elementOverWrite.InnerText = Convert.ToString(m_FileOverwrite);

                    XmlElement elementSchedule = xmlDoc2.CreateElement("Schedule");
                    elementSchedule.InnerText = Convert.ToString(m_FileSchedule);

                    XmlElement elementLastRun = xmlDoc2.CreateElement("Last_Run");
                    elementLastRun.InnerText = m_FileLast_Run;

                    // The new entry goes after every existing child of the root, so plans stay in
                    // the order they were first saved.
                    xmlDoc2.DocumentElement.AppendChild(elementBackupName);
                    elementBackupName.AppendChild(elementDescription);
                    elementBackupName.AppendChild(elementFileList);
                    // Every incoming path is written, because for a new ID nothing was removed
                    // from the list in the first pass.
                    for (int i = 0; i < fileDirList.Count; i++)
                    {
                        // Each Source is attached before its text is set; the saved result is the
                        // same as setting the text first.
                        XmlElement elementSource = xmlDoc2.CreateElement("Source");
                        elementFileList.AppendChild(elementSource);
                        elementSource.InnerText = fileDirList[i].ToString();
                    }
                    // The order of these calls fixes the order of children in the saved file.
                    elementBackupName.AppendChild(elementOverWrite);
                    elementBackupName.AppendChild(elementDestination);
                    elementBackupName.AppendChild(elementSchedule);
                    elementBackupName.AppendChild(elementLastRun);

                    // Save rewrites the whole file from xmlDoc2, including the new comment.
                    xmlDoc2.Save(fileName);
                }
                else
                {
                    // Update branch: the fresh document is walked again to find the entry with the
                    // matching ID.
                    XmlDocument xmlDoc2 = new XmlDocument();
                    xmlDoc2.XmlResolver = null;

                    // Open the document.
                    xmlDoc2.Load(fileName);

                    // As in the insert branch, a Modified comment is placed before the root.
                    XmlElement root = xmlDoc2.DocumentElement;
                    XmlComment cmt = xmlDoc2.CreateComment("Modified @ " + DateTime.Now.ToString());
                    xmlDoc2.InsertBefore(cmt, root);

                    // Same walk as the first pass, but over xmlDoc2, whose nodes are the ones
                    // saved.
                    foreach (XmlNode node in xmlDoc2.ChildNodes)
                    {
                        if (node.NodeType == XmlNodeType.Element)
                        {
                            foreach (XmlNode compNode in node)
                            {
                                if (compNode.Name == "BackupName" && compNode.Attributes != null)
                                {
                                    foreach (XmlAttribute attrNode in compNode.Attributes)
                                    {
                                        if (attrNode.Name == "ID" && attrNode.Value == bkPlan_Name)
                                        {

                                            // Every child of the matched entry is checked against
                                            // each name below, so one pass handles the list and
                                            // all the single-value fields.
                                            foreach (XmlNode xNode in compNode)
                                            {
                                                // Only paths that were not already stored are left
                                                // in the list at this point, so only they are
                                                // appended.
                                                if (xNode.Name == "FileList" && fileDirList.Count > 0)
                                                {
                                                    // Appended Source elements go at the end of the
                                                    // existing FileList.
                                                    for (int i = 0; i < fileDirList.Count; i++)
                                                    {
                                                        XmlElement elementSource = xmlDoc2.CreateElement("Source");
                                                        xNode.AppendChild(elementSource);
                                                        elementSource.InnerText = fileDirList[i].ToString();
                                                    }
                                                    // Clearing the list makes the Count check false for
                                                    // any later FileList node, so the paths are appended
                                                    // only once.
                                                    fileDirList.Clear();
                                                }

                                                // Removes the stored paths that the caller no longer
                                                // lists, by matching their text against strList.
                                                if (xNode.Name == "FileList" && strList.Count > 0)
                                                {
                                                    // ToList takes a snapshot of the children, so
                                                    // removing a node inside the loop does not disturb
                                                    // the enumeration.
                                                    foreach (XmlNode sourceNode in xNode.Cast<XmlNode>().ToList())
                                                    {
                                                        // Compared with exact string equality, so a stored
                                                        // path that differs only in case from a listed one
                                                        // counts as a different path.
                                                        for (int j = 0; j < strList.Count; j++)
                                                        {
                                                            if (sourceNode.InnerText == strList[j].ToString())
                                                            {
                                                                xNode.RemoveChild(sourceNode);
                                                            }
                                                        }
                                                    }
                                                    // Cleared so that a second FileList in the same
                                                    // entry is not filtered again.
                                                    strList.Clear();
                                                }

                                                if (xNode.Name == "Description" && m_FileDescrIdentifier != "")
                                                { xNode.InnerText = m_FileDescrIdentifier; }
                                                if (xNode.Name == "Destination" && m_FileDestDirectory != "")
                                                { xNode.InnerText = m_FileDestDirectory; }
                                                // Flags and Last_Run are always overwritten. Only
                                                // Description and Destination keep the stored value
                                                // when the incoming one is empty.
                                                if (xNode.Name == "OverWrite")
                                                { xNode.InnerText = Convert.ToString(m_FileOverwrite); }
                                                if (xNode.Name == "Schedule")
                                                { xNode.InnerText = Convert.ToString(m_FileSchedule); }
                                                if (xNode.Name == "Last_Run")
                                                { xNode.InnerText = m_FileLast_Run; }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Saves once after all changes; any exception before this leaves the file as
                    // it was.
                    xmlDoc2.Save(fileName);
                }
            }
            catch (Exception ex)
            {
                // On failure the caller's list and any blanked fields keep whatever changes were
                // made before the exception.
                string strSts = string.Empty;
                Util.WriteToFile(m_error_path, strErrorFile, ex.Message, out strSts);
                return false;
            }
            // Reached after either branch saves without an exception.
            return true;
        }

        /// <summary>
        /// Merges a folder plan into an existing Directory.xml. source_Dir is not read; the
        /// Source value comes from the m_DirSourceDirectory field.
        /// </summary>
        private bool Append_XML_Data(string fileName, string bkPlan_Name, string source_Dir)
        {
            // Same two-load scheme as the list overload, without any list handling.
            bool lResult = false;

            try
            {
                // The first load is only read, to find the ID and blank unchanged fields.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;

                // Open the document.
                xmlDoc.Load(fileName);

                // Only direct children of the root element are looked at as entries.
                foreach (XmlNode node in xmlDoc.ChildNodes)
                {
                    if (node.NodeType == XmlNodeType.Element)
                    {
                        foreach (XmlNode compNode in node)
                        {
                            if (compNode.Name == "BackupName" && compNode.Attributes != null)
                            {
                                foreach (XmlAttribute attrNode in compNode.Attributes)
                                {
                                    if (attrNode.Name == "ID" && attrNode.Value == bkPlan_Name)
                                    {
                                        // A match means the update branch will run instead of the
                                        // insert.
                                        lResult = true;
                                        foreach (XmlNode xNode in compNode)
                                        {
                                            // An unchanged Description, Source or Destination is
                                            // blanked so the update pass skips it. An empty
                                            // incoming value is also kept as the stored one.
                                            if (xNode.Name == "Description" && m_DirDescrIdentifier == xNode.InnerText)
                                            { m_DirDescrIdentifier = ""; }
                                            if (xNode.Name == "Source" && m_DirSourceDirectory == xNode.InnerText)
                                            { m_DirSourceDirectory = ""; }
                                            if (xNode.Name == "Destination" && m_DirDestDirectory == xNode.InnerText)
                                            { m_DirDestDirectory = ""; }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // New ID: an entry built from the Dir fields is appended under the root.
                if (!lResult)
                {
                    XmlDocument xmlDoc2 = new XmlDocument();
                    xmlDoc2.XmlResolver = null;

                    // Open the document.
                    xmlDoc2.Load(fileName);

                    XmlComment cmt = xmlDoc2.CreateComment("Modified @ " + DateTime.Now.ToString());
                    XmlElement root = xmlDoc2.DocumentElement;
                    xmlDoc2.InsertBefore(cmt, root);

                    XmlElement elementBackupName = xmlDoc2.CreateElement("BackupName");
                    XmlAttribute attribute = elementBackupName.Attributes.Append(xmlDoc2.CreateAttribute("ID"));
                    attribute.InnerText = bkPlan_Name;

                    XmlElement elementDescription = xmlDoc2.CreateElement("Description");
                    elementDescription.InnerText = m_DirDescrIdentifier;

                    XmlElement elementSource = xmlDoc2.CreateElement("Source");
                    elementSource.InnerText = m_DirSourceDirectory;

                    XmlElement elementSubDir = xmlDoc2.CreateElement("SubDir");
                    elementSubDir.InnerText = Convert.ToString(m_DirSubDir);

                    XmlElement elementOverWrite = xmlDoc2.CreateElement("OverWrite");
                    elementOverWrite.InnerText = Convert.ToString(m_DirOverwrite);

                    XmlElement elementDestination = xmlDoc2.CreateElement("Destination");
                    elementDestination.InnerText = m_DirDestDirectory;

                    XmlElement elementSchedule = xmlDoc2.CreateElement("Schedule");
                    elementSchedule.InnerText = Convert.ToString(m_DirSchedule);

                    XmlElement elementLastRun = xmlDoc2.CreateElement("Last_Run");
                    elementLastRun.InnerText = m_DirLast_Run;

                    // The child order matches SaveDirectory: Description, Source, SubDir,
                    // OverWrite, Destination, Schedule, Last_Run.
                    xmlDoc2.DocumentElement.AppendChild(elementBackupName);
                    elementBackupName.AppendChild(elementDescription);
                    elementBackupName.AppendChild(elementSource);
                    elementBackupName.AppendChild(elementSubDir);
                    elementBackupName.AppendChild(elementOverWrite);
                    elementBackupName.AppendChild(elementDestination);
                    elementBackupName.AppendChild(elementSchedule);
                    elementBackupName.AppendChild(elementLastRun);

                    // Rewrites the file with the new entry and the Modified comment.
                    xmlDoc2.Save(fileName);
                }
                else
                {
                    // Update branch: only the matching entry's children are changed.
                    XmlDocument xmlDoc2 = new XmlDocument();
                    xmlDoc2.XmlResolver = null;

                    // Open the document.
                    xmlDoc2.Load(fileName);

                    XmlElement root = xmlDoc2.DocumentElement;
                    XmlComment cmt = xmlDoc2.CreateComment("Modified @ " + DateTime.Now.ToString());
                    xmlDoc2.InsertBefore(cmt, root);

                    foreach (XmlNode node in xmlDoc2.ChildNodes)
                    {
                        if (node.NodeType == XmlNodeType.Element)
                        {
                            foreach (XmlNode compNode in node)
                            {
                                if (compNode.Name == "BackupName" && compNode.Attributes != null)
                                {
                                    foreach (XmlAttribute attrNode in compNode.Attributes)
                                    {
                                        if (attrNode.Name == "ID" && attrNode.Value == bkPlan_Name)
                                        {
                                            // Each child is matched by element name; elements
                                            // missing from the stored entry are not created.
                                            foreach (XmlNode xNode in compNode)
                                            {
                                                if (xNode.Name == "Description" && m_DirDescrIdentifier != "")
                                                { xNode.InnerText = m_DirDescrIdentifier; }

                                                // Example: stored Source "x" and incoming "x" leave
                                                // the field empty after the first pass, so this line
                                                // keeps "x"; incoming "y" replaces it with "y".
                                                if (xNode.Name == "Source" && m_DirSourceDirectory != "")
                                                { xNode.InnerText = m_DirSourceDirectory; }
                                                // SubDir, OverWrite, Schedule and Last_Run are
                                                // always overwritten, even when they are unchanged.
                                                if (xNode.Name == "SubDir")
                                                { xNode.InnerText = Convert.ToString(m_DirSubDir); }
                                                if (xNode.Name == "OverWrite")
                                                { xNode.InnerText = Convert.ToString(m_DirOverwrite); }
                                                if (xNode.Name == "Destination" && m_DirDestDirectory != "")
                                                { xNode.InnerText = m_DirDestDirectory; }
                                                if (xNode.Name == "Schedule")
                                                { xNode.InnerText = Convert.ToString(m_DirSchedule); }
                                                if (xNode.Name == "Last_Run")
                                                { xNode.InnerText = m_DirLast_Run; }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // A single save after all edits of the matching entry.
                    xmlDoc2.Save(fileName);
                }
            }
            catch (Exception ex)
            {
                string strSts = string.Empty;
                Util.WriteToFile(m_error_path, strErrorFile, ex.Message, out strSts);
                // The logged message is the only record, and fields blanked in the first pass stay
                // blanked.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Merges an encryption plan into an existing Encrypt.xml. The list parameter is the
        /// caller's object, as in the file list overload, so it is trimmed and cleared in place.
        /// </summary>
        private bool Append_Encrypt_SSafe_Data(string fileName, string bkPlan_Name, List<string> fileEncryList)
        {
            // Stored paths that the incoming list no longer has, collected in the first pass and
            // removed in the update pass.
            List<string> strList = new List<string>();
            // True when the ID is found, which selects the update branch.
            bool lResult = false;

            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;

                // Open the document.
                xmlDoc.Load(fileName);

                foreach (XmlNode node in xmlDoc.ChildNodes)
                {
                    if (node.NodeType == XmlNodeType.Element)
                    {
                        foreach (XmlNode compNode in node)
                        {
                            if (compNode.Name == "BackupName" && compNode.Attributes != null)
                            {
                                foreach (XmlAttribute attrNode in compNode.Attributes)
                                {
                                    if (attrNode.Name == "ID" && attrNode.Value == bkPlan_Name)
                                    {
                                        lResult = true;
                                        // Each child of the matching entry is compared with the
                                        // incoming values.
                                        foreach (XmlNode xNode in compNode)
                                        {
                                            // Only Description is blanked when unchanged.
                                            // Destination is not compared, and the update pass
                                            // always writes it.
                                            if (xNode.Name == "Description" && m_EncryDescrIdentifier == xNode.InnerText)
                                            { m_EncryDescrIdentifier = ""; }
                                            // Same list reconciliation as the file list overload:
                                            // stored ["a","b"] with incoming ["b","c"] ends as
                                            // ["b","c"].
                                            if (xNode.Name == "FileList")
                                            {
                                                foreach (XmlNode sourceNode in xNode)
                                                {
                                                    // Entries already stored are removed from the
                                                    // incoming list, so only new paths are appended
                                                    // later. Stored entries absent from the incoming
                                                    // list go to strList for removal.
                                                    if (fileEncryList.Contains(sourceNode.InnerText))
                                                    {
                                                        fileEncryList.RemoveAt(fileEncryList.IndexOf(sourceNode.InnerText));
                                                    }
                                                    else
                                                    {
                                                        strList.Add(sourceNode.InnerText);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // New ID: a full entry is built from the encryption fields.
                if (!lResult)
                {
                    // Fresh load for the insert, separate from the document just scanned.
                    XmlDocument xmlDoc2 = new XmlDocument();
                    xmlDoc2.XmlResolver = null;

                    // Open the document.
                    xmlDoc2.Load(fileName);

                    XmlComment cmt = xmlDoc2.CreateComment("Modified @ " + DateTime.Now.ToString());
                    XmlElement root = xmlDoc2.DocumentElement;
                    xmlDoc2.InsertBefore(cmt, root);

                    XmlElement elementBackupName = xmlDoc2.CreateElement("BackupName");
                    XmlAttribute attribute = elementBackupName.Attributes.Append(xmlDoc2.CreateAttribute("ID"));
                    attribute.InnerText = bkPlan_Name;

                    XmlElement elementDescription = xmlDoc2.CreateElement("Description");
                    elementDescription.InnerText = m_EncryDescrIdentifier;

                    XmlElement elementFileList = xmlDoc2.CreateElement("FileList");

                    XmlElement elementDestination = xmlDoc2.CreateElement("Destination");
                    elementDestination.InnerText = m_EncryDestDirectory;

                    XmlElement elementProcessType = xmlDoc2.CreateElement("ProcessType");
                    elementProcessType.InnerText = Convert.ToString(m_EncryType);

                    XmlElement elementLastAction = xmlDoc2.CreateElement("LastAction");
                    elementLastAction.InnerText = Convert.ToString(m_EncryLastAction);

                    XmlElement elementMove = xmlDoc2.CreateElement("Move");
                    elementMove.InnerText = Convert.ToString(m_EncryMove);

                    XmlElement elementSchedule = xmlDoc2.CreateElement("Schedule");
                    elementSchedule.InnerText = Convert.ToString(m_EncrySchedule);

                    XmlElement elementLastRun = xmlDoc2.CreateElement("Last_Run");
                    elementLastRun.InnerText = m_EncryLast_Run;

                    // For a new ID the children are ordered Description, FileList, Destination,
                    // ProcessType, LastAction, Move, Schedule, Last_Run. That differs from the
                    // order SaveEncrypt writes, and updates match by name, so either order is
                    // accepted.
                    xmlDoc2.DocumentElement.AppendChild(elementBackupName);
                    elementBackupName.AppendChild(elementDescription);
                    elementBackupName.AppendChild(elementFileList);
                    // Every incoming path is written, since nothing was removed from the list for
                    // a new ID.
                    for (int i = 0; i < fileEncryList.Count; i++)
                    {
                        XmlElement elementSource = xmlDoc2.CreateElement("Source");
                        elementFileList.AppendChild(elementSource);
                        elementSource.InnerText = fileEncryList[i].ToString();
                    }
                    elementBackupName.AppendChild(elementDestination);
                    elementBackupName.AppendChild(elementProcessType);
                    elementBackupName.AppendChild(elementLastAction);
                    elementBackupName.AppendChild(elementMove);
                    elementBackupName.AppendChild(elementSchedule);
                    elementBackupName.AppendChild(elementLastRun);

                    // Saves the document with the new entry appended under the root.
                    xmlDoc2.Save(fileName);
                }
                else
                {
                    // Update branch on a fresh load of the file.
                    XmlDocument xmlDoc2 = new XmlDocument();
                    xmlDoc2.XmlResolver = null;

                    // Open the document.
                    xmlDoc2.Load(fileName);

                    XmlElement root = xmlDoc2.DocumentElement;
                    XmlComment cmt = xmlDoc2.CreateComment("Modified @ " + DateTime.Now.ToString());
                    xmlDoc2.InsertBefore(cmt, root);

                    foreach (XmlNode node in xmlDoc2.ChildNodes)
                    {
                        if (node.NodeType == XmlNodeType.Element)
                        {
                            foreach (XmlNode compNode in node)
                            {
                                if (compNode.Name == "BackupName" && compNode.Attributes != null)
                                {
                                    foreach (XmlAttribute attrNode in compNode.Attributes)
                                    {
                                        if (attrNode.Name == "ID" && attrNode.Value == bkPlan_Name)
                                        {
                                            // One pass over the entry's children handles the list
                                            // and each flag by name.
                                            foreach (XmlNode xNode in compNode)
                                            {
                                                // Appends only the paths not already stored, then
                                                // clears the list so this runs once.
                                                if (xNode.Name == "FileList" && fileEncryList.Count > 0)
                                                {
                                                    for (int i = 0; i < fileEncryList.Count; i++)
                                                    {
                                                        XmlElement elementSource = xmlDoc2.CreateElement("Source");
                                                        xNode.AppendChild(elementSource);
                                                        elementSource.InnerText = fileEncryList[i].ToString();
                                                    }
                                                    fileEncryList.Clear();
                                                }

                                                // Drops stored paths that the caller no longer
                                                // lists.
                                                if (xNode.Name == "FileList" && strList.Count > 0)
                                                {
                                                    // Snapshot of FileList's children so nodes can be
                                                    // removed while looping.
                                                    foreach (XmlNode sourceNode in xNode.Cast<XmlNode>().ToList())
                                                    {
                                                        for (int j = 0; j < strList.Count; j++)
                                                        {
                                                            if (sourceNode.InnerText == strList[j].ToString())
                                                            {
                                                                xNode.RemoveChild(sourceNode);
                                                            }
                                                        }
                                                    }
                                                    strList.Clear();
                                                }

                                                // Only this field keeps its stored text when empty;
                                                // every other field of an encryption entry is
                                                // overwritten below.
                                                if (xNode.Name == "Description" && m_EncryDescrIdentifier != "")
                                                { xNode.InnerText = m_EncryDescrIdentifier; }

                                                // Move, ProcessType and LastAction get "True" or
                                                // "False" from the current flags.
                                                if (xNode.Name == "Move")
                                                { xNode.InnerText = Convert.ToString(m_EncryMove); }
                                                if (xNode.Name == "ProcessType")
                                                { xNode.InnerText = Convert.ToString(m_EncryType); }
                                                if (xNode.Name == "LastAction")
                                                { xNode.InnerText = Convert.ToString(m_EncryLastAction); }
                                                // Destination is written even when empty, unlike
                                                // Description above.
                                                if (xNode.Name == "Destination")
                                                { xNode.InnerText = m_EncryDestDirectory; }
                                                if (xNode.Name == "Schedule")
                                                { xNode.InnerText = Convert.ToString(m_EncrySchedule); }
                                                if (xNode.Name == "Last_Run")
                                                { xNode.InnerText = m_EncryLast_Run; }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Saves all changes at once.
                    xmlDoc2.Save(fileName);
                }
            }
            catch (Exception ex)
            {
                string strSts = string.Empty;
                Util.WriteToFile(m_error_path, strErrorFile, ex.Message, out strSts);
                // The incoming list may already have been trimmed when the exception occurred.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Merges a source control plan into an existing SSafe.xml. source_Dir is not read; the
        /// fields supply all values.
        /// </summary>
        private bool Append_Encrypt_SSafe_Data(string fileName, string bkPlan_Name, string source_Dir)
        {
            // Found flag for the SSafe entry; this overload has no list to reconcile.
            bool lResult = false;

            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;

                // Open the document.
                xmlDoc.Load(fileName);

                foreach (XmlNode node in xmlDoc.ChildNodes)
                {
                    if (node.NodeType == XmlNodeType.Element)
                    {
                        foreach (XmlNode compNode in node)
                        {
                            if (compNode.Name == "BackupName" && compNode.Attributes != null)
                            {
                                foreach (XmlAttribute attrNode in compNode.Attributes)
                                {
                                    if (attrNode.Name == "ID" && attrNode.Value == bkPlan_Name)
                                    {
                                        lResult = true;
                                        // Compares four text fields with the stored ones; the
                                        // flags and credentials are not compared.
                                        foreach (XmlNode xNode in compNode)
                                        {
                                            // Unchanged Description, InstallDrv, Source and
                                            // Destination are blanked so the update pass keeps the
                                            // stored text. An empty incoming value has the same
                                            // effect.
                                            if (xNode.Name == "Description" && m_SSafeDescrIdentifier == xNode.InnerText)
                                            { m_SSafeDescrIdentifier = ""; }
                                            if (xNode.Name == "InstallDrv" && m_SSafeInstallDrive == xNode.InnerText)
                                            { m_SSafeInstallDrive = ""; }
                                            if (xNode.Name == "Source" && m_SSafeSourceDirectory == xNode.InnerText)
                                            { m_SSafeSourceDirectory = ""; }
                                            if (xNode.Name == "Destination" && m_SSafeDestDirectory == xNode.InnerText)
                                            { m_SSafeDestDirectory = ""; }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // New ID: an entry is built from the SSafe fields and appended under the root.
                if (!lResult)
                {
                    XmlDocument xmlDoc2 = new XmlDocument();
                    xmlDoc2.XmlResolver = null;

                    // Open the document.
                    xmlDoc2.Load(fileName);

                    XmlComment cmt = xmlDoc2.CreateComment("Modified @ " + DateTime.Now.ToString());
                    XmlElement root = xmlDoc2.DocumentElement;
                    xmlDoc2.InsertBefore(cmt, root);

                    XmlElement elementBackupName = xmlDoc2.CreateElement("BackupName");
                    XmlAttribute attribute = elementBackupName.Attributes.Append(xmlDoc2.CreateAttribute("ID"));
                    attribute.InnerText = bkPlan_Name;

                    XmlElement elementDescription = xmlDoc2.CreateElement("Description");
                    elementDescription.InnerText = m_SSafeDescrIdentifier;

                    // On this path no entry matched, so the first pass blanked nothing and the
                    // field still holds the caller's source.
                    XmlElement elementSource = xmlDoc2.CreateElement("Source");
                    elementSource.InnerText = m_SSafeSourceDirectory;

                    XmlElement elementInstallDrv = xmlDoc2.CreateElement("InstallDrv");
                    elementInstallDrv.InnerText = m_SSafeInstallDrive;

                    XmlElement elementOverWrite = xmlDoc2.CreateElement("OverWrite");
                    elementOverWrite.InnerText = Convert.ToString(m_SSafeOverwrite);

                    XmlElement elementDestination = xmlDoc2.CreateElement("Destination");
                    elementDestination.InnerText = m_SSafeDestDirectory;

                    XmlElement elementSSPassword = xmlDoc2.CreateElement("SSPassword");
                    elementSSPassword.InnerText = m_SSafePassword;
                    XmlElement elementUserLogon = xmlDoc2.CreateElement("UserLogon");
                    elementUserLogon.InnerText = m_SSafeUser;
                    XmlElement elementUserPassword = xmlDoc2.CreateElement("UserPassword");
                    elementUserPassword.InnerText = m_SSafeUserPassword;

                    XmlElement elementSchedule = xmlDoc2.CreateElement("Schedule");
                    elementSchedule.InnerText = Convert.ToString(m_SSafeSchedule);

                    XmlElement elementLastRun = xmlDoc2.CreateElement("Last_Run");
                    elementLastRun.InnerText = m_SSafeLast_Run;

                    // The child order matches SaveSSafe, with InstallDrv after Source.
                    xmlDoc2.DocumentElement.AppendChild(elementBackupName);
                    elementBackupName.AppendChild(elementDescription);
                    elementBackupName.AppendChild(elementSource);
                    elementBackupName.AppendChild(elementInstallDrv);
                    elementBackupName.AppendChild(elementOverWrite);
                    elementBackupName.AppendChild(elementDestination);
                    elementBackupName.AppendChild(elementSSPassword);
                    elementBackupName.AppendChild(elementUserLogon);
                    elementBackupName.AppendChild(elementUserPassword);
                    elementBackupName.AppendChild(elementSchedule);
                    elementBackupName.AppendChild(elementLastRun);

                    // Rewrites SSafe.xml with the new entry.
                    xmlDoc2.Save(fileName);
                }
                else
                {
                    // Update branch on a fresh load of the file.
                    XmlDocument xmlDoc2 = new XmlDocument();
                    xmlDoc2.XmlResolver = null;

                    // Open the document.
                    xmlDoc2.Load(fileName);

                    XmlElement root = xmlDoc2.DocumentElement;
                    XmlComment cmt = xmlDoc2.CreateComment("Modified @ " + DateTime.Now.ToString());
                    xmlDoc2.InsertBefore(cmt, root);

                    foreach (XmlNode node in xmlDoc2.ChildNodes)
                    {
                        if (node.NodeType == XmlNodeType.Element)
                        {
                            foreach (XmlNode compNode in node)
                            {
                                if (compNode.Name == "BackupName" && compNode.Attributes != null)
                                {
                                    foreach (XmlAttribute attrNode in compNode.Attributes)
                                    {
                                        if (attrNode.Name == "ID" && attrNode.Value == bkPlan_Name)
                                        {
                                            // Each stored child is matched by element name; absent
                                            // elements are not added, and text fields are written
                                            // only when non-empty.
                                            foreach (XmlNode xNode in compNode)
                                            {
                                                if (xNode.Name == "Description" && m_SSafeDescrIdentifier != "")
                                                { xNode.InnerText = m_SSafeDescrIdentifier; }
                                                if (xNode.Name == "Source" && m_SSafeSourceDirectory != "")
                                                { xNode.InnerText = m_SSafeSourceDirectory; }
                                                if (xNode.Name == "InstallDrv" && m_SSafeInstallDrive != "")
                                                { xNode.InnerText = m_SSafeInstallDrive; }
                                                if (xNode.Name == "OverWrite")
                                                { xNode.InnerText = Convert.ToString(m_SSafeOverwrite); }
                                                if (xNode.Name == "Destination" && m_SSafeDestDirectory != "")
                                                { xNode.InnerText = m_SSafeDestDirectory; }
                                                // The two passwords and the logon are always
                                                // overwritten, so an empty value clears them.
                                                if (xNode.Name == "SSPassword")
                                                { xNode.InnerText = m_SSafePassword; }
                                                if (xNode.Name == "UserLogon")
                                                { xNode.InnerText = m_SSafeUser; }
                                                if (xNode.Name == "UserPassword")
                                                { xNode.InnerText = m_SSafeUserPassword; }
                                                if (xNode.Name == "Schedule")
                                                { xNode.InnerText = Convert.ToString(m_SSafeSchedule); }
                                                if (xNode.Name == "Last_Run")
                                                { xNode.InnerText = m_SSafeLast_Run; }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Saves once after the matched entry is updated.
                    xmlDoc2.Save(fileName);
                }
            }
            catch (Exception ex)
            {
                string strSts = string.Empty;
                Util.WriteToFile(m_error_path, strErrorFile, ex.Message, out strSts);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds the schedule named m_ScheduleName to an existing schedule file, or overwrites every
        /// field of that entry when it is already present.
        /// </summary>
        private bool Append_Schedule_Data(string fileName)
        {
            // Set when an entry's ID equals m_ScheduleName.
            bool lResult = false;

            try
            {
                // The first load is used only to look for the ID.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;

                // Open the document.
                xmlDoc.Load(fileName);

                // Walks the root's direct children, where SaveSchedule places every ScheduleName
                // entry.
                foreach (XmlNode node in xmlDoc.ChildNodes)
                {
                    if (node.NodeType == XmlNodeType.Element)
                    {
                        foreach (XmlNode compNode in node)
                        {
                            // Entries here are ScheduleName elements, not BackupName.
                            if (compNode.Name == "ScheduleName" && compNode.Attributes != null)
                            {
                                foreach (XmlAttribute attrNode in compNode.Attributes)
                                {
                                    // Only the ID is checked. There is no field comparison,
                                    // because an existing entry is rewritten in full below.
                                    if (attrNode.Name == "ID" && attrNode.Value == m_ScheduleName)
                                    {
                                        lResult = true;
                                    }
                                }
                            }
                        }
                    }
                }

                // New schedule name: an entry is appended under the existing root, whatever that
                // root is called.
                if (!lResult)
                {
                    XmlDocument xmlDoc2 = new XmlDocument();
                    xmlDoc2.XmlResolver = null;

                    // Open the document.
                    xmlDoc2.Load(fileName);

                    XmlComment cmt = xmlDoc2.CreateComment("Modified @ " + DateTime.Now.ToString());
                    XmlElement root = xmlDoc2.DocumentElement;
                    xmlDoc2.InsertBefore(cmt, root);

                    // The ID attribute holds the schedule name, as in the new-file path of
                    // SaveSchedule.
                    XmlElement elementScheduleName = xmlDoc2.CreateElement("ScheduleName");
                    XmlAttribute attribute = elementScheduleName.Attributes.Append(xmlDoc2.CreateAttribute("ID"));
                    attribute.InnerText = m_ScheduleName;

                    XmlElement elementOccurrence = xmlDoc2.CreateElement("Occurrence");
                    elementOccurrence.InnerText = m_ScheduleOccurrence;

                    XmlElement elementDate = xmlDoc2.CreateElement("Date");
                    elementDate.InnerText = m_ScheduleDate;

                    XmlElement elementTime = xmlDoc2.CreateElement("Time");
                    elementTime.InnerText = m_ScheduleTime;

                    XmlElement elementMonday = xmlDoc2.CreateElement("Monday");
                    elementMonday.InnerText = Convert.ToString(m_Monday);

                    XmlElement elementTuesday = xmlDoc2.CreateElement("Tuesday");
                    elementTuesday.InnerText = Convert.ToString(m_Tuesday);
                    XmlElement elementWednesday = xmlDoc2.CreateElement("Wednesday");
                    elementWednesday.InnerText = Convert.ToString(m_Wednesday);
                    XmlElement elementThursday = xmlDoc2.CreateElement("Thursday");
                    elementThursday.InnerText = Convert.ToString(m_Thursday);
                    XmlElement elementFriday = xmlDoc2.CreateElement("Friday");
                    elementFriday.InnerText = Convert.ToString(m_Friday);
                    XmlElement elementSaturday = xmlDoc2.CreateElement("Saturday");
                    elementSaturday.InnerText = Convert.ToString(m_Saturday);
                    XmlElement elementSunday = xmlDoc2.CreateElement("Sunday");
                    elementSunday.InnerText = Convert.ToString(m_Sunday);
                    XmlElement elementEnabled = xmlDoc2.CreateElement("Enabled");
                    elementEnabled.InnerText = Convert.ToString(m_Enabled);

                    // The child order matches SaveSchedule: Occurrence, Date, Time, the seven
                    // days, then Enabled.
                    xmlDoc2.DocumentElement.AppendChild(elementScheduleName);
                    elementScheduleName.AppendChild(elementOccurrence);
                    elementScheduleName.AppendChild(elementDate);
                    elementScheduleName.AppendChild(elementTime);
                    elementScheduleName.AppendChild(elementMonday);
                    elementScheduleName.AppendChild(elementTuesday);
                    elementScheduleName.AppendChild(elementWednesday);
                    elementScheduleName.AppendChild(elementThursday);
                    elementScheduleName.AppendChild(elementFriday);
                    elementScheduleName.AppendChild(elementSaturday);
                    elementScheduleName.AppendChild(elementSunday);
                    elementScheduleName.AppendChild(elementEnabled);

                    // Saves the file with the appended entry.
                    xmlDoc2.Save(fileName);
                }
                else
                {
                    // Update branch: a fresh load whose matching entry is rewritten.
                    XmlDocument xmlDoc2 = new XmlDocument();
                    xmlDoc2.XmlResolver = null;

                    // Open the document.
                    xmlDoc2.Load(fileName);

                    XmlElement root = xmlDoc2.DocumentElement;
                    XmlComment cmt = xmlDoc2.CreateComment("Modified @ " + DateTime.Now.ToString());
                    xmlDoc2.InsertBefore(cmt, root);

                    foreach (XmlNode node in xmlDoc2.ChildNodes)
                    {
                        if (node.NodeType == XmlNodeType.Element)
                        {
                            foreach (XmlNode compNode in node)
                            {
                                if (compNode.Name == "ScheduleName" && compNode.Attributes != null)
                                {
                                    foreach (XmlAttribute attrNode in compNode.Attributes)
                                    {
                                        if (attrNode.Name == "ID" && attrNode.Value == m_ScheduleName)
                                        {
                                            // Every known child is overwritten from the fields,
                                            // even when unchanged; other children are kept as they
                                            // are.
                                            foreach (XmlNode xNode in compNode)
                                            {
                                                if (xNode.Name == "Occurrence")
                                                { xNode.InnerText = m_ScheduleOccurrence; }
                                                if (xNode.Name == "Date")
                                                { xNode.InnerText = m_ScheduleDate; }
                                                if (xNode.Name == "Time")
                                                { xNode.InnerText = m_ScheduleTime; }
                                                if (xNode.Name == "Monday")
                                                { xNode.InnerText = Convert.ToString(m_Monday); }
                                                if (xNode.Name == "Tuesday")
                                                { xNode.InnerText = Convert.ToString(m_Tuesday); }
                                                if (xNode.Name == "Wednesday")
                                                { xNode.InnerText = Convert.ToString(m_Wednesday); }
                                                if (xNode.Name == "Thursday")
                                                { xNode.InnerText = Convert.ToString(m_Thursday); }
                                                if (xNode.Name == "Friday")
                                                { xNode.InnerText = Convert.ToString(m_Friday); }
                                                if (xNode.Name == "Saturday")
                                                { xNode.InnerText = Convert.ToString(m_Saturday); }
                                                if (xNode.Name == "Sunday")
                                                { xNode.InnerText = Convert.ToString(m_Sunday); }
                                                if (xNode.Name == "Enabled")
                                                { xNode.InnerText = Convert.ToString(m_Enabled); }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Saves once after the rewrite.
                    xmlDoc2.Save(fileName);
                }
            }
            catch (Exception ex)
            {
                string strSts = string.Empty;
                Util.WriteToFile(m_error_path, strErrorFile, ex.Message, out strSts);
                // Returns false after logging, which makes SaveSchedule report that scheduling
                // failed to save.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reports whether HKCU\Software\GARLATIX exists. Both keys are opened read-only, checked
        /// and closed.
        /// </summary>
        public bool CheckForKey()
        {
            //HKEY_CURRENT_USER\Software\GARLATIX
            RegistryKey software = Registry.CurrentUser.OpenSubKey(_base, false);
            // The subkey is opened before its parent is closed; the two are separate handles.
            RegistryKey reg = software.OpenSubKey(_path, false);
            // software is closed on both outcomes, before reg is checked.
            software.Close();

            // reg is null when Software exists but GARLATIX does not. If Software itself were
            // missing, the call above would throw instead.
            if (reg == null)
            {
                // False tells SaveSchedule to create the key with CreateKey.
                return false;
            }

            // The key is only tested for presence, so it is closed right away.
            reg.Close();
            return true;
        }

        /// <summary>
        /// CreateSubKey opens the key if it already exists, so calling this twice is harmless. The
        /// key is stored in the field and closed.
        /// </summary>
        public void CreateKey()
        {
            // CreateSubKey builds any missing levels of the path and opens the key for writing.
            key = Registry.CurrentUser.CreateSubKey(@"Software\GARLATIX");
            // Closed immediately, so the field only keeps a closed handle.
            key.Close();
        }

        /// <summary>
        /// To register the run schedule of a backup plan in the registry
        /// </summary>
        /// <returns></returns>
        private bool Add_New_Schedule(string strPath)
        {
            // The whole registry update sits in one try, so any failure, including a missing
            // Software or _path key that makes the open chain call through null, ends in the catch
            // and is logged.
            try
            {

                //HKEY_CURRENT_USER\Software\GARLATIX\BackupType\ScheduleName
                RegistryKey reg = Registry.CurrentUser.OpenSubKey(_base, true).OpenSubKey(_path, true).OpenSubKey(Convert.ToString(m_ScheduleType), true);

                // If the type key is missing, OpenSubKey returns null and CreateSubKey builds it
                // from the full path, for example "Software\GARLATIX\2", and closes it at once,
                // because it is reopened next.
                if (reg == null)
                {
                    //      Software\GARLATIX\BackupType
                    Registry.CurrentUser.CreateSubKey(_base_path + Convert.ToString(m_ScheduleType)).Close();
                }
                else { reg.Close(); }

                // The key is reopened from the root with write access. If the type key is still
                // missing, this chain throws and the catch block logs it.
                reg = Registry.CurrentUser.OpenSubKey(_base, true).OpenSubKey(_path, true).OpenSubKey(Convert.ToString(m_ScheduleType), true).OpenSubKey(m_ScheduleName, true);
                //If we don't find it, we insert it
                if (reg == null)
                {
                    // A backslash in ScheduleName makes CreateSubKey build nested keys, so the
                    // reopen on the next line, which uses a single name, would return null.
                    Registry.CurrentUser.CreateSubKey(_base_path + Convert.ToString(m_ScheduleType) + "\\" + m_ScheduleName).Close();
                    // Reopened with write access after creation, so SetValue below can write to
                    // it.
                    reg = Registry.CurrentUser.OpenSubKey(_base, true).OpenSubKey(_path, true).OpenSubKey(Convert.ToString(m_ScheduleType), true).OpenSubKey(m_ScheduleName, true);
                }

                // TimeToRun and Occurrence carry the raw schedule strings. The seven days and
                // Enabled are stored as "True" or "False".
                reg.SetValue("TimeToRun", m_ScheduleTime);
                // Each SetValue replaces a value of the same name, so saving a schedule again
                // overwrites its previous settings.
                reg.SetValue("Occurrence", m_ScheduleOccurrence);
                reg.SetValue("Monday", Convert.ToString(m_Monday));
                reg.SetValue("Tuesday", Convert.ToString(m_Tuesday));
                reg.SetValue("Wednesday", Convert.ToString(m_Wednesday));
                reg.SetValue("Thursday", Convert.ToString(m_Thursday));
                reg.SetValue("Friday", Convert.ToString(m_Friday));
                reg.SetValue("Saturday", Convert.ToString(m_Saturday));
                reg.SetValue("Sunday", Convert.ToString(m_Sunday));
                reg.SetValue("Enabled", Convert.ToString(m_Enabled));
                // LastRunTime is reset to empty on every save, so editing a schedule clears its
                // recorded last run.
                reg.SetValue("LastRunTime", "");
                // AppPath is the Data folder, with the "file:\" prefix stripped in SaveSchedule.
                reg.SetValue("AppPath", strPath);
                // Closing the leaf key ends the write.
                reg.Close();
            }
            catch (Exception ex)
            {
                string strSts = string.Empty;
                // Registry errors are only logged; the caller gets no sign of them.
                Util.WriteToFile(m_error_path, strErrorFile, ex.Message, out strSts);
            }
            // Returns true on every path, including after a logged exception.
            return true;
        }

        /// <summary>
        /// Removes the first BackupName whose ID matches and saves the file. Returns false when
        /// there is no match or an error occurs.
        /// </summary>
        private bool RemovePlan(string fileName, string bkPlan_Name)
        {
            

            // Set as soon as the matching entry is detached, just before the save.
            bool lResult = false;

            // Signals the outer loops to stop after the removal.
            bool blDone = false;

            try
            {
                // A single load suffices here because the change is a removal.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;

                // Open the document.
                xmlDoc.Load(fileName);

                // Only the root element's direct children are examined.
                foreach (XmlNode node in xmlDoc.ChildNodes)
                {
                    if (node.NodeType == XmlNodeType.Element)
                    {
                        foreach (XmlNode compNode in node)
                        {
                            // Matches BackupName entries, so this method serves every plan type's
                            // file.
                            if (compNode.Name == "BackupName" && compNode.Attributes != null)
                            {
                                foreach (XmlAttribute attrNode in compNode.Attributes)
                                {
                                    if (attrNode.Name == "ID" && attrNode.Value == bkPlan_Name)
                                    {
                                        // Removing from node, the root, detaches the entry that
                                        // the middle loop is currently on.
                                        node.RemoveChild(compNode);
                                        lResult = true;
                                        // Save happens inside the loop right after the removal, so
                                        // a later entry with the same ID is never reached.
                                        xmlDoc.Save(fileName);
                                        blDone = true;
                                        // Save has already run, and the flags stop all three loops
                                        // so the changed node list is not walked further.
                                        break;
                                    }
                                }
                            }
                            // Stops the walk over the root's children, whose list has just
                            // changed.
                            if (blDone) { break; }
                        }
                        // Stops the walk over the document's children.
                        if (blDone) { break; }
                    }
                }
            }
            catch (Exception ex)
            {
                string strSts = string.Empty;
                // An error is only logged; the result reflects whether the entry was detached
                // before it.
                Util.WriteToFile(m_error_path, strErrorFile, ex.Message, out strSts);
            }
            // False when the ID was not found, the file could not be loaded, or an error came
            // before the entry was detached.
            return lResult;
        }

        /// <summary>
        /// Same procedure as RemovePlan, applied to a ScheduleName entry. A missing schedule file
        /// makes Load throw, which is logged, and the method returns false.
        /// </summary>
        private bool RemoveSchedule(string fileName, string bkPlan_Name)
        {
            

            // Set once the matching ScheduleName entry is detached.
            bool lResult = false;

            // Same early-exit flag as in RemovePlan.
            bool blDone = false;

            try
            {
                // A single load of the schedule file.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;

                // Open the document.
                xmlDoc.Load(fileName);

                foreach (XmlNode node in xmlDoc.ChildNodes)
                {
                    if (node.NodeType == XmlNodeType.Element)
                    {
                        foreach (XmlNode compNode in node)
                        {
                            // Looks for ScheduleName entries rather than BackupName.
                            if (compNode.Name == "ScheduleName" && compNode.Attributes != null)
                            {
                                foreach (XmlAttribute attrNode in compNode.Attributes)
                                {
                                    if (attrNode.Name == "ID" && attrNode.Value == bkPlan_Name)
                                    {
                                        // Detaches the first matching schedule entry from the
                                        // root.
                                        node.RemoveChild(compNode);
                                        lResult = true;
                                        // Saved immediately, then the flags end all loops.
                                        xmlDoc.Save(fileName);
                                        blDone = true;
                                        break;
                                    }
                                }
                            }
                            if (blDone) { break; }
                        }
                        if (blDone) { break; }
                    }
                }
            }
            catch (Exception ex)
            {
                string strSts = string.Empty;
                Util.WriteToFile(m_error_path, strErrorFile, ex.Message, out strSts);
            }
            // DeleteBackupPlan ignores this value.
            return lResult;
        }
        #endregion
    }
}
