namespace Connections
{
    /// <summary>
    /// Класс для работы с системой управления питанием. Основан на примере с RSDN.
    /// </summary>
    public class PowerManagement
    {
        /// <summary>
        /// The class holds no members, and this static constructor runs no code.
        /// </summary>
        static PowerManagement()
        {
        }
    }
}
