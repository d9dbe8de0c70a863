using System.Windows.Forms;

namespace FenvaNix
{
    /// <summary>
    /// Tree node tag: the panel that shows the node's settings and the node's help text (HTML).
    /// </summary>
    public class Panels
    {
        public Panels(Panel panel, string info)
        {
            Panel = panel;
            Info = info;
        }

        public Panel Panel { get; }

        public string Info { get; }
    }
}
