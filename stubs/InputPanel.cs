// Stand-in for Microsoft.WindowsCE.Forms.InputPanel, the soft keyboard of a Windows Mobile phone.
// A desktop has no such device: this holds only the members the forms call, and Enabled is a
// plain flag.
using System.ComponentModel;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel : Component
    {
        private bool enabled;

        public InputPanel(IContainer container)
        {
            container.Add(this);
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }
    }
}
