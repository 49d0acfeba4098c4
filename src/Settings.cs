/*
 * Keeps an access token and its secret in one process-wide settings object and stores them as XML
 * in a file resolved against the current working directory. Instance hands out that object,
 * creating an empty one on first use. LoadFromXmlFile replaces it with the file's contents, and
 * SaveToXmlFile writes it back.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace ComiketCircleCheckListTwitterLink
{
    [System.Serializable]
    public class Settings
    {
        public const string APP_CONFIG_FILENAME = @"Config.xml";

        #region ˧N[

        /// <summary>
        /// XmlSerializer writes only public read/write members, so each token is saved through its
        /// property, not its private field.
        /// </summary>
        public string AccessToken { get { return _AccessToken; } set { _AccessToken = value; } }
        private string _AccessToken;

        public string AccessTokenSecret { get { return _AccessTokenSecret; } set { _AccessTokenSecret = value; } }
        private string _AccessTokenSecret;
        #endregion

        #region InX^bNΕAPΙva
        // ΗΜ[hnς©B
        [System.NonSerialized]
        private static Settings _instance;

        /// <summary>
        /// LVAgBΫXAgBέB
        /// </summary>
        [XmlIgnore]
        public static Settings Instance
        {
            get
            {
                // Reading before any load yields an object whose tokens are null.
                if(_instance == null) _instance = new Settings();
                return _instance;
            }
            set
            {
                // LoadFromXmlFile swaps in a new object here, so references taken earlier still
                // point to the old settings.
                _instance = value;
            }
        }

        #endregion

        /// <summary>
        /// ACs[JE_ g
        /// </summary>
        public static void LoadFromXmlFile() {
            
            // Only a missing file is ignored, and Instance then stays as it was. Malformed XML
            // still throws.
            try {
                // ACs[JE_Μ
                object o;
                using (StreamReader StreamReader = new StreamReader(APP_CONFIG_FILENAME, new UTF8Encoding(false)))
                {
                    // fV
                    XmlSerializer serializer = new XmlSerializer(typeof(Settings));
                    o = serializer.Deserialize(StreamReader);
                }

                Instance = (Settings)o;

            } catch (FileNotFoundException) {
                // ¶έζΙ½Ηf|Am[divB
            }
        }

        /// <summary>
        /// ACs[JE_ νXAE[gB
        /// </summary>
        public static void SaveToXmlFile() {
            
            // ACs[JE_Μ
            StreamWriter StreamWriter = new StreamWriter(APP_CONFIG_FILENAME, false, new UTF8Encoding(false));

            // fV
            XmlSerializer serializer = new XmlSerializer(typeof(Settings));
            // The writer was opened with append false, so the file is fully replaced.
            serializer.Serialize(StreamWriter, Instance);
            StreamWriter.Close();

        }
    }
}
