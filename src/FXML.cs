/*
 * Builds single-element XML strings for saving settings, pulls the first element with a given tag
 * out of XML text, and keeps text files in per-user, per-assembly isolated storage. Callers save a
 * configuration string through saveConfig and later get it back through ReadConfig, which returns
 * an empty string when nothing was stored. FXML.ReadXML can then locate a node inside that text.
 */
using Microsoft.VisualBasic;
using System.Linq;
using System.Xml;
using System.IO;
using System.IO.IsolatedStorage;

namespace WindowsApplication1
{
    public sealed class FXML
    {
        /// <summary>
        /// The value is escaped as XML text, e.g. ("Gain", "2.5") gives
        /// &lt;Gain&gt;2.5&lt;/Gain&gt;.
        /// </summary>
        public static string GetSaveNode(string Name, string value)
        {
            // Only the value is escaped; Name is concatenated as given, so it must already be a
            // valid element name.
            return "<" + Name + ">" + System.Security.SecurityElement.Escape(value) + "</" + Name + ">";
        }

        public static XmlNode ReadXML(string xmlText, string rootName)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the text are not fetched.
            doc.XmlResolver = null;
            doc.LoadXml(xmlText);
            // The search covers the whole document in document order, including the root element
            // itself, so a nested match is returned when no outer element has the tag.
            XmlNodeList list = doc.GetElementsByTagName(rootName);
            if (list != null)
            {
                foreach (XmlNode node in list)
                {
                    return node;
                }
            }
            // Reached when no element has the tag; malformed text instead makes LoadXml throw.
            return null;
        }

    }

    public class SelfStore
    {
        public static void Create(string folder)
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForAssembly();
            // Uses the same user and assembly scope as the GetStore calls below, so created
            // folders and saved files share one store.
            store.CreateDirectory(folder);
        }

        public static void SaveText(string file, string content)
        {
            // gets the isolated storage
            using IsolatedStorageFile store = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null);
            //// gets the storage stream
            using Stream stream = new IsolatedStorageFileStream(file, FileMode.Create, store);
            //// writes the content to storage
            var writer = new StreamWriter(stream);
            // FileMode.Create above truncates any existing file, so each save replaces the whole
            // content.
            writer.Write(content);
            // The writer is never disposed, so without this flush its buffered text would be lost
            // when the stream closes.
            writer.Flush();
            stream.Close();
        }

        public static string ReadFile(string file)
        {
            string content = "";

            using IsolatedStorageFile store = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null);
            //// gets storage stream
            using Stream stream = new IsolatedStorageFileStream(file, FileMode.Open, store);
            //// reads the content from storage
            var reader = new StreamReader(stream);
            // FileMode.Open above throws if the file does not exist, so callers must check the
            // listing first.
            content = reader.ReadToEnd();
            reader.Close();
            stream.Close();
            return content;
        }

        public static string[] GetFiles()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null);
            // Lists only file names at the store's root, not files inside folders made by Create.
            return store.GetFileNames("*.*");
        }

        public static void saveConfig(string content)
        {
            // save the particular block info to file
            SaveText("CPMU_CFG.XML", content);
        }

        public static string ReadConfig()
        {
            // get all the files in store
            string[] files = GetFiles();              // loads the configures automatically from the previous CPMU_CFG.XML

            // The name match is exact and case-sensitive; when no file matches, an empty string is
            // returned instead of an exception from ReadFile.
            foreach (string file in files)
            {
                //retrieve the saved settings
                if (file == "CPMU_CFG.XML")
                {
                    return ReadFile(file);
                }
            }
            return "";
        }
	}

}
