// Stand-ins for ICSharpCode.Core's services: string and image resources, the ${res:} parser,
// the settings file, message boxes and logging (to standard error).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace ICSharpCode.Core
{
    public static class ResourceService
    {
        static readonly List<ResourceManager> strings = new List<ResourceManager>();

        public static event EventHandler LanguageChanged;

        public static void RegisterStrings(string baseResourceName, Assembly assembly)
        {
            strings.Add(new ResourceManager(baseResourceName, assembly));
            if (LanguageChanged != null)
                LanguageChanged(null, EventArgs.Empty);
        }

        public static string GetString(string name)
        {
            foreach (ResourceManager manager in strings)
            {
                string s = manager.GetString(name);
                if (s != null)
                    return s;
            }
            // An unknown name gives back the name itself here; the real ResourceService throws
            // ResourceNotFoundException.
            return name;
        }

        /// <summary>The host's images are not here: every bitmap is a blank placeholder.</summary>
        public static Bitmap GetBitmap(string name)
        {
            return new Bitmap(16, 16);
        }

        public static Icon GetIcon(string name)
        {
            // The name is ignored and a blank icon is returned, where the real service looks the
            // icon up in its resources.
            using (Bitmap bitmap = new Bitmap(16, 16))
                return Icon.FromHandle(bitmap.GetHicon());
        }
    }

    public static class StringParser
    {
        public static string Parse(string input)
        {
            if (input == null)
                return null;
            // Only ${res:name} tags are replaced here; the real StringParser also expands other
            // tag kinds, such as ${property:...} and ${env:...}.
            return Regex.Replace(input, @"\$\{res:([^}]+)\}", m => ResourceService.GetString(m.Groups[1].Value));
        }
    }

    public static class PropertyService
    {
        static Properties properties = new Properties();
        static string configDirectory;

        public static string ConfigDirectory { get { return configDirectory; } }

        static string FileName { get { return Path.Combine(configDirectory, "SixteenVideoProperties.xml"); } }

        /// <summary>Reads the settings kept in the folder (made when missing).</summary>
        public static void Load(string directory)
        {
            configDirectory = directory;
            Directory.CreateDirectory(directory);
            properties = ReadProperties(FileName);
        }

        public static void Save()
        {
            if (configDirectory != null)
                WriteProperties(properties, FileName);
        }

        public static Properties ReadProperties(string fileName)
        {
            Properties p = new Properties();
            if (File.Exists(fileName))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(fileName);
                foreach (XmlElement e in doc.DocumentElement.ChildNodes)
                    p[e.GetAttribute("key")] = e.GetAttribute("value");
            }
            return p;
        }

        public static void WriteProperties(Properties p, string fileName)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Properties");
            doc.AppendChild(root);
            foreach (KeyValuePair<string, string> entry in p.Entries)
            {
                XmlElement e = doc.CreateElement("Property");
                e.SetAttribute("key", entry.Key);
                e.SetAttribute("value", entry.Value);
                root.AppendChild(e);
            }
            doc.Save(fileName);
        }

        public static T Get<T>(string key, T defaultValue)
        {
            return properties.Get(key, defaultValue);
        }

        public static void Set<T>(string key, T value)
        {
            properties.Set(key, value);
        }
    }

    public static class MessageService
    {
        public static void ShowError(string message)
        {
            LoggingService.Error(message);
            MessageBox.Show(StringParser.Parse(message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowError(Exception ex)
        {
            ShowError(ex.ToString());
        }

        public static void ShowMessage(string message)
        {
            LoggingService.Info(message);
            MessageBox.Show(StringParser.Parse(message));
        }

        public static bool AskQuestion(string question)
        {
            return MessageBox.Show(StringParser.Parse(question), "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }

    public static class LoggingService
    {
        static void Write(string level, object message)
        {
            Console.Error.WriteLine("[" + level + "] " + message);
        }

        public static void Debug(object message) { Write("DEBUG", message); }
        public static void Info(object message) { Write("INFO", message); }
        public static void Warn(object message) { Write("WARN", message); }
        public static void Error(object message) { Write("ERROR", message); }
    }
}
