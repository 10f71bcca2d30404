/*
 * Reads, checks and writes a signed plain-text licence made of nine CRLF-separated lines. The
 * first eight lines are fields, each starting with a keyword and kept in a fixed order, and the
 * ninth is a hex-encoded RSA signature. Parse splits the text, checks each prefix and fills the
 * fields. It records problems in LicenceParsingErrors instead of throwing, then verifies the
 * signature over the first eight lines re-joined with CRLF. WriteToFile builds the same eight
 * lines from the fields, signs them with SHA-512 under a private key blob and appends the hex
 * signature, giving the layout Parse expects. IsValid combines parse errors, the signature flag,
 * the date window and hardware binding.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using FuzzyMath.Resources;

namespace FuzzyMath.Licencing
{
    /// <summary>
    /// These member names are the exact strings accepted on the TYPE line: Parse matches them by
    /// name, case-sensitively, and writing uses ToString, so renaming a member changes the licence
    /// format.
    /// </summary>
    public enum LicenceTypes
    {
        Demo,
        Educational,
        Development,
        FullVersion
    }

    /// <summary>
    /// The field defaults mean no limits: versions 1.0 to 999.0, any date and no hardware binding.
    /// Parse only overwrites a default when its line holds something other than "*".
    /// </summary>
    public class Licence
    {
        public string Product = "FuzzME";
        public string LicenceOwner = "Example University";
        public LicenceTypes LicenceType;
        public Version MinimumVersion = new Version(1,0);
        public Version MaximumVersion = new Version(999, 0);
        public DateTime ValidFrom = DateTime.MinValue;
        public DateTime ValidUntil = DateTime.MaxValue;
        /// <summary>
        /// Null means the licence is not bound to any computer; otherwise it holds the
        /// comma-separated list from the HWK line, untrimmed.
        /// </summary>
        public string[] HardwareKeys;
        /// <summary>
        /// Any entry here makes ContainsErrors true and therefore IsValid false.
        /// </summary>
        public List<string> LicenceParsingErrors = new List<string>();
        private const string NewLine = "\r\n";
        /// <summary>
        /// Set by Parse from the signature check, or forced to true by GetDemoVersionLicence.
        /// </summary>
        public bool IsSignitureValid = false;
        private const string dateTimeFormatForLicence = "dd.MM.yyyy";
        /// <summary>
        /// A field written as "*" leaves the corresponding default untouched when parsed.
        /// </summary>
        private const string anyValueAllowedKeyWord = "*";

        //--- keys for parts of the licence
        private const string productKeyWord = "SW     ";//7 characters
        private const string ownerLicenceKeyWord = "OWNER  ";//7 characters
        private const string licenceTypeKeyWord = "TYPE   ";//7 characters
        private const string minimumVersioneKeyWord = "MINVER ";//7 characters
        private const string maximumVersioneKeyWord = "MAXVER ";//7 characters
        private const string validFromKeyWord = "FROM   ";//7 characters
        private const string validUntilKeyWord = "TO     ";//7 characters
        private const string hardwareKeysKeyWord = "HWK    ";//7 characters

        //--- line numbers of the parts of the licence
        private const int productLineNumber = 0;
        /// <summary>
        /// Each constant is both the line's index in the file and its keyword's index in
        /// linePrefixes.
        /// </summary>
        private const int ownerLineNumber = 1;
        private const int licenceTypeLineNumber = 2;
        private const int minimumVersionLineNumber = 3;
        private const int maximumVersionLineNumber = 4;
        private const int validFromLineNumber = 5;
        private const int validUntilLineNumber = 6;
        private const int hardwareKeysLineNumber = 7;

        /// <summary>
        /// Every keyword is padded to seven characters, so a value always starts at the eighth
        /// character. This order must match the line-number constants and the write order in
        /// GetLicenceFileContentWithoutSigniture. Its eight entries plus the signature line give
        /// the expected count of nine lines.
        /// </summary>
        private static string[] linePrefixes = new string[] { productKeyWord, ownerLicenceKeyWord, licenceTypeKeyWord, minimumVersioneKeyWord, maximumVersioneKeyWord, validFromKeyWord, validUntilKeyWord, hardwareKeysKeyWord };

        public bool IsValid
        {
            get
            {
                // The version bounds are not consulted here.
                return (!this.ContainsErrors) && this.IsSignitureValid && (!this.HasExpirated) && (this.IsRunningOnLicencedComputer);
            }
        }

        public bool HasExpirated
        {
            get
            {
                // Uses local time; true before ValidFrom or after ValidUntil, so the
                // MinValue/MaxValue defaults never expire.
                return (ValidUntil < DateTime.Now || ValidFrom > DateTime.Now);
            }
        }

        public bool IsRunningOnLicencedComputer
        {
            get
            {
                // Otherwise the current key must equal one listed entry exactly; a key kept with a
                // leading space from "A, B" would not match.
                if (HardwareKeys == null) return true; //no binding to the hardware
                var currentKey = ComputerHardwareKey.GetComputerHardwareKey();
                return this.HardwareKeys.Contains(currentKey);
            }
        }

        public bool ContainsErrors
        {
            get
            {
                return LicenceParsingErrors.Count > 0;
            }
        }


        /// <summary>
        /// Content must be the eight field lines, each ended with CRLF, encoded as UTF-8. An
        /// odd-length or non-hex signature makes FromHexString throw, and that exception reaches
        /// Parse's outer catch.
        /// </summary>
        private static bool ValidateSigniture(string Content, string Signiture)
        {
            UTF8Encoding encoder = new UTF8Encoding();
            byte[] publicRSAPrivateKey = Verification.PublicRsaKey;
            RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(2048);
            RSA.ImportCspBlob(publicRSAPrivateKey);
            byte[] bytesToValidate = encoder.GetBytes(Content);
            byte[] validSignature = FromHexString(Signiture);

            // The hash name must match the one used in GetLicenceSigniture, or every signature
            // fails to verify.
            string oid = CryptoConfig.MapNameToOID("SHA512");
            bool valid = RSA.VerifyData(bytesToValidate, oid, validSignature);
            return valid;
        }

        public static Licence LoadFromFile(string FileName)
        {
            try
            {
                // Parse catches its own errors, so this catch mainly turns read failures, such as
                // a missing file, into a licence holding one error instead of an exception.
                string content = File.ReadAllText(FileName, Encoding.UTF8);
                return Parse(content);

            }
            catch (Exception)
            {
                var licence = new Licence();
                licence.LicenceParsingErrors.Add("The licence cannot be loaded from the file " + FileName + ".");
                return licence;
            }

        }
        
        /// <summary>
        /// Retrieves the value from the licence broken into an array licenceFileLines based on the prefix of the specified line number
        /// </summary>
        /// <param name="licenceFileLines"></param>
        /// <param name="lineNumber"></param>
        /// <returns></returns>
        private static string GetValueFromLicenceOnLineNumber(string[] licenceFileLines, int lineNumber)
        {
            // Assumes Parse has already checked the prefix. Example: "OWNER  Example University"
            // minus seven characters gives "Example University".
            var prefixLenght = linePrefixes[lineNumber].Length;
            return licenceFileLines[lineNumber].Substring(prefixLenght);
        }

        /// <summary>
        /// Parses the message containing the text of the licence (according to formattin string "dd.MM.yyyy") to a class containing all the details of the licence
        /// </summary>
        /// <param name="s">Message containing the licence text.</param>
        /// <returns>Returns the licence details.</returns>
        public static Licence Parse(string s)
        {
            var licence = new Licence();
            // 8 prefixes + 1 signature = 9 lines.
            var numberOfLines = linePrefixes.Length + 1; //count of licence arguments + signiture

            try
            {
                // Splits on CRLF only. A trailing CRLF after the signature gives 10 lines and is
                // rejected; a file using LF alone gives 1 line.
                string[] lines = s.Split(new string[] { NewLine }, StringSplitOptions.None);

                if (lines.Length != numberOfLines)
                {                    
                    licence.LicenceParsingErrors.Add(string.Format("The file contains incorrect number of lines ({0} instead of {1}).", lines.Length, numberOfLines));
                    return licence;
                }

                //checks of correctness of the format of the licence
                for (int i = 0; i < linePrefixes.Length; i++)
                {
                    // Returns at the first bad prefix so GetValueFromLicenceOnLineNumber is never
                    // applied to a line with the wrong keyword.
                    if (!lines[i].StartsWith(linePrefixes[i]))
                    {
                        licence.LicenceParsingErrors.Add(string.Format("Format error. Line {0} has to start with prefix {1}.", i, linePrefixes[i]));
                        return licence;
                    }
                }

                //getting the individual pieces of the licence and parsing into the corresponding variables
                licence.Product = GetValueFromLicenceOnLineNumber(lines, productLineNumber);
                licence.LicenceOwner = GetValueFromLicenceOnLineNumber(lines, ownerLineNumber);
                var licenceType = GetValueFromLicenceOnLineNumber(lines, licenceTypeLineNumber);
                // IsDefined on a string checks names only, case-sensitively. "Demo" is accepted,
                // while "demo" or "0" are rejected, leaving LicenceType at its default, Demo.
                if (Enum.IsDefined(typeof(LicenceTypes), licenceType))
                {
                    licence.LicenceType = (LicenceTypes)Enum.Parse(typeof(LicenceTypes), licenceType);
                }
                else
                {
                    licence.LicenceParsingErrors.Add("Invalid type of the licence.");
                }

                // Each remaining field has its own try, so one bad value adds its message and
                // parsing continues, reporting several errors at once.
                try
                {
                    var minimumVersionValue = GetValueFromLicenceOnLineNumber(lines, minimumVersionLineNumber);
                    // Version needs at least major.minor: "2.1" parses, but "2" throws and is
                    // reported.
                    if (minimumVersionValue != anyValueAllowedKeyWord)
                        licence.MinimumVersion = new Version(minimumVersionValue);
                }
                catch
                {
                    licence.LicenceParsingErrors.Add("Minimum version is not valid.");
                }

                try
                {
                    var maximumVersionValue = GetValueFromLicenceOnLineNumber(lines, maximumVersionLineNumber);
                    if (maximumVersionValue != anyValueAllowedKeyWord)
                        licence.MaximumVersion = new Version(maximumVersionValue);
                }
                catch
                {
                    licence.LicenceParsingErrors.Add("Maximum version is not valid.");
                }

                try
                {
                    var validFromValue = GetValueFromLicenceOnLineNumber(lines, validFromLineNumber);
                    // AllowWhiteSpaces tolerates spaces around a dd.MM.yyyy value, such as
                    // trailing blanks.
                    if (validFromValue != anyValueAllowedKeyWord)
                        licence.ValidFrom = DateTime.ParseExact(validFromValue, dateTimeFormatForLicence, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces);
                }
                catch
                {
                    licence.LicenceParsingErrors.Add("Validity is not a correct date (valid from).");
                }

                try
                {
                    var validUntilValue = GetValueFromLicenceOnLineNumber(lines, validUntilLineNumber);
                    if (validUntilValue != anyValueAllowedKeyWord)
                    {
                        licence.ValidUntil = DateTime.ParseExact(validUntilValue, dateTimeFormatForLicence, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces);
                        // Moves the time to 23:00 on the given day, so the licence stays valid on
                        // that day until that hour.
                        licence.ValidUntil = new DateTime(licence.ValidUntil.Year, licence.ValidUntil.Month, licence.ValidUntil.Day, 23, 0, 0); //set to the end of the day
                    }
                }
                catch
                {
                    licence.LicenceParsingErrors.Add("Validity is not a correct date (valid to).");
                }

                var hardwarekeysValue = GetValueFromLicenceOnLineNumber(lines, hardwareKeysLineNumber);
                // No trimming: "A,B" yields "A" and "B", while "A, B" yields "A" and " B".
                if (hardwarekeysValue != anyValueAllowedKeyWord)
                    licence.HardwareKeys = hardwarekeysValue.Split(',');

                //signiture parsing and validation
                var fileContent = new StringBuilder();
                // Rebuilds the signed text as every line but the last, each followed by CRLF. This
                // equals what GetLicenceFileContentWithoutSigniture produced, so changing the
                // separator or any field text breaks verification.
                for (int i = 0; i < lines.Length - 1; i++)
                {
                    fileContent.Append(lines[i]);
                    fileContent.Append(NewLine);
                }
                var content = fileContent.ToString();
                var signiture = lines[lines.Length - 1];

                licence.IsSignitureValid = ValidateSigniture(content, signiture);


            }
            catch (Exception e)
            {
                // Catches, for example, malformed signature hex or a null input string.
                licence.LicenceParsingErrors.Add("Unknown licence parsing error:" + e.Message);
            }

            return licence;
        }

        /// <summary>
        /// Writes eight lines in linePrefixes order, each ended with CRLF including the HWK line,
        /// so the appended signature becomes the ninth line. Extreme dates and null keys are
        /// written as "*"; versions are always written as numbers.
        /// </summary>
        private string GetLicenceFileContentWithoutSigniture()
        {
            var licenceFile = new StringBuilder();
            //Content
            licenceFile.Append(productKeyWord);
            licenceFile.Append(Product);
            licenceFile.Append(NewLine);

            licenceFile.Append(ownerLicenceKeyWord);
            licenceFile.Append(LicenceOwner);
            licenceFile.Append(NewLine);

            licenceFile.Append(licenceTypeKeyWord);
            licenceFile.Append(LicenceType.ToString());
            licenceFile.Append(NewLine);

            licenceFile.Append(minimumVersioneKeyWord);
            licenceFile.Append(MinimumVersion.ToString());
            licenceFile.Append(NewLine);

            licenceFile.Append(maximumVersioneKeyWord);
            licenceFile.Append(MaximumVersion.ToString());
            licenceFile.Append(NewLine);

            licenceFile.Append(validFromKeyWord);
            if (ValidFrom != DateTime.MinValue)
            {
                // Only the day is written, so a time of day is lost, and on re-parsing the TO date
                // becomes 23:00.
                licenceFile.Append(ValidFrom.ToString(dateTimeFormatForLicence));
            }
            else
            {
                licenceFile.Append(anyValueAllowedKeyWord);
            }
            licenceFile.Append(NewLine);

            licenceFile.Append(validUntilKeyWord);
            if (ValidUntil != DateTime.MaxValue)
            {
                licenceFile.Append(ValidUntil.ToString(dateTimeFormatForLicence));
            }
            else
            {
                licenceFile.Append(anyValueAllowedKeyWord);
            }
            licenceFile.Append(NewLine);


            licenceFile.Append(hardwareKeysKeyWord);
            if (HardwareKeys != null)
            {
                licenceFile.Append(String.Join(",", HardwareKeys));
            }
            else
            {
                licenceFile.Append(anyValueAllowedKeyWord);
            }
            licenceFile.Append(NewLine);

            return licenceFile.ToString();
        }



        /// <summary>
        /// Example: {0x0A, 0x1F} becomes "0A-1F", then "0A1F", in upper case.
        /// </summary>
        public static string ToHexString(byte[] bytearray)
        {
            string str = BitConverter.ToString(bytearray).Replace("-", string.Empty);
            return str;
        }

        /// <summary>
        /// Inverse of ToHexString, accepting either case: "0a1f" gives {0x0A, 0x1F}. An odd length
        /// throws ArgumentException, and a non-hex pair makes byte.Parse throw FormatException.
        /// </summary>
        public static byte[] FromHexString(string hexString)
        {
            if (hexString.Length % 2 != 0)
            {
                throw new ArgumentException(String.Format(CultureInfo.InvariantCulture, "The binary key cannot have an odd number of digits: {0}", hexString));
            }

            byte[] retval = new byte[hexString.Length / 2];
            for (int i = 0; i < retval.Length; i++)
            {
                string hexNumberInString = hexString.Substring(i * 2, 2);
                retval[i] = byte.Parse(hexNumberInString, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return retval;
        }

        private string GetLicenceSigniture(string FileContent, byte[] PrivateRSAKey)
        {
            RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(2048);
            // The blob must include the private part for SignData to work.
            RSA.ImportCspBlob(PrivateRSAKey);
            string sig;

            UTF8Encoding encoder = new UTF8Encoding();
            byte[] encodedText = encoder.GetBytes(GetLicenceFileContentWithoutSigniture());
            string oid = CryptoConfig.MapNameToOID("SHA512");
            // Signs the UTF-8 bytes of the content freshly built from the current fields,
            // producing PKCS#1 v1.5 with SHA-512, then hex-encodes the result.
            sig = ToHexString(RSA.SignData(encodedText, oid));
            return sig;
        }

        public void WriteToFile(string FileName, byte[] PrivateRSAKey)
        {
            string licenceContent = GetLicenceFileContentWithoutSigniture();
            string licenceSigniture = GetLicenceSigniture(licenceContent, PrivateRSAKey);
            // No separator is needed because the content already ends with CRLF. Leaving no
            // trailing newline lets Parse find exactly nine lines.
            File.WriteAllText(FileName, licenceContent + licenceSigniture);            
        }

        /// <summary>
        /// Returns a default licence to be used when no licence has been provided
        /// </summary>
        /// <returns></returns>
        public static Licence GetDemoVersionLicence()
        {
            // The result is valid with no file: there are no errors, the signature flag is forced,
            // dates are unbounded and HardwareKeys is null.
            return new Licence { LicenceType = LicenceTypes.Demo, IsSignitureValid = true };
        }

    }
}
