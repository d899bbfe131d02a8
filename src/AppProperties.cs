using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace XbmcMediaMove
{
    // One instance per T: Default is read on first use from T's file in the settings folder,
    // or is a new T when there is none yet; Save writes it back.
    public class AppProperties<T> where T : class, new()
    {
        public static readonly AppProperties<T> Settings = new AppProperties<T>();

        private readonly string mstrFullPathFileName = Path.Combine(Common.SETTINGS_PATH, typeof(T).Name + ".xml");
        private T mobjDefault;

        public T Default
        {
            get
            {
                if (mobjDefault == null)
                {
                    if (File.Exists(mstrFullPathFileName))
                    {
                        // Read by an XmlReader, which keeps a text made only of spaces (a replacement's).
                        using (XmlReader objReader = XmlReader.Create(mstrFullPathFileName))
                        {
                            mobjDefault = (T)new XmlSerializer(typeof(T)).Deserialize(objReader);
                        }
                    }
                    else mobjDefault = new T();
                }
                return mobjDefault;
            }
        }

        public void Save()
        {
            Directory.CreateDirectory(Common.SETTINGS_PATH);
            using (FileStream objStream = File.Create(mstrFullPathFileName))
            {
                new XmlSerializer(typeof(T)).Serialize(objStream, this.Default);
            }
        }
    }
}
