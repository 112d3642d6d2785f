/*
 * Runs one backup job of a given type by passing the job name and job file path to
 * ProcessPlan.OpenFile and returning the string it gives back. Each of the four public Read
 * methods follows the same steps. First it sets ProcessPlan's static appPath and fileName, then it
 * creates a ProcessPlan and calls OpenFile with the job type taken from Plan. Because those two
 * values are static, every ProcessPlan instance shares them. Only ReadEncrypt keeps the process
 * that OpenFile returns, publishing it through Utilities.Util.ssProcess; the other methods drop
 * it.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security.Cryptography; 

namespace RALVEROService.App_Code
{
	/// <summary>
	/// Runs the configured backup processes
	/// </summary>
	internal class ReadData
	{
		/// <summary>
		/// A bare file name with no directory part. Every Read method copies it into the static
		/// ProcessPlan.fileName before creating the ProcessPlan.
		/// </summary>
		private string strErrorFile = "Error_Log.txt"; 
		
		/// <summary>
		/// Job-type number; its property is private, and the Read methods take their job type from
		/// Plan instead.
		/// </summary>
		private int m_BackUp_Type;
		
		/// <summary>
		/// The fields prefixed Dir, File, Encry and SSafe line up with the four job types run by
		/// the Read methods. Each one is reached through its matching private property.
		/// </summary>
		private string m_DirNameIdentifier = string.Empty;
		private string m_DirDescrIdentifier = string.Empty;
		private string m_DirSourceDirectory = string.Empty;
		private bool   m_DirSubDir;
		private bool   m_DirOverwrite;
		private string m_DirDestDirectory = string.Empty;
		private bool   m_DirSchedule;
				
		private string m_FileNameIdentifier = string.Empty;
		private string m_FileDescrIdentifier = string.Empty;
		/// <summary>
		/// Starts null, unlike the string fields, which start as empty strings.
		/// </summary>
		private List<String> m_fileDirList;
		private bool   m_FileOverwrite;
		private string m_FileDestDirectory = string.Empty;
		private bool   m_FileSchedule;
		
		private string m_EncryNameIdentifier = string.Empty;
		private string m_EncryDescrIdentifier = string.Empty;
		/// <summary>
		/// Starts null, like m_fileDirList, until its property is assigned.
		/// </summary>
		private List<String> m_EncryList;
		private bool   m_EncryMove;
		private bool   m_EncryType;
		private bool   m_EncryLastAction;
		private string m_EncryDestDirectory = string.Empty;
		private bool   m_EncrySchedule;
		
		private string m_SSafeNameIdentifier = string.Empty;
		private string m_SSafeDescrIdentifier = string.Empty;
		private string m_SSafeInstallDrive = string.Empty;
		private string m_SSafeSourceDirectory = string.Empty;
		private bool   m_SSafeOverwrite;
		private string m_SSafeDestDirectory = string.Empty;
		private bool   m_SSafeSchedule;
		/// <summary>
		/// Held as a plain string, like the other SSafe text fields.
		/// </summary>
		private string m_SSafePassword = string.Empty;
		private string m_SSafeUser = string.Empty;
		private string m_SSafeUserPassword = string.Empty;
		
				
		#region Private_Properties
		private int BackUp_Type
		{
			get { return m_BackUp_Type; }
			set { m_BackUp_Type = value; }
		}
		
		private string DirNameIdentifier
		{
			get { return m_DirNameIdentifier; }
			set { m_DirNameIdentifier = value; }
		}
		
		private string DirDescrIdentifier
		{
			get { return m_DirDescrIdentifier; }
			set { m_DirDescrIdentifier = value; }
		}
		
		private string DirSourceDirectory
		{
			get { return m_DirSourceDirectory; }
			set { m_DirSourceDirectory = value; }
		}
		
		private bool DirSubDir
		{
			get { return m_DirSubDir; }
			set { m_DirSubDir = value; }
		}
		
		private bool DirOverwrite
		{
			get { return m_DirOverwrite; }
			set { m_DirOverwrite = value; }
		}
		
		private string DirDestDirectory
		{
			get { return m_DirDestDirectory; }
			set { m_DirDestDirectory = value; }
		}
		
		private bool DirSchedule
		{
			get { return m_DirSchedule; }
			set { m_DirSchedule = value; }
		}
		
		
		private string FileNameIdentifier
		{
			get { return m_FileNameIdentifier; }
			set { m_FileNameIdentifier = value; }
		}
		
		private string FileDescrIdentifier
		{
			get { return m_FileDescrIdentifier; }
			set { m_FileDescrIdentifier = value; }
		}
		
		private List<String> fileDirList
		{
			get { return m_fileDirList; }
			set { m_fileDirList = value; }
		}
		
		private bool FileOverwrite
		{
			get { return m_FileOverwrite; }
			set { m_FileOverwrite = value; }
		}
		
		private string FileDestDirectory
		{
			get { return m_FileDestDirectory; }
			set { m_FileDestDirectory = value; }
		}
		
		private bool FileSchedule
		{
			get { return m_FileSchedule; }
			set { m_FileSchedule = value; }
		}
		
		
		private string EncryNameIdentifier
		{
			get { return m_EncryNameIdentifier; }
			set { m_EncryNameIdentifier = value; }
		}
		
		private string EncryDescrIdentifier
		{
			get { return m_EncryDescrIdentifier; }
			set { m_EncryDescrIdentifier = value; }
		}
		
		private List<String> EncryList
		{
			get { return m_EncryList; }
			set { m_EncryList = value; }
		}
		
		private bool EncryMove
		{
			get { return m_EncryMove; }
			set { m_EncryMove = value; }
		}
		
		private bool EncryType
		{
			get { return m_EncryType; }
			set { m_EncryType = value; }
		}
		
		private bool EncryLastAction
		{
			get { return m_EncryLastAction; }
			set { m_EncryLastAction = value; }
		}

		private string EncryDestDirectory
		{
			get { return m_EncryDestDirectory; }
			set { m_EncryDestDirectory = value; }
		}
		
		private bool EncrySchedule
		{
			get { return m_EncrySchedule; }
			set { m_EncrySchedule = value; }
		}
		
		
		private string SSafeNameIdentifier
		{
			get { return m_SSafeNameIdentifier; }
			set { m_SSafeNameIdentifier = value; }
		}
		
		private string SSafeDescrIdentifier
		{
			get { return m_SSafeDescrIdentifier; }
			set { m_SSafeDescrIdentifier = value; }
		}
		
		private string SSafeInstallDrive
		{
			get { return m_SSafeInstallDrive; }
			set { m_SSafeInstallDrive = value; }
		}
		
		private string SSafeSourceDirectory
		{
			get { return m_SSafeSourceDirectory; }
			set { m_SSafeSourceDirectory = value; }
		}
		
		private bool SSafeOverwrite
		{
			get { return m_SSafeOverwrite; }
			set { m_SSafeOverwrite = value; }
		}
		
		private string SSafeDestDirectory
		{
			get { return m_SSafeDestDirectory; }
			set { m_SSafeDestDirectory = value; }
		}
		
		private bool SSafeSchedule
		{
			get { return m_SSafeSchedule; }
			set { m_SSafeSchedule = value; }
		}
		
		private string SSafePassword
		{
			get { return m_SSafePassword; }
			set { m_SSafePassword = value; }
		}
		
		private string SSafeUser
		{
			get { return m_SSafeUser; }
			set { m_SSafeUser = value; }
		}
		
		private string SSafeUserPassword
		{
			get { return m_SSafeUserPassword; }
			set { m_SSafeUserPassword = value; }
		}
		#endregion Private_Properties
		
		
		#region Public_Methods
		
		/// <summary>
		/// Each of the four Read methods returns the result string from ProcessPlan.OpenFile for
		/// its job type. appPath is the full job file path built by RALVEROServ.
		/// </summary>
		public string ReadDirectory (string bkName, string appPath)
		{
			string strResult = String.Empty;
			// OpenFile assigns this through its out parameter on any normal return. If OpenFile
			// throws, the exception leaves this method and no result is returned.
			Process prcs = null;
			Object syncObject = new Object();
			lock (syncObject)
			{
				// These are static fields, so they are shared by all ProcessPlan instances. When
				// Read calls overlap, the last call to set them replaces the earlier values.
				RALVEROService.App_Code.ProcessPlan.appPath   = appPath;
				RALVEROService.App_Code.ProcessPlan.fileName  = this.strErrorFile;
				
				RALVEROService.App_Code.ProcessPlan obj = new RALVEROService.App_Code.ProcessPlan ();
				// appPath reaches ProcessPlan both through the static field and as an argument.
				// The Plan value cast to int tells OpenFile which kind of job bkName names in that
				// file.
				strResult = obj.OpenFile ((int)Plan.DIRECTORY, bkName, appPath, out prcs);
			}
			return strResult;
		}
		
		public string ReadFile (string bkName, string appPath)
		{
			string strResult = String.Empty;
			Process prcs = null;
			Object syncObject = new Object();
			lock (syncObject)
			{
				RALVEROService.App_Code.ProcessPlan.appPath   = appPath;
				RALVEROService.App_Code.ProcessPlan.fileName  = this.strErrorFile;
				
				RALVEROService.App_Code.ProcessPlan obj = new RALVEROService.App_Code.ProcessPlan ();
				// Same steps as ReadDirectory, but with the FILE job type; the process from
				// OpenFile is not kept.
				strResult = obj.OpenFile ((int)Plan.FILE, bkName, appPath, out prcs);
			}
			return strResult;
		}
		
		
		public string ReadEncrypt (string bkName, string appPath)
		{
			string strResult = String.Empty;
			Process prcs = null;
			Object syncObject = new Object();
			lock (syncObject)
			{
				RALVEROService.App_Code.ProcessPlan.appPath   = appPath;
				RALVEROService.App_Code.ProcessPlan.fileName  = this.strErrorFile;
				
				RALVEROService.App_Code.ProcessPlan obj = new RALVEROService.App_Code.ProcessPlan ();
				// The ENCRYPTION job type is the only one whose process is used after the call.
				strResult = obj.OpenFile ((int)Plan.ENCRYPTION, bkName, appPath, out prcs);
			}
			// Publishes the process from OpenFile in the static Utilities.Util.ssProcess. This
			// replaces whatever an earlier encryption run stored there.
			Utilities.Util.ssProcess = prcs;
			return strResult;
		}
		
		
		public string ReadSSafe (string bkName, string appPath)
		{
			string strResult = String.Empty;
			Process prcs = null;
			Object syncObject = new Object();
			lock (syncObject)
			{
				RALVEROService.App_Code.ProcessPlan.appPath   = appPath;
				RALVEROService.App_Code.ProcessPlan.fileName  = this.strErrorFile;
				
				RALVEROService.App_Code.ProcessPlan obj = new RALVEROService.App_Code.ProcessPlan ();
				// Job type 3 selects the SourceSafe archive. The process handed back through prcs is
				// not kept.
				strResult = obj.OpenFile ((int)Plan.SOURCESAFE, bkName, appPath, out prcs);
			}
			return strResult;
		}
		
		#endregion Public_Methods
		
		
	}
}
