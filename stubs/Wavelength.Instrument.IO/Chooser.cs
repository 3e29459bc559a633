// Stand-in for the instrument maker's I/O library: its dialog that picks the bus and the resource
// (a USB device or a network address) of the instrument to open.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Wavelength.Instrument.IO
{
    public class Chooser : Form
    {
        [Flags]
        public enum CtrlEnum
        {
            IO_USB = 0x01,
            IO_ETHERNET = 0x02
        }

        private readonly RadioButton UsbRdo = new RadioButton { Name = "UsbRdo", Text = "USB", Location = new Point(12, 12) };
        private readonly RadioButton NetRdo = new RadioButton { Name = "NetRdo", Text = "Ethernet", Location = new Point(130, 12) };
        private readonly TextBox ResourceTxt = new TextBox { Name = "ResourceTxt", Location = new Point(12, 66), Width = 276 };
        private readonly Button OkBtn = new Button { Name = "OkBtn", Text = "OK", Location = new Point(132, 100) };
        private readonly Button CancelBtn = new Button { Name = "CancelBtn", Text = "Cancel", Location = new Point(213, 100), DialogResult = DialogResult.Cancel };

        public CtrlEnum AllowedControllers = CtrlEnum.IO_USB | CtrlEnum.IO_ETHERNET;
        public CtrlEnum SelectedController { get; private set; }
        public string ResourcePath { get; private set; }

        public Chooser()
        {
            Text = "Open Instrument";
            ClientSize = new Size(300, 135);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Controls.Add(UsbRdo);
            Controls.Add(NetRdo);
            Controls.Add(new Label { Text = "Resource (USB device or network address):", Location = new Point(12, 46), AutoSize = true });
            Controls.Add(ResourceTxt);
            Controls.Add(OkBtn);
            Controls.Add(CancelBtn);
            AcceptButton = OkBtn;
            CancelButton = CancelBtn;
            OkBtn.Click += OkBtn_Click;
        }

        protected override void OnLoad(EventArgs e)
        {
            UsbRdo.Enabled = AllowedControllers.HasFlag(CtrlEnum.IO_USB);
            NetRdo.Enabled = AllowedControllers.HasFlag(CtrlEnum.IO_ETHERNET);
            UsbRdo.Checked = UsbRdo.Enabled;
            NetRdo.Checked = !UsbRdo.Enabled;
            base.OnLoad(e);
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            SelectedController = UsbRdo.Checked ? CtrlEnum.IO_USB : CtrlEnum.IO_ETHERNET;
            ResourcePath = ResourceTxt.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
