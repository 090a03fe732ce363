using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Connections
{
    /// <summary>
    /// Устройство, подключённое к линии данных LPT порта, и его ярлык на форме.
    /// </summary>
    public class LPTControlledDevice
    {
        /// <summary> Чтение байта из порта (драйвер inpout32).</summary>
        [DllImport("inpout32.dll")]
        private static extern short Inp32(short PortAddress);

        /// <summary> Запись байта в порт (драйвер inpout32).</summary>
        [DllImport("inpout32.dll")]
        private static extern void Out32(short PortAddress, short Data);

        /// <summary> Ярлык устройства в списке формы.</summary>
        [XmlIgnore, Browsable(false)]
        public ListViewItem item;

        /// <summary> Включено ли устройство.</summary>
        private bool status;

        /// <summary>
        /// Конструктор для загрузки из файла: устройство создаёт свой ярлык.
        /// </summary>
        public LPTControlledDevice() : this(new ListViewItem())
        {
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="item">Ярлык устройства в списке.</param>
        public LPTControlledDevice(ListViewItem item)
        {
            this.item = item;
            item.StateImageIndex = 0;
            Port = 0x378;
        }

        /// <summary> Подпись ярлыка.</summary>
        public string Caption
        {
            get { return item.Text; }
            set { item.Text = value; }
        }

        /// <summary> Номер картинки ярлыка.</summary>
        public int ImageIndex
        {
            get { return item.ImageIndex; }
            set { item.ImageIndex = value; }
        }

        /// <summary> Адрес порта (0x378 - регистр данных LPT1).</summary>
        public int Port { get; set; }

        /// <summary> Номер бита данных, 0..7.</summary>
        public byte Bit { get; set; }

        /// <summary> Следовать за сном компьютера и питанием дисплея.</summary>
        public bool ReactOnPME { get; set; }

        /// <summary>
        /// Состояние устройства: установка меняет только свой бит в текущем значении порта.
        /// </summary>
        public bool Status
        {
            get { return status; }
            set
            {
                status = value;
                int mask = 1 << Bit;
                int data = Inp32((short) Port);
                Out32((short) Port, (short) (value ? data | mask : data & ~mask));
                item.StateImageIndex = value ? 1 : 0;
            }
        }

        /// <summary>
        /// Переключить устройство в другое состояние.
        /// </summary>
        public void Execute()
        {
            Status = !Status;
        }
    }
}
