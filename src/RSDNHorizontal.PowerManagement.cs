using System;

namespace Connections
{
    /// <summary>
    /// Класс для работы с системой управления питанием. Основан на примере с RSDN.
    /// </summary>
    public static class DisplayPowerTracker
    {
        /// <summary> Дисплей выключен.</summary>
        public static event EventHandler OnDisplayOff;

        /// <summary> Дисплей включён.</summary>
        public static event EventHandler OnDisplayOn;

        /// <summary>
        /// Сообщить о выключении (false) или включении (true) дисплея.
        /// </summary>
        /// <param name="on">Дисплей включён.</param>
        internal static void Raise(bool on)
        {
            EventHandler handler = on ? OnDisplayOn : OnDisplayOff;
            if (handler != null)
                handler(null, EventArgs.Empty);
        }
    }
}
