using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Connections
{
    /// <summary>
    /// Общее окно установки свойств. Класс взят из материалов RSDN.
    /// </summary>
    public class Settings : Form
    {
        /// <summary> Идёт обновление таблицы свойств.</summary>
        private bool Refreshing;

        /// <summary>
        /// Конструктор класса Settings для редактирования обхекта.
        /// </summary>
        /// <param name="FObject">Редактируемый объект</param>
        /// <param name="FName">Имя окошка</param>
        public Settings(object FObject, string FName)
        {
            InitializeComponent();
            // The grid edits FObject in place; changes apply immediately, with no OK or Cancel
            // step.
            props.SelectedObject = FObject;
            // The title comes from the target's ToString.
            Text = FName;
        }


        /// <summary>
        /// Показать окно свойств выбранного объекта.
        /// </summary>
        /// <param name="Target">Объект для показа.</param>
        public static void ShowSettings(object Target)
        {
            // A null target is ignored silently.
            if (Target == null) return;

            var st = new Settings(Target, Target.ToString());
            // Modeless: returns at once, before any edits, and the caller continues while the
            // window stays open.
            st.Show();
        }


        /// <summary>
        /// Показать модальное окошко на объекте.
        /// </summary>
        /// <param name="Target">Объект для работы.</param>
        public static void ShowModal(object Target)
        {
            if (Target == null) return;
            using (var st = new Settings(Target, Target.ToString()))
                // Blocks until the window closes, so the caller sees the edits afterward.
                st.ShowDialog();
        }


        /// <summary>
        /// Закрыть форму.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void Settings_FormClosing(object sender, FormClosingEventArgs e)
        {
        }


        /// <summary>
        /// Обновить ombobox при изменении значений в таблице.
        /// </summary>
        /// <param name="s">.</param>
        /// <param name="e">.</param>
        private void props_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Redraws all rows so values that depend on the changed property show their new state.
            props.Refresh();
        }


        /// <summary>
        /// Изменение прозрачности окна.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpacityTune_ValueChanged(object sender, EventArgs e)
        {
            // Track value 0–100 maps to opacity 0.0–1.0. Below 0.2 it snaps to fully opaque, so 15
            // gives 1.0 while 50 gives 0.5; the window never becomes nearly invisible.
            Opacity = OpacityTune.Value/100.0;
            if (Opacity < 0.2)
                Opacity = 1.0;
        }


        /// <summary>
        /// Обработчик события. Обновление документа.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void props_SelectedObjectsChanged(object sender, EventArgs e)
        {
            // Mono's Refresh sets SelectedObjects again and raises this event anew.
            if (Refreshing) return;
            Refreshing = true;
            props.Refresh();
            props.RefreshTabs(PropertyTabScope.Component);
            Refreshing = false;
        }

        /// <summary>
        /// Обработчик события. Обновление документа.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void props_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
        {
            // Mono's Refresh sets SelectedObjects again, raises this event anew and selects the
            // default property, so the chosen one is selected again.
            if (Refreshing) return;
            Refreshing = true;
            props.Refresh();
            props.RefreshTabs(PropertyTabScope.Component);
            foreach (GridItem item in props.SelectedGridItem.Parent.GridItems)
                if (item.Label == e.NewSelection.Label)
                    item.Select();
            Refreshing = false;
        }

        /// <summary>
        /// Обработчик события. Обновление документа.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void props_RegionChanged(object sender, EventArgs e)
        {
            props.Refresh();
            props.RefreshTabs(PropertyTabScope.Component);
        }

        #region - Designer generating form -

        private IContainer components;
        private TrackBar OpacityTune;
        public PropertyGrid props;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Init.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Settings));
            this.OpacityTune = new System.Windows.Forms.TrackBar();
            this.props = new System.Windows.Forms.PropertyGrid();
            ((System.ComponentModel.ISupportInitialize)(this.OpacityTune)).BeginInit();
            this.SuspendLayout();
            // 
            // OpacityTune
            // 
            this.OpacityTune.Dock = System.Windows.Forms.DockStyle.Top;
            this.OpacityTune.LargeChange = 10;
            this.OpacityTune.Location = new System.Drawing.Point(0, 0);
            this.OpacityTune.Maximum = 100;
            this.OpacityTune.Name = "OpacityTune";
            this.OpacityTune.Size = new System.Drawing.Size(376, 56);
            this.OpacityTune.SmallChange = 5;
            this.OpacityTune.TabIndex = 10;
            this.OpacityTune.Tag = "";
            this.OpacityTune.TickFrequency = 16;
            this.OpacityTune.Value = 100;
            this.OpacityTune.Visible = false;
            this.OpacityTune.ValueChanged += new System.EventHandler(this.OpacityTune_ValueChanged);
            // 
            // props
            // 
            this.props.Dock = System.Windows.Forms.DockStyle.Fill;
            this.props.LargeButtons = true;
            this.props.Location = new System.Drawing.Point(0, 56);
            this.props.Name = "props";
            this.props.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            this.props.Size = new System.Drawing.Size(376, 312);
            this.props.TabIndex = 11;
            this.props.ToolbarVisible = false;
            this.props.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.props_PropertyValueChanged);
            this.props.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(this.props_SelectedGridItemChanged);
            this.props.SelectedObjectsChanged += new System.EventHandler(this.props_SelectedObjectsChanged);
            this.props.RegionChanged += new System.EventHandler(this.props_RegionChanged);
            // 
            // Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(376, 368);
            this.Controls.Add(this.props);
            this.Controls.Add(this.OpacityTune);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Settings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Настройки";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Settings_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.OpacityTune)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
