using System.IO;

namespace Connections
{
    /// <summary>
    /// Класс для работы с каталогами.
    /// </summary>
    public static class RsdnDirectory
    {
        /// <summary>
        /// Файлы текущего каталога, имена которых оканчиваются на указанное расширение.
        /// </summary>
        /// <param name="extension">Расширение, с точкой или без неё.</param>
        /// <returns>Пути к найденным файлам.</returns>
        public static string[] FilesInCurrentDirectory(string extension)
        {
            return Directory.GetFiles(Directory.GetCurrentDirectory(), "*" + extension);
        }
    }
}
