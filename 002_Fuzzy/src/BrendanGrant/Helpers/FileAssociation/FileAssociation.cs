/*
 * Reads, writes and deletes values under HKEY_CLASSES_ROOT, each located by a backslash-separated
 * key path walked one subkey at a time from the root. Read and Delete stop quietly at the first
 * missing subkey, returning null or doing nothing. Write creates missing subkeys as it goes. It
 * stores strings as given and Guids in braced form. Unsigned or enum values are stored in the kind
 * the existing value already has, or as a DWORD when there is no existing value. RegistryException
 * adds nothing beyond the standard message and inner-exception constructors.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BrendanGrant.Helpers.FileAssociation
{
    public class RegistryException : ApplicationException
    {
        public RegistryException() 
            : base() 
        { }
        
        public RegistryException(string message) 
            : base(message) 
        { }
        public RegistryException(string message, Exception innerException) 
            : base(message, innerException) 
        { }
    }

    internal class RegistryWrapper
    {
        public object Read(string path, string valueName)
        {
            RegistryKey OurKey = Registry.ClassesRoot;
            string[] nameParts = path.Split(new char[] { '\\' });

            if (nameParts == null || nameParts.Length == 0)
            {
                return null;
            }

            // Each step opens the next level read-only beneath the previous one: for
            // "txtfile\shell\open" it opens txtfile, then shell, then open, and reads the value
            // from open. Expandable strings come back with their %VAR% parts unexpanded.
            for (int i = 0; i < nameParts.Length; i++)
            {
                RegistryKey parentKey = OurKey;
                OurKey = OurKey.OpenSubKey(nameParts[i]);

                if (parentKey != Registry.ClassesRoot)
                {
                    parentKey.Close();
                }

                if (OurKey == null)
                {
                    return null;
                }

                if (i == (nameParts.Length - 1))
                {
                    object result = OurKey.GetValue(valueName, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
                    OurKey.Close();
                    return result;
                }
            }

            return null;
        }

        /// <summary>
        /// Opens every level writable, so the value can be set on the last key.
        /// </summary>
        public void Write(string path, string valueName, object value)
        {
            RegistryKey OurKey = Registry.ClassesRoot;
            RegistryKey PreviousKey = OurKey;
            string[] nameParts = path.Split(new char[] { '\\' });

            if (nameParts == null || nameParts.Length == 0)
            {
                return;
            }

            for (int i = 0; i < nameParts.Length; i++)
            {
                OurKey = OurKey.OpenSubKey(nameParts[i], true);

                if (OurKey == null)
                {
                    // A missing level is created beneath the key opened one step earlier, so the
                    // whole path exists once the loop ends.
                    OurKey = PreviousKey.CreateSubKey(nameParts[i]);
                }

                if (i == (nameParts.Length - 1))
                {
                    // Values of any other type write nothing, but the keys on the path have still
                    // been created.
                    if (value is string)
                    {
                        OurKey.SetValue(valueName, value.ToString());
                    }
                    else if (value is uint || value.GetType().IsEnum)
                    {
                        object curentValue = OurKey.GetValue(valueName, null);
                        
                        // With no current value there is no kind to match, so a new DWORD is
                        // written.
                        if (curentValue == null)
                        {
                            OurKey.SetValue(valueName, unchecked((int)Convert.ToInt64(value)), RegistryValueKind.DWord);
                        }
                        else
                        {
                            RegistryValueKind previousKind = OurKey.GetValueKind(valueName);

                            if (previousKind == RegistryValueKind.DWord)
                            {
                                OurKey.SetValue(valueName, unchecked((int)Convert.ToInt64(value)), RegistryValueKind.DWord);
                            }
                            else if (previousKind == RegistryValueKind.Binary)
                            {
                                // The bytes are stored least significant first, so 0x12345678
                                // becomes 78 56 34 12.
                                uint uintValue = (uint)value;
                                byte[] bytes = new byte[4];

                                bytes[0] = (byte)(uintValue & 0xFF);
                                bytes[1] = (byte)((uintValue & 0xFF00) >> 8);
                                bytes[2] = (byte)((uintValue & 0xFF0000) >> 16);
                                bytes[3] = (byte)((uintValue & 0xFF000000) >> 24);

                                OurKey.SetValue(valueName, bytes, RegistryValueKind.Binary);
                            }
                            else if (previousKind == RegistryValueKind.String)
                            {
                                // Strings get "x" followed by eight uppercase hex digits, so 255
                                // becomes "x000000FF".
                                OurKey.SetValue(valueName, "x" + ((uint)value).ToString("X8"));
                            }
                        }
                    }
                    else if (value is Guid)
                    {
                        // The "B" format wraps the hyphenated digits in braces.
                        OurKey.SetValue(valueName, ((Guid)value).ToString("B"));
                    }
                }

                if (PreviousKey != Registry.ClassesRoot)
                {
                    PreviousKey.Close();
                }

                // Remembers this level so that a missing child on the next step can be created
                // under it.
                PreviousKey = OurKey;
            }

            if (OurKey != null)
            {
                OurKey.Close();
            }
        }

        public void Delete(string path, string valueName)
        {
            RegistryKey OurKey = Registry.ClassesRoot;
            string[] nameParts = path.Split(new char[] { '\\' });

            if (nameParts == null || nameParts.Length == 0)
            {
                return;
            }
            
            for (int i = 0; i < nameParts.Length; i++)
            {
                RegistryKey parentKey = OurKey;
                OurKey = OurKey.OpenSubKey(nameParts[i], true);

                if (parentKey != Registry.ClassesRoot)
                {
                    parentKey.Close();
                }

                if (OurKey == null)
                {
                    return;
                }

                if (i == (nameParts.Length - 1))
                {
                    // Passing false means a missing value is ignored rather than raising an
                    // exception.
                    OurKey.DeleteValue(valueName, false);
                    OurKey.Close();
                }
            }
        }
    }
}
