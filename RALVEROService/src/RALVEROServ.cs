/*
 * Picks a job file by process type and runs it through ReadData. StartExternally and
 * StartInternally both append the type's XML file name to the given folder and call the matching
 * Read method. StartExternally calls it directly; StartInternally calls it through a RunProcess
 * delegate's BeginInvoke and then EndInvoke, which waits for the result. The IAsyncResult of each
 * internal run is kept per type so the *_result properties can report completion.
 */
using System.IO;
using System.Xml.Serialization;
using System;  
using System.Security.Cryptography; 

namespace RALVEROService
{
	/// <summary>
	/// Interface for the backup service
	/// </summary>
	public class RALVEROServ
	{		
			
		/// <summary>
		/// Stays null until StartInternally runs the matching job type. The matching property
		/// dereferences it, so reading that property earlier throws NullReferenceException.
		/// </summary>
		private IAsyncResult m_dir_result;
		private IAsyncResult m_file_result;
		private IAsyncResult m_encry_result;
		private IAsyncResult m_ssafe_result;
		
		/// <summary>
		/// Matches the signature of the four ReadData Read methods, so any of them can be bound to
		/// it and invoked asynchronously.
		/// </summary>
		private delegate string RunProcess(string backupName, string applicationPath);
		
		#region Constructor		
		public RALVEROServ()
		{			
			
		}
		#endregion		
		
		#region Public_Properties
		
		/// <summary>
		/// Whether the Directory process has completed
		/// </summary>
		public bool dir_result
		{
			get
			{
				if (m_dir_result.IsCompleted == true)
				{
					return true;
				}
				return false;
			}
		}
		
		/// <summary>
		/// Whether the File process has completed
		/// </summary>
		public bool file_result
		{
			get
			{
				if (m_file_result.IsCompleted == true)
				{
					return true;
				}
				return false;
			}
		}
		
		/// <summary>
		/// Whether the Encrypt process has completed
		/// </summary>
		public bool encry_result
		{
			get
			{
				if (m_encry_result.IsCompleted == true)
				{
					return true;
				}
				return false;
			}
		}
		
		/// <summary>
		/// Whether the SourceSafe process has completed
		/// </summary>
		public bool ssafe_result
		{
			get
			{
				if (m_ssafe_result.IsCompleted == true)
				{
					return true;
				}
				return false;
			}
		}
		
		#endregion Public_Properties
		
		#region Methods
		
		/// <summary>
		/// For example, with DIRECTORY and the folder Jobs, ReadDirectory receives
		/// Jobs\Directory.xml. A value outside the four Plan cases returns an empty string and
		/// reads nothing.
		/// </summary>
		public string StartExternally(int ProcessType, string bkName, string applicationPath)
		{
			App_Code.ReadData readData = new App_Code.ReadData ();
			string returnString = String.Empty;
			
			switch (ProcessType)
			{
				case (int)App_Code.Plan.DIRECTORY:
					applicationPath = applicationPath + "\\Directory.xml";
					returnString = readData.ReadDirectory (bkName, applicationPath);
					break;
				case (int)App_Code.Plan.FILE:
					applicationPath = applicationPath + "\\Files.xml";
					returnString = readData.ReadFile (bkName, applicationPath);
					break;
				case (int)App_Code.Plan.ENCRYPTION:
					applicationPath = applicationPath + "\\Encrypt.xml";
					returnString = readData.ReadEncrypt (bkName, applicationPath);
					break;
				case (int)App_Code.Plan.SOURCESAFE:
					applicationPath = applicationPath + "\\SSafe.xml";
					returnString = readData.ReadSSafe (bkName, applicationPath);
					break;
				default:
					break;
			}
			return returnString;
		}
		
		public string StartInternally(int ProcessType, string bkName, string applicationPath)
		{
			App_Code.ReadData readData = new App_Code.ReadData ();
			RunProcess run;
			string returnString = String.Empty;
			switch (ProcessType)
			{
				case (int)App_Code.Plan.DIRECTORY:
					applicationPath = applicationPath + "\\Directory.xml";
					run = new RunProcess (readData.ReadDirectory);
					// EndInvoke blocks until the delegate finishes, so this method returns only
					// after the job completes, and dir_result is already true at that point.
					m_dir_result = run.BeginInvoke (bkName, applicationPath, null, null);
					returnString = run.EndInvoke (m_dir_result);
					break;
				case (int)App_Code.Plan.FILE:
					applicationPath = applicationPath + "\\Files.xml";
					run = new RunProcess (readData.ReadFile);
					m_file_result = run.BeginInvoke (bkName, applicationPath, null, null);
					returnString = run.EndInvoke (m_file_result);
					break;
				case (int)App_Code.Plan.ENCRYPTION:
					applicationPath = applicationPath + "\\Encrypt.xml";
					run = new RunProcess (readData.ReadEncrypt);
					// The stored IAsyncResult replaces the one from any earlier encryption run.
					m_encry_result = run.BeginInvoke (bkName, applicationPath, null, null);
					returnString = run.EndInvoke (m_encry_result);
					break;
				case (int)App_Code.Plan.SOURCESAFE:
					applicationPath = applicationPath + "\\SSafe.xml";
					run = new RunProcess (readData.ReadSSafe);
					m_ssafe_result = run.BeginInvoke (bkName, applicationPath, null, null);
					returnString = run.EndInvoke (m_ssafe_result);
					break;
				default:
					break;
			}
			return returnString;
		}
		
		/// <summary>
		/// Passes the folder path unchanged, without appending any job file name.
		/// </summary>
		public bool Check_Password(string applicationPath)
		{
			return App_Code.ProcessPlan.Query_Password (applicationPath);
		}		
		#endregion Methods
		
	}	
}
