/*
 * Stores the application's SettingFile object as Setting.xml in the current working directory
 * using XmlSerializer. GetSetting reads the file on every call and returns a new default
 * SettingFile when the file is absent. Save replaces the whole file.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace GarlaTo.Util
{
    public class Setting2
    {
        public static void Save(SettingFile setting)
        {
            XmlSerializer x = new XmlSerializer(typeof (SettingFile));
            // The old file is deleted first, and FileMode.Create would truncate it as well, so no
            // bytes from a longer previous version remain.
            if (System.IO.File.Exists(Path)) System.IO.File.Delete(Path);
            using (FileStream fs = new FileStream(Path, FileMode.Create, FileAccess.Write))
            {
                using (TextWriter writer = new StreamWriter(fs))
                {
                    x.Serialize(writer, setting);
                }
            }
        }

        /// <summary>
        /// Nothing is cached, so each caller gets its own object and sees the file as it is at that
        /// moment.
        /// </summary>
        public static SettingFile GetSetting()
        {
            if (!System.IO.File.Exists(Path)) 
            {
                SettingFile sf = new SettingFile();
                return sf;
            };
            XmlSerializer x = new XmlSerializer(typeof (SettingFile));
            using (FileStream fs = new FileStream(Path, FileMode.Open))
            {
                using (TextReader reader = new StreamReader(fs))
                {
                    SettingFile setting = (SettingFile)x.Deserialize(reader);
                    return setting;
                }
            }
        }

        /// <summary>
        /// The path depends on the working directory at the time of the call, so changing the
        /// current directory changes which file is read and written.
        /// </summary>
        public static String Path
        {
            get
            {
                string fileName = System.IO.Directory.GetCurrentDirectory() + "/Setting.xml";
                return fileName;
            }
        }
    }
}
