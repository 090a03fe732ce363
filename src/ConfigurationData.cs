using System.Drawing;

namespace Connections
{
    /// <summary>
    /// Параметры главной формы, сохраняемые в XML файл.
    /// </summary>
    public class ConfigurationData
    {
        /// <summary> Положение формы на экране.</summary>
        public Point Position { get; set; }

        /// <summary> Размер формы.</summary>
        public Size FormSize { get; set; }

        /// <summary> Форма поверх остальных окон.</summary>
        public bool TopMost { get; set; }
    }
}
