/*
 * Keeps one LEDLinkSetting for the main window and lets the menu entries load it from a file, save
 * it, export it to a folder, or edit it in a SettingForm dialog. Open replaces the object, while
 * the setting dialog edits the existing object in place.
 */
using System;
using System.Windows.Forms;

namespace LEDLinkEditor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The setting that the menu entries open, save, export and edit.
        /// </summary>
        internal LEDLinkSetting setting = new LEDLinkSetting();

        public Form1()
        {
            InitializeComponent();
        }

        private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // A successful load replaces the whole object, so anything unsaved in the
                    // previous setting is dropped.
                    this.setting = LEDLinkSetting.LoadFromFile(dialog.FileName);
                }
            }
        }

        private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.setting.SaveToFile(dialog.FileName);
                }
            }
        }

        /// <summary>
        /// Writes both export outputs into the chosen folder: the network config first, then the
        /// pages.
        /// </summary>
        private void ExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    ExportFcledFormat.ExportFcledNetconf(this.setting, dialog.SelectedPath);
                    ExportFcledFormat.ExportFcledPages(this.setting, dialog.SelectedPath);
                }
            }
        }

        /// <summary>
        /// The dialog is filled from the current setting before it opens. Its values are copied
        /// back into the same object only when OK was pressed, so Cancel or closing the dialog
        /// leaves the setting unchanged.
        /// </summary>
        private void SettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SettingForm form = new SettingForm())
            {
                form.ReflectSettingToUI(this.setting);
                form.ShowDialog(this);
                if (form.OKPressed)
                {
                    form.ReflectUIToSetting(this.setting);
                }
            }
        }
    }
}
