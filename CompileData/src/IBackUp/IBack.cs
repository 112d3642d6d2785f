/*
 * Declares the contract for one backup plan object: four groups of plan settings, prefixed Dir,
 * File, Encry and SSafe, plus one group of schedule settings. Callers fill the properties and then
 * call one of the Save methods or DeleteBackupPlan. Each method returns a bool and reports through
 * its out string, which the language requires to be set before any normal return.
 */
using System.Collections.Generic;

namespace IBackUp
{
    /// <summary>
    /// A backup plan and its schedule, as Compile saves and deletes them
    /// </summary>
    public interface IBack
    {
        /// <summary>
        /// An int with no enum, so its allowed values are set by implementing code, not here.
        /// </summary>
        int BackUp_Type { get; set; }
        string DirNameIdentifier { get; set; }
        string DirDescrIdentifier { get; set; }
        string DirSourceDirectory { get; set; }
        bool DirSubDir { get; set; }
        bool DirOverwrite { get; set; }
        string DirDestDirectory { get; set; }
        bool DirSchedule { get; set; }
        /// <summary>
        /// Last-run times are strings here and in the other groups, so their format is whatever the
        /// implementer writes.
        /// </summary>
        string DirLast_Run { get; set; }
        bool DirRemoveFlag { get; set; }
        string FileNameIdentifier { get; set; }
        string FileDescrIdentifier { get; set; }
        /// <summary>
        /// Lower-case, unlike its siblings; renaming it changes the interface and breaks every
        /// implementer.
        /// </summary>
        List<string> fileDirList { get; set; }
        bool FileOverwrite { get; set; }
        string FileDestDirectory { get; set; }
        bool FileSchedule { get; set; }
        string FileLast_Run { get; set; }
        bool FileRemoveFlag { get; set; }
        string EncryNameIdentifier { get; set; }
        string EncryDescrIdentifier { get; set; }
        List<string> EncryList { get; set; }
        bool EncryMove { get; set; }
        bool EncryType { get; set; }
        bool EncryLastAction { get; set; }
        string EncryDestDirectory { get; set; }
        bool EncrySchedule { get; set; }
        string EncryLast_Run { get; set; }
        bool EncryRemoveFlag { get; set; }
        string SSafeNameIdentifier { get; set; }
        string SSafeDescrIdentifier { get; set; }
        string SSafeInstallDrive { get; set; }
        string SSafeSourceDirectory { get; set; }
        bool SSafeOverwrite { get; set; }
        string SSafeDestDirectory { get; set; }
        bool SSafeSchedule { get; set; }
        bool SSafeRemoveFlag { get; set; }
        string SSafePassword { get; set; }
        string SSafeLast_Run { get; set; }
        string SSafeUser { get; set; }
        string SSafeUserPassword { get; set; }
        /// <summary>
        /// Like BackUp_Type, a plain int; the occurrence, date and time below are strings, not
        /// DateTime values.
        /// </summary>
        int ScheduleType { get; set; }
        string ScheduleName { get; set; }
        string ScheduleOccurrence { get; set; }
        string ScheduleDate { get; set; }
        string ScheduleTime { get; set; }
        /// <summary>
        /// One flag per weekday; nothing in the interface ties them to ScheduleOccurrence.
        /// </summary>
        bool Monday { get; set; }
        bool Tuesday { get; set; }
        bool Wednesday { get; set; }
        bool Thursday { get; set; }
        bool Friday { get; set; }
        bool Saturday { get; set; }
        bool Sunday { get; set; }
        bool Enabled { get; set; }
        string GenericNameIdentifier { get; set; }

        bool SaveDirectory(out string strStatus);
        bool SaveFile(out string strStatus);
        bool SaveEncrypt(out string strStatus);
        bool SaveSSafe(out string strStatus);
        bool SaveSchedule(out string strStatus);
        bool DeleteBackupPlan(out string strStatus);
    }
}
