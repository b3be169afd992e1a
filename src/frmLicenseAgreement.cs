using System.Net;

namespace USOSetup
{
    public partial class frmLicenseAgreement : System.Windows.Forms.Form
    {
        // Constructor
        public frmLicenseAgreement(string url)
        {
            InitializeComponent();

            // Show the licence text as the server has it
            using (WebClient client = new WebClient())
            {
                this.txtLicense.Text = client.DownloadString(url);
            }
        }
    }
}
