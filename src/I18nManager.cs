/*
 * Maintains the launcher's translation packs and its patched copies of the game client. DosTime
 * reads the DOS-format modification stamp stored in a ZIP local header. Each i18n object tracks
 * one pack folder under Form1.setup_path and compares the stamp of its installed i18n_jp.jar with
 * a stamp placed in new_ver_datetime. JP packs are downloaded to Form1.tempFileName and moved into
 * place by UpdateCompleted. EN builds its pack during Init from the game's own English jar.
 * I18nManager owns the ordered pack list shown in the language combo box, and copies
 * wakfu-client.jar (normal and beta) into the setup folder, replacing the characters ja with en in
 * one matching entry.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using System.Net;
using System.IO;
using System.Globalization;

namespace WakfuLancher
{
    /// <summary>
    /// Static helpers that decode little-endian integers from the shared stream field and pull the
    /// modification time out of the local header at the start of a ZIP file.
    /// </summary>
    class DosTime
    {
        /// <summary>
        /// Shared by every reader below. GetDateTime opens it and closes it in its finally block,
        /// so the Read methods work only during that call or after a caller assigns the field.
        /// </summary>
        public static Stream stream;
        /// <summary>
        /// Combines two bytes low byte first: bytes 0x34 then 0x12 give 0x1234. A missing byte at
        /// either read throws EndOfStreamException rather than returning a partial value.
        /// </summary>
        private static ushort ReadLEUshort()
        {
            int byteValue = stream.ReadByte();
            if (byteValue < 0)
            {
                throw new System.IO.EndOfStreamException("End of stream");
            }
            int byteValue2 = stream.ReadByte();
            if (byteValue2 < 0)
            {
                throw new System.IO.EndOfStreamException("End of stream");
            }
            return (ushort)(byteValue | (byteValue2 << 8));
        }

        /// <summary>
        /// C# evaluates operands left to right, so the first ushort read becomes the low 16 bits
        /// and the second becomes the high 16 bits.
        /// </summary>
        private static uint ReadLEUint()
        {
            return (uint)(ReadLEUshort() | (ReadLEUshort() << 16));
        }

        /// <summary>
        /// Same two-byte little-endian read as ReadLEUshort, but returned as int, so the value
        /// stays in 0..65535 without sign extension.
        /// </summary>
        public static int ReadLEShort()
        {
            int byteValue = stream.ReadByte();

            if (byteValue < 0) {
                throw new EndOfStreamException();
            }

            int byteValue2 = stream.ReadByte();

            if (byteValue2 < 0) {
                throw new EndOfStreamException();
            }

            return byteValue | (byteValue2 << 8);
        }

        /// <summary>
        /// The second short is shifted into the high half. A high short of 0x8000 or more gives a
        /// negative int, which still compares bit for bit with an int signature.
        /// </summary>
        public static int ReadLEInt()
        {
            return ReadLEShort() | (ReadLEShort() << 16);
        }
        /// <summary>
        /// Seeks to currentOffset, reads a four-byte value and repeats until it equals signature.
        /// It returns the stream position just past that value, or -1 once index passes maxIndex.
        /// </summary>
        public static long LocateBlockWithSignature(int signature, long endLocation, int minimumBlockSize, int maximumVariableData)
        {
            int index = 0;
            long currentOffset = index * minimumBlockSize;
            // Integer division: with maximumVariableData 0xffff (65535) and a minimumBlockSize of
            // 30, maxIndex is 2184.
            long maxIndex = maximumVariableData / minimumBlockSize;
            do
            {
                if (index > maxIndex)
                {
                    return -1;
                }
                ++index;
                stream.Seek(currentOffset, System.IO.SeekOrigin.Begin);
            } while (ReadLEInt() != signature);

            return stream.Position;
        }

        /// <summary>
        /// Opens the file read-only while still allowing other readers, then finds the local header
        /// signature. The file is closed before any decoding, even if a read throws.
        /// </summary>
        public static DateTime GetDateTime(string name)
        {
            stream = File.Open(name, FileMode.Open, FileAccess.Read, FileShare.Read);
            uint time;
            try
            {
                DosTime.LocateBlockWithSignature(ZipConstants.LocalHeaderSignature,
                                              stream.Length,
                                              ZipConstants.LocalHeaderBaseSize,
                                              0xffff);

                // In the ZIP local header, the version, flag and method fields (2 bytes each) sit
                // between the signature and the modification time, hence the 6-byte skip.
                stream.Seek(6, SeekOrigin.Current);
                // The low 16 bits hold the DOS time and the high 16 bits hold the DOS date.
                time = ReadLEUint();
            }
            finally
            {
                stream.Close();
            }

            // Seconds are stored halved in bits 0-4, so a field of 10 decodes to 20. A field of 31
            // would give 62, and the clamp to 59 keeps the DateTime constructor from throwing.
            uint sec = Math.Min(59, 2 * (time & 0x1f));
            // Minutes use bits 5-10, so values up to 63 are possible and get clamped to 59. Hours
            // use bits 11-15, with values up to 31 clamped to 23.
            uint min = Math.Min(59, (time >> 5) & 0x3f);
            uint hrs = Math.Min(23, (time >> 11) & 0x1f);
            // Month uses bits 21-24 and is clamped to 1..12, so a stored 0 becomes January and
            // 13-15 become December.
            uint mon = Math.Max(1, Math.Min(12, ((time >> 21) & 0xf)));
            // Year uses bits 25-31 as an offset from 1980, so 34 gives 2014 and the possible range
            // is 1980-2107.
            uint year = ((time >> 25) & 0x7f) + 1980;
            // Day uses bits 16-20 and is clamped to 1..days in that month: a 30 in February 2014
            // becomes 28, and a 0 becomes 1. Month must already be in range because DaysInMonth
            // throws outside 1..12.
            int day = Math.Max(1, Math.Min(DateTime.DaysInMonth((int)year, (int)mon), (int)((time >> 16) & 0x1f)));
            // Marked as UTC; the DOS fields themselves carry no time zone.
            return new DateTime((int)year, (int)mon, day, (int)hrs, (int)min, (int)sec, DateTimeKind.Utc);
        }
    }

    /// <summary>
    /// One translation pack. code names its folder under Form1.setup_path and name is the text
    /// listed in the combo box. Both stamp strings use the yyMMdd.HHmm form, e.g. 140315.1030, and
    /// an empty string means unknown or not installed.
    /// </summary>
    abstract class i18n
    {
        /// <summary>
        /// Stamp of the newest available pack; IsNeedUpdate treats an empty value as nothing to
        /// offer.
        /// </summary>
        public string new_ver_datetime = "";
        /// <summary>
        /// Stamp of the installed pack's texts_jp.properties entry.
        /// </summary>
        public string cur_ver_datetime = "";

        public string jar = "";
        public string code = "";
        public string name = "";
        
        public i18n(string c,string n)
        {
            code = c;
            jar = c;
            name = n;
        }
        /// <summary>
        /// Fixed culture for formatting and parsing stamps, so both directions follow the same
        /// rules whatever the user's locale.
        /// </summary>
        public static CultureInfo zh_CN = new CultureInfo("zh-CN");

        /// <summary>
        /// 初始化版本
        /// </summary>
        public virtual void Init()
        {
            // The installed pack is always named i18n_jp.jar inside the code folder. Its stamp is
            // the ZIP entry time of texts_jp.properties. If that entry is absent, the previous
            // cur_ver_datetime is kept; a missing or unreadable jar clears it.
            string filepath = Form1.setup_path + code + "\\i18n_jp.jar";
            if (File.Exists(filepath))
            {
                try
                {
                    using (ZipFile zipfile = new ZipFile(filepath))
                    {
                        ZipEntry ze = zipfile.GetEntry("texts_jp.properties");
                        if (ze != null)
                        {
                            cur_ver_datetime = ze.DateTime.ToString("yyMMdd.HHmm", zh_CN);
                        }
                    }
                }
                catch (Exception)
                {
                    cur_ver_datetime = "";
                }                
            }
            else
            {
                cur_ver_datetime = "";
            }
        }
        /// <summary>
        /// Returns true when a new stamp is known and either nothing is installed or the new stamp
        /// is strictly later. For example, new 140315.1030 against current 140314.2200 gives true,
        /// equal stamps give false, and an empty new stamp gives false. A non-empty stamp not in
        /// yyMMdd.HHmm form makes ParseExact throw FormatException.
        /// </summary>
        public virtual bool IsNeedUpdate()
        {
            if (new_ver_datetime != "")
            {
                if (cur_ver_datetime != "")
                {
                    DateTime d1 = DateTime.ParseExact(new_ver_datetime, "yyMMdd.HHmm", zh_CN);
                    DateTime d2 = DateTime.ParseExact(cur_ver_datetime, "yyMMdd.HHmm", zh_CN);
                    if (DateTime.Compare(d1, d2) > 0)
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Only starts the download to Form1.tempFileName and returns at once. The caller must wait
        /// for the WebClient to finish before calling UpdateCompleted, which expects the complete
        /// file there.
        /// </summary>
        public virtual void Update(WebClient wc, string url)
        {
            wc.DownloadFileAsync(
                new Uri(url),
                Form1.tempFileName
                );
        }
        /// <summary>
        /// Creates the pack folder if needed, moves the downloaded temp file in as i18n_jp.jar,
        /// then re-runs Init so cur_ver_datetime reflects the new jar. File.Move throws if the
        /// destination still exists, so the Form1.DeleteFile call on that path must come first.
        /// </summary>
        public virtual void UpdateCompleted()
        {
            string tpath = Form1.setup_path + code;
            string filepath = tpath + "\\i18n_jp.jar";

            if (!Directory.Exists(tpath))
            {
                Directory.CreateDirectory(tpath);
            }
            Form1.DeleteFile(filepath);
            File.Move(Form1.tempFileName, filepath);
            Init();
        }
    }
    /// <summary>
    /// Pack that relies entirely on the base behaviour: stamped from its installed jar and replaced
    /// by a download.
    /// </summary>
    class JP : i18n
    {
        public JP(string j, string n)
            : base(j,n)
        {
        }
    }
    /// <summary>
    /// Pack built locally from the game's English jar instead of being downloaded. IsNeedUpdate is
    /// always false and the update methods do nothing, so Init alone keeps it current.
    /// </summary>
    class EN : i18n
    {
        public EN(string j,string n)
            : base(j, n)
        {
        }
        /// <summary>
        /// Compares the CRC of texts_en.properties in the game's i18n_en.jar with the CRC of
        /// texts_jp.properties in the installed copy. Any difference, including one side being an
        /// empty string, copies the game jar over the installed one and renames that entry.
        /// </summary>
        public override void Init()
        {
            string source = Form1.game_path + @"/contents/i18n/i18n_en.jar";
            string crc_source = "";
            string crc_dest = "";

            if (File.Exists(source))
            {
                FileInfo fi_s = new FileInfo(source);
                // new_ver_datetime changes only when the game jar exists; otherwise the previous
                // value stays.
                new_ver_datetime = fi_s.LastWriteTime.ToString("yyMMdd.HHmm");
                try
                {
                    using (ZipFile zipfile = new ZipFile(source))
                    {
                        ZipEntry ze = zipfile.GetEntry("texts_en.properties");
                        if (ze != null)
                        {
                            // The CRC is kept as a decimal string and only ever compared for
                            // equality.
                            crc_source = ze.Crc.ToString();
                        }
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("读取i18n_en.jar出错", "异常");
                }
            }

            string tpath = Form1.setup_path + code;
            string dest = tpath + "\\i18n_jp.jar";
            if (File.Exists(dest))
            {
                // Taken from the game jar's stamp rather than read from the installed copy, so
                // once a copy exists the two stamps match.
                cur_ver_datetime = new_ver_datetime;
                try
                {
                    using (ZipFile zipfile = new ZipFile(dest))
                    {
                        ZipEntry ze = zipfile.GetEntry("texts_jp.properties");
                        if (ze != null)
                        {
                            crc_dest = ze.Crc.ToString();
                        }
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("读取"+ dest +"出错", "异常");
                }
            }
            else
            {
                cur_ver_datetime = "";
            }


            // Two empty strings count as equal, so when neither entry could be read nothing is
            // copied.
            if (crc_source != crc_dest)
            {
                if (!Directory.Exists(tpath))
                {
                    Directory.CreateDirectory(tpath);
                }
                try
                {
                    // Overwrites any installed copy before editing it in place.
                    File.Copy(source, dest, true);
                    using (ZipFile zipfile = new ZipFile(dest))
                    {
                        ZipEntry ze_s = zipfile.GetEntry("texts_en.properties");
                        cur_ver_datetime = new_ver_datetime;

                        // The English text is read back out of the copied jar and added under the
                        // Japanese entry name, encoded as UTF-8 by StringDataSource. CommitUpdate
                        // then applies the Add and the Delete together.
                        StreamReader sr = new StreamReader(zipfile.GetInputStream(ze_s));
                        string content = sr.ReadToEnd();
                        StringDataSource sd = new StringDataSource(content);
                        zipfile.BeginUpdate();
                        zipfile.Add(sd, "texts_jp.properties");
                        zipfile.Delete("texts_en.properties");
                        zipfile.CommitUpdate();
                        
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("创建" + dest + "出错", "异常");
                }
            }
        }
        public override bool IsNeedUpdate()
        {
            return false;
        }
        public override void Update(WebClient wc, string url)
        { 
        }
        public override void UpdateCompleted()
        {
        }
    }

    /// <summary>
    /// Keeps List in the same order as the combo box items, so an index into those items is also an
    /// index into List.
    /// </summary>
    static class I18nManager
    {
        public static List<i18n> List = new List<i18n>();

        /// <summary>
        /// Throws ArgumentOutOfRangeException when SelectIndex is outside List, e.g. before Load
        /// has run.
        /// </summary>
        public static i18n Current
        {
            get
            {
                return List[SelectIndex];
            }
        }
        public static int SelectIndex = 0;
        /// <summary>
        /// Appends to both lists on every call, so calling it twice duplicates entries. The order
        /// fixes each pack's index: 0 ch, 1 tw, 2 ja (the EN pack), 3 jp, 4 cs.
        /// </summary>
        public static void Load(ComboBox cob)
        {
            List.Add(new JP("ch", "简体中文"));
            List.Add(new JP("tw", "繁体中文"));
            List.Add(new EN("ja", "汉化英文"));
            List.Add(new JP("jp", "中英名称"));
            List.Add(new JP("cs", "测试服"));

            foreach (i18n i in I18nManager.List)
            {
                cob.Items.Add(i.name);
            }
        }
        /// <summary>
        /// Runs each pack's Init in list order; for the EN pack this can copy and rewrite files.
        /// </summary>
        public static void Init()
        {
            foreach (i18n i in I18nManager.List)
            {
                i.Init();
            }
        }
        /// <summary>
        /// Ensures the setup folder exists, then decides whether the backup wakfu-client.jar needs
        /// rebuilding. In both the game's jar and the backup it finds the first entry matching a
        /// size window and a fixed pattern at bytes 9 to 12, and compares their CRCs. Equal CRCs
        /// return early, including 0 on both sides when neither jar has such an entry. A missing
        /// backup, differing CRCs or a read error fall through to CreateWakfuClient.
        /// </summary>
        public static void CheckSetup()
        {
            try
            {
                if (!Directory.Exists(Form1.setup_path))
                {
                    Directory.CreateDirectory(Form1.setup_path);
                }


                string f = Form1.setup_path + @"\wakfu-client.jar";
                if (File.Exists(f))
                {
                    long crc1 = 0L;
                    long crc2 = 0L;
                    try
                    {
                        using (ZipFile zipfile = new ZipFile(Form1.game_path + @"\lib\wakfu-client.jar"))
                        {
                            foreach (ZipEntry ze in zipfile)
                            {
                                // The window excludes both ends, so an entry of exactly 3700 bytes
                                // is skipped.
                                if (ze.Size > 3700 && ze.Size < 4000)
                                {
                                    Stream s = zipfile.GetInputStream(ze);
                                    byte[] byteData = new byte[ze.Size];
                                    s.Read(byteData, 0, byteData.Length);
                                    // This pattern differs from the one CreateWakfuClient searches
                                    // for.
                                    if (byteData[9] == 204 && byteData[10] == 3 && byteData[11] == 255 && byteData[12] == 255)
                                    {
                                        crc1 = ze.Crc;
                                        break;
                                    }
                                }
                            }
                        }
                        using (ZipFile zipfile = new ZipFile(f))
                        {
                            foreach (ZipEntry ze in zipfile)
                            {
                                if (ze.Size > 3700 && ze.Size < 4000)
                                {
                                    Stream s = zipfile.GetInputStream(ze);
                                    byte[] byteData = new byte[ze.Size];
                                    s.Read(byteData, 0, byteData.Length);
                                    if (byteData[9] == 204 && byteData[10] == 3 && byteData[11] == 255 && byteData[12] == 255)
                                    {
                                        crc2 = ze.Crc;
                                        break;
                                    }
                                }
                            }
                        }
                        if (crc1 == crc2)
                        {
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("读取wakfu-client.jar出错", "异常");
                    }

                }
                // Also reached after the inner catch shows its message, so a read error still
                // triggers a rebuild. The outer catch covers folder creation and
                // CreateWakfuClient's copy.
                I18nManager.CreateWakfuClient();
            }
            catch (Exception)
            {
                MessageBox.Show("创建备份文件出错", "异常");
            }
        }
        /// <summary>
        /// Same check as CheckSetup, run against Form1.game_path_beta with the backup kept in the
        /// beta subfolder.
        /// </summary>
        public static void CheckSetupBeta()
        {
            try
            {
                if (!Directory.Exists(Form1.setup_path + @"\beta"))
                {
                    Directory.CreateDirectory(Form1.setup_path + @"\beta");
                }


                string f = Form1.setup_path + @"\beta\wakfu-client.jar";
                if (File.Exists(f))
                {
                    long crc1 = 0L;
                    long crc2 = 0L;
                    try
                    {
                        using (ZipFile zipfile = new ZipFile(Form1.game_path_beta + @"\lib\wakfu-client.jar"))
                        {
                            foreach (ZipEntry ze in zipfile)
                            {
                                if (ze.Size > 3700 && ze.Size < 4000)
                                {
                                    Stream s = zipfile.GetInputStream(ze);
                                    byte[] byteData = new byte[ze.Size];
                                    s.Read(byteData, 0, byteData.Length);
                                    if (byteData[9] == 204 && byteData[10] == 3 && byteData[11] == 255 && byteData[12] == 255)
                                    {
                                        crc1 = ze.Crc;
                                        break;
                                    }
                                }
                            }
                        }
                        using (ZipFile zipfile = new ZipFile(f))
                        {
                            foreach (ZipEntry ze in zipfile)
                            {
                                if (ze.Size > 3700 && ze.Size < 4000)
                                {
                                    Stream s = zipfile.GetInputStream(ze);
                                    byte[] byteData = new byte[ze.Size];
                                    s.Read(byteData, 0, byteData.Length);
                                    if (byteData[9] == 204 && byteData[10] == 3 && byteData[11] == 255 && byteData[12] == 255)
                                    {
                                        crc2 = ze.Crc;
                                        break;
                                    }
                                }
                            }
                        }
                        if (crc1 == crc2)
                        {
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("读取Beta wakfu-client.jar出错", "异常");
                    }

                }
                I18nManager.CreateWakfuClient_Beta();
            }
            catch (Exception)
            {
                MessageBox.Show("创建Beta备份文件出错", "异常");
            }
        }


        /// <summary>
        /// Overwrites the backup with the game's wakfu-client.jar, then reads every entry fully. It
        /// looks for an entry between 3700 and 4000 bytes (exclusive) with a fixed pattern at bytes
        /// 9 to 12 whose text contains ja...java/lang, and writes the patched bytes back. Nothing
        /// happens if the game jar is missing, and the copy stays unmodified if no entry matches.
        /// </summary>
        public static void CreateWakfuClient()
        {
            string tfn = Form1.setup_path + @"\wakfu-client.jar";
            if (System.IO.File.Exists(Form1.game_path + @"\lib\wakfu-client.jar"))
            {
                // The copy sits outside the try, so a copy failure reaches the caller's catch
                // rather than the message below.
                System.IO.File.Copy(Form1.game_path + @"\lib\wakfu-client.jar", tfn, true);

                try
                {
                    using (ZipFile zipfile = new ZipFile(tfn))
                    {
                        string entry_name = "";
                        int ja_index = 0;
                        foreach (ZipEntry ze in zipfile)
                        {
                            System.IO.Stream s = zipfile.GetInputStream(ze);
                            byte[] byteData = new byte[ze.Size];
                            s.Read(byteData, 0, byteData.Length);

                            if (ze.Size > 3700 && ze.Size < 4000 && byteData[9] == 233 && byteData[10] == 8 && byteData[11] == 00 && byteData[12] == 149)
                            {
                                // Builds one character per byte, keeping bytes 32 to 127 as
                                // themselves and turning all others into a dot, so a character
                                // index is also a byte index. For example, bytes 6A 61 00 01 0C
                                // give "ja...".
                                string s_data = "";
                                for (int i = 0; i < byteData.Length; i++)
                                {

                                    if (byteData[i] < 128 && byteData[i] > 31)
                                    {
                                        byte[] b = new byte[1];
                                        b[0] = byteData[i];
                                        s_data += Encoding.ASCII.GetString(b);
                                    }
                                    else
                                    {
                                        s_data += ".";
                                    }
                                }
                                // A dot in the pattern matches either a real dot or any byte
                                // outside 32-127, so the three bytes between ja and java/lang can
                                // be any such bytes.
                                if (s_data.Contains("ja...java/lang"))
                                {
                                    entry_name = ze.Name;
                                    ja_index = s_data.IndexOf("ja...java/lang");
                                    if (byteData[ja_index] == 'j' && byteData[ja_index + 1] == 'a')
                                    {
                                        byteData[ja_index] = (byte)'e';
                                        byteData[ja_index + 1] = (byte)'n';
                                    }
                                    // Delete and Add are committed as one update that rewrites the
                                    // jar on disk. The loop then stops, so at most one entry is
                                    // patched.
                                    zipfile.BeginUpdate();
                                    zipfile.Delete(entry_name);
                                    zipfile.Add(new FileDataSource(byteData), entry_name);
                                    zipfile.CommitUpdate();
                                    s.Close();
                                    break;
                                }
                            }
                        }
                        
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("创建wakfu-client.jar出错", "异常");
                }
            }
        }

        /// <summary>
        /// Same as CreateWakfuClient, using the beta game folder and the beta backup.
        /// </summary>
        public static void CreateWakfuClient_Beta()
        {
            string tfn = Form1.setup_path + @"\beta\wakfu-client.jar";
            if (System.IO.File.Exists(Form1.game_path_beta + @"\lib\wakfu-client.jar"))
            {
                System.IO.File.Copy(Form1.game_path_beta + @"\lib\wakfu-client.jar", tfn, true);

                try
                {
                    using (ZipFile zipfile = new ZipFile(tfn))
                    {
                        string entry_name = "";
                        int ja_index = 0;
                        foreach (ZipEntry ze in zipfile)
                        {
                            System.IO.Stream s = zipfile.GetInputStream(ze);
                            byte[] byteData = new byte[ze.Size];
                            s.Read(byteData, 0, byteData.Length);

                            if (ze.Size > 3700 && ze.Size < 4000 && byteData[9] == 233 && byteData[10] == 8 && byteData[11] == 00 && byteData[12] == 149)
                            {
                                string s_data = "";
                                for (int i = 0; i < byteData.Length; i++)
                                {

                                    if (byteData[i] < 128 && byteData[i] > 31)
                                    {
                                        byte[] b = new byte[1];
                                        b[0] = byteData[i];
                                        s_data += Encoding.ASCII.GetString(b);
                                    }
                                    else
                                    {
                                        s_data += ".";
                                    }
                                }
                                if (s_data.Contains("ja...java/lang"))
                                {
                                    entry_name = ze.Name;
                                    ja_index = s_data.IndexOf("ja...java/lang");
                                    if (byteData[ja_index] == 'j' && byteData[ja_index + 1] == 'a')
                                    {
                                        byteData[ja_index] = (byte)'e';
                                        byteData[ja_index + 1] = (byte)'n';
                                    }
                                    zipfile.BeginUpdate();
                                    zipfile.Delete(entry_name);
                                    zipfile.Add(new FileDataSource(byteData), entry_name);
                                    zipfile.CommitUpdate();
                                    s.Close();
                                    break;
                                }
                            }
                        }
                        
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("创建Beta wakfu-client.jar出错", "异常");
                }
            }
        }
    }
}
