namespace App.Dialogs
{
    #region Import Directives
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using Microsoft.Win32;
    using System.Windows.Forms;
    using System.Security.Cryptography;
    using System.Globalization;
    using Localization;
    #endregion

    internal class RegistryHelper
    {
        public static object ReadRegistryValue(string keyName, string valueName, object defValue)
        {
            RegistryKey key = null;
            object oRet = null;
            try
            {
                key = Registry.CurrentUser.OpenSubKey(keyName, false);
                if (key == null)
                    key = Registry.CurrentUser.CreateSubKey(keyName);
                oRet = key.GetValue(valueName, defValue);
            }
            catch (Exception e)
            {
                MessageBox.Show(StringTable.Text33() + e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                if (key != null)
                    key.Close();
            }
            return oRet;
        }

        public static void WriteRegistryValue(string keyName, string valueName, object value)
        {
            RegistryKey key = null;
            try
            {
                RegistryValueKind valueType;
                if (value is bool || value is int)
                    valueType = RegistryValueKind.DWord;
                else
                    valueType = RegistryValueKind.String;
                key = Registry.CurrentUser.OpenSubKey(keyName, true);
                if (key == null)
                    key = Registry.CurrentUser.CreateSubKey(keyName);
                key.SetValue(valueName, value, valueType);
            }
            catch (Exception e)
            {
                MessageBox.Show(StringTable.Text33() + e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                if (key != null)
                    key.Close();
            }
        }

        public static void DeleteRegistryKey(string keyName)
        {
            try
            {
                Registry.CurrentUser.DeleteSubKey(keyName, false);
            }
            catch (Exception e)
            {
                MessageBox.Show(StringTable.Text33() + e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public static void CreateRegistryKey(string keyName)
        {
            try
            {
                Registry.CurrentUser.CreateSubKey(keyName);
            }
            catch (Exception e)
            {
                MessageBox.Show(StringTable.Text33() + e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public static void DeleteRegistryValue(string keyName, string valueName)
        {
            RegistryKey key = null;
            try
            {
                key = Registry.CurrentUser.OpenSubKey(keyName, true);
                key.DeleteValue(valueName, false);
            }
            catch (Exception e)
            {
                MessageBox.Show(StringTable.Text33() + e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                if (key != null)
                    key.Close();
            }
        }
    }

    [GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCodeAttribute()]
    internal class ImageResources
    {
        private static System.Resources.ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal ImageResources()
        {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceStore
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("\u00A0.\u2035", typeof(ImageResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap GetBitmap1()
        {
            object obj = ResourceStore.GetObject(StringTable.Text740(), resourceCulture);
            return ((Bitmap)(obj));
        }
        internal static Bitmap GetBitmap2()
        {
            object obj = ResourceStore.GetObject(StringTable.Text741(), resourceCulture);
            return ((Bitmap)(obj));
        }
        internal static Bitmap GetBitmap3()
        {
            object obj = ResourceStore.GetObject(StringTable.Text742(), resourceCulture);
            return ((Bitmap)(obj));
        }
        internal static Bitmap GetBitmap4()
        {
            object obj = ResourceStore.GetObject(StringTable.Text743(), resourceCulture);
            return ((Bitmap)(obj));
        }
        internal static Bitmap GetBitmap5()
        {
            object obj = ResourceStore.GetObject(StringTable.Text744(), resourceCulture);
            return ((Bitmap)(obj));
        }
        internal static Bitmap GetBitmap6()
        {
            object obj = ResourceStore.GetObject(StringTable.Text745(), resourceCulture);
            return ((Bitmap)(obj));
        }
        internal static Bitmap GetBitmap7()
        {
            object obj = ResourceStore.GetObject(StringTable.Text746(), resourceCulture);
            return ((Bitmap)(obj));
        }
        internal static Bitmap GetBitmap8()
        {
            object obj = ResourceStore.GetObject(StringTable.Text747(), resourceCulture);
            return ((Bitmap)(obj));
        }
    }

    internal class ShellMenuRegistrar
    {
        private const string m_MenuDefaultName = "Edit with Instant File Opener";

        [DllImport("Shell32.dll", EntryPoint = "SHChangeNotify")]
        private static extern int SHChangeNotify(int wEventID, int uFlags, IntPtr dwItem1, IntPtr dwItem2);

        public static void RegisterContextMenu(string clsName, string rootKey, string description, string iconPath, string cmdParam, string extractCmd)
        {
            RegistryKey root = null;
            iconPath = StringTable.Text214() + iconPath + StringTable.Text214();
            extractCmd = StringTable.Text214() + extractCmd + StringTable.Text748();
            cmdParam = StringTable.Text214() + cmdParam + StringTable.Text749();
            try
            {
                //Create Extension Key e.g. HKEY_CLASSES_ROOT\.bat\""= BatchFile
                Registry.ClassesRoot.CreateSubKey(clsName).SetValue(StringTable.Text114(), rootKey);
                //Create progId Key e.g. HKEY_CLASSES_ROOT\BatchFile\""=<description>
                root = Registry.ClassesRoot.CreateSubKey(rootKey);
                root.SetValue(StringTable.Text114(), description);
                root.CreateSubKey(StringTable.Text750()).SetValue(StringTable.Text114(), iconPath);
                if (!cmdParam.Equals(StringTable.Text456()))
                    root.CreateSubKey(StringTable.Text751()).SetValue(StringTable.Text114(), StringTable.Text752());
                //Create Add to shell key
                root = root.CreateSubKey(StringTable.Text753());
                root.SetValue(StringTable.Text114(), StringTable.Text754());

                root.CreateSubKey(StringTable.Text754()).CreateSubKey(StringTable.Text755()).SetValue(StringTable.Text114(), cmdParam, RegistryValueKind.ExpandString);
                // extractCmd is already wrapped, so an empty command stands as its wrapping alone.
                if (extractCmd != null && !extractCmd.Equals(StringTable.Text214() + StringTable.Text748()))
                {
                    root.CreateSubKey(StringTable.Text756()).CreateSubKey(StringTable.Text755()).SetValue(StringTable.Text114(), extractCmd, RegistryValueKind.ExpandString);

                    root = Registry.ClassesRoot.OpenSubKey(StringTable.Text757(), true);
                    root.CreateSubKey(StringTable.Text756()).CreateSubKey(StringTable.Text755()).SetValue(StringTable.Text114(), extractCmd, RegistryValueKind.ExpandString);

                }

                try
                {
                    SHChangeNotify(0x08000000, 0x1000, IntPtr.Zero, IntPtr.Zero);
                }
                catch
                {
                }
                MessageBox.Show(StringTable.Text758(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception E)
            {
                MessageBox.Show(StringTable.Text759() + clsName + StringTable.Text760() + E.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                if (root != null)
                    root.Close();
            }
        }

        //Checks if a key exists before performing file operations
        public static bool IsContextMenuRegistered(string clsName, string rootKey)
        {
            bool keyRetVal;

            try
            {
                keyRetVal = ((Registry.ClassesRoot.OpenSubKey(clsName, false) != null));
                if (keyRetVal)
                    keyRetVal = ((Registry.ClassesRoot.OpenSubKey(rootKey, false) != null));

                if (keyRetVal)
                    keyRetVal = ((Registry.ClassesRoot.OpenSubKey(StringTable.Text761(), false) != null));
            }
            catch (Exception e)
            {
                MessageBox.Show(StringTable.Text762() + e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                keyRetVal = false;
            }

            return keyRetVal;
        }
    }

    internal class StringCipher
    {
        private byte[] key;
        private byte[] iv;

        public StringCipher(int type)
        {
            if (type == 0)
            {
                key = Encoding.ASCII.GetBytes("KEY_PLACEHOLDER0");
                iv = Encoding.ASCII.GetBytes("IV__PLACEHOLDER0");
            }
            else
            {
                key = Encoding.ASCII.GetBytes("KEY_PLACEHOLDER1");
                iv = Encoding.ASCII.GetBytes("IV__PLACEHOLDER1");
            }
        }
        //Encrypt
        public string Encrypt(string DataToEncrypt)
        {
            string Result = null;
            try
            {
                byte[] outBuffer;

                //Create the managed provider
                using (RijndaelManaged rm = new RijndaelManaged())
                {
                    //Provider Settings
                    rm.Key = key;
                    rm.IV = iv;

                    //Create the crypto objects
                    using (ICryptoTransform ict = rm.CreateEncryptor(rm.Key, rm.IV))
                    {
                        //Memory stream to hold the encrypted data
                        using (MemoryStream ms = new MemoryStream())
                        {
                            //Create the stream object
                            using (CryptoStream cs = new CryptoStream(ms, ict, CryptoStreamMode.Write))
                            {
                                //Needs a stream writer
                                using (StreamWriter sw = new StreamWriter(cs))
                                {
                                    //Write down the value
                                    sw.Write(DataToEncrypt);
                                }
                                outBuffer = ms.ToArray();
                            }
                        }
                    }
                    //Convert the buffer to a base 64 string
                    Result = Convert.ToBase64String(outBuffer);
                }
            }
            catch (Exception)
            {
            }

            //Return the encrypted data
            return Result;
        }

        //Decrypt
        public string Decrypt(string DataToDecrypt)
        {
            //Store the buffer
            byte[] inBuffer = Convert.FromBase64String(DataToDecrypt);
            string Result = null;

            try
            {
                //Create the managed provider
                using (RijndaelManaged rm = new RijndaelManaged())
                {
                    //Provider Settings
                    rm.Key = key;
                    rm.IV = iv;

                    //Create the crypto objects
                    using (ICryptoTransform ict = rm.CreateDecryptor(rm.Key, rm.IV))
                    {
                        //Memory stream to hold the encrypted data
                        using (MemoryStream ms = new MemoryStream(inBuffer))
                        {
                            //Create the stream object
                            using (CryptoStream cs = new CryptoStream(ms, ict, CryptoStreamMode.Read))
                            {
                                //Needs a stream reader
                                using (StreamReader sr = new StreamReader(cs))
                                {
                                    //Read the value
                                    Result = sr.ReadToEnd();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            //Return the decrypted data
            return Result;
        }
    }

    internal class LevelCatalog
    {
        public const int SettingsVersion = 2;

        public LevelCatalog()
        {
        }

        public static LevelInfo[] Levels = { LevelPresets.LevelOne, LevelPresets.LevelTwo, LevelPresets.LevelThree, LevelPresets.LevelFour, LevelPresets.LevelFive, LevelPresets.LevelSix };

        public class LevelInfo
        {
            public int Index;
            public string Label;
            public int Points;

            public int Bonus;
            public int Reward;
            public int Timeout;
            public LevelInfo(int index, string label, int points, int bonus, int reward, int timeout)
            {
                this.Index = index;
                this.Label = label;
                this.Points = points;
                this.Bonus = bonus;
                this.Reward = reward;
                this.Timeout = timeout;
            }
        }

        public struct LevelPresets
        {
            public static LevelInfo LevelOne = new LevelInfo(0, StringTable.Text847(), 200, 0, 0, 300);
            public static LevelInfo LevelTwo = new LevelInfo(1, StringTable.Text848(), 300, 100, 1000, 700);
            public static LevelInfo LevelThree = new LevelInfo(2, StringTable.Text849(), 500, 200, 2000, 1200);
            public static LevelInfo LevelFour = new LevelInfo(3, StringTable.Text850(), 800, 300, 4000, 1500);
            public static LevelInfo LevelFive = new LevelInfo(4, StringTable.Text851(), 1100, 400, 5000, 1800);
            public static LevelInfo LevelSix = new LevelInfo(5, StringTable.Text852(), 1500, 500, 7000, 2500);
        }
    }
}
