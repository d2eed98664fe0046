// Stand-in for the viewer that loads the plug-in: shows the file named on the command line.
using FVZipPlugin;
using PluginInterface;
using System;
using System.IO;
using System.Windows.Forms;

namespace FVZipExample
{
    static class Program
    {
        static void Main(string[] args)
        {
            var form = new Form();
            var content = new Panel { Dock = DockStyle.Fill };
            var control = new Panel { Dock = DockStyle.Top, Height = 30 };
            form.Controls.Add(content);
            // Content is added before the top panel because WinForms docks the last-added control
            // first, so the top panel takes its 30 pixels before the fill panel takes the rest.
            form.Controls.Add(control);
            IFVPlugin plugin = new ZipPreviewPlugin();
            // This message stays only if the extension isn't in the plug-in's list; a null message
            // later means the file was shown.
            string message = "Not offered: " + args[0];
            try
            {
                // Path.GetExtension keeps the leading dot, so "a.ZIP" becomes ".zip" after
                // lowercasing.
                if (plugin.GetFileextensions().Contains(Path.GetExtension(args[0]).ToLower()))
                {
                    if (!plugin.IsInit)
                        plugin.InitContainer(content, control);
                    message = plugin.ShowFile(args[0]) ? null : "Not shown: " + args[0];
                }
            }
            catch (Exception e)
            {
                // Errors from the extension check, InitContainer or ShowFile all end up as the
                // label text.
                message = e.Message;
            }
            if (message != null)
            {
                var label = new Label { Text = message, Dock = DockStyle.Fill };
                content.Controls.Add(label);
                // BringToFront puts the label above anything the plug-in already placed in the
                // content panel.
                label.BringToFront();
            }
            form.Resize += (s, e) => plugin.ChangedWindowSize();
            form.FormClosed += (s, e) => plugin.DisposeHandle();
            Application.Run(form);
        }
    }
}
