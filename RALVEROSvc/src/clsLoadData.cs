using System;
using System.Data;
using System.IO;
using System.Xml;

namespace RALVEROSvc
{
    /// <summary>
    /// Reads schedule and last-run XML files through DataSet, and writes last-run times back into
    /// the data files.
    /// </summary>
    public class clsLoadData
    {
        /// <summary>
        /// Returns the first table in the file, or an empty table if parsing fails. The FileStream
        /// is opened outside the try, so a missing or locked file throws to the caller.
        /// </summary>
        public DataTable Load_XML_File(String strPath_File)
        {
            string strLocation = strPath_File;
            string sourcedata = strLocation;

            DataSet dsTest = new DataSet();
            System.Data.DataTable dtTest = new DataTable();

            // open the file to read
            FileStream myFileToRead = new FileStream(sourcedata, FileMode.Open);

            try
            {
                // pass the stream to the read xml class
                XmlReaderSettings settings = new XmlReaderSettings();
                // DTDs are refused and no external resources are resolved while the file is read.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(myFileToRead, settings))
                {
                    dsTest.ReadXml(reader);
                }

                // read the dataset table
                dtTest = dsTest.Tables[0];
                
            }
            catch
            {

            }
            finally
            {
                 myFileToRead.Close();
            }
            return dtTest;
        }

        /// <summary>
        /// Sets the Last_Run child text on every top-level BackupName element whose ID attribute
        /// matches. A load or save error returns false. Plans with no Last_Run child are left
        /// unchanged, so the file must already contain that element.
        /// </summary>
        public bool Append_Last_Run(string fileName, string bkPlan_Name, string strLast_Run)
        {
            try
            {
                //load the xml documnt
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(fileName);

                //loop through the elements
                foreach (XmlNode node in doc.ChildNodes)
                {

                    if (node.NodeType == XmlNodeType.Element)
                    {
                        foreach (XmlNode td in node)
                        {
                            
                            if (td.Name == "BackupName" && td.Attributes != null)
                            {
                                // loop through the attributes to find the backup name equal to the pased argument
                                foreach (XmlAttribute xa in td.Attributes)
                                {
                                    if (xa.Name == "ID")
                                    {
                                        if (xa.Value == bkPlan_Name)
                                        {

                                            // loop through the backup name child nodes to find last run node and append the last time the test was run
                                            foreach (XmlNode tr in td)
                                            {
                                                if (tr.Name == "Last_Run")
                                                {
                                                    tr.InnerText = strLast_Run;

                                                }
                                               
                                            }
                                        }
                                       
                                    }
                                }
                            }
                           
                        }
                    }
                }

                //save the file
                doc.Save(fileName);

                
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
