/*
 * Keeps one process-wide Data object in sync with an XML file in the program's user folder; the
 * static constructor sets the path and loads the file on first use of the class.
 */
namespace DocFiller.Properties
{
    using DocFiller.Properties.SettingsModel;
    using MS.Programs;
    using System;
    using System.IO;
    using System.Xml.Serialization;

    public class Settings
    {
        private static readonly string xmlFilename = "settings.xml";
        /// <summary>
        /// Field initializers run before the static constructor body, so Read starts from defaults
        /// and keeps them if the file can't be parsed.
        /// </summary>
        public static Data Data = new Data();

        private static readonly string path;

        private static readonly Program _program;



        static Settings()
        {
            _program = Globals.ThisAddIn.Program;
            path = Path.Combine(_program.UserFolder, xmlFilename);
            Read();
        }

        public static void Read()
        {
            if (!File.Exists(path))
            {
                // A missing file is first written from the defaults so the open below succeeds.
                Save();
            }

            try
            {
                XmlSerializer xml = new XmlSerializer(typeof(Data));
                using (FileStream file = File.OpenRead(path))
                {
                    Data = (Data)xml.Deserialize(file);
                }
            }
            catch (Exception)
            {
                Save();
            }
        }

        public static void Save()
        {
            try
            {
                if (!Directory.Exists(_program.UserFolder))
                {
                    Directory.CreateDirectory(_program.UserFolder);
                }

                XmlSerializer xml = new XmlSerializer(typeof(Data));
                using (FileStream file = new FileStream(path, FileMode.Create))
                {
                    xml.Serialize(file, Data);
                }
            }
            catch (Exception ex)
            {
                // Failures are reported, never thrown to callers.
                _program.SendErrorReport(ex);
            }
        }
    }
}
