/*
 * Previews a zip archive as text: InitContainer docks a read-only, multiline, scrolling text box
 * in the host's content panel, and ShowFile lists the archive's entries there, directory names
 * first and then file names. The text box exists from construction, so ShowFile can run before
 * InitContainer, but its text then goes to a control not yet added to any panel.
 */
using ICSharpCode.SharpZipLib.Zip;
using PluginInterface;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FVZipPlugin
{
    public class ZipPreviewPlugin : PluginInterface.IFVPlugin
    {
        private TextBox textBox1 = new TextBox();
        private bool _IsInit = false;

        public void ChangedWindowSize()
        {
        }

        public void DisposeHandle()
        {
        }

        /// <summary>
        /// Builds a new list on each call, holding only ".zip".
        /// </summary>
        public List<string> GetFileextensions()
        {
            var extensions = new List<string>();
            extensions.Add(".zip");

            return extensions;

        }

        public void InitContainer(Panel ContentPanel, Panel ControlPanel)
        {
            ContentPanel.Controls.Add(textBox1);
            textBox1.Dock = DockStyle.Fill;
            textBox1.Multiline = true;
            textBox1.ReadOnly = true;
            textBox1.AutoSize = true;
            textBox1.ScrollBars = ScrollBars.Both;

            IsInit = true;
        }

        public bool IsInit { get => _IsInit; set => _IsInit = value; }

        public bool ShowFile(string path)
        {
            List<string> directoryNames = new List<string>();
            List<string> fileNames = new List<string>();

            using (ZipFile zipFile = new ZipFile(path))
            {
                foreach (ZipEntry zipEntry in zipFile)
                {
                    // Entries that report neither directory nor file are left out of both lists.
                    if (zipEntry.IsDirectory)
                        directoryNames.Add(zipEntry.Name);
                    else if (zipEntry.IsFile)
                        fileNames.Add(zipEntry.Name);
                }
            }

            var builder = new System.Text.StringBuilder();
            // The embedded newline plus AppendLine's own line break leaves a blank line under each
            // heading.
            builder.AppendLine("Ordner:\n");

            foreach (string directory in directoryNames)
                builder.AppendLine(directory);

            builder.AppendLine("Dateien:\n");

            foreach (string file in fileNames)
                builder.AppendLine(file);
                        
            textBox1.Text = builder.ToString();
            textBox1.BringToFront();
            // True is returned whenever no exception escapes; errors from opening or reading the
            // archive propagate to the caller instead.
            return true;

        }
    }
}
