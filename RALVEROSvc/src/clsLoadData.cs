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
            DataSet dsData = new DataSet();
            System.Data.DataTable dtData = new DataTable();

            // open the file to read
            FileStream myFileToRead = new FileStream(strPath_File, FileMode.Open);

            try
            {
                // pass the stream to the read xml class
                XmlReaderSettings settings = new XmlReaderSettings();
                // DTDs are refused and no external resources are resolved while the file is read.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(myFileToRead, settings))
                {
                    dsData.ReadXml(reader);
                }

                // read the dataset table
                dtData = dsData.Tables[0];
                
            }
            catch
            {

            }
            finally
            {
                 myFileToRead.Close();
            }
            return dtData;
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
                        foreach (XmlNode planNode in node)
                        {
                            
                            if (planNode.Name == "BackupName" && planNode.Attributes != null)
                            {
                                // loop through the attributes to find the backup name equal to the pased argument
                                foreach (XmlAttribute attribute in planNode.Attributes)
                                {
                                    if (attribute.Name == "ID")
                                    {
                                        if (attribute.Value == bkPlan_Name)
                                        {

                                            // loop through the backup name child nodes to find last run node and append the last time the plan was run
                                            foreach (XmlNode childNode in planNode)
                                            {
                                                if (childNode.Name == "Last_Run")
                                                {
                                                    childNode.InnerText = strLast_Run;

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
