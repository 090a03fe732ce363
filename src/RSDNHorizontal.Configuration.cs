using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Connections
{
    /// <summary>
    /// Класс для работы с настройками программы.
    /// </summary>
    [DescriptionAttribute("Загрузка и сохранение настроек")]
    public class Configuration
    {
        /// <summary>
        /// Сохраняет объект в файл
        /// </summary>
        /// <param name="ObjectToSave">Сохраняемый объект.</param>
        public static void Save(object ObjectToSave)
        {
            // The file is named after the runtime type's full name and sits beside the executable,
            // so renaming or moving the type leaves the old file unread. FileMode.Create
            // overwrites any existing file.
            using (FileStream f = new FileStream(Application.StartupPath + "\\" + ObjectToSave.GetType() + ".xml", FileMode.Create))
            {
                var xs = new XmlSerializer(ObjectToSave.GetType());
                xs.Serialize(f, ObjectToSave);
            }
        }


        /// <summary>
        /// Загружает объект из файла название = имя класса.
        /// </summary>
        /// <param name="ObjectToLoad">Объект для загрузки.</param>
        public static void Load<T>(ref T ObjectToLoad)
        {
            try
            {
                // ObjectToLoad must not be null, because its runtime type picks the file and the
                // serializer. Only IOException, such as a missing file, keeps the default; a
                // malformed file still throws from Deserialize.
                using (FileStream f = new FileStream(Application.StartupPath + "\\" + ObjectToLoad.GetType() + ".xml", FileMode.Open))
                {
                    var xs = new XmlSerializer(ObjectToLoad.GetType());
                    ObjectToLoad = (T)xs.Deserialize(f);
                }
            }
            catch (IOException e)
            {
                MessageBox.Show("Настройки не найдены. Будут использованы параметры по умолчанию. " + e.Message);
            }
        }
    }
}
