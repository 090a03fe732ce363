/*
 * Shows an About window with a picture above a property grid that displays a SoftwareInfo object
 * created together with the form. On load the title gets the product name appended and the grid is
 * bound to that object. A close by the user only hides the window, so it can be shown again later.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Connections
{
    /// <summary>
    /// Окно 'О программе'.
    /// </summary>
    public class frmAbout : Form
    {
        // Сведения о программе
        private SoftwareInfo Info = new SoftwareInfo();

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        public frmAbout()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Загрузка формы. Завершение инициализации.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void frmAbout_Load(object sender, EventArgs e)
        {

            // Load fires only before the window is first shown, and a user's close hides the form
            // instead of disposing it. The name is therefore appended once, so "О программе"
            // becomes "О программе" plus a space and Application.ProductName.
            Text += " " + Application.ProductName;
            // The grid lists the public properties of the Info instance. The same instance stays
            // bound each time the hidden window is shown again.
            pgSoftwareInfo.SelectedObject = Info;
        }

        /// <summary>
        ///  После закрытия формы. 
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void frmAbout_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// При закрытии окна пользователем окно скрывается.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void frmAbout_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user's close is cancelled and the window hidden, so the main form's single
            // instance can be shown again. Application exit and system shutdown close it.
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            Hide();
        }


        #region - Форма автоматом -


        /// <summary> Требуемый дизайнер.</summary>
        private IContainer components;
        private PropertyGrid pgSoftwareInfo;
        private PictureBox picAbout;

        /// <summary>
        ///  Очистка ресурcов
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region - Код автоматом - 

        /// <summary>
        ///  Инициализация. Init.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
            this.pgSoftwareInfo = new System.Windows.Forms.PropertyGrid();
            this.picAbout = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picAbout)).BeginInit();
            this.SuspendLayout();
            // 
            // pgSoftwareInfo
            // 
            this.pgSoftwareInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pgSoftwareInfo.Location = new System.Drawing.Point(0, 256);
            this.pgSoftwareInfo.Name = "pgSoftwareInfo";
            this.pgSoftwareInfo.PropertySort = System.Windows.Forms.PropertySort.NoSort;
            this.pgSoftwareInfo.Size = new System.Drawing.Size(252, 200);
            this.pgSoftwareInfo.TabIndex = 2;
            this.pgSoftwareInfo.ToolbarVisible = false;
            // 
            // picAbout
            // 
            this.picAbout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picAbout.Image = global::Connections.Properties.Resources.tranasparent_sketch_robot;
            this.picAbout.Location = new System.Drawing.Point(0, 0);
            this.picAbout.Name = "picAbout";
            this.picAbout.Size = new System.Drawing.Size(252, 256);
            this.picAbout.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAbout.TabIndex = 3;
            this.picAbout.TabStop = false;
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(252, 456);
            this.Controls.Add(this.picAbout);
            this.Controls.Add(this.pgSoftwareInfo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "О программе";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAbout_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAbout_FormClosed);
            this.Load += new System.EventHandler(this.frmAbout_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picAbout)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
