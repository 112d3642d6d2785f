/*
 * Runs one named backup plan from an XML plan file. OpenFile picks a handler by plan type. Each
 * Open_*_Type handler loads the XML at its appPath argument, reads the settings of every
 * BackupName element whose ID matches bkName and stamps its Last_Run node. It then hands those
 * values to a worker, which copies the folders along a path, copies a whole tree, copies listed
 * files, encrypts or decrypts listed files, or writes and launches a SourceSafe archive batch
 * file. Workers report "YES" or "NO", and the handler turns that into a user message and saves the
 * XML only on "YES". Most workers log errors through Util.WriteToFile into the folder of the
 * static appPath under the static fileName, so both properties must be set before a plan runs.
 */
using System;
using System.Xml;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using System.Text;
using Encryption;
using Utilities;

namespace RALVEROService.App_Code
{
    /// <summary>
    /// Only OpenFile and the Open_*_Type handlers are instance members; the state the workers share
    /// lives in the static fields below, so every instance uses the same log location and the same
    /// pass_catcher.
    /// </summary>
    class ProcessPlan
    {
        #region Constant/Declarations

        /// <summary>
        /// Full path of a file whose folder holds the error log and, for SourceSafe plans,
        /// Backup.bat; the text after its last backslash is dropped, so C:\Svc\plans.xml gives the
        /// folder C:\Svc. The handlers and ProcessEncryption take a parameter of the same name that
        /// hides this property inside them.
        /// </summary>
        public static string appPath { get; set; }
        /// <summary>
        /// Log file name handed to the Util.WriteToFile calls in this class, together with a folder
        /// cut from a path.
        /// </summary>
        public static string fileName { get; set; }
        
        /// <summary>
        /// Must be 0 when ProcessDirectory is entered so that its increment yields 1, the value the
        /// path walk checks; being static, it is shared by every ProcessPlan instance.
        /// </summary>
        private static int pass_catcher = 0;
        /// <summary>
        /// Name of the text file searched for a "Password:" line; ReadFromFile opens it in the
        /// folder of the path it is given, not at that path itself.
        /// </summary>
        private static string strFile = "Encrypt_log.txt";

        #endregion

        #region Process Directory
        /// <summary>
        /// Allows you to copy an entire directory to another one.
        /// Subdirectories are also copied.
        /// </summary>
        /// <param name="Src">
        /// Full path of the directory you want to copy.
        /// </param>
        /// <param name="Dst">
        /// Target directory where you want to copy the folder.
        /// </param>
        /// <param name="overwrite">
        /// Flag , if false dont overwite.
        /// </param>
        /// <returns>Process Directory.</returns>
        
        // ############# Process Directory Type ###################

        private static string ProcessDirectory(string Src, string Dst, bool overwrite)
        {
            // processDir stays empty while copying and ends as "YES" or "NO"; a per-file failure
            // writes "NO" early so the final check cannot turn it into "YES".
            string processDir = string.Empty;
            string target_Dir = string.Empty;
            string out_Src = string.Empty;
            string err_message = "";
            int ToRemove = 0;

            // pass_catcher is static and counts calls. The path-walk below treats the first call
            // (value 1) differently, and it is reset to 0 when the walk ends, failed or not.
            pass_catcher++;
            // making sure Src and Dst are valid Strings
            // i.e for this content '"D:\Music\Eminem"' returns 'D:\Music\Eminem'

            Src = Util.un_format_Invalid_String(Src);

            // Both paths are normalized before any index arithmetic, because the offsets below
            // assume the source starts with a drive such as D:\.
            Dst = Util.un_format_Invalid_String(Dst);

            string[] files;
            // FilesOnly keeps the whole normalized source; Src is cut down as the walk descends,
            // and each next folder name is read from FilesOnly at offset ToRemove.
            string FilesOnly = Src;
            string out_Dst = Dst; // target
            // The backup mirrors the source path without its drive: with Dst E:\Backup and Src
            // D:\Music\Eminem this becomes E:\Backup\Music\Eminem, while out_Dst keeps E:\Backup
            // for building target_Dir.
            Dst = Dst + @"\" + Src.Substring(Src.IndexOf(":\\") + 2);

            try
            {
                ///If it does not exist, create it.

                if (!Directory.Exists(Dst))
                {
                    // Directory.CreateDirectory creates every missing level, so E:\Backup\Music
                    // and E:\Backup\Music\Eminem both exist after this and the copies into
                    // target_Dir below need no folder creation of their own.
                    Directory.CreateDirectory(Dst);
                }

                // first_Folder takes the first folder under the drive and drive_Prefix takes
                // the drive prefix. For "D:\Music\Eminem" they are "Music" and "D:\".
                string first_Folder = FilesOnly.Substring(Src.IndexOf(":\\") + 2);
                string drive_Prefix = Src.Substring(0, Src.IndexOf(":\\") + 2);

                if (first_Folder.Contains(@"\"))
                {
                    // Keeps only the folder right under the drive, e.g. Music from Music\Eminem;
                    // for a source with a single folder such as D:\Music the text is already one
                    // name.
                    first_Folder = first_Folder.Substring(0, first_Folder.IndexOf(@"\"));
                }

                // target_Dir and out_Src move in step: each names the same folder level, one under
                // the backup root and one under the source drive, starting at E:\Backup\Music and
                // D:\Music.
                target_Dir = out_Dst + @"\" + first_Folder;


                out_Src = drive_Prefix;

                // EXAMPLE: D:\Music\Eminem\AND ALL SUBDIRECTORIES
                out_Src += first_Folder;
                               
                // ToRemove is how much of FilesOnly the walk has covered; for D:\Music it is 8, so
                // FilesOnly.Substring(8) is the part still to visit.
                ToRemove = out_Src.Length;       


                // MAKE SURE NO PASSING FLAGS ARE SET WHEN INITIALLY CALLING THIS METHOD PROCESSDIRECTORY

                if (!((pass_catcher == 1) && (Src.Substring(out_Src.Length) == "")))
                    Src = Src.Substring(out_Src.Length);

                // Each pass copies the files of out_Src only, then steps one folder deeper. For
                // D:\Music\Eminem, Src is \Eminem here: pass one copies D:\Music, pass two
                // D:\Music\Eminem, then the " " marker ends the loop. Subfolders that are not on
                // that path are not visited. For D:\Music alone, Src stays whole on the first call
                // so the loop still runs once.
                while (Src != "")
                {
		
                    // Get the files in a directory and copy them
                    files = Directory.GetFiles(out_Src);
                    // Directory.GetFiles returns the files of out_Src without its subfolders; each
                    // lands in target_Dir under the same name.
                    foreach (string file in files)
                    {
                        // Any non-access error on a file is logged here and the file skipped, and
                        // the run then counts as "NO".
                        try
                        {
                            // With overwrite set the copy replaces any existing target;
                            // File.SetAttributes first sets the source file itself to Normal, so a
                            // read-only or hidden source loses those flags before it is copied.
                            if (overwrite)
                            {
                                // para allow for readonly or hidden files to be copied
                                try
                                {
                                    File.SetAttributes(file, FileAttributes.Normal);
                                    // Use the Path.GetFileName method to obtain the file name and
                                    // append it to the destination path.
                                    File.Copy(file, target_Dir + @"\" + Path.GetFileName(file), true);
                                }
                                catch (UnauthorizedAccessException exUAEOverwrite)
                                {
                                    ///Log Exception in Log File.
                                    int iLen = appPath.LastIndexOf("\\");
                                    // The log folder is the static appPath with its last segment
                                    // cut off; appPath must contain a backslash, or LastIndexOf
                                    // returns -1 and Substring throws from inside this catch. An
                                    // access-denied file is only logged, so it does not make the
                                    // run report "NO".
                                    string ErrorPath = appPath.Substring(0, iLen);
                                    Util.WriteToFile(ErrorPath, fileName, exUAEOverwrite.Message, out err_message);
                                }
                            }
                            else
                            {
                                // Without overwrite, a file is copied only when
                                // Util.DoesPathExist(1, ...) returns false for its target path, so
                                // files already in the backup are left as they are; the false
                                // passed to File.Copy makes an existing target raise an error
                                // instead of being replaced.
                                if (!Util.DoesPathExist(1, target_Dir + @"\" + Path.GetFileName(file), false))
                                {
                                    // para allow for readonly or hidden files to be copied
                                    try
                                    {
                                        File.SetAttributes(file, FileAttributes.Normal);
                                        // Use the Path.GetFileName method to obtain the file name and
                                        // append it to the destination path.
                                        File.Copy(file, target_Dir + @"\" + Path.GetFileName(file), false);
                                    }
                                    catch (UnauthorizedAccessException exUAE)
                                    {
                                        ///Log Exception in Log File.
                                        int iLen = appPath.LastIndexOf("\\");
                                        string ErrorPath = appPath.Substring(0, iLen);
                                        Util.WriteToFile(ErrorPath, fileName, exUAE.Message, out err_message);
                                    }
                                }
                            }
                        }
                        catch (Exception se)                        
                        {
                            processDir = "NO";
                            int iLen = appPath.LastIndexOf("\\");
                            string ErrorPath = appPath.Substring(0, iLen);
                            Util.WriteToFile(ErrorPath, fileName, se.Message, out err_message);
                        }
                    }


                    // then go down into the SubDirectories and copy them
                    if (Src.IndexOf(@"\") == 0) // if src path starts with a backwd slash
                    {
                        // Drops the leading backslash so Src names the rest of the path, e.g.
                        // Eminem or A\B.
                        Src = Src.Substring(1);

                        if (Src.Contains(@"\"))
                        {
                            // More than one level remains, so only the next folder is appended.
                            // With FilesOnly D:\Music\A\B and ToRemove 8, Src is A\B, the next
                            // name is FilesOnly.Substring(9, 1) = A, out_Src becomes D:\Music\A,
                            // ToRemove 10 and Src \B.
                            out_Src = out_Src + @"\" + FilesOnly.Substring(ToRemove + 1, Src.IndexOf(@"\"));
                            target_Dir = target_Dir + @"\" + FilesOnly.Substring(ToRemove + 1, Src.IndexOf(@"\"));
                            ToRemove = out_Src.Length;
                            Src = FilesOnly.Substring(ToRemove);
                        }
                        else
                        {
                            // Last level: the rest of FilesOnly is appended whole, and Src becomes
                            // a single space so the next pass copies this folder and then stops
                            // through the marker branch.
                            out_Src = out_Src + @"\" + FilesOnly.Substring(ToRemove + 1);
                            target_Dir = target_Dir + @"\" + FilesOnly.Substring(ToRemove + 1);
                            ToRemove = out_Src.Length;
                            Src = " ";
                        }
                    }
                    else if (Src == " ")
                    {
                        // The marker set one pass earlier: the last folder's files have just been
                        // copied, so the walk ends.
                        Src = "";
                    }
                    else if (FilesOnly.Length > ToRemove)
                    {
                        // Reached only when Src neither starts with a backslash nor is the marker
                        // while FilesOnly still has text past ToRemove; the whole remainder is
                        // taken as one step.
                        out_Src = out_Src + @"\" + FilesOnly.Substring(ToRemove + 1);
                        target_Dir = target_Dir + @"\" + FilesOnly.Substring(ToRemove + 1);
                        ToRemove = out_Src.Length;
                        Src = FilesOnly.Substring(ToRemove);
                    }
                    else
                    {
                        Src = ""; // Need this to avoid an endless loop.
                    }
                }
                // Reached after a loop that ran to its end, whatever the per-file results; the
                // counter goes back to 0 for the next call.
                pass_catcher = 0;
                if (processDir != "NO")
                    processDir = "YES";
            }
            catch (Exception ex)
            {
                // A failure outside the per-file catches, such as a missing source folder in
                // GetFiles or a failed CreateDirectory, ends the whole walk with "NO".
                processDir = "NO";
                pass_catcher = 0;
                int iLen = appPath.LastIndexOf("\\");
                string ErrorPath = appPath.Substring(0, iLen);
                Util.WriteToFile(ErrorPath, fileName, ex.Message, out err_message);
            }

            return processDir;
        }

        #endregion

        #region Process Selected Files

        /// <summary>
        /// Process Files.
        /// </summary>
        /// <param name="SrcList">List of source files</param>
        /// <param name="Dst"> Destination </param>
        /// <param name="overwrite">Boolean flag to Indicate to Overwrite or Not </param>
        /// <returns>Status</returns>
        // ############# Process Selected Files Type ###################

        private static string ProcessFiles(List<string> SrcList, string Dst, bool overwrite)
        {
            // Ends as "YES" when no file hit the general catch and "NO" otherwise; an empty list
            // also gives "YES".
            string processFiles = string.Empty;
            string err_message = "";
            int iLen = 0;
            string ErrorPath = string.Empty;
            try
            {
                List<string> Src = new List<string>();
                for (int i = 0; i < SrcList.Count; i++) 
                {
                    // Each entry is normalized into a new list, so the caller's SrcList is not
                    // changed.
                    Src.Add(Util.un_format_Invalid_String(SrcList[i]));
                }

                //Check for the Valication Part Here
                Dst = Util.un_format_Invalid_String(Dst);

                // If it does not exist, create it.
                if (!Directory.Exists(Dst))
                {
                    // The flat destination is created once and every file goes straight into it by
                    // name only, so two sources with the same file name in different folders map
                    // to one target: with overwrite the later replaces the earlier, without it the
                    // later is skipped.
                    Directory.CreateDirectory(Dst);
                }

                for (int i = 0; i < Src.Count; i++)
                {
                    try
                    {
                        // Entries without a path separator are skipped silently, because a file
                        // name cannot be cut out of them.
                        if (Src[i].Contains(Path.DirectorySeparatorChar.ToString()))
                        {
                            // The target name is the text after the last directory separator, e.g.
                            // C:\Docs\a.txt copies to Dst\a.txt.
                            if (overwrite)
                            {
                                // para allow for readonly or hidden files to be copied
                                try
                                {
                                    // Clears the flags on the source file as in ProcessDirectory;
                                    // an access-denied copy is only logged and does not change the
                                    // result.
                                    File.SetAttributes(Src[i], FileAttributes.Normal);
                                    // Use the Path.GetFileName method to obtain the file name and
                                    //// append it to the destination path.
                                    File.Copy(Src[i], Dst + @"\" + Src[i].Substring(Src[i].LastIndexOf(Path.DirectorySeparatorChar) + 1), true);
                                }
                                catch (UnauthorizedAccessException exUAEOverwrite)
                                {
                                    ///Log Exception in Log File.
                                    iLen = appPath.LastIndexOf("\\");
                                    ErrorPath = appPath.Substring(0, iLen);
                                    Util.WriteToFile(ErrorPath, fileName, exUAEOverwrite.Message, out err_message);
                                }                                
                            }
                            else
                            {
                                // The file is copied only when Util.DoesPathExist(1, ...) returns
                                // false for the target; an existing target is skipped and left
                                // untouched.
                                if (!Util.DoesPathExist(1, Dst + @"\" + Src[i].Substring(Src[i].LastIndexOf(Path.DirectorySeparatorChar) + 1), false))
                                {
                                    // para allow for readonly or hidden files to be copied
                                    try
                                    {
                                        File.SetAttributes(Src[i], FileAttributes.Normal);
                                        // Use the Path.GetFileName method to obtain the file name and
                                        //// append it to the destination path.
                                        File.Copy(Src[i], Dst + @"\" + Src[i].Substring(Src[i].LastIndexOf(Path.DirectorySeparatorChar) + 1), true);
                                    }
                                    catch (UnauthorizedAccessException exUAE)
                                    {
                                        ///Log Exception in Log File.
                                        iLen = appPath.LastIndexOf("\\");
                                        ErrorPath = appPath.Substring(0, iLen);
                                        Util.WriteToFile(ErrorPath, fileName, exUAE.Message, out err_message);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Per-file failures are logged, and this "NO" stands after the loop.
                        processFiles = "NO";
                        ///Log Exception in Log File.
                        iLen = appPath.LastIndexOf("\\");
                        ErrorPath = appPath.Substring(0, iLen);
                        Util.WriteToFile(ErrorPath, fileName, ex.Message, out err_message);
                    }
                }

                // An empty processFiles here means no file reached the general catch.
                if (processFiles != "NO")
                    processFiles = "YES";
            }
            catch (Exception ex)
            {
                // Failures before the loop, such as a destination that Directory.CreateDirectory
                // cannot make, end the call with "NO" before any file is copied.
                processFiles = "NO";
                ///Log Exception in Log File.
                iLen = appPath.LastIndexOf("\\");
                ErrorPath = appPath.Substring(0, iLen);
                Util.WriteToFile(ErrorPath, fileName, ex.Message, out err_message);
            }

            return processFiles;
        }

        #endregion

        #region Processed Encrypted Files
        
        /// <summary>
        /// Encrypt The Files
        /// </summary>
        /// <param name="SrcList"> Source List of Files to Be Encrypted.</param>
        /// <param name="Dst">Destination.</param>
        /// <param name="move">Move file flag to Indicate to Move Files Only</param>
        /// <returns>Status Of the Operation.</returns>
        // ############# Process Selected Files Type ###################

        private static string ProcessEncryption(List<string> SrcList, string Dst, bool move, string appPath, bool processType, bool last_Action)
        {
            // Ends as "YES" or "NO" the same way as ProcessFiles; the appPath parameter is the
            // plan file path from the caller and hides the static property, so both the password
            // lookup and the error log use the plan file's folder.
            string processEnc = string.Empty;
            string DstTemp = string.Empty;
            string err_message = "";

            try
            {
                List<string> Src = new List<string>();
                for (int i = 0; i < SrcList.Count; i++)
                {
                    Src.Add(Util.un_format_Invalid_String(SrcList[i]));
                }

                //Check for the Valication Part Here
                Dst = Util.un_format_Invalid_String(Dst);

                // If it does not exist, create it.
                if ((move) && !Directory.Exists(Dst))
                {
                    // The destination is created only in move mode; otherwise each output file is
                    // written beside its source and Dst is not used.
                    Directory.CreateDirectory(Dst);
                }

                for (int i = 0; i < Src.Count; i++)
                {
                    try
                    {
                        // The password is read again for every file from Encrypt_log.txt in the
                        // plan file's folder; Get_Password gives an empty string when that file is
                        // missing or has no "Password:" line.
                        string pass_word = Get_Password(appPath);
                        // ProcessType from the plan chooses the direction: true encrypts, false
                        // decrypts.
                        if (processType)
                        {
                            #region Encryption

                            string SrcFile = Src[i].Trim();

                            if (move)
                            {
                                // Move mode writes Dst\name.enc, e.g. C:\Docs\a.txt becomes
                                // Dst\a.txt.enc; otherwise the output is C:\Docs\a.txt.enc beside
                                // the source.
                                DstTemp = Dst + @"\" + Src[i].Substring(Src[i].LastIndexOf(Path.DirectorySeparatorChar) + 1) + ".enc";
                            }
                            else
                            {
                                DstTemp = Src[i].Trim() + ".enc";
                            }

                            // The callback goes to CryptoHelp.EncryptFile together with source,
                            // output path and password; ProgressCallBackEncrypt has an empty body,
                            // so progress reports have no effect.
                            CryptoProgressCallBack progressCallBack = new CryptoProgressCallBack(ProgressCallBackEncrypt);
                            CryptoHelp.EncryptFile(SrcFile, DstTemp, pass_word, progressCallBack);


                            #endregion
                        }
                        else
                        {
                            #region Decryption

                            string SrcFile = Src[i].Trim(); 

                            if (move)
                            {
                                // Move mode builds Dst\name.enc before the suffix is cut;
                                // otherwise the source path itself is the starting point.
                                DstTemp = Dst + @"\" + Src[i].Substring(Src[i].LastIndexOf(Path.DirectorySeparatorChar) + 1);
                            }
                            else
                            {
                                DstTemp = Src[i].Trim();
                            }

                            // enc_Position is the position of the last ".enc", and the Substring
                            // keeps the text before it, so "a.txt.enc" gives "a.txt".
                            int enc_Position = DstTemp.LastIndexOf(".enc");

                            // A name without ".enc" gives enc_Position -1, so Substring throws and
                            // that file is logged as a failure, which makes the run report "NO".
                            DstTemp = DstTemp.Substring(0, enc_Position);

                            CryptoProgressCallBack progressCallBack = new CryptoProgressCallBack(ProgressCallBackDecrypt);
                            // Decryption uses the same per-file password and an empty progress
                            // callback.
                            CryptoHelp.DecryptFile(SrcFile, DstTemp, pass_word, progressCallBack);

                            #endregion
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing file is logged and the loop goes on with the next one.
                        processEnc = "NO";

                        int iLen = appPath.LastIndexOf("\\");
                        string ErrorPath = appPath.Substring(0, iLen);
                        Util.WriteToFile(ErrorPath, fileName, ex.Message, out err_message);
                    }
                }
                // As in ProcessFiles, a "NO" set for a single file stands.
                if (processEnc != "NO")
                    processEnc = "YES";
            }
            catch (Exception ex)
            {
                // Failures before the loop, such as a destination that cannot be created, end the
                // call here.
                processEnc = "NO";

                int iLen = appPath.LastIndexOf("\\");
                string ErrorPath = appPath.Substring(0, iLen);
                Util.WriteToFile(ErrorPath, fileName, ex.Message, out err_message);
            }

            return processEnc;
        }

        #endregion

        #region Open File for Ops
        
        /// <summary>
        /// Run the Process.
        /// </summary>
        /// <param name="planType">Type of Plan.</param>
        /// <param name="bkName">Backup name.</param>
        /// <param name="appPath">Applcation path</param>
        /// <returns>Status OF the Running Plan</returns>
        
        public string OpenFile(int planType, string bkName, string appPath, out Process ssProcess)
        {
            // err_message receives the handlers' error text, which this method does not pass on;
            // the result is only the message string.
            string err_message = "";
            string strReturn = string.Empty;

            // setting the Plantype. 

            switch (planType)
            {
                // planType is compared with the Plan enum values cast to int, so callers pass the
                // enum's numeric value.
                case (int)Plan.DIRECTORY:
                    #region Directory Type
                    strReturn = Open_Directory_Type(bkName, appPath, out err_message);
                    ssProcess = null;
                    #endregion
                    break;
                case (int)Plan.FILE:
                    #region File Type
                    strReturn=Open_File_Type(bkName, appPath, out err_message);
                    ssProcess = null;
                    #endregion
                    break;
                case (int)Plan.ENCRYPTION:
                    #region Encryption
                    strReturn=Open_Encry_Type(bkName, appPath, out err_message);
                    ssProcess = null;
                    #endregion
                    break;
                case (int)Plan.SOURCESAFE:
                    #region SourceSafe
                    // Only the SourceSafe handler fills ssProcess from its work; the other
                    // branches give null, so a caller checks for null before using it.
                    strReturn = Open_SSafe_Type(bkName, appPath, out err_message, out ssProcess);
                    #endregion
                    break;
                default:
                    // An unknown plan type runs nothing and returns an empty string.
                    ssProcess = null;
                    break;
            }

            return strReturn;
        }

        #endregion

        /// <summary>
        /// Reads a directory plan and, depending on SubDir, copies either the whole tree through
        /// Copy or only the folders along the source path through ProcessDirectory.
        /// </summary>
        private string Open_Directory_Type(string bkName,string appPath,out string strError)
        {
            string Src = string.Empty;
            string Dst = string.Empty;
            bool OverWrite = false;
            bool SubDir = false;
            string ret_Copy_JobPlan = string.Empty;

            // doc stays in memory between loading and saving, so the Last_Run text changed during
            // the scan is written back by doc.Save only on success.
            XmlDocument doc = new XmlDocument();

            #region XMl Config.

            // When Util.DoesPathExist(1, appPath, true) returns false nothing is loaded or run;
            // ret_Copy_JobPlan stays empty and the failure message is returned.
            if (Util.DoesPathExist(1, appPath, true))
            {
                doc.Load(appPath);

                // Only element children of the document are scanned, which skips the XML
                // declaration and top-level comments; within the root, each BackupName whose ID
                // equals bkName is read, and if several match, the later values win.
                foreach (XmlNode rootNode in doc.ChildNodes)
                {
                    if (rootNode.NodeType == XmlNodeType.Element)
                    {

                        foreach (XmlNode planNode in rootNode)
                        {
                            if ((planNode.Name == "BackupName") && (planNode.Attributes != null))
                            {
                                foreach (XmlAttribute attribute in planNode.Attributes)
                                {
                                    if ((attribute.Name == "ID") && (attribute.Value == bkName))
                                    {
                                        foreach (XmlNode childNode in planNode)
                                        {
                                            if (childNode.Name == "Source")
                                            {
                                                Src = childNode.InnerText;
                                            }
                                            if (childNode.Name == "SubDir")
                                            {
                                                // Convert.ToBoolean accepts only True or False text,
                                                // in any case; any other text throws
                                                // FormatException, which no catch in this method
                                                // stops.
                                                SubDir = Convert.ToBoolean(childNode.InnerText);
                                                
                                            }
                                            if (childNode.Name == "Destination")
                                            {
                                                Dst = childNode.InnerText;
                                            }
                                            if (childNode.Name == "OverWrite")
                                            {
                                                OverWrite = Convert.ToBoolean(childNode.InnerText);
                                            }

                                            if (childNode.Name == "Last_Run")
                                            {
                                                // Last_Run gets the current local date and time in
                                                // the culture's long formats; the change stays in
                                                // memory until doc.Save.
                                                childNode.InnerText = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString();
                                            }
                                                                              
                                        }
                                    }
                                }

                            }
                        }
                    }
                }

                // SubDir true takes the recursive Copy; false takes ProcessDirectory, which copies
                // only the files in each folder along the source path.
                if (SubDir)
                {
                    ret_Copy_JobPlan = Copy(Src, Dst, OverWrite);
                }
                else
                {
                    ret_Copy_JobPlan = ProcessDirectory(Src, Dst, OverWrite);
                }
            }

            #endregion
            if (ret_Copy_JobPlan == "YES")
            {
                ret_Copy_JobPlan = "The Backup Plan '" + bkName + "' Completed Successfully.";
                // Saving only on "YES" means Last_Run in the file records the last successful run.
                doc.Save(appPath);
            }
            else
            {

                // Anything other than "YES", including the empty string left when the plan file
                // was not found, gives this message; the details are in the error log.
                ret_Copy_JobPlan = "The Backup Plan '" + bkName + "'Failed." + Environment.NewLine + "Please see error log.";
            }

            // strError is always empty; failures are reported only through the returned text and
            // the log.
            strError = "";
            return ret_Copy_JobPlan;
        }

        #region Open File

        /// <summary>
        /// Open the Plan for OPS
        /// </summary>
        /// <param name="bkName"> Backup Name</param>
        /// <param name="appPath">Application Path</param>
        /// <returns> Status of File Open.</returns>
        
        private string Open_File_Type(string bkName, string appPath, out string strError)
        {
            // Same scan as Open_Directory_Type, but the sources come from the children of FileList
            // and the copy is flat into Destination.
            List<string> lstSrc = new List<string>();
            string Dst = string.Empty;
            bool OverWrite = false;
            string ret_Copy_JobPlan = string.Empty;
            
            XmlDocument doc = new XmlDocument();

            #region XML Config

            if (Util.DoesPathExist(1, appPath, true))
            {

                doc.Load(appPath);

                foreach (XmlNode rootNode in doc.ChildNodes)
                {
                    if (rootNode.NodeType == XmlNodeType.Element)
                    {
                        foreach (XmlNode planNode in rootNode)
                        {
                            if ((planNode.Name == "BackupName") && (planNode.Attributes != null))
                            {
                                foreach (XmlAttribute attribute in planNode.Attributes)
                                {
                                    if ((attribute.Name == "ID") && (attribute.Value == bkName))
                                    {
                                        foreach (XmlNode childNode in planNode)
                                        {
                                            if (childNode.Name == "Destination")
                                            {
                                                Dst = childNode.InnerText;

                                            }

                                            if (childNode.Name == "OverWrite")
                                            {
                                                OverWrite = Convert.ToBoolean(childNode.InnerText);
                                            }
                                            if (childNode.Name == "FileList")
                                            {
                                                foreach (XmlNode sourceNode in childNode)
                                                {
                                                    // Every child of FileList counts as one source path,
                                                    // whatever its element name.
                                                    lstSrc.Add(sourceNode.InnerText);
                                                }
                                            }
                                            if (childNode.Name == "Last_Run")
                                            {
                                                childNode.InnerText = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString();
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }

                // With no sources ProcessFiles is not called, so ret_Copy_JobPlan stays empty and
                // the plan reports failure without saving the file.
                if (lstSrc.Count > 0)
                {
                    ret_Copy_JobPlan = ProcessFiles(lstSrc, Dst, OverWrite);
                }

            }

            #endregion

            if (ret_Copy_JobPlan == "YES")
            {
                ret_Copy_JobPlan = "The Backup Plan '" + bkName + "' Completed Successfully.";
                doc.Save(appPath);
            }
            else
            {

                ret_Copy_JobPlan = "The Backup Plan '" + bkName + "'Failed." + Environment.NewLine + "Please see error log.";
            }

            strError = "";
            return ret_Copy_JobPlan;
        }

        #endregion

        #region Open Encry Type

        /// <summary>
        /// Process Encryption
        /// </summary>
        /// <param name="bkName">Backup Name.</param>
        /// <param name="appPath">Application Path</param>
        /// <returns>Status.</returns>
        
        private string Open_Encry_Type(string bkName, string appPath, out string strError)
        {
            // Reads an encryption plan and passes its appPath, the plan file path, on to
            // ProcessEncryption, which uses that folder for the password file and the log.
            List<string> lstSrc = new List<string>();
            string Dst = string.Empty;
            // processType and move default to false, so a plan without those elements decrypts in
            // place.
            bool processType = false;
            string ret_Copy_JobPlan = string.Empty;
            bool move = false;
            bool lastAction = false;

            XmlDocument doc = new XmlDocument();

            #region XML Node

            if (Util.DoesPathExist(1, appPath, true))
            {
                doc.Load(appPath);

                foreach (XmlNode rootNode in doc.ChildNodes)
                {
                    if (rootNode.NodeType == XmlNodeType.Element)
                    {

                        foreach (XmlNode planNode in rootNode)
                        {
                            if ((planNode.Name == "BackupName") && (planNode.Attributes != null))
                            {
                                foreach (XmlAttribute attribute in planNode.Attributes)
                                {
                                    if ((attribute.Name == "ID") && (attribute.Value == bkName))
                                    {
                                        foreach (XmlNode childNode in planNode)
                                        {
                                            if (childNode.Name == "Destination")
                                            {
                                                Dst = childNode.InnerText;

                                            }

                                            if (childNode.Name == "Move")
                                            {
                                                move = Convert.ToBoolean(childNode.InnerText);
                                            }

                                            if (childNode.Name == "LastAction")
                                            {
                                                lastAction = Convert.ToBoolean(childNode.InnerText);
                                            }
                                            if (childNode.Name == "FileList")
                                            {
                                                foreach (XmlNode sourceNode in childNode)
                                                {
                                                    lstSrc.Add(sourceNode.InnerText);
                                                }
                                            }
                                            if (childNode.Name == "ProcessType")
                                            {
                                                processType = Convert.ToBoolean(childNode.InnerText);
                                            }

                                            if (childNode.Name == "Last_Run")
                                            {
                                                childNode.InnerText = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString();
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }

                // As with file plans, an empty FileList skips the work and returns the failure
                // message.
                if (lstSrc.Count > 0)
                {
                    ret_Copy_JobPlan = ProcessEncryption(lstSrc, Dst, move, appPath, processType, lastAction);
                }

            }
            #endregion End of XML Node

            if (ret_Copy_JobPlan == "YES")
            {
                ret_Copy_JobPlan = "The Backup Plan '" + bkName + "' Completed Successfully.";
                doc.Save(appPath);
            }
            else
            {

                ret_Copy_JobPlan = "The Backup Plan '" + bkName + "'Failed." + Environment.NewLine + "Please see error log.";
            }

            strError = "";
            return ret_Copy_JobPlan;
        }

        #endregion

        #region Open SourceSafe Type
        /// <summary>
        /// SourceSafe Backup Process.
        /// </summary>
        /// <param name="bkName">Backup Name.</param>
        /// <param name="appPath">Application Path</param>
        /// <param name="strError">Error text.</param>
        /// <returns>Status.</returns>
        private string Open_SSafe_Type(string bkName, string appPath, out string strError, out Process out_ssProcess)
        {
            // Reads a SourceSafe plan; ProcessSourceSafe only writes and starts a batch file, so
            // success here means the batch was launched, not that the archive finished.
            string Src = string.Empty;
            string Dst = string.Empty;
            string InstallDrv = string.Empty;
            string SSafePassword = string.Empty;
            string SSafeUserLogon = string.Empty;
            string SSafeUserPassword = string.Empty;
            bool overwrite = false;
            string ret_Copy_JobPlan = string.Empty;
            // Stays null if the plan file is not found; otherwise ProcessSourceSafe supplies the
            // Process it created, started or not.
            Process ss_Process = null;

            XmlDocument doc = new XmlDocument();

            #region XML File Node

            if (Util.DoesPathExist(1, appPath, true))
            {

                doc.Load(appPath);

                foreach (XmlNode rootNode in doc.ChildNodes)
                {
                    if (rootNode.NodeType == XmlNodeType.Element)
                    {
                        foreach (XmlNode planNode in rootNode)
                        {
                            if ((planNode.Name == "BackupName") && (planNode.Attributes != null))
                            {
                                foreach (XmlAttribute attribute in planNode.Attributes)
                                {
                                    if ((attribute.Name == "ID") && (attribute.Value == bkName))
                                    {
                                        foreach (XmlNode childNode in planNode)
                                        {
                                            if (childNode.Name == "Source")
                                            {
                                                Src = childNode.InnerText;

                                            }
                                            if (childNode.Name == "InstallDrv")
                                            {
                                                InstallDrv = childNode.InnerText;

                                            }
                                            if (childNode.Name == "Destination")
                                            {
                                                Dst = childNode.InnerText;
                                            }
                                            // SSPassword, UserLogon and UserPassword are later
                                            // compared with the text N/A, and that choice decides
                                            // which commands go into the batch file; a missing
                                            // element leaves an empty string, which counts as a
                                            // given value.
                                            if (childNode.Name == "SSPassword")
                                            {
                                                SSafePassword = childNode.InnerText;
                                            }
                                            if (childNode.Name == "UserLogon")
                                            {
                                                SSafeUserLogon = childNode.InnerText;
                                            }
                                            if (childNode.Name == "UserPassword")
                                            {
                                                SSafeUserPassword = childNode.InnerText;
                                            }
                                            if (childNode.Name == "OverWrite")
                                            {
                                                overwrite = Convert.ToBoolean(childNode.InnerText);
                                            }
                                            if (childNode.Name == "Last_Run")
                                            {
                                                childNode.InnerText = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString();
                                            }
                                        }
                                    }
                                }

                            }
                        }

                    }
                }

                // ProcessSourceSafe throws without catching when no SourceSafe folder is found on
                // InstallDrv or the source has no directory separator; such an exception leaves
                // this method and OpenFile.
                ret_Copy_JobPlan = ProcessSourceSafe(InstallDrv, Src, Dst, SSafePassword, SSafeUserLogon, SSafeUserPassword, overwrite, out ss_Process);

            }
            #endregion

            if (ret_Copy_JobPlan == "YES")
            {
                // The message points the user to the command window, since the batch keeps running
                // after this returns.
                ret_Copy_JobPlan = "The Backup Plan '" + bkName + "' has been initialized." + Environment.NewLine + "View the Command Window for the results" + Environment.NewLine + "of the SourceSafe Backup." + Environment.NewLine + Environment.NewLine + "Do not close the command window while process is running." + Environment.NewLine + "Closing the command window will terminate the backup process";
                doc.Save(appPath);
            }
            else
            {

                ret_Copy_JobPlan = "The Backup Plan '" + bkName + "' Failed." + Environment.NewLine + "Please see error log.";
            }

            strError = "";
            // The caller gets the Process so it can follow or wait for the batch.
            out_ssProcess = ss_Process;
            return ret_Copy_JobPlan;
        }

        #endregion

        /// <summary>
        /// Copy All Directories Recursively.
        /// </summary>
        /// <param name="sourceDirectory">Source directory</param>
        /// <param name="targetDirectory">Target directory</param>
        /// <returns>"YES" on success, otherwise "NO".</returns>
        public static string Copy(string sourceDirectory, string targetDirectory, bool overWrite)
        {
            // Normalizes both paths, then appends the source path minus its drive letter and colon
            // to the target.
            sourceDirectory = Util.un_format_Invalid_String(sourceDirectory);
            targetDirectory = Util.un_format_Invalid_String(targetDirectory);

            int nPos = sourceDirectory.IndexOf(":\\");
            // nPos + 1 keeps the backslash after the colon: D:\Music\Eminem with target E:\Backup
            // gives E:\Backup\Music\Eminem. Without ":\" nPos is -1 and the whole source is
            // appended.
            targetDirectory = targetDirectory + sourceDirectory.Substring(nPos + 1); ///Final destination is here

            DirectoryInfo diSource = new DirectoryInfo(sourceDirectory);
            DirectoryInfo diTarget = new DirectoryInfo(targetDirectory);

            // CopyAll's bool is turned into the "YES"/"NO" strings the handlers compare against.
            if (CopyAll(diSource, diTarget, overWrite)) return "YES";
            return "NO";
        }

        /// <summary>
        /// Copy ALL the files and Folders
        /// </summary>
        /// <param name="source">DirectoryInfo Source</param>
        /// <param name="target">DirectoryInfo Destination</param>
        /// <param name="overWrite">bool Indicate to Ovewrite.</param>
        /// <returns>True on success.</returns>
        public static bool CopyAll(DirectoryInfo source, DirectoryInfo target, bool overWrite)
        {
            // success starts false and becomes true only when this whole level, files and
            // subfolders, went through; each exception is logged and leaves it false.
            string err_message = "";
            bool success = false;
            try
            {
                // Check if the target directory exists, if not, create it.
                if (Directory.Exists(target.FullName) == false)
                {
                    // The target is created before any file copy; Directory.CreateDirectory also
                    // builds missing parents, which the first call needs for
                    // E:\Backup\Music\Eminem.
                    Directory.CreateDirectory(target.FullName);
                }

                // Copy each file into it’s new directory.
                foreach (FileInfo fi in source.GetFiles())
                {
                    if (!overWrite)
                    {
                        // Without overWrite, files whose target Util.DoesPathExist(1, ...) reports
                        // present are skipped; the true passed to CopyTo does not change that
                        // choice.
                        if (!Util.DoesPathExist(1, (target.ToString() + @"\" + fi.Name), false))
                        {
                            fi.CopyTo(Path.Combine(target.ToString(), fi.Name), true);
                        }
                    }
                    else
                    {
                        fi.CopyTo(Path.Combine(target.ToString(), fi.Name), true);
                    }
                }

                // Copy each subdirectory using recursion.
                bool subDirsCopied = true;
                // Each subfolder is created under target with the same name before recursing, and
                // its result is checked on its own.
                foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
                {
                    DirectoryInfo nextTargetSubDir =
                        target.CreateSubdirectory(diSourceSubDir.Name);
                    // A failing subfolder only clears subDirsCopied, and the loop goes on to its
                    // siblings. An exception at this level, however, skips the remaining files and
                    // subfolders of this folder.
                    if (!CopyAll(diSourceSubDir, nextTargetSubDir, overWrite))
                        subDirsCopied = false;
                }

                success = subDirsCopied;
            }
            catch (UnauthorizedAccessException exUAE)
            {
                ///Log Exception in Log File.
                int iLen = appPath.LastIndexOf("\\");
                string ErrorPath = appPath.Substring(0, iLen);
                Util.WriteToFile(ErrorPath, fileName, exUAE.Message, out err_message);
                // Access-denied and other errors are handled alike: the message is logged to the
                // folder of the static appPath and the level reports false.
                success = false;
            }

            catch (Exception ex)
            {
                ///Log Exception in Log File.
                int iLen = appPath.LastIndexOf("\\");
                string ErrorPath = appPath.Substring(0, iLen);
                Util.WriteToFile(ErrorPath, fileName, ex.Message, out err_message);
                success = false;
            }

            return success;
        }

        #region Query Password exist in Log_File
        /// <summary>
        /// Query the log file for the existance of password.
        /// </summary>
        /// <param name="app_path">Application Path</param>
        /// <returns>bool indicating password exists.</returns>

        public static bool Query_Password(string app_path)
        {
            // Get_Password is given app_path\Encrypt_log.txt; ReadFromFile cuts the last segment
            // and appends Encrypt_log.txt again, so the same file is read. An empty password
            // counts as absent.
            if (Get_Password(app_path + @"\" + strFile) == "")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the password from the log file.
        /// </summary>
        /// <param name="appPath">Application Path</param>
        /// <returns>Password</returns>
        private static string Get_Password(string appPath)
        {
            // passwd stays empty unless a line containing "Password:" is found before a blank line
            // or the end of the file.
            string output_str = string.Empty;
            string passwd = string.Empty;

            // srRead is null when the password file does not exist; the first ReadLine then throws
            // NullReferenceException, which the empty catch below turns into an empty result.
            StreamReader srRead = ReadFromFile(appPath);
            try
            {
                output_str = srRead.ReadLine();
                // The loop ends at the first blank line or at the first line containing
                // "Password:". At end of file ReadLine returns null, and Contains throws
                // NullReferenceException, which is caught below.
                while (output_str != "")
                {
                    if (output_str.Contains("Password:"))
                    {
                        // Takes everything after the first colon in the line: Password:abc gives
                        // abc, and Password: abc keeps the leading space.
                        passwd = output_str.Substring(output_str.IndexOf(":") + 1);
                        output_str = "";
                        break;
                    }
                    else
                    {
                        output_str = srRead.ReadLine();
                    }
                }

            }
            catch (NullReferenceException)
            {
            }
            catch (Exception ex)
            {
                // Other read errors are logged to the folder of the given path, not of the static
                // appPath, and the password stays empty.
                string exp = string.Empty;
                int iLen = appPath.LastIndexOf("\\");
                string ErrorPath = appPath.Substring(0, iLen);
                Util.WriteToFile(ErrorPath, fileName, ex.Message, out exp);
            }
            finally
            {
                // The reader opened by ReadFromFile is closed here on every path, as ReadFromFile
                // leaves closing to its caller.
                if (srRead != null)
                    srRead.Close();
            }

            return passwd;
        }
        #endregion

        #region Utility for Reading from Log file
        /// <summary>
        /// Reads from the Log file.
        /// </summary>
        /// <param name="appPath">Application Path</param>
        /// <returns>StreamReader</returns>
        public static StreamReader ReadFromFile(string appPath)
        {
            // Returns an open StreamReader for Encrypt_log.txt in the folder of appPath, or null
            // if it does not exist or opening fails; the caller must close it.
            string fail_Message = "";
            try
            {
                //first make sure the file aint purged! we dont want to cause an error!
                int iLen = appPath.LastIndexOf(@"\");
                // Only the folder of the given path is kept; C:\Svc\plans.xml leads to
                // C:\Svc\Encrypt_log.txt.
                string file_path_only = appPath.Substring(0, iLen);
                file_path_only = (file_path_only + @"\" + strFile);

                // Removes every file:\ or File:\ text, so a path given in that form becomes a
                // plain file path.
                file_path_only = file_path_only.Replace("file:\\", "");
                file_path_only = file_path_only.Replace("File:\\", "");

                // A missing file gives null instead of an exception, and nothing is logged.
                if (File.Exists(file_path_only))
                {
                    return File.OpenText(file_path_only);
                }
                else
                {
                    return null;
                }

            }
            catch (FileNotFoundException ex)
            {
                int iLen = appPath.LastIndexOf("\\");
                string ErrorPath = appPath.Substring(0, iLen);
                Util.WriteToFile(ErrorPath, fileName, ex.Message, out fail_Message);
                // Errors are logged to the folder of the given path and also give null, so callers
                // see only the null.
                return null;
            }
            catch (Exception ex)
            {
                int iLen = appPath.LastIndexOf("\\");
                string ErrorPath = appPath.Substring(0, iLen);
                Util.WriteToFile(ErrorPath, fileName, ex.Message, out fail_Message);
                return null;
            }
        }
        #endregion //utilitty for reading from the file

        /// <summary>
        /// Progress Call Back
        /// </summary>
        private static void ProgressCallBackEncrypt(int min, int max, int value)
        {
        }

        /// <summary>
        /// Progress Callback
        /// </summary>
        private static void ProgressCallBackDecrypt(int min, int max, int value)
        {
        }

        ///############# Process SourceSafe Type ###################

        /// <summary>
        /// Process SourceSafe
        /// </summary>
        /// <param name="InstlDrv">Install Drive of SourceSafe</param>
        /// <param name="Src">Source Path of SS Repository</param>
        /// <param name="Dst">Destination</param>
        /// <param name="SSafePassword">SourceSafe Password.</param>
        /// <param name="SSafeUserLogon">User Logon for the SourceSafe Repository.</param>
        /// <param name="SSafeUserPassword">User Password </param>
        /// <returns>Status.</returns>
        private static string ProcessSourceSafe(string InstlDrv, string Src, string Dst, string SSafePassword, string SSafeUserLogon, string SSafeUserPassword, bool overwrite, out Process out_ssProcess)
        {
            /// #######
            /// # Usage
            /// #######
            /// This script can be called as follows:
            /// Including the name of the machine in a UNC path means that you do not need to set a drive letter.
            ///"C:\Program Files\Microsoft Visual SourceSafe\ssarc.exe" -d- -s"\\vss-host.example\Source Safe"  -l -yadmin,<password> "\\backup-host.example\prod\wwwroot\SourceSafe_BK3.ssa" $/
            /// An error code of 1 generally indicates a problem in the correct installation of ssarc.exe plus its supporting files (Ssarc.dll, ssby.exe, ssrs.exe and Ssarc.res)

            // To Verify Password: SourceSafe password is required, but a network password is not.
            string UserName = "admin";

            // processSSafe becomes "YES" once the batch file is written and started, and "NO" if
            // anything in the try fails.
            string ss_Location = string.Empty;
            string netDrive = string.Empty;
            string err_message = "";
            string In_Param = "";
            string processSSafe = string.Empty;

            // The Process is created up front so that out_ssProcess gets an object whenever this
            // method returns normally, even when the batch was never started.
            Process ssProcess = new Process();
            // Resolve_SS_Location returns the first existing SourceSafe folder or the text false;
            // that text is checked, not a bool.
            ss_Location = Resolve_SS_Location(InstlDrv);

            // Thrown outside the try, so it reaches the caller instead of being logged here.
            if (ss_Location == "false")
            {
                throw (new Exception("SourceSafe Installaton Files Not Found" + System.Environment.NewLine + "Please select the drive where SourceSafe was installed!"));
            }

            
            Src = Util.un_format_Invalid_String(Src);
            Dst = Util.un_format_Invalid_String(Dst);
            
            // Src is cut at its last directory separator, e.g. Z:\vss\data becomes Z:\vss, and
            // that folder is what -s receives; a Src without any separator makes len -1 and
            // Substring throw outside the try.
            int len = Src.LastIndexOf(Path.DirectorySeparatorChar);
            Src = Src.Substring(0, len);

            try
            {

                // If it does not exist, create it.
                if (!Util.DoesPathExist(0, Dst, false))
                {
                    Directory.CreateDirectory(Dst);
                }


                int iLen = appPath.LastIndexOf(@"\");
                // Backup.bat is placed in the folder of the static appPath; an existing file is
                // deleted first, so each run writes it from scratch.
                string BatchPath = appPath.Substring(0, iLen) + @"\Backup.bat";
                StreamWriter sw;

                if (!Util.DoesPathExist(2, BatchPath, false))
                {
                    sw = File.CreateText(BatchPath);
                }
                else
                {
                    File.Delete(BatchPath);
                    sw = File.CreateText(BatchPath);
                }

                // DateTime.Now.ToString() follows the current culture; slashes and colons, which
                // Windows does not allow in file names, are replaced so the text can be part of
                // the archive name. Spaces remain, which the quotes around the archive path cover.
                string time_fm = DateTime.Now.ToString();

                time_fm = time_fm.Replace("/", "_");
                time_fm = time_fm.Replace(":", "-");

                // Values placed inside double quotes lose any quotes and line breaks and have %
                // doubled; values written bare, the passwords, logon, provider and domain, are
                // caret-escaped by Batch_Escaped_Value as well.
                string bat_Location = Batch_Quoted_Value(ss_Location);
                string bat_Src = Batch_Quoted_Value(Src);
                string bat_Dst = Batch_Quoted_Value(Dst);
                string bat_SSafePassword = Batch_Escaped_Value(SSafePassword);
                string bat_UserLogon = Batch_Escaped_Value(SSafeUserLogon);
                string bat_UserPassword = Batch_Escaped_Value(SSafeUserPassword);

                // The three settings choose among four layouts by which of them equal N/A; all N/A
                // archives with no -y credentials and no NET USE. Any mix not listed, such as only
                // UserLogon set, matches no branch: the batch file stays empty but is still
                // started and the result is "YES".
                if ((SSafePassword == "N/A") && (SSafeUserLogon == "N/A") && (SSafeUserPassword == "N/A"))
                {
                    In_Param = "\"" + bat_Location + "\\ssarc.exe\" -d- -s\"" + bat_Src + "\" -l \"" + bat_Dst + "\\SourceSafe_BK_" + time_fm + ".ssa\" $/";
                    sw.WriteLine(In_Param);

                }
                else if ((SSafePassword != "N/A") && (SSafeUserLogon == "N/A") && (SSafeUserPassword == "N/A"))
                {
                    /// OPTION 1 
                    /// This means that only SourceSafe password is required - AND NO NETWORK/COMPUTER VERIFICAITON. 
                    In_Param = "\"" + bat_Location + "\\ssarc.exe\" -d- -s\"" + bat_Src + "\" -l -y" + UserName + "," + bat_SSafePassword + " \"" + bat_Dst + "\\SourceSafe_BK_" + time_fm + ".ssa\" $/";
                    // OPTION 1 adds -yadmin,<password> with the escaped SourceSafe password, in
                    // the form of the usage example above.
                    sw.WriteLine(In_Param);

                }
                else if ((SSafePassword == "N/A") && (SSafeUserLogon != "N/A") && (SSafeUserPassword != "N/A"))
                {
                    /// OPTION 2:
                    /// This means that only network/computer password is required - AND NO SourceSafe password is NEEDED. 

                    #region Network Drive Logon
                    int nPos = (Src.IndexOf(@"\"));

                    // netDrive is the part of the path before the first "\", e.g. "Z:" from
                    // "Z:\vss". A UNC path starts with "\", so nPos is 0 and the whole path is
                    // used.
                    if (nPos > 0)
                    {
                        // The drive part is handed to Networking.Drv; ProviderName is read after
                        // Load_Logical_Drive_Info and DomainName after NetworkInfo, in that order.
                        netDrive = Src.Substring(0, nPos);
                    }
                    else
                    {
                        netDrive = Src;
                    }

                    Networking.Drv = netDrive;
                    Networking.Load_Logical_Drive_Info();

                    string providerName = Networking.ProviderName; // Drive
                    Networking.NetworkInfo();
                    string domainName = Networking.DomainName;

                    // An empty DomainName writes only the archive command, with no NET USE line
                    // and no logon used.
                    if (domainName == "")
                    {
                        In_Param = "\"" + bat_Location + "\\ssarc.exe\" -d- -s\"" + bat_Src + "\" -l \"" + bat_Dst + "\\SourceSafe_BK_" + time_fm + ".ssa\" $/";
                        sw.WriteLine(In_Param);
                    }
                    else
                    {
                        // Otherwise a NET USE line maps ProviderName with /USER:domain\logon ahead
                        // of the archive command, so the batch runs it first.
                        In_Param = "NET USE " + Batch_Escaped_Value(providerName) + " " + bat_UserPassword + " " + "/USER:" + Batch_Escaped_Value(domainName) + @"\" + bat_UserLogon + " /PERSISTENT:yes ";
                        sw.WriteLine(In_Param);
                        In_Param = "\"" + bat_Location + "\\ssarc.exe\" -d- -s\"" + bat_Src + "\" -l \"" + bat_Dst + "\\SourceSafe_BK_" + time_fm + ".ssa\" $/";

                        sw.WriteLine(In_Param);
                    }
                    #endregion
                }
                else if ((SSafePassword != "N/A") && (SSafeUserLogon != "N/A") && (SSafeUserPassword != "N/A"))
                {
                    /// OPTION 3:
                    /// This means that BOTH SourceSafe AND network/computer PASSWORDS ARE REQUIRED. 

                    #region Network Drive Logon
                    int nPos = (Src.IndexOf(@"\"));

                    if (nPos > 0)
                    {
                        netDrive = Src.Substring(0, nPos);
                    }
                    else
                    {
                        netDrive = Src;
                    }

                    Networking.Drv = netDrive;
                    Networking.Load_Logical_Drive_Info();
                    string providerName = Networking.ProviderName; // Drive
                    Networking.NetworkInfo();
                    string domainName = Networking.DomainName;// Domain // User for Drive

                    // OPTION 3 writes the same lines as OPTION 2 but with -yadmin,<password> on
                    // the archive command; In_Param only mirrors the last line written, and
                    // Networking.Clear_Drive_Info runs after the lines are written, in this option
                    // only.
                    if (domainName == "")
                    {
                        sw.WriteLine("\"" + bat_Location + "\\ssarc.exe\" -d- -s\"" + bat_Src + "\" -l -y" + UserName + "," + bat_SSafePassword + " \"" + bat_Dst + "\\SourceSafe_BK_" + time_fm + ".ssa\" $/");
                        In_Param = "\"" + bat_Location + "\\ssarc.exe\" -d- -s\"" + bat_Src + "\" -l -y" + UserName + "," + bat_SSafePassword + " \"" + bat_Dst + "\\SourceSafe_BK_" + time_fm + ".ssa\" $/";
                    }
                    else
                    {
                        sw.WriteLine("NET USE " + Batch_Escaped_Value(providerName) + " " + bat_UserPassword + " /USER:" + Batch_Escaped_Value(domainName) + @"\" + bat_UserLogon + " /PERSISTENT:yes ");
                        In_Param = "NET USE " + Batch_Escaped_Value(providerName) + " " + bat_UserPassword + " /USER:" + Batch_Escaped_Value(domainName) + @"\" + bat_UserLogon + " /PERSISTENT:yes ";

                        sw.WriteLine("\"" + bat_Location + "\\ssarc.exe\" -d- -s\"" + bat_Src + "\" -l -y" + UserName + "," + bat_SSafePassword + " \"" + bat_Dst + "\\SourceSafe_BK_" + time_fm + ".ssa\" $/");
                        In_Param = "\"" + bat_Location + "\\ssarc.exe\" -d- -s\"" + bat_Src + "\" -l -y" + UserName + "," + bat_SSafePassword + " \"" + bat_Dst + "\\SourceSafe_BK_" + time_fm + ".ssa\" $/";
                    }

                    ///Clear the Persistent SS Repository before Updating.
                    Networking.Clear_Drive_Info();

                    #endregion
                }

                // Closing the writer flushes its buffered lines, so the batch file is complete on
                // disk before it is started.
                sw.Close();

                // Start does not wait for the batch to end, so "YES" below only means the start
                // call succeeded.
                ssProcess.StartInfo.FileName = BatchPath;
                ssProcess.Start();

                IntPtr processHandle = ssProcess.MainWindowHandle;

                ///If there is no problem all the way through let it return YES.
                processSSafe = "YES";
            }
            catch (Exception ex)
            {
                // Failures inside the try are logged to the folder of the static appPath and give
                // "NO"; the Process may then not have been started.
                processSSafe = "NO";
                int iLen = appPath.LastIndexOf("\\");
                string ErrorPath = appPath.Substring(0, iLen);
                Util.WriteToFile(ErrorPath, fileName, ex.Message, out err_message);
            }
            out_ssProcess = ssProcess;
            return processSSafe;
        }

        /// <summary>
        /// Prepares a value that is written between double quotes in the batch file.
        /// </summary>
        /// <param name="value">Value to write.</param>
        /// <returns>Value safe to place between quotes.</returns>
        private static string Batch_Quoted_Value(string value)
        {
            // Null or empty input comes back unchanged.
            if (String.IsNullOrEmpty(value))
            {
                return value;
            }
            // Quotes are removed so the value cannot close the surrounding quotes early, and %
            // becomes %% because a batch file reads %% as one literal %; D:\100%\vss becomes
            // D:\100%%\vss.
            return value.Replace("\"", "").Replace("\r", "").Replace("\n", "").Replace("%", "%%");
        }

        /// <summary>
        /// Escapes a value that is written without quotes in the batch file.
        /// </summary>
        /// <param name="value">Value to write.</param>
        /// <returns>Escaped value.</returns>
        private static string Batch_Escaped_Value(string value)
        {
            // Null or empty input comes back unchanged; otherwise the value is rebuilt character
            // by character.
            if (String.IsNullOrEmpty(value))
            {
                return value;
            }
            StringBuilder sb = new StringBuilder();
            foreach (char ch in value)
            {
                // Line breaks are dropped so a value cannot start a new command line in the batch
                // file.
                if (ch == '\r' || ch == '\n')
                {
                    continue;
                }
                // % is doubled as in Batch_Quoted_Value.
                if (ch == '%')
                {
                    sb.Append("%%");
                }
                else if ("^&|<>\"".IndexOf(ch) >= 0)
                {
                    // The batch metacharacters ^ & | < > and the quote get a caret in front, which
                    // makes cmd take the next character literally; a&b% becomes a^&b%%.
                    sb.Append('^').Append(ch);
                }
                else
                {
                    sb.Append(ch);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Finds the folder where SourceSafe is installed.
        /// </summary>
        /// <param name="instlDrv">Install Drive of SourceSafe</param>
        /// <returns>Installation folder, or "false" when not found.</returns>
        private static string Resolve_SS_Location(string instlDrv)
        {
            // Candidate SourceSafe folders in the order they are tried; instlDrv is concatenated
            // directly, so it must end with a backslash, e.g. C:\ gives C:\Program Files\Microsoft
            // Visual SourceSafe.
            List<string> lstSrc = new List<string>();
            bool SSExist = false;
            //AddSSLocations
            lstSrc.Add(instlDrv + "Program Files\\Microsoft Visual Studio\\VSS\\win32");
            lstSrc.Add(instlDrv + "Program Files\\Microsoft Visual SourceSafe");


            int iCnt = 0;

            // The first folder that Util.DoesPathExist(0, ...) reports present wins, and iCnt
            // keeps its index after the break.
            for (iCnt = 0; iCnt < lstSrc.Count; iCnt++)
            {
                if (Util.DoesPathExist(0, lstSrc[iCnt], false))
                {
                    SSExist = true;
                    break; //Break Right here as soon as the sorce was found.
                }
            }

            if (SSExist)
            {
                return lstSrc[iCnt];
            }
            // The text false is the not-found value that ProcessSourceSafe checks for.
            return "false";
        }

    }
}
