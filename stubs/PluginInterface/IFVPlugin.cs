// Stand-in for the viewer's interface assembly, which can't be had.
using System.Collections.Generic;
using System.Windows.Forms;

namespace PluginInterface
{
    public interface IFVPlugin
    {
        List<string> GetFileextensions();
        void InitContainer(Panel ContentPanel, Panel ControlPanel);
        bool ShowFile(string path);
        void DisposeHandle();
        void ChangedWindowSize();
        bool IsInit { get; set; }
    }
}
