/*
 * Holds program-wide preferences in static fields. It persists them to an indented XML file,
 * together with settings owned by the FuzzyComponents and FuzzyMath libraries. Save and Load try a
 * file in the startup folder first and fall back to the user's application-data folder. Every save
 * also writes a small second XML file to the TEMP folder, repeating the shifted install time and
 * the registration flag. Load reads that file after the main one, keeps the earlier of the two
 * install times, and clears Registered unless the TEMP file marks it.
 * Registration.CheckRegistration depends on ProgramInstalled having been loaded first.
 */
namespace Fuzzy
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using FuzzyComponents;
    using FuzzyMath;

    /// <summary>
    /// Settings used in the program.
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// Bare file name only; Save and Load choose its folder each time they run.
        /// </summary>
        public const String ConfigFileName = "FuzzMESettings.xml";
        public const String RegistrationCheckFile = "tfb4124.dat";

        /// <summary>
        /// Joins the TEMP environment variable with RegistrationCheckFile. If TEMP is unset,
        /// Path.Combine throws ArgumentNullException and the bare name is returned instead, which
        /// resolves against the current directory.
        /// </summary>
        public static String GetRegistrationCheckFullFileName()
        {
             try
             {
                String ret = Environment.GetEnvironmentVariable("TEMP");
                return Path.Combine(ret, RegistrationCheckFile);
             }
             catch
             {
                return RegistrationCheckFile;
             }
        }
        
        /// <summary>
        /// Save and Load reassign this each time, so it names whichever folder was used last.
        /// </summary>
        public static String ConfigPath = Application.StartupPath;

        /// <summary>
        /// Path and name of settings file.
        /// </summary>
        public static String FileName = Path.Combine(ConfigPath, ConfigFileName);

        /// <summary>
        /// Path and name of registration file.
        /// </summary>
        public static String RegistrationCheckFullFileName = GetRegistrationCheckFullFileName();

        /// <summary>
        /// Shift that Encrypt adds to each character and Decrypt subtracts. Changing it makes
        /// existing Id values fail to parse, so Load then keeps the previous ProgramInstalled.
        /// </summary>
        public static int key = 20;

        /// <summary>
        /// Current language of program.
        /// </summary>
        public static String Language = @"en-US";

        /// <summary>
        /// Detect language at the program start?
        /// </summary>
        public static Boolean AutoDetectLanguage = true;

        /// <summary>
        /// Extended view of alternatives list (with other information than caption, e.q. creation time, preference..)
        /// </summary>
        public static Boolean ExtendedAlternativesList = true;

        /// <summary>
        /// How many last opened projects to save.
        /// </summary>
        public static Int32 MaximalLastOpened = 5;

        /// <summary>
        /// A list of recently opened projects.
        /// </summary>
        public static List<String> LastOpenedProjects = new List<String>();

        /// <summary>
        /// Save XML files with UTF-8 encoding instead of UTF-16.
        /// </summary>
        public static Boolean ExportUTF8 = false;

        /// <summary>
        /// Stored as an attribute of the Styles element and read back by Load; Save in this class
        /// writes every style whatever its value.
        /// </summary>
        public static Boolean DoNotSaveStyles = false;
                                
        /// <summary>
        /// Styles used for representing of fuzzy numbers in color representing of weights and deffuzificated values.
        /// </summary>
        public static FuzzyPanelStyles WeightsPanelStyle = FuzzyComponents.WeightedAverageNodeEditor.DefaultWeightsStyle;
        public static FuzzyPanelStyles ValuesPanelStyle = FuzzyComponents.WeightedAverageNodeEditor.DefaultValuesStyle;

        /// <summary>
        /// These start from the editors' defaults. Load replaces each one with the style parsed
        /// from the file, and only if every earlier step of Load succeeded.
        /// </summary>
        public static FuzzyPanelStyles MamdaniPanelStyle = FuzzyComponents.FuzzyBaseEditor.DefaultMamdaniStyle;
        public static FuzzyPanelStyles SugenoPanelStyle = FuzzyComponents.FuzzyBaseEditor.DefaultSugenoStyle;
        
        public static FuzzyPanelStyles ScaleEditorStyle = FuzzyPanelStyles.DefaultStyle(false);
        public static FuzzyPanelStyles FuzzyNumberEditorStyle = FuzzyPanelStyles.DefaultStyle(true, false);

        public static FuzzyPanelStyles ResultPanelStyle = FuzzyPanelStyles.DefaultStyle(true, false);

        public static FuzzyPanelStyles CriteriaValueStyle = FuzzyComponents.CriteriaNodeEditor.DefaultStyle;
        public static FuzzyPanelStyles CriteriaFunctionStyle = FuzzyComponents.CriteriaNodeEditor.DefaultStyle;
        public static FuzzyPanelStyles CriteriaFunctionEvaluationStyle = FuzzyComponents.CriteriaEditorFunctionImage.DefaultEvaluationStyle;

        /// <summary>
        /// Holds the moment of static initialization until Load parses a saved Id. Registration
        /// adds the trial days to this value.
        /// </summary>
        public static DateTime ProgramInstalled = DateTime.Now;
        /// <summary>
        /// Changed only by Load, from the Registered attributes in the two files. The TEMP file can
        /// clear it but never set it.
        /// </summary>
        public static Boolean Registered = false;
        /// <summary>
        /// Load sets this to true first. It clears it only when an Id is read successfully from
        /// either file, and sets it back to true when the saved version is older.
        /// </summary>
        public static Boolean RunningForTheFirstTime = true;
        public static Boolean RecomputeAllEvaluationWhenSwitchingMode = false;
        /// <summary>
        /// The field and the XML attribute share this spelling. Renaming the attribute would stop
        /// older files from supplying the value.
        /// </summary>
        public static Boolean SaveChachedValues = true; 

        /// <summary>
        /// Returns the executing assembly's version in dot-separated form, e.g. 1.2.0.0. Load
        /// compares it with the stored ProgramVersion attribute.
        /// </summary>
        public static String GetProgramVersion()
        {
            Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            return version.ToString();
        }

        /// <summary>
        /// Tries the startup folder first. If that write fails, for example because the install
        /// folder is read-only, it retries once in ApplicationData and ignores the second result.
        /// </summary>
        public static void Save()
        {
            // Both paths are reset here, so a fallback folder chosen by an earlier Save or Load
            // does not carry over.
            ConfigPath = Application.StartupPath;

            FileName = Path.Combine(ConfigPath, ConfigFileName);
            Boolean saved = Save(FileName);
            if (!saved) 
            {
                // try to save to UserProfile\Application Data
                // or to User\Appdata\Roaming on Windows Vista and ealier
                ConfigPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

                FileName = Path.Combine(ConfigPath, ConfigFileName);
                Save(FileName);
            }               
        }

        /// <summary>
        /// Uses the startup folder only if the config file exists there. Otherwise it picks
        /// ApplicationData even when no file exists there either, and Load(String) then keeps the
        /// current values for everything from the main file.
        /// </summary>
        public static void Load()
        {
            ConfigPath = Application.StartupPath;

            FileName = Path.Combine(ConfigPath, ConfigFileName);
            if (!File.Exists(FileName))
            {
                ConfigPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                FileName = Path.Combine(ConfigPath, ConfigFileName);
            }
            Load(FileName);
        }


        /// <summary>
        /// Builds the whole document in a StringWriter before touching the disk, then stores it
        /// with File.WriteAllText. The return value reflects only the main file, because a failure
        /// writing the TEMP copy is swallowed.
        /// </summary>
        public static Boolean Save(String FileName)
        {
            StringWriter str = new StringWriter();
            // The declaration carries the StringWriter's UTF-16 encoding, but File.WriteAllText
            // stores UTF-8 text. Load still works because it reads the text and calls LoadXml,
            // which does not use the declared encoding.
            XmlTextWriter tw = new XmlTextWriter(str); 

            tw.Formatting = Formatting.Indented;

            tw.WriteStartDocument();

            tw.WriteStartElement("Settings");
            // Load compares this with the running version to detect that a newer build is reading
            // the file.
            tw.WriteAttributeString("ProgramVersion", GetProgramVersion());

            tw.WriteStartElement("Language");
            tw.WriteAttributeString("Code", Language);
            tw.WriteAttributeString("Autodetect", AutoDetectLanguage.ToString());
            tw.WriteEndElement();

            tw.WriteStartElement("AlternativesList");
            tw.WriteAttributeString("ExtendedView", ExtendedAlternativesList.ToString());
            tw.WriteAttributeString("RecomputeAllEvaluationWhenSwitchingMode", RecomputeAllEvaluationWhenSwitchingMode.ToString());
            tw.WriteAttributeString("SaveChachedValues", SaveChachedValues.ToString());
            tw.WriteEndElement();

            tw.WriteStartElement("SavedImages");
            // These four values belong to FuzzyComponents.Settings; this class only saves and
            // restores them.
            tw.WriteAttributeString("DefaultSize", FuzzyComponents.Settings.SaveImageAutodetectSize.ToString());
            tw.WriteAttributeString("DefaultSizeForCopying", FuzzyComponents.Settings.CopyImageAutodetectSize.ToString());
            tw.WriteAttributeString("Width", FuzzyComponents.Settings.SaveImageWidth.ToString());
            tw.WriteAttributeString("Height", FuzzyComponents.Settings.SaveImageHeight.ToString());
            tw.WriteEndElement();

            // The element is spelled Grahpics, and Load selects the same spelling, so both must
            // change together.
            tw.WriteStartElement("Grahpics");
            tw.WriteAttributeString("DrawFunctionsInMathMode", FuzzyComponents.Settings.DrawFunctionsInMathMode.ToString());
            tw.WriteAttributeString("DrawAlsoAreasWhereMembershipFunctionIsZero", 
                FuzzyComponents.Settings.DrawAlsoAreasWhereMembershipFunctionIsZero.ToString());
            tw.WriteEndElement();

            tw.WriteStartElement("FuzzyNumbers");
            // ToString writes the enum member name, which Load turns back into a value with
            // Enum.Parse.
            tw.WriteAttributeString("SignificantPointsSeparator", FuzzyComponents.Settings.SignificantPointSeparator.ToString());
            tw.WriteEndElement();

            tw.WriteStartElement("Other");
            // Id is the install time as current-culture DateTime text, with each character shifted
            // by key; e.g. with key 20 the digit '1' (code 49) becomes 'E' (code 69). Load parses
            // it with the current culture too, so a culture change between runs can make that
            // parse fail.
            tw.WriteAttributeString("Id", Encrypt(ProgramInstalled.ToString()));
            // The attribute is written only when Registered is true. On load, a missing attribute
            // reads as not registered.
            if (Registered)
            {
                tw.WriteAttributeString("Registered", "True");
            }
            tw.WriteEndElement();

            tw.WriteStartElement("Export");
            tw.WriteAttributeString("UTF8", ExportUTF8.ToString());
            tw.WriteEndElement();

            // Writes every entry in LastOpenedProjects; MaxCount is stored next to them, but Save
            // does not trim the list to it.
            tw.WriteStartElement("LastOpenedProjects");
            tw.WriteAttributeString("MaxCount", MaximalLastOpened.ToString());
            foreach (String s in LastOpenedProjects)
            {
                tw.WriteStartElement("Project");
                tw.WriteAttributeString("FileName", s);
                tw.WriteEndElement();
            }
            tw.WriteEndElement();

            tw.WriteStartElement("FuzzyMath");

            tw.WriteStartElement("AlfaCutsCount");
            // Numbers use the default ToString, so doubles follow the current culture. Load reads
            // doubles through FuzzyMath.Tools.ParseDouble and integers with Int32.Parse.
            tw.WriteAttributeString("Value", FuzzyMath.Settings.AlfaCutsCount.ToString());
            tw.WriteEndElement();

            tw.WriteStartElement("DistancePrecision");
            tw.WriteAttributeString("Value", FuzzyMath.Settings.DistancePrecision.ToString());
            tw.WriteEndElement();

            tw.WriteStartElement("CentrePrecision");
            tw.WriteAttributeString("Value", FuzzyMath.Settings.CentrePrecision.ToString());
            tw.WriteEndElement();

            tw.WriteStartElement("UncertainityPrecision");
            tw.WriteAttributeString("Value", FuzzyMath.Settings.UncertainityPrecision.ToString());
            tw.WriteEndElement();

            tw.WriteStartElement("MembershipPrecision");
            tw.WriteAttributeString("Value", FuzzyMath.Settings.MembershipPrecision.ToString());
            tw.WriteEndElement();
            
            tw.WriteStartElement("InferencePrecision");
            tw.WriteAttributeString("Value", FuzzyMath.Settings.InferencePrecision.ToString());
            tw.WriteEndElement();
            
            tw.WriteStartElement("ComparePrecision");
            tw.WriteAttributeString("Value", FuzzyMath.Settings.ComparePrecision.ToString());
            tw.WriteEndElement();

            tw.WriteStartElement("RoundToForMathOperations");
            tw.WriteAttributeString("Value", FuzzyMath.Settings.RoundToForMathOperations.ToString());
            tw.WriteEndElement();

            tw.WriteStartElement("ProgressStep");
            tw.WriteAttributeString("Value", FuzzyMath.Settings.ProgressStep.ToString());
            tw.WriteEndElement();

            tw.WriteEndElement(); // ^FuzzyMath

            // Each style writes its own element. Load looks each one up as a Style element whose
            // Target equals the name passed here, so the two names must stay identical.
            tw.WriteStartElement("Styles");
            tw.WriteAttributeString("DoNotSaveStyles", DoNotSaveStyles.ToString());
            WeightsPanelStyle.SaveToXml(tw, "FuzzyWeights");
            ValuesPanelStyle.SaveToXml(tw, "Values");
            MamdaniPanelStyle.SaveToXml(tw, "Mamdani");
            SugenoPanelStyle.SaveToXml(tw, "Sugeno");
            ScaleEditorStyle.SaveToXml(tw, "FuzzyScaleEditor");
            FuzzyNumberEditorStyle.SaveToXml(tw, "FuzzyNumberEditor");
            ResultPanelStyle.SaveToXml(tw, "Result");
            CriteriaValueStyle.SaveToXml(tw, "CriteriaValue");
            CriteriaFunctionStyle.SaveToXml(tw, "CriteriaFunction");
            CriteriaFunctionEvaluationStyle.SaveToXml(tw, "CriteriaFunctionEvaluation");
            tw.WriteEndElement(); // ^Styles

            tw.WriteEndElement(); // ^Settings

            tw.WriteEndDocument();
            // Only the main file's write decides the return value.
            Boolean savedOk = true;
            try
            {
                String txtData = str.ToString();
                File.WriteAllText(FileName, txtData);
            }
            catch 
            {
                savedOk = false; 
            }

            // A second, minimal document whose root is the Other element. It goes to the TEMP path
            // so Load can cross-check the install time and registration flag.
            str = new StringWriter();
            tw = new XmlTextWriter(str); 
            
            tw.WriteStartDocument();
            tw.WriteStartElement("Other");
            tw.WriteAttributeString("Id", Encrypt(ProgramInstalled.ToString()));
            if (Registered)
            {
                tw.WriteAttributeString("Registered", "True");
            }
            tw.WriteEndElement();            
            
            tw.WriteEndDocument();
            try
            {
                String txtData = str.ToString();
                // A failure here is ignored, and Load then relies on the main file alone.
                File.WriteAllText(RegistrationCheckFullFileName, txtData);
            }
            catch { }

            return savedOk;
        }

        /// <summary>
        /// Adds key to each UTF-16 code unit. The cast back to Char wraps values past 65535 in the
        /// default unchecked context. Example: 'A' (65) becomes 'U' (85). An empty input gives an
        /// empty output.
        /// </summary>
        public static String Encrypt(String textToEncrypt)
        {
            StringBuilder sb = new StringBuilder(textToEncrypt);
            StringBuilder output = new StringBuilder(textToEncrypt.Length);

            for (Int32 i = 0; i < textToEncrypt.Length; i++)
            {
                Char c = sb[i];
                c = (Char)(c + key); // Can be any character.
                output.Append(c);
            }

            return output.ToString();
        }

        /// <summary>
        /// Exact inverse of Encrypt for the same key, because subtraction wraps the same way; e.g.
        /// 'U' (85) returns to 'A' (65).
        /// </summary>
        public static String Decrypt(String textToEncrypt)
        {
            StringBuilder sb = new StringBuilder(textToEncrypt);
            StringBuilder output = new StringBuilder(textToEncrypt.Length);

            for (Int32 i = 0; i < textToEncrypt.Length; i++)
            {
                Char c = sb[i];
                c = (Char)(c - key); // Can be any character.
                output.Append(c);
            }

            return output.ToString();
        }

        /// <summary>
        /// Reads the main file inside one try block, assigning values in order. A missing file, bad
        /// XML, or a missing required node or attribute stops reading at that point, and that value
        /// and all later ones keep their previous contents. Optional attributes have inner try
        /// blocks of their own. The TEMP file is read afterwards in a separate block, so it is
        /// still consulted when the main file is absent.
        /// </summary>
        public static void Load(String FileName)
        {
            // Counted as a first run until an Id is read successfully below.
            RunningForTheFirstTime = true;
            try
            {
                String txt = File.ReadAllText(FileName);
                XmlDocument doc = new XmlDocument();
                // With a null resolver, the parser does not fetch external DTDs or entities.
                doc.XmlResolver = null;
                doc.LoadXml(txt);               

                XmlNode nSettings = doc.SelectSingleNode(@"/Settings");
                // Starts as the running version, so a missing or unparsable attribute leaves
                // newVersion false.
                String version = GetProgramVersion();
                Boolean newVersion = false;
                try
                {
                    version = nSettings.Attributes[@"ProgramVersion"].Value;
                    Version oldVersion = new Version(version);
                    Version newVersion1 = new Version(GetProgramVersion());
                    if (oldVersion < newVersion1) 
                    {
                        newVersion = true;
                    }
                }
                catch { }

                XmlNode nLanguage = doc.SelectSingleNode(@"/Settings/Language");
                Language = nLanguage.Attributes[@"Code"].Value;
                AutoDetectLanguage = Boolean.Parse(nLanguage.Attributes[@"Autodetect"].Value);

                XmlNode nAlternativesList = doc.SelectSingleNode(@"/Settings/AlternativesList");
                ExtendedAlternativesList = Boolean.Parse(nAlternativesList.Attributes[@"ExtendedView"].Value);
                // Older files may lack these attributes. A missing attribute gives a null, and
                // .Value on it throws, so without the inner try the rest of the main file would be
                // skipped.
                try
                {
                    RecomputeAllEvaluationWhenSwitchingMode = Boolean.Parse(nAlternativesList.Attributes[@"RecomputeAllEvaluationWhenSwitchingMode"].Value);
                    SaveChachedValues = Boolean.Parse(nAlternativesList.Attributes[@"SaveChachedValues"].Value);
                }
                catch { }

                XmlNode nSavedImages = doc.SelectSingleNode(@"/Settings/SavedImages");
                FuzzyComponents.Settings.SaveImageAutodetectSize = Boolean.Parse(nSavedImages.Attributes[@"DefaultSize"].Value);
                FuzzyComponents.Settings.SaveImageWidth = Int32.Parse(nSavedImages.Attributes[@"Width"].Value);
                FuzzyComponents.Settings.SaveImageHeight = Int32.Parse(nSavedImages.Attributes[@"Height"].Value);
                try
                {
                    FuzzyComponents.Settings.CopyImageAutodetectSize = Boolean.Parse(nSavedImages.Attributes[@"DefaultSizeForCopying"].Value);
                }
                catch { }

                XmlNode nGraphics = doc.SelectSingleNode(@"/Settings/Grahpics");
                FuzzyComponents.Settings.DrawFunctionsInMathMode = Boolean.Parse(nGraphics.Attributes[@"DrawFunctionsInMathMode"].Value);
                FuzzyComponents.Settings.DrawAlsoAreasWhereMembershipFunctionIsZero = 
                    Boolean.Parse(nGraphics.Attributes[@"DrawAlsoAreasWhereMembershipFunctionIsZero"].Value);

                XmlNode nExport = doc.SelectSingleNode(@"/Settings/Export");
                ExportUTF8 = Boolean.Parse(nExport.Attributes[@"UTF8"].Value);

                XmlNode LastOpen = doc.SelectSingleNode(@"/Settings/LastOpenedProjects");
                MaximalLastOpened = Int32.Parse(LastOpen.Attributes[@"MaxCount"].Value);
                // Clearing first stops repeated Load calls from appending the same entries again.
                // Duplicates inside the file are kept as they are, and the list is not trimmed to
                // MaxCount.
                LastOpenedProjects.Clear();
                XmlNodeList mRestpone = doc.SelectNodes(@"/Settings/LastOpenedProjects/Project");
                foreach (XmlNode m in mRestpone)
                {
                    LastOpenedProjects.Add(m.Attributes[@"FileName"].Value);
                }

                // A failure anywhere in this block keeps the previous ProgramInstalled and
                // Registered values and leaves RunningForTheFirstTime true. Registered is assigned
                // last, so a bad Id also skips it.
                try
                {
                    XmlNode nOther = doc.SelectSingleNode(@"/Settings/Other");
                    String id = nOther.Attributes[@"Id"].Value;
                    ProgramInstalled = DateTime.Parse(Decrypt(id));
                    RunningForTheFirstTime = false;
                    // When a newer build reads an older file, the install time restarts at now and
                    // the run counts as a first run again.
                    if (newVersion)
                    {
                        ProgramInstalled = DateTime.Now;
                        RunningForTheFirstTime = true;
                    }
                    // Registered only when the attribute exists with the exact text True, which is
                    // how Save writes it.
                    Registered = nOther.Attributes[@"Registered"] != null && nOther.Attributes[@"Registered"].Value == "True";
                }
                catch { }

                // From here on, a missing FuzzyMath or Styles node throws and skips every later
                // assignment, including the separator at the end.
                XmlNode nFuzzyMath = doc.SelectSingleNode(@"/Settings/FuzzyMath/AlfaCutsCount");
                FuzzyMath.Settings.AlfaCutsCount = Int32.Parse(nFuzzyMath.Attributes[@"Value"].Value);

                nFuzzyMath = doc.SelectSingleNode(@"/Settings/FuzzyMath/DistancePrecision");
                FuzzyMath.Settings.DistancePrecision = FuzzyMath.Tools.ParseDouble(nFuzzyMath.Attributes[@"Value"].Value);

                nFuzzyMath = doc.SelectSingleNode(@"/Settings/FuzzyMath/CentrePrecision");
                FuzzyMath.Settings.CentrePrecision = Int32.Parse(nFuzzyMath.Attributes[@"Value"].Value);

                nFuzzyMath = doc.SelectSingleNode(@"/Settings/FuzzyMath/UncertainityPrecision");
                FuzzyMath.Settings.UncertainityPrecision = Int32.Parse(nFuzzyMath.Attributes[@"Value"].Value);

                nFuzzyMath = doc.SelectSingleNode(@"/Settings/FuzzyMath/MembershipPrecision");
                FuzzyMath.Settings.MembershipPrecision = FuzzyMath.Tools.ParseDouble(nFuzzyMath.Attributes[@"Value"].Value);

                nFuzzyMath = doc.SelectSingleNode(@"/Settings/FuzzyMath/InferencePrecision");
                FuzzyMath.Settings.InferencePrecision = Int32.Parse(nFuzzyMath.Attributes[@"Value"].Value);

                nFuzzyMath = doc.SelectSingleNode(@"/Settings/FuzzyMath/ComparePrecision");
                FuzzyMath.Settings.ComparePrecision = FuzzyMath.Tools.ParseDouble(nFuzzyMath.Attributes[@"Value"].Value);

                nFuzzyMath = doc.SelectSingleNode(@"/Settings/FuzzyMath/RoundToForMathOperations");
                FuzzyMath.Settings.RoundToForMathOperations = Int32.Parse(nFuzzyMath.Attributes[@"Value"].Value);

                nFuzzyMath = doc.SelectSingleNode(@"/Settings/FuzzyMath/ProgressStep");
                FuzzyMath.Settings.ProgressStep = Int32.Parse(nFuzzyMath.Attributes[@"Value"].Value);
                
                XmlNode nStyles = doc.SelectSingleNode(@"/Settings/Styles");
                DoNotSaveStyles = Boolean.Parse(nStyles.Attributes[@"DoNotSaveStyles"].Value);


                // The XPath picks the Style element by its Target attribute, and LoadFromXml
                // receives that element's full markup.
                nStyles = doc.SelectSingleNode(@"/Settings/Styles/Style[@Target=""FuzzyWeights""]");
                WeightsPanelStyle = FuzzyPanelStyles.LoadFromXml(nStyles.OuterXml);
                nStyles = doc.SelectSingleNode(@"/Settings/Styles/Style[@Target=""Values""]");
                ValuesPanelStyle = FuzzyPanelStyles.LoadFromXml(nStyles.OuterXml);
                nStyles = doc.SelectSingleNode(@"/Settings/Styles/Style[@Target=""Mamdani""]");
                MamdaniPanelStyle = FuzzyPanelStyles.LoadFromXml(nStyles.OuterXml);
                nStyles = doc.SelectSingleNode(@"/Settings/Styles/Style[@Target=""Sugeno""]");
                SugenoPanelStyle = FuzzyPanelStyles.LoadFromXml(nStyles.OuterXml);

                nStyles = doc.SelectSingleNode(@"/Settings/Styles/Style[@Target=""FuzzyScaleEditor""]");
                ScaleEditorStyle = FuzzyPanelStyles.LoadFromXml(nStyles.OuterXml);
                
                nStyles = doc.SelectSingleNode(@"/Settings/Styles/Style[@Target=""FuzzyNumberEditor""]");
                FuzzyNumberEditorStyle = FuzzyPanelStyles.LoadFromXml(nStyles.OuterXml);

                nStyles = doc.SelectSingleNode(@"/Settings/Styles/Style[@Target=""Result""]");
                ResultPanelStyle = FuzzyPanelStyles.LoadFromXml(nStyles.OuterXml);

                nStyles = doc.SelectSingleNode(@"/Settings/Styles/Style[@Target=""CriteriaValue""]");
                CriteriaValueStyle = FuzzyPanelStyles.LoadFromXml(nStyles.OuterXml);

                nStyles = doc.SelectSingleNode(@"/Settings/Styles/Style[@Target=""CriteriaFunction""]");
                CriteriaFunctionStyle = FuzzyPanelStyles.LoadFromXml(nStyles.OuterXml);

                nStyles = doc.SelectSingleNode(@"/Settings/Styles/Style[@Target=""CriteriaFunctionEvaluation""]");
                CriteriaFunctionEvaluationStyle = FuzzyPanelStyles.LoadFromXml(nStyles.OuterXml);

                XmlNode nFuzzyNumber = doc.SelectSingleNode(@"/Settings/FuzzyNumbers");
                // Enum.Parse here is case-sensitive and throws on an unknown name. The throw ends
                // the block and leaves the separator unchanged.
                FuzzyComponents.Settings.SignificantPointSeparator = (SignificantPointSeparatorType)Enum.Parse(typeof(SignificantPointSeparatorType), 
                    nFuzzyNumber.Attributes[@"SignificantPointsSeparator"].Value);
            }
            catch { }

            // Runs whether or not the main file loaded; any failure here leaves the values set
            // above.
            try
            {
                String txt = File.ReadAllText(RegistrationCheckFullFileName);
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(txt);

                XmlNode nOther = doc.SelectSingleNode(@"/Other");
                String id = nOther.Attributes[@"Id"].Value;
                DateTime otherTime = DateTime.Parse(Decrypt(id));
                // Only an earlier time is taken, so this file can move the install time back but
                // never forward. It also overrides the reset to now for a newer version whenever
                // the TEMP file still holds the older time. Example: if the main file gives day 10
                // and the TEMP file day 3, day 3 is kept, and with Days = 5 the trial expires on
                // day 8.
                if (ProgramInstalled > otherTime)
                {
                    ProgramInstalled = otherTime;
                }
                Boolean other = nOther.Attributes[@"Registered"] != null && nOther.Attributes[@"Registered"].Value == "True";
                // This file can only clear Registered, never set it.
                if (!other) Registered = false;

                // A valid TEMP file alone is enough to mark the run as not the first, even when no
                // main file was read.
                RunningForTheFirstTime = false;
            }
            catch { }
        }
    }
}
