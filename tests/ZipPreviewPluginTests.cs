/*
 * Tests the zip plug-in only through its interface: each test writes a temp file, initialises the
 * plug-in on a fresh panel and checks the text box it adds. xUnit makes a new class instance per
 * test, so the plug-in, panel and temp file are never shared between tests.
 */
using ICSharpCode.SharpZipLib.Zip;
using PluginInterface;
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace FVZipPlugin.Tests
{
    public class ZipPreviewPluginTests
    {
        private IFVPlugin plugin = new ZipPreviewPlugin();
        private Panel content = new Panel();
        private string path = Path.GetTempFileName();

        /// <summary>
        /// Returns the single control InitContainer put into content, which must be a TextBox.
        /// </summary>
        private TextBox Init()
        {
            plugin.InitContainer(content, new Panel());
            Assert.True(plugin.IsInit);
            return Assert.IsType<TextBox>(Assert.Single(content.Controls));
        }

        [Fact]
        public void ListsFoldersAndFiles()
        {
            using (var zip = new ZipOutputStream(File.Create(path)))
            {
                foreach (string name in new[] { "dir/", "dir/a.txt", "top.txt" })
                    zip.PutNextEntry(new ZipEntry(name));
            }
            Assert.Equal(new[] { ".zip" }, plugin.GetFileextensions());
            TextBox box = Init();
            Assert.True(plugin.ShowFile(path));
            string n = Environment.NewLine;
            // Folders and files come in separate sections; each heading ends with "\n" plus a
            // NewLine, and each entry ends with a NewLine.
            Assert.Equal("Ordner:\n" + n + "dir/" + n + "Dateien:\n" + n + "dir/a.txt" + n + "top.txt" + n, box.Text);
            File.Delete(path);
        }

        [Fact]
        public void NonZipThrowsAndShowsNothing()
        {
            File.WriteAllText(path, "not a zip");
            TextBox box = Init();
            Assert.ThrowsAny<Exception>(() => plugin.ShowFile(path));
            // A failed read leaves the box empty rather than partly filled.
            Assert.Equal("", box.Text);
            File.Delete(path);
        }
    }
}
