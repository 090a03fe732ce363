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
            return Application.OpenForms.OfType<Settings>().Last(s => s.props.SelectedObject == target);
        }

        [Test]
        public void StartsWithSavedWindowOptions()
        {
            var form = StartForm();
            Assert.IsTrue(form.Visible);
            Assert.AreEqual(new Point(10, 20), form.Location);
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
            about.Close();
            Assert.IsFalse(about.Visible);
            Assert.IsFalse(about.IsDisposed);
        }

        [Test]
        public void StreamToBytesReadsUnseekableStream()
        {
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
            SettingsOf(form).props.SelectedGridItem.Parent.GridItems["TopMost"].PropertyDescriptor.SetValue(form, true);
            Call(form, "SaveShortcuts");

            var restored = StartForm();
            Assert.AreEqual(new Point(100, 120), restored.Location);
            Assert.IsTrue(restored.TopMost);
        }

        [Test]
        public void PictureInCurrentDirectoryIsInIconList()
        {
            string file = Path.Combine(Directory.GetCurrentDirectory(), "test-picture.png");
            using (var picture = new Bitmap(32, 32))
                picture.Save(file, ImageFormat.Png);
            try
            {
                var icons = Field<ImageList>(StartForm(), "DeviceIcons");
                Assert.AreEqual(17, icons.Images.IndexOfKey("test-picture.png"));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
