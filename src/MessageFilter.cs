using System;
using System.Windows.Forms;

namespace Connections
{
    /// <summary>
    /// Фильтр сообщений программы: отслеживает включение и выключение дисплея.
    /// </summary>
    public class MessageFilter : IMessageFilter
    {
        /// <summary> Системная команда окну.</summary>
        private const int WM_SYSCOMMAND = 0x0112;

        /// <summary> Команда питания дисплея.</summary>
        private const int SC_MONITORPOWER = 0xF170;

        /// <summary>
        /// Проверка сообщения до его отправки окну.
        /// </summary>
        /// <param name="m">Сообщение.</param>
        /// <returns>false: сообщение идёт дальше своему окну.</returns>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_SYSCOMMAND && ((int) m.WParam & 0xFFF0) == SC_MONITORPOWER)
            {
                // lParam: 2 - дисплей выключается, -1 - включается.
                if ((int) m.LParam == 2)
                    DisplayPowerTracker.Raise(false);
                else if ((int) m.LParam == -1)
                    DisplayPowerTracker.Raise(true);
            }
            return false;
        }
    }
}
