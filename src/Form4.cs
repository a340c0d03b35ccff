using System.Windows.Forms;

namespace CompactPumpe
{
    /// <summary>
    /// Eingabe des Service-Passworts.
    /// </summary>
    public partial class Form4 : Form
    {
        public Form4()
        {
            InitializeComponent();
        }

        public void init()
        {
            txtEditServicePassword.Clear();
            ActiveControl = txtEditServicePassword;
        }
    }
}
