/*
 * Tests cover the main form end to end: restoring window options, the About window filled from
 * assembly attributes, adding, editing, deleting and saving shortcuts, and custom pictures found
 * beside the program. Settings are written by calling the private SaveShortcuts and read back by
 * starting a second form. File dialogs are answered by a timer that keeps ticking inside the
 * dialog's modal loop.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace Connections.Tests
{
    /// <summary>
    /// Запуск, окно 'О программе', ярлыки, параметры окна и свои картинки.
    /// </summary>
    [TestFixture]
    public class ShortcutTests : FormTest
    {
        /// <summary> Окно настроек, открытое на объекте.</summary>
        private static Settings SettingsOf(object target)
        {
            // Last throws when no Settings window shows the target, so a missing window fails the
            // test.
            return Application.OpenForms.OfType<Settings>().Last(s => s.props.SelectedObject == target);
        }

        [Test]
        public void StartsWithSavedWindowOptions()
        {
            var form = StartForm();
            Assert.IsTrue(form.Visible);
            Assert.AreEqual(new Point(10, 20), form.Location);
            // The icon list holds 17 images here, and the picture test expects the first picture
            // found beside the program at index 17.
            Assert.AreEqual(17, Field<ImageList>(form, "DeviceIcons").Images.Count);
        }

        [Test]
        public void AboutShowsProgramParticularsAndHidesOnClose()
        {
            var form = StartForm();
            Call(form, "оПрограммеToolStripMenuItem_Click", null, EventArgs.Empty);
            var about = Field<frmAbout>(form, "About");
            var info = (SoftwareInfo) Field<PropertyGrid>(about, "pgSoftwareInfo").SelectedObject;
            Assert.AreEqual("Connections", info.ProductName);
            Assert.AreEqual("1.0.0.0", info.Version);
            Assert.IsTrue(about.Visible);
            // Closing the About window hides it without disposing it, so the same instance can be
            // shown again; a close caused by application exit is not cancelled.
            about.Close();
            Assert.IsFalse(about.Visible);
            Assert.IsFalse(about.IsDisposed);
            var exit = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
            Call(about, "OnFormClosing", exit);
            Assert.IsFalse(exit.Cancel);
        }

        [Test]
        public void StreamToBytesReadsUnseekableStream()
        {
            // GZipStream cannot seek or report Length, which is the case under test. leaveOpen
            // keeps zipped usable after disposing the compressor writes out the rest of the gzip
            // data, and Position = 0 rewinds the stream for reading.
            var data = Enumerable.Range(0, 10000).Select(i => (byte) i).ToArray();
            using (var zipped = new MemoryStream())
            {
                using (var zip = new System.IO.Compression.GZipStream(zipped, System.IO.Compression.CompressionMode.Compress, true))
                    zip.Write(data, 0, data.Length);
                zipped.Position = 0;
                using (var unzip = new System.IO.Compression.GZipStream(zipped, System.IO.Compression.CompressionMode.Decompress))
                    Assert.AreEqual(data, ResourceLibraryLoader.StreamToBytes(unzip));
            }
        }

        [Test]
        public void AddedShortcutsAreRestoredAtStart()
        {
            var form = StartForm();
            var first = AddShortcut(form);
            var second = AddShortcut(form);
            // Captions are numbered №0, №1 in the order shortcuts are added; a new shortcut gets
            // picture 8 and opens a Settings window on itself.
            Assert.AreEqual(new[] { "№0", "№1" }, Shortcuts(form).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
            Assert.AreEqual(8, first.ImageIndex);
            Assert.IsNotNull(SettingsOf(second));
            second.Caption = "Лампа";
            second.ImageIndex = 2;
            second.Port = 0x278;
            second.Bit = 3;
            Call(form, "SaveShortcuts");

            var restored = Storage(StartForm());
            Assert.AreEqual(2, restored.Count);
            Assert.AreEqual("Лампа", restored[1].item.Text);
            Assert.AreEqual(2, restored[1].ImageIndex);
            Assert.AreEqual(0x278, restored[1].Port);
            Assert.AreEqual(3, restored[1].Bit);
        }

        [Test]
        public void EditWindowChangesShortcutInList()
        {
            var form = StartForm();
            var device = AddShortcut(form);
            Shortcuts(form).Items[0].Selected = true;
            Call(form, "mEdit_Click", null, EventArgs.Empty);
            var grid = SettingsOf(device).props;
            // The Caption row is found among the siblings of the selected grid item. Setting it
            // goes through Caption, which writes the ListViewItem text directly, so the list
            // changes at once.
            var caption = grid.SelectedGridItem.Parent.GridItems.Cast<GridItem>().First(i => i.Label == "Caption");
            caption.Select();
            Assert.AreEqual("Caption", grid.SelectedGridItem.Label);
            caption.PropertyDescriptor.SetValue(device, "Лампа");
            Assert.AreEqual("Лампа", Shortcuts(form).Items[0].Text);
        }

        [Test]
        public void DeleteRemovesSelectedShortcutOnly()
        {
            var form = StartForm();
            AddShortcut(form);
            var kept = AddShortcut(form);
            // With nothing selected, delete removes nothing. After the first shortcut is deleted,
            // the kept one still shows №1, so captions are not renumbered.
            Call(form, "mDelete_Click", null, EventArgs.Empty);
            Assert.AreEqual(2, Storage(form).Count);
            Shortcuts(form).Items[0].Selected = true;
            Call(form, "mDelete_Click", null, EventArgs.Empty);
            Assert.AreEqual(new[] { kept }, Storage(form).ToArray());
            Assert.AreEqual("№1", Shortcuts(form).Items.Cast<ListViewItem>().Single().Text);
        }

        [Test]
        public void WindowOptionsAreKept()
        {
            var form = StartForm();
            AddShortcut(form);
            form.Location = new Point(100, 120);
            Call(form, "mFormOptions_Click", null, EventArgs.Empty);
            // The options window edits the form itself, so TopMost is set on the form and restored
            // by the next start.
            SettingsOf(form).props.SelectedGridItem.Parent.GridItems["TopMost"].PropertyDescriptor.SetValue(form, true);
            Call(form, "SaveShortcuts");

            var restored = StartForm();
            Assert.AreEqual(new Point(100, 120), restored.Location);
            Assert.IsTrue(restored.TopMost);
        }

        /// <summary>
        /// Выбрать файл в окне открытия файла и согласиться с вопросом после него, как это делает
        /// пользователь, пока таймер не освобождён.
        /// </summary>
        private static Timer ChooseFile(string file)
        {
            // Окно Mono делает эскизы картинок в своём потоке, и нажатие до их конца зависает:
            // каждое окно отвечается через полсекунды.
            int ticks = 0;
            // A Windows Forms timer ticks on the UI thread, so it keeps running inside the
            // dialog's modal loop; the caller's using disposes it and stops the answering.
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                // Ticks count only while a modal window is open and reset after each click, so the
                // file dialog and any question after it each wait five ticks, about half a second.
                if (dialog == null || ++ticks < 5) return;
                ticks = 0;
                // The file name goes into every editable combo box, and the accept button confirms
                // it.
                foreach (var name in dialog.Controls.OfType<ComboBox>().Where(c => c.DropDownStyle == ComboBoxStyle.DropDown))
                    name.Text = file;
                ((Button) dialog.AcceptButton).PerformClick();
            };
            timer.Start();
            return timer;
        }

        [Test]
        public void PicturesBesideProgramAreInIconListAndStayWithShortcuts()
        {
            // Картинки ищутся в текущем каталоге, а выбранная копируется в каталог программы.
            string folder = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(Application.StartupPath);
            string chosen = Path.Combine(Path.GetTempPath(), "test-chosen.png");
            using (var picture = new Bitmap(32, 32))
            {
                // The bmp lands in the program folder, which is now current, so the form finds it
                // at start; the png stays in the temp folder to be chosen from outside.
                picture.Save("test-picture.bmp", ImageFormat.Bmp);
                picture.Save(chosen, ImageFormat.Png);
            }
            try
            {
                var form = StartForm();
                var icons = Field<ImageList>(form, "DeviceIcons");
                Assert.AreEqual(17, icons.Images.IndexOfKey("test-picture.bmp"));
                var kept = AddShortcut(form);
                kept.ImageIndex = 17;
                var given = AddShortcut(form);
                Shortcuts(form).Items[1].Selected = true;
                // Картинки png загружаются раньше bmp: выбранная встаёт на место прежней.
                using (ChooseFile(chosen))
                    Call(form, "addCustomPictureClick", null, EventArgs.Empty);
                // kept follows the bmp to its new index, so existing shortcuts keep their picture
                // when indexes shift.
                Assert.AreEqual(17, given.ImageIndex);
                Assert.AreEqual(icons.Images.IndexOfKey("test-picture.bmp"), kept.ImageIndex);

                long length = new FileInfo("test-picture.bmp").Length;
                using (ChooseFile(Path.GetFullPath("test-picture.bmp")))
                    Call(form, "addCustomPictureClick", null, EventArgs.Empty);
                // Choosing a picture already in the program folder leaves its length unchanged and
                // only assigns it to the selected shortcut.
                Assert.AreEqual(length, new FileInfo("test-picture.bmp").Length);
                Assert.AreEqual(icons.Images.IndexOfKey("test-picture.bmp"), given.ImageIndex);
            }
            finally
            {
                // The relative test-chosen.png is the copy in the program folder; chosen is the
                // original in the temp folder.
                foreach (var file in new[] { "test-picture.bmp", "test-chosen.png", chosen })
                    File.Delete(file);
                // Restoring the previous current folder stops later tests from searching the
                // program folder.
                Directory.SetCurrentDirectory(folder);
            }
        }
    }
}
