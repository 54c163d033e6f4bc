/*
 * Opens the zip archive at the given path and copies the language and datetime attributes of the
 * root element of its info.xml entry into two string properties. Errors while reading the entry
 * are swallowed, but a failure to open the archive itself propagates to the caller.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Xml;
namespace WakfuLancher
{
    public class ReadXmlInfo
    {
        public string language { get; set; }
        public string datetime { get; set; }
        public ReadXmlInfo(string path)
        {
            using (ZipFile xmlZip = new ZipFile(path)) 
            {
                // Defaults set before the try keep both properties non-null when the entry is
                // missing or reading it fails.
                this.language = "";
                this.datetime = "";
             
                try
                {
                    if (xmlZip.GetEntry("info.xml") != null)
                    {
                        StreamReader sr = new StreamReader(xmlZip.GetInputStream(new ZipEntry("info.xml")));
                        XmlDocument xml = new XmlDocument();
                        // Stops the parser from resolving external resources that info.xml refers
                        // to.
                        xml.XmlResolver = null;
                        xml.Load(sr);

                        XmlElement rootElement = xml.DocumentElement;
                        language = rootElement.GetAttribute("language");
                        datetime = rootElement.GetAttribute("datetime");

                    }
                }
                catch (Exception)
                {

                }

            }
                    
        }
    }
}
