/*
 * Decides whether the application runs as a trial, as a licensed copy or as a rejected copy. The
 * constructor counts trial days from two sources: the executable's creation date, and an encrypted
 * end date kept in a hidden marker file. It keeps the larger count and compares it with the count
 * stored in the registry. EvaluateLicense and ActivateWithKeys check a key file against an RSA
 * signature, an online revocation list and a per-machine binding written by RegisterMachine. Some
 * outcomes are reported to a remote page through ReportStatus. GetMachineId must run before
 * RegisterMachine or IsMachineRegistered, because both compare against the machineId field it
 * fills.
 */
using System;
using System.Text;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Xml;
using System.Management;
using System.Security.Cryptography;
using Localization;

namespace App.Dialogs
{
    class TrialLicense
    {
        private const string DateFormat = "yyyy-MM-dd";
        /// <summary>
        /// Filled once in the constructor by GetMachineId. It is null when the machine check is off
        /// or the hardware query fails.
        /// </summary>
        private string machineId;
        /// <summary>
        /// Days of trial counted by the constructor. GetTierLevel maps this value to a tier.
        /// </summary>
        private int daysUsed = 0;
        /// <summary>
        /// When false, GetMachineId returns null and both RegisterMachine and IsMachineRegistered
        /// succeed without touching the registry or the marker file.
        /// </summary>
        private bool checkMachine = true;

        public TrialLicense(bool enableMachineCheck)
        {
            // Both counters start at 99 so that a failed or negative reading counts as an expired
            // trial.
            int hdC = 99; int diff = 99; DateTime instDate = DateTime.MinValue;
            // Must be set before GetMachineId runs, because GetMachineId reads it.
            checkMachine = enableMachineCheck;
            machineId = GetMachineId();
            //Check number of days since install
            System.IO.FileInfo fi = new System.IO.FileInfo(Application.ExecutablePath);
            DateTime createDate = fi.CreationTime;
            // Whole days between the executable's creation and today. For example, created 5 days
            // ago gives 5.
            hdC = (DateTime.Today - createDate).Days;
            // A creation date in the future gives a negative count, which is treated as 99 used
            // days.
            if (hdC < 0) hdC = 99;
            //check days left in trial
            instDate = ReadTrialEndDate(createDate);
            // MinValue means no marker was read. The marker is created and read again; if it is
            // still missing, the subtraction below gives a very large day count, which
            // GetTierLevel maps to tier 3.
            if (instDate == DateTime.MinValue)
            {
                CreateTrialMarker();
                instDate = ReadTrialEndDate(createDate);
            }
            diff = (instDate - DateTime.Today).Days;
            // Turns the days left into days used within a 7-day window. For example, an end date 4
            // days ahead gives 7 - 4 = 3, and an end date 2 days past gives 7 + 2 = 9.
            diff = 07 + (diff * -1);
            // The larger of the two counts wins. Resetting only one source, for example by
            // reinstalling, does not lower the count.
            if (hdC > diff) daysUsed = hdC;
            else daysUsed = diff;
            // A count lower than the one stored on an earlier run, such as after a clock change,
            // is forced to 99. The result is then stored for the next comparison.
            if (daysUsed < ReadDayCount()) daysUsed = 99;
            StoreDayCount(daysUsed);
        }

        private void StoreDayCount(int days)
        {
            RegistryHelper.WriteRegistryValue(StringTable.Text26(), StringTable.Text67(), days);
        }

        private int ReadDayCount()
        {
            // Stays 0 when the stored value is missing or not numeric, because the registry
            // default is 0 and a failed TryParse also yields 0.
            int value;
            int.TryParse(RegistryHelper.ReadRegistryValue(StringTable.Text26(), StringTable.Text67(), 0).ToString(), out value);
            return value;
        }

        public int GetTierLevel()
        {
            int hdC = 0;
            // Thresholds in days used: 0–2 gives 0, 3–6 gives 1, 7–20 gives 2, and 21 or more
            // gives 3. For example, 9 days gives tier 2.
            if (daysUsed >= 21)
                hdC = 3;
            else if (daysUsed >= 7)
                hdC = 2;
            else if (daysUsed >= 3)
                hdC = 1;
            else
                hdC = 0;
            return hdC;
        }

        public ItemKind EvaluateLicense()
        {
            ItemKind ret = ItemKind.Trial;
            string key = null, name = null;
            try
            {
                // Only a key file that reads back as exactly two lines yields true. A missing or
                // malformed file, or any exception, leaves the result as Trial.
                if (LoadStoredLicense(out key, out name))
                {

                    if (key == null && name == null)
                    {
                        ret = ItemKind.Trial;
                    }
                    else
                    {
                        // A key is checked in this order: signature, then the revocation list
                        // (sampled, because retry is true), then the machine binding. Only a key
                        // that passes all three is Licensed.
                        if (VerifySignature(key, name))
                        {
                            if (CheckRemoteList(key, true))
                            {
                                ret = ItemKind.Revoked;
                            }
                            else
                            {
                                if (IsMachineRegistered())
                                {
                                    ret = ItemKind.Licensed;
                                }
                                else
                                {
                                    ret = ItemKind.Invalid;
                                }
                            }
                        }
                        else
                        {
                            ret = ItemKind.Invalid;
                        }
                        // Every outcome that is not Licensed for a loaded key (Revoked or Invalid)
                        // is reported, tagged with the Text118 source.
                        if (!ret.Equals(ItemKind.Licensed))
                        {
                            ReportStatus(key, name, ret, StringTable.Text118());
                        }
                    }
                }
                else
                {
                    ret = ItemKind.Trial;
                }
            }
            catch
            {
                ret = ItemKind.Trial;
            }
            return ret;
        }

        public bool ActivateWithKeys(string key, string name)
        {
            bool ret = false;
            // The revocation list is always fetched here (retry false), so a revoked key is
            // refused at activation even though later checks only sample it.
            if (VerifySignature(key, name))
            {
                if (!CheckRemoteList(key, false))
                {
                    // Saving also registers the machine. SaveLicenseFile returns false if either
                    // step fails, and then nothing is reported.
                    if (SaveLicenseFile(key, name))
                    {
                        ReportStatus(key, name, ItemKind.Licensed, StringTable.Text119());
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }
                }
                else
                {
                    ReportStatus(key, name, ItemKind.Revoked, StringTable.Text119());
                    ret = false;
                }
            }
            else
            {
                ret = false;
            }
            return ret;

        }
        public bool CheckRemoteList(string key, bool retry)
        {
            bool ret = false;
            XmlTextReader rdr = null;
            string url, tag;
            Random rnd;
            int rnt;
            // The list address is assembled from string-table parts and single characters. The
            // order of the parts matters.
            url = StringTable.Text120() + 't'.ToString() + 't'.ToString() + StringTable.Text121() + '/'.ToString() + '/'.ToString() + StringTable.Text122() + 'a'.ToString() + StringTable.Text123() + 'c'.ToString() + StringTable.Text124() + 'c'.ToString() + StringTable.Text125() + 'c'.ToString() + StringTable.Text126() + 'x'.ToString() + StringTable.Text127();
            tag = StringTable.Text128() + 'c'.ToString() + StringTable.Text129();

            try
            {
                // With retry true, rnd.Next(1, 11) returns 1 to 10, so the list is fetched on
                // about one call in ten. With retry false, rnt is fixed at 10 and the list is
                // always fetched.
                if (retry)
                {
                    rnd = new Random();
                    rnt = rnd.Next(1, 11);
                }
                else
                {
                    rnt = 10;
                }

                if (rnt == 10)
                {
                    rdr = new XmlTextReader(url);
                    // DTD content in the downloaded document is ignored rather than processed.
                    rdr.DtdProcessing = DtdProcessing.Ignore;
                    while (rdr.Read() && ret == false)
                    {
                        if (rdr.IsStartElement())
                        {
                            // Only the first element whose name equals tag is examined. The loop
                            // stops there whether or not its text matches, so later elements with
                            // that name are never compared.
                            if (rdr.Name.Equals(tag))
                            {
                                // The comparison ignores case. A match deletes the stored key
                                // file, so the next EvaluateLicense finds no file and returns
                                // Trial.
                                if (key.ToLower() == rdr.ReadString().ToLower())
                                {
                                    ret = true;
                                    DeleteLicenseFile();
                                }
                                break;
                            }
                        }
                    }
                }
                else
                {
                    ret = false;
                }
            }
            catch (Exception) { }
            finally
            {
                if (rdr != null)
                    rdr.Close();
            }
            return ret;
        }

        private bool VerifySignature(string key, string name)
        {
            bool ret;
            string publicKey = StringTable.Text130();
            string suffix = StringTable.Text131();
            try
            {
                RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
                UTF8Encoding encoding = new UTF8Encoding();
                // Text132 is replaced with Text114 throughout the key before decoding, so the
                // decoding loop below sees only the remaining characters.
                key = key.Replace(StringTable.Text132(), StringTable.Text114());
                byte[] sig = new byte[key.Length / 2];
                string ch;
                int j = 0;
                // Decodes two hex digits per byte. For example, "0A1F" gives {10, 31}. A trailing
                // odd character is skipped. A non-hex pair throws, and the catch below turns that
                // into false.
                for (int i = 0; i <= key.Length - 2; i += 2)
                {
                    ch = key.Substring(i, 2);
                    ch = System.Convert.ToInt32(ch, 16).ToString();
                    sig[j++] = System.Convert.ToByte(ch);
                }
                rsa.FromXmlString(publicKey);
                // The signature must match a SHA-1 hash of the UTF-8 bytes of name plus the fixed
                // suffix, checked with the public key loaded from XML.
                ret = rsa.VerifyData(encoding.GetBytes(name + suffix), new SHA1CryptoServiceProvider(), sig);
            }
            catch (CryptographicException)
            {
                ret = false;
            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }

        private bool SaveLicenseFile(string key, string name)
        {
            string filename;
            bool ret = false;
            try
            {
                // The parent of CommonAppDataPath, made to end with Text133. The same path is
                // built in DeleteLicenseFile and LoadStoredLicense, so all three must stay in
                // step.
                filename = System.IO.Directory.GetParent(Application.CommonAppDataPath).FullName;
                if (filename.Substring( filename.Length - 1, 1) != StringTable.Text133())
                {
                    filename = filename + StringTable.Text133();
                }

                if (!System.IO.Directory.Exists(filename))
                {
                    System.IO.Directory.CreateDirectory(filename);
                }
                filename = filename + StringTable.Text134();
                // LoadStoredLicense later accepts this file only if it reads back as exactly two
                // lines, the key first and the name second.
                System.IO.File.WriteAllText(filename, key + StringTable.Text135() + name);
                // Success requires the machine binding to be written as well. A failed
                // RegisterMachine makes the result false.
                if (RegisterMachine())
                {
                    ret = true;
                }
            }
            catch (Exception) { ret = false; }

            return ret;
        }
        private void DeleteLicenseFile()
        {
            try
            {
                string filename = System.IO.Directory.GetParent(Application.CommonAppDataPath).FullName;
                if (filename.Substring(filename.Length - 1, 1) != StringTable.Text133())
                {
                    filename = filename + StringTable.Text133();
                }
                filename = filename + StringTable.Text134();
                // Any error is swallowed. CheckRemoteList still returns true after calling this
                // even if the delete fails.
                if (File.Exists(filename)) File.Delete(filename);
            }
            catch (Exception) { }
        }
        public bool LoadStoredLicense(out string key, out string name)
        {
            bool ret = false;
            key = null;
            name = null;
            try
            {
                string filename = System.IO.Directory.GetParent(Application.CommonAppDataPath).FullName;
                string[] lines;
                if (filename.Substring(filename.Length - 1, 1) != StringTable.Text133())
                {
                    filename = filename + StringTable.Text133();
                }
                filename = filename + StringTable.Text134();
                if (System.IO.File.Exists(filename))
                {
                    lines = System.IO.File.ReadAllLines(filename);
                    // Files with more or fewer lines are ignored, and key and name stay null.
                    if (lines.Length == 2)
                    {
                        key = lines[0];
                        name = lines[1];
                        ret = true;
                    }
                }
                else
                {
                    ret = false;
                }
            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }

        private string GetMachineId()
        {
            string ret = null;
            try
            {
                if (checkMachine)
                {
                    // The hardware query can take a moment, so the wait cursor is shown. The
                    // finally block restores it on every path.
                    Cursor.Current = Cursors.WaitCursor;

                    ManagementObjectSearcher searcher = new ManagementObjectSearcher(StringTable.Text136());
                    ManagementObjectCollection collection = searcher.Get();

                    foreach (ManagementObject mo in collection)
                    {
                        // Takes the Text137 property of the first object only. If that property is
                        // null, ToString throws and the catch returns null.
                        if (ret == null || ret == string.Empty)
                        {
                            ret = mo[StringTable.Text137()].ToString();
                            break;
                        }
                    }
                    if (ret == null || ret.Length == 0)
                    {
                        // An empty result falls back to the fixed Text138 value, so machines whose
                        // query gives nothing all share that id.
                        ret = StringTable.Text138();
                    }
                }
                else
                {
                    ret = null;
                }
            }
            catch (Exception)
            {
                ret = null;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            return ret;
        }
        private bool RegisterMachine()
        {
            RegistryKey regKey = null;
            string regPath = StringTable.Text139();
            string markerPath;
            bool ret = false;
            regPath = regPath + StringTable.Text140();
            try
            {
                if (checkMachine)
                {
                    regPath = regPath + StringTable.Text141();
                    regPath = regPath + StringTable.Text142();
                    // The binding is stored per user under the current user hive, with the value
                    // named Text114. The key is created if it does not exist.
                    regKey = Registry.CurrentUser.OpenSubKey(regPath, true);
                    if (regKey == null) regKey = Registry.CurrentUser.CreateSubKey(regPath);
                    regKey.SetValue(StringTable.Text114(), machineId);
                    markerPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                    if (markerPath.Substring(markerPath.Length - 1, 1) != StringTable.Text133()) markerPath += StringTable.Text133();
                    markerPath += StringTable.Text143();
                    if (System.IO.File.Exists(markerPath))
                    {
                        // The marker was left hidden by an earlier run. Its attributes are reset
                        // first, because File.WriteAllText refuses to overwrite a hidden file.
                        System.IO.File.SetAttributes(markerPath, System.IO.FileAttributes.Normal);
                    }
                    // The marker file holds machineId encrypted with StringCipher(1).
                    // IsMachineRegistered decrypts it with the same cipher and compares.
                    System.IO.File.WriteAllText(markerPath, new StringCipher(1).Encrypt(machineId));
                    System.IO.File.SetAttributes(markerPath, System.IO.FileAttributes.Hidden | System.IO.FileAttributes.NotContentIndexed);
                    ret = true;
                }
                else
                {
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                ret = false;
                // Unlike the other methods, a failure here is shown to the user before returning
                // false.
                MessageBox.Show(StringTable.Text33() + ex.Message);
            }
            finally
            {
                if (regKey != null) regKey.Close();
            }
            return ret;
        }
        private bool IsMachineRegistered()
        {
            RegistryKey regKey = null;
            string regPath = StringTable.Text139();
            string markerPath;
            string storedId = null, fileId = null;
            bool ret = false;
            regPath = regPath + StringTable.Text140();
            try
            {
                if (checkMachine)
                {
                    regPath = regPath + StringTable.Text141();
                    regPath = regPath + StringTable.Text142();
                    // Both the registry value and the decrypted marker file must equal the current
                    // machineId. If either is missing or different, the result is false.
                    regKey = Registry.CurrentUser.OpenSubKey(regPath, true);
                    ret = false;
                    if (regKey != null)
                    {
                        // A missing value makes GetValue return null, so ToString throws and the
                        // catch returns false.
                        storedId = regKey.GetValue(StringTable.Text114()).ToString();
                        if (storedId != null && storedId.Equals(machineId))
                        {
                            markerPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                            if (markerPath.Substring(markerPath.Length - 1, 1) != StringTable.Text133()) markerPath += StringTable.Text133();
                            markerPath += StringTable.Text143();
                            if (System.IO.File.Exists(markerPath))
                            {
                                fileId = System.IO.File.ReadAllText(markerPath).Trim();
                                if (fileId != null && new StringCipher(1).Decrypt(fileId).Equals(machineId))
                                {
                                    ret = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    ret = true;
                }
            }
            catch (Exception) { ret = false; }
            finally
            {
                if (regKey != null) regKey.Close();
            }
            return ret;
        }
        private DateTime ReadTrialEndDate(DateTime referenceDate)
        {
            string filename, filenamed;
            string ch = null;
            DateTime ret = DateTime.MinValue;
            try
            {
                filename = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                if (filename.Substring(filename.Length - 1, 1) != StringTable.Text133()) filename += StringTable.Text133();
                filenamed = filename + StringTable.Text144();
                if (System.IO.File.Exists(filenamed))
                {
                    FileInfo fi = new System.IO.FileInfo(filenamed);
                    // TimeSpan.Days truncates, so this branch is taken only when the marker was
                    // last written at least a whole day after referenceDate. Then the stored
                    // content is ignored and the fixed Text145 date is used.
                    if ((referenceDate - fi.LastWriteTime).Days < 0)
                    {
                        ret = DateTime.Parse(StringTable.Text145());
                    }
                    else
                    {
                        ch = System.IO.File.ReadAllText(filenamed);
                        ch = new StringCipher(0).Decrypt(ch);
                        // Contents are decrypted with StringCipher(0), the cipher
                        // CreateTrialMarker writes with. A failed parse leaves MinValue, which is
                        // replaced by the Text145 date.
                        DateTime.TryParse(ch, out ret);
                        if (ret == DateTime.MinValue) ret = DateTime.Parse(StringTable.Text145());
                    }
                }

            }
            catch (Exception) { }
            // Stays MinValue only when the marker file does not exist or an exception occurs. The
            // constructor uses that value to trigger CreateTrialMarker.
            return ret;
        }

        private bool CreateTrialMarker()
        {
            string filename, filenamef;
            bool ret = false;
            try
            {
                filename = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                if (filename.Substring(filename.Length - 1, 1) != StringTable.Text133()) filename += StringTable.Text133(); ;
                filename += StringTable.Text146();
                if (!System.IO.Directory.Exists(filename))
                {
                    System.IO.Directory.CreateDirectory(filename);
                    // The creation time is set only when this call creates the directory. An
                    // existing directory keeps its own time.
                    System.IO.Directory.SetCreationTime(filename, DateTime.Now.AddDays(-324).AddMinutes(123));
                }
                filenamef = filename + StringTable.Text147();
                if (!System.IO.File.Exists(filenamef))
                {
                    // Shared timestamp about 323 days in the past. With this last-write time,
                    // ReadTrialEndDate's "written after the executable" branch is not taken for an
                    // executable created after the stamp.
                    DateTime stamp = DateTime.Now.AddDays(-323).AddMinutes(321);
                    StringCipher cipher = new StringCipher(0);
                    // Stores today plus 7 days, encrypted. For example, created on a Monday, the
                    // end date is the following Monday. An existing file is never rewritten, so
                    // the end date is fixed by the first run.
                    System.IO.File.WriteAllText(filenamef, cipher.Encrypt(DateTime.Today.AddDays(7).ToString(StringTable.Text148())));
                    try
                    {
                        // Attribute and time failures are ignored separately, so the marker still
                        // counts as created.
                        System.IO.File.SetAttributes(filenamef, System.IO.FileAttributes.Hidden | System.IO.FileAttributes.NotContentIndexed);
                        System.IO.File.SetCreationTime(filenamef, stamp);
                        System.IO.File.SetLastWriteTime(filenamef, stamp);
                        System.IO.File.SetLastAccessTime(filenamef, stamp);
                        System.IO.Directory.SetLastWriteTime(filename, stamp);
                        System.IO.Directory.SetLastAccessTime(filename, stamp);
                    }
                    catch (Exception) { }
                }
                ret = true;
            }
            catch (Exception) { ret = false; }
            return ret;
        }

        private void ReportStatus(string key, string name, ItemKind status, string source)
        {
            WebPageLoader loader;
            string str;
            try
            {
                // Null key or name is replaced with Text114, so the address never contains a null.
                if (key == null) key = StringTable.Text114();
                if (name == null) name = StringTable.Text114();
                // The query carries the key, the name, the numeric ItemKind value, the product
                // version with Text124 replaced by Text132, and the caller's source tag.
                str = StringTable.Text149() + key + StringTable.Text150() + name + StringTable.Text151() + ((int)status).ToString() + StringTable.Text152() + Application.ProductVersion.Replace(StringTable.Text124(), StringTable.Text132()) + StringTable.Text153() + source;
                loader = new WebPageLoader();
                // Failures in building or loading the address are swallowed, so reporting never
                // changes a license result.
                loader.Navigate(str);
            }
            catch (Exception) { }
        }

    }
}
