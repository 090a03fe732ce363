/*
 * Runs a panel of shortcuts, each a ListViewItem paired with an LPTControlledDevice kept in
 * Storage. A left click calls Execute on the devices of the selected shortcuts, and the context
 * menu adds, edits, deletes, imports pictures and opens the form's own properties. Storage and
 * Options (position, size, TopMost) are read through Configuration in Load and written after
 * adding, editing, deleting and on exit. Suspend or display-off sets Status false, and resume or
 * display-on sets it true, on every device with ReactOnPME set. Icons come from the designer image
 * list followed by picture files found by RsdnDirectory.FilesInCurrentDirectory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Connections
{
    /// <summary>
    /// Класс главной формы программы.
    /// </summary>
    public class frmLPTControlPanel : Form
    {
        /// <summary> Constant passing to the OS system message WM_NCHITTEST. </summary>
        private const int WM_NCHITTEST = 0x84;

        /// <summary> Constant passing when GUI element = the form's text panel. </summary>
        private const int HTCAPTION = 2;

        /// <summary> Окошко 'о программе'. </summary>
        private frmAbout About = new frmAbout();

        /// <summary> Количество значков в образе на формальной форме.</summary>
        private int ImageListInitialSize;

        /// <summary> Параметры формы.</summary>
        private ConfigurationData Options = new ConfigurationData {
            Position = new Point(600, 600), 
            FormSize = new Size(403, 153), 
            TopMost = false,
        };


        /// <summary> Хранилище ярлыков на LPT устройства. Номер элемента несвязан с номрером ярлыка на форме. </summary>
        private List<LPTControlledDevice> Storage = new List<LPTControlledDevice>();


        public ListView.ListViewItemCollection Links;

        /// <summary>
        /// Kept in a field so that the same filter instance added in SetPowerEvents can be removed
        /// in mExit_Click.
        /// </summary>
        private MessageFilter powerFilter;


        /// <summary>
        /// Конструктор.
        /// </summary>
        public frmLPTControlPanel()
        {
            InitializeComponent();
            // Records how many images the designer put into DeviceIcons, so LoadIcons removes only
            // the images appended from files after that count.
            ImageListInitialSize = DeviceIcons.Images.Count;
            LoadIcons();
        }

        /// <summary>
        /// Загрузка системных иконок картинок из файлов данных иконки.
        /// </summary>
        private void LoadIcons()
        {
            // подчищаем имеющиеся картинки в контроллере
            while (DeviceIcons.Images.Count > ImageListInitialSize)
                DeviceIcons.Images.RemoveAt(DeviceIcons.Images.Count - 1);


            // загружаем картинки в текущем каталоге с указанными расширениями
            var files = new List<string>();
            foreach (var extension in new [] {".png", ".bmp", "jpeg", "jpg", "gif", })
                files.AddRange(RsdnDirectory.FilesInCurrentDirectory(extension));

            // добовляем иконки в контроллер
            foreach (var file in files)
                using (Image myImage = Image.FromFile(file))
                    DeviceIcons.Images.Add(Path.GetFileName(file), myImage);
        }

        /// <summary>
        /// Получить объект с данными по информации о представлении в графическом интерфейсе.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private LPTControlledDevice GetLPTDeviceByListViewItem(ListViewItem item)
        {
            // Matches by reference to the ListViewItem. A device's position in Storage need not
            // match its item's position in the view.
            foreach (LPTControlledDevice element in Storage)
                if (element.item == item)
                    return element;
            // Reached when no device in Storage holds this exact item object.
            throw new ArgumentException(item + " не имеет контролируемого объекта!");
        }

        /// <summary>
        ///  Замещение WndProc.
        /// </summary>
        /// <param name="m">.</param>
        protected override void WndProc(ref Message m)
        {
            // WM_NCHITTEST sent to the form itself is answered with HTCAPTION without calling the
            // base handler. Windows then treats a press there as a press on the title bar and
            // drags the window, which has no control box.
            if (m.Msg == WM_NCHITTEST)
            {
                m.Result = (IntPtr) HTCAPTION;
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Создание новой записи при клике.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void mNew_Click(object sender, EventArgs e)
        {
            // The item text uses the current count: with three items the new one is "№3". Its
            // image is index 8 of DeviceIcons, keyed lamp.gif.
            var device = new LPTControlledDevice(Shortcuts.Items.Add("№" + Shortcuts.Items.Count, 8));
            Storage.Add(device);
            // ShowSettings opens a modeless window and returns at once. SaveShortcuts below
            // therefore writes the device before the user has changed anything in that window.
            Settings.ShowSettings(device);
            SaveShortcuts();
        }

        /// <summary>
        /// Редактирование записей.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void mEdit_Click(object sender, EventArgs e)
        {
            // Opens one modeless property window per selected shortcut. As with mNew, the save
            // below runs before any of those edits.
            foreach (ListViewItem selectedItem in Shortcuts.SelectedItems)
                Settings.ShowSettings(GetLPTDeviceByListViewItem(selectedItem));
            SaveShortcuts();
        }

        /// <summary>
        ///  Событие инициализации. init. Load event.
        /// </summary>
        private void frmLPTControlPanel_Load(object sender, EventArgs e)
        {
            // Shortcuts are loaded before the power handlers are attached, so those handlers walk
            // the loaded Storage.
            LoadShortcuts();
            SetPowerEvents();
        }

        /// <summary>
        /// Подключить отслеживание изменений в состоянии программы и компьютера.
        /// </summary>
        private void SetPowerEvents()
        {
            // Only this event reports system suspend and resume. Display changes come through
            // DisplayPowerTracker below.
            SystemEvents.PowerModeChanged += SystemEvents_PowerModeChanged;

            // Display off and on reuse the same handlers as suspend and resume.
            DisplayPowerTracker.OnDisplayOff += PowerManagement_OnShutdown;
            DisplayPowerTracker.OnDisplayOn += PowerManagement_OnWakeup;

            // The filter is added to this thread's message loop.
            powerFilter = new MessageFilter();
            Application.AddMessageFilter(powerFilter);
        }

        /// <summary>
        /// Отслеживание состояния комьютера. (варианты, события почитать в MSDN)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            // Only Resume and Suspend act. PowerModes.StatusChange is ignored.
            if(e.Mode == PowerModes.Resume)
                PowerManagement_OnWakeup(this, EventArgs.Empty); 
            else if (e.Mode == PowerModes.Suspend)
                PowerManagement_OnShutdown(this, EventArgs.Empty);
        }

        /// <summary> Событие "Выход из спячки/пробуждение". Power management event functionality</summary>
        private void PowerManagement_OnWakeup(object sender, EventArgs e)
        {
            // Devices without ReactOnPME keep their current Status.
            foreach (LPTControlledDevice device in Storage)
                if (device.ReactOnPME)
                    device.Status = true;
        }


        /// <summary> Событие "Вход в спячку/отключение". Power management event functionality</summary>
        private void PowerManagement_OnShutdown(object sender, EventArgs e)
        {
            // Mirror of PowerManagement_OnWakeup: the same devices are switched off.
            foreach(LPTControlledDevice device in Storage)
                if (device.ReactOnPME) 
                    device.Status = false;
        }


        /// <summary>
        ///  Загрузка ярлыков. Loading of shortcuts.
        /// </summary>
        private void LoadShortcuts()
        {
            // Загрузка настроек формы.
            Configuration.Load<ConfigurationData>(ref Options);

            // If the options file is missing, Load shows a message and keeps the field defaults,
            // for example position 600,600 and size 403x153.
            Left = Options.Position.X;
            Top = Options.Position.Y;
            Width = Options.FormSize.Width;
            Height = Options.FormSize.Height;
            TopMost = Options.TopMost;

            // Storage is read from its own file, named by Configuration from the list's type, and
            // replaces the list. If the file is missing, Storage stays as it was.
            Configuration.Load(ref Storage);
            // The view is refilled with each device's own item object, which is the reference
            // identity GetLPTDeviceByListViewItem depends on.
            Shortcuts.Items.Clear();
            foreach (LPTControlledDevice device in Storage)
                Shortcuts.Items.Add(device.item);
        }


        /// <summary>
        /// Сохранение ярлыков. Saving of shortcuts.
        /// </summary>
        private void SaveShortcuts()
        {
            // TopMost is copied from the form because the options window edits the form directly.
            // Position and FormSize are kept current by the Move and ResizeEnd handlers.
            Options.TopMost = TopMost;
            // Options and Storage go to separate files, each named after its object's type.
            Configuration.Save(Options);
            Configuration.Save(Storage);
        }

        /// <summary>
        /// Выход. exit.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void mExit_Click(object sender, EventArgs e)
        {
            // The filter is removed before saving and ending the process.
            Application.RemoveMessageFilter(powerFilter);
            SaveShortcuts();
            About.Dispose();

            // Ends the process at once with exit code 0. FormClosed also calls this method, so
            // every close of the panel ends here.
            Environment.Exit(0);
            Application.Exit();
        }

        /// <summary>
        /// 'Закрытие'. 'Clicking'.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void Shortcuts_MouseUp(object sender, MouseEventArgs e)
        {
            // A release over empty space, with nothing selected, does nothing. Buttons other than
            // the left one are ignored too; the right button opens the context menu.
            if (Shortcuts.SelectedItems.Count == 0) return;
            if (e.Button != MouseButtons.Left) return;

            // Each selected shortcut runs its own device, so a multiple selection acts on all of
            // them in turn.
            foreach (ListViewItem selectedItem in Shortcuts.SelectedItems)
                GetLPTDeviceByListViewItem(selectedItem).Execute();
        }


        /// <summary>
        /// Удалить строчку с форматом. Delete a line with format.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mDelete_Click(object sender, EventArgs e)
        {
            if (Shortcuts.SelectedItems.Count == 0) return;
            foreach (ListViewItem selectedItem in Shortcuts.SelectedItems)
            {
                Shortcuts.Items.Remove(selectedItem);
                // The device is found through its item reference, so taking the item out of the
                // view first does not hinder the lookup.
                Storage.Remove(GetLPTDeviceByListViewItem(selectedItem));
            }
            // Saved right away, so deleted shortcuts do not reappear on the next start.
            SaveShortcuts();
        }


        /// <summary>
        /// Сохранить настройки формы после перемещения. Save form options after moving.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmLPTControlPanel_Move(object sender, EventArgs e)
        {
            // While no shortcut has been loaded, moves are not recorded. In LoadShortcuts, setting
            // Left fires Move before Top is read back. Without this check, the old Top would be
            // written into Options.Position and then read back as the new Top.
            if (Shortcuts.Items.Count == 0) return;
            Options.Position = Location;
        }


        /// <summary>
        /// Сохранить размер формы после изменения.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmLPTControlPanel_ResizeEnd(object sender, EventArgs e)
        {
            // Same rule as the Move handler: the size is not stored while the view holds no
            // shortcuts.
            if (Shortcuts.Items.Count == 0) return;
            Options.FormSize = Size;
        }


        /// <summary>
        /// 'Настройки'. ('Options')
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void mFormOptions_Click(object sender, EventArgs e)
        {
            // The grid edits the panel form itself, so a change such as TopMost applies at once
            // and is stored by the next SaveShortcuts.
            Settings.ShowSettings(this);
        }

        /// <summary>
        /// Выбор своей картинки.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void addCustomPictureClick(object sender, EventArgs e)
        {
            var ofd = new OpenFileDialog
            {
                Filter =
                    "gif/png/jpeg/bmp|*.gif;*.png;*.jpg;*.jpeg;*.bmp|All files (*.*)|*.*",
                CheckFileExists = true
            };
            if (ofd.ShowDialog() != DialogResult.OK) return;
            // LoadIcons заново нумерует картинки из файлов, поэтому картинки ярлыков запоминаются
            // по именам.
            var keys = Storage.ConvertAll(device => DeviceIcons.Images.Keys.Cast<string>().ElementAtOrDefault(device.ImageIndex));
            // Each chosen file is copied into the program folder under its own file name.
            foreach (var file in ofd.FileNames)
            {
                string filename = Path.Combine(Application.StartupPath, Path.GetFileName(file));
                // An existing file of that name is replaced only after the user confirms. The file
                // is also skipped when it already is that very file, since it would otherwise be
                // copied onto itself.
                if (File.Exists(filename))
                {
                    if ((MessageBox.Show(
                        "Картинка с именем " + filename + " уже существует. Заменить существующую картинку?",
                        "Подтверждение замены существующей картинки!", MessageBoxButtons.OKCancel) != DialogResult.OK) ||
                        (file == filename))
                        continue;

                    // удаляем загруженную картинку
                    DeviceIcons.Images.RemoveByKey(Path.GetFileName(file));
                    Thread.Sleep(100);
                }

                // Passing true for overwrite replaces the existing file the user has just
                // confirmed.
                File.Copy(file, filename, true);
            }

            // LoadIcons renumbers the file images, so each device gets its remembered key looked
            // up again. For example, a device whose key b.png moves from index 18 to 19 gets 19.
            // Devices whose index had no image have a null key and keep their number.
            LoadIcons();
            for (int i = 0; i < Storage.Count; i++)
                if (keys[i] != null)
                    Storage[i].ImageIndex = DeviceIcons.Images.Keys.IndexOf(keys[i]);
            // Only when exactly one shortcut is selected and one file was chosen does that
            // shortcut take the new picture. IndexOf gives -1 if no image has that key.
            if (Shortcuts.SelectedItems.Count == 1 && ofd.FileNames.Length == 1)
                GetLPTDeviceByListViewItem(Shortcuts.SelectedItems[0]).ImageIndex =
                    DeviceIcons.Images.Keys.IndexOf(Path.GetFileName(ofd.FileNames[0]));
        }

        /// <summary>
        /// О программе... About
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void оПрограммеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // About is created once with the panel and disposed on exit. Show brings back that
            // same instance.
            About.Show();
        }

        /// <summary>
        /// При закрытии формы закрыть всё. On closing the form close all.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmLPTControlPanel_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Routes any close of the panel through the exit handler, so settings are saved and
            // the process ends. The null sender is fine because the handler does not read it.
            mExit_Click(null, EventArgs.Empty);
        }



        #region - Designed Form -

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Displays one entry per device in List view. The entries are the very item objects held
        /// by the devices.
        /// </summary>
        private ListView Shortcuts;
        /// <summary>
        /// Holds the designer images first, keyed in InitializeComponent, followed by images from
        /// files. Device ImageIndex values index into this list.
        /// </summary>
        private ImageList DeviceIcons;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem mNew;
        private ToolStripMenuItem mEdit;
        private ToolStripMenuItem mDelete;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem mExit;
        private ToolStripMenuItem mFormOptions;
        private ToolStripMenuItem addCustomPicture;
        /// <summary>
        /// State images of Shortcuts: index 0 is keyed power_off.png and index 1 power_on.png.
        /// </summary>
        private ImageList PlugStatus;
        private System.Windows.Forms.Timer PmeTimer;
        private BackgroundWorker backgroundWorker1;
        private ToolStripMenuItem оПрограммеToolStripMenuItem;

        /// <summary>
        /// Очистка ресурcов
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"> true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the context menu, both image lists and the timer, so they are
            // disposed together with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Инициализация
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLPTControlPanel));
            this.Shortcuts = new System.Windows.Forms.ListView();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.addCustomPicture = new System.Windows.Forms.ToolStripMenuItem();
            this.mDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mFormOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.оПрограммеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mExit = new System.Windows.Forms.ToolStripMenuItem();
            this.DeviceIcons = new System.Windows.Forms.ImageList(this.components);
            this.PlugStatus = new System.Windows.Forms.ImageList(this.components);
            this.PmeTimer = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // Shortcuts
            // 
            this.Shortcuts.ContextMenuStrip = this.contextMenu;
            this.Shortcuts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Shortcuts.LargeImageList = this.DeviceIcons;
            this.Shortcuts.Location = new System.Drawing.Point(0, 0);
            this.Shortcuts.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Shortcuts.Name = "Shortcuts";
            this.Shortcuts.Size = new System.Drawing.Size(390, 162);
            this.Shortcuts.SmallImageList = this.DeviceIcons;
            this.Shortcuts.StateImageList = this.PlugStatus;
            this.Shortcuts.TabIndex = 0;
            this.Shortcuts.UseCompatibleStateImageBehavior = false;
            this.Shortcuts.View = System.Windows.Forms.View.List;
            this.Shortcuts.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Shortcuts_MouseUp);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mNew,
            this.mEdit,
            this.addCustomPicture,
            this.mDelete,
            this.mFormOptions,
            this.оПрограммеToolStripMenuItem,
            this.toolStripMenuItem2,
            this.mExit});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(426, 200);
            // 
            // mNew
            // 
            this.mNew.Name = "mNew";
            this.mNew.Size = new System.Drawing.Size(340, 22);
            this.mNew.Text = "Добавить ярлык для LPT устройства";
            this.mNew.Click += new System.EventHandler(this.mNew_Click);
            // 
            // mEdit
            // 
            this.mEdit.Name = "mEdit";
            this.mEdit.Size = new System.Drawing.Size(340, 22);
            this.mEdit.Text = "Редактировать выделенный ярлык";
            this.mEdit.Click += new System.EventHandler(this.mEdit_Click);
            // 
            // addCustomPicture
            // 
            this.addCustomPicture.Name = "addCustomPicture";
            this.addCustomPicture.Size = new System.Drawing.Size(340, 22);
            this.addCustomPicture.Text = "Добавить свою картинку (32*32, gif/png/jpg/bmp)";
            this.addCustomPicture.Click += new System.EventHandler(this.addCustomPictureClick);
            // 
            // mDelete
            // 
            this.mDelete.Name = "mDelete";
            this.mDelete.Size = new System.Drawing.Size(340, 22);
            this.mDelete.Text = "Удалить выделенный ярлык";
            this.mDelete.Click += new System.EventHandler(this.mDelete_Click);
            // 
            // mFormOptions
            // 
            this.mFormOptions.Name = "mFormOptions";
            this.mFormOptions.Size = new System.Drawing.Size(340, 22);
            this.mFormOptions.Text = "Свойства окна";
            this.mFormOptions.Click += new System.EventHandler(this.mFormOptions_Click);
            // 
            // оПрограммеToolStripMenuItem
            // 
            this.оПрограммеToolStripMenuItem.Name = "оПрограммеToolStripMenuItem";
            this.оПрограммеToolStripMenuItem.Size = new System.Drawing.Size(425, 24);
            this.оПрограммеToolStripMenuItem.Text = "О программе...";
            this.оПрограммеToolStripMenuItem.Click += new System.EventHandler(this.оПрограммеToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(337, 6);
            // 
            // mExit
            // 
            this.mExit.Name = "mExit";
            this.mExit.Size = new System.Drawing.Size(340, 22);
            this.mExit.Text = "Выход";
            this.mExit.Click += new System.EventHandler(this.mExit_Click);
            // 
            // DeviceIcons
            // 
            this.DeviceIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("DeviceIcons.ImageStream")));
            this.DeviceIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.DeviceIcons.Images.SetKeyName(0, "clocky.png");
            this.DeviceIcons.Images.SetKeyName(1, "key_enter.png");
            this.DeviceIcons.Images.SetKeyName(2, "network_local.png");
            this.DeviceIcons.Images.SetKeyName(3, "play.ico");
            this.DeviceIcons.Images.SetKeyName(4, "server.bmp");
            this.DeviceIcons.Images.SetKeyName(5, "server.png");
            this.DeviceIcons.Images.SetKeyName(6, "icon-114.png");
            this.DeviceIcons.Images.SetKeyName(7, "icon-150.png");
            this.DeviceIcons.Images.SetKeyName(8, "lamp.gif");
            this.DeviceIcons.Images.SetKeyName(9, "arrow_downwards.png");
            this.DeviceIcons.Images.SetKeyName(10, "arrow_upwards.png");
            this.DeviceIcons.Images.SetKeyName(11, "clock4.png");
            this.DeviceIcons.Images.SetKeyName(12, "amp.bmp");
            this.DeviceIcons.Images.SetKeyName(13, "modem.ico");
            this.DeviceIcons.Images.SetKeyName(14, "connect.png");
            this.DeviceIcons.Images.SetKeyName(15, "package_utilities.png");
            this.DeviceIcons.Images.SetKeyName(16, "осциллограф.png");
            // 
            // PlugStatus
            // 
            this.PlugStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("PlugStatus.ImageStream")));
            this.PlugStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.PlugStatus.Images.SetKeyName(0, "power_off.png");
            this.PlugStatus.Images.SetKeyName(1, "power_on.png");
            // 
            // PmeTimer
            // 
            this.PmeTimer.Interval = 2000;
            // 
            // frmLPTControlPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 162);
            this.ControlBox = false;
            this.Controls.Add(this.Shortcuts);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.Name = "frmLPTControlPanel";
            this.Opacity = 0.8;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmLPTControlPanel_FormClosed);
            this.Load += new System.EventHandler(this.frmLPTControlPanel_Load);
            this.ResizeEnd += new System.EventHandler(this.frmLPTControlPanel_ResizeEnd);
            this.Move += new System.EventHandler(this.frmLPTControlPanel_Move);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
