/*
 * Adapters that let SharpZipLib's ZipFile.Add take content from memory. StringDataSource encodes
 * its string as UTF-8 into a new MemoryStream on each call.
 */
using System.Text;
using System.IO;

namespace WakfuLancher
{
    class StringDataSource : ICSharpCode.SharpZipLib.Zip.IStaticDataSource
    {
        public string Str
        {
            get;
            set;
        }
        public StringDataSource(string str)
        {
            this.Str = str;
        }

        #region IStaticDataSource 成员

        public Stream GetSource()
        {
            return new MemoryStream(Encoding.UTF8.GetBytes(this.Str));
        }
        #endregion
    }
    class FileDataSource : ICSharpCode.SharpZipLib.Zip.IStaticDataSource
    {
        private Stream sm;
        public FileDataSource(byte[] b)
        {
            sm = new MemoryStream(b);
        }

        #region IStaticDataSource 成员

        /// <summary>
        /// Returns the one stream built in the constructor, left at whatever position its last
        /// reader reached.
        /// </summary>
        public Stream GetSource()
        {
            return sm;
        }

        #endregion
    }
}
