/*
 * Base class for main-form tests. Before each test it writes a known window position and size and
 * an empty device list, and after each test it deletes both settings files, so no state carries
 * from one test to the next. Helpers start the form the way the program does and reach its private
 * handlers and fields by name through reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NUnit.Framework;

namespace Connections.Tests
{
    /// <summary>
    /// Основа тестов главной формы: оба файла настроек на месте, форма запускается как в Program.
    /// </summary>
    public abstract class FormTest
    {
        /// <summary> Значение порта у заглушки драйвера.</summary>
        [DllImport("inpout32.dll")]
        protected static extern short Inp32(short PortAddress);

        [SetUp]
        public void WriteSettings()
        {
            // Position (10, 20) is the location the start-up test expects the form to restore.
            Configuration.Save(new ConfigurationData { Position = new Point(10, 20), FormSize = new Size(403, 153) });
            Configuration.Save(new List<LPTControlledDevice>());
        }

        [TearDown]
        public void RemoveSettings()
        {
            // Each file is named by the type's full name (its ToString) plus .xml, in the program
            // folder.
            foreach (var type in new[] { typeof(ConfigurationData), typeof(List<LPTControlledDevice>) })
                File.Delete(Path.Combine(Application.StartupPath, type + ".xml"));
        }

        /// <summary> Главная форма, запущенная как в Program.</summary>
        protected static frmLPTControlPanel StartForm()
        {
            var form = new frmLPTControlPanel();
            form.Show();
            // DoEvents lets the shown form finish loading before the test reads it.
            Application.DoEvents();
            return form;
        }

        /// <summary> Ярлык, добавленный из меню, и его устройство.</summary>
        protected static LPTControlledDevice AddShortcut(frmLPTControlPanel form)
        {
            Call(form, "mNew_Click", null, EventArgs.Empty);
            // The menu handler appends the new device, so it is the last item of Storage.
            return Storage(form)[Storage(form).Count - 1];
        }

        protected static List<LPTControlledDevice> Storage(frmLPTControlPanel form)
        {
            return Field<List<LPTControlledDevice>>(form, "Storage");
        }

        protected static ListView Shortcuts(frmLPTControlPanel form)
        {
            return Field<ListView>(form, "Shortcuts");
        }

        protected static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        protected static T Field<T>(object target, string field)
        {
            // GetField looks only at the runtime type's own non-public instance fields; an unknown
            // name makes GetValue fail with a NullReferenceException.
            return (T) target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }
    }
}
