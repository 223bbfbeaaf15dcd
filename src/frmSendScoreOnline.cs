/*
 * Shows a full-window web browser above a tappable button strip, and loads either the score page
 * or a score submission when the form loads. In "submit" mode the ID, name, score and a hash from
 * clsGenerateKey.generateHash are joined with semicolons and sent as one query parameter. Tapping
 * the strip or its picture closes the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

namespace TowersOfSeldenia
{
    public partial class frmSendScoreOnline : Form
    {
        string _action="";
        string _path = "http://towers.game-site.example/";

        string _score;
        string _name;
        string _myID;

        public frmSendScoreOnline(string action, string score, string name, string myID)
        {
            _action = action;
            _score = score;
            _name = name;
            _myID = myID;

            InitializeComponent();

            editSizesForm();
        }

        public frmSendScoreOnline()
        {
            _action = "view";
            InitializeComponent();

            editSizesForm();
        }

        // sizes on the right position
        private void editSizesForm()
        {
            // The browser takes the top five-sixths and the strip the bottom sixth. With a height
            // of 320, the strip is 53 high at top 267, and the browser is 267 high.
            browserObject.Size = new Size(this.Width, this.Height - (this.Height / 6));
            pnlButtons.Size = new Size(this.Width, (this.Height / 6));
            pnlButtons.Top = this.Height - (this.Height / 6);
        }

        // onload form
        private void frmSendScoreOnline_Load(object sender, EventArgs e)
        {
            // Any action other than view or submit loads no page.
            if (_action == "view")
            {
                openUrl("index.php");
            }

            if (_action == "submit")
            {
                string _encryptedData;

                _encryptedData = _myID + ";" 
                    + _name + ";" 
                    + _score + ";" 
                    + clsGenerateKey.generateHash(_name, _score);
                
                openUrl("index.php?action=sendscore&encrypteddata="+_encryptedData);
            }
        }

        // url constructen
        private void openUrl(string url)
        {
            Uri _url = new Uri(_path + url);
            Debug.WriteLine("Surfen naar volgend adres: " + _url);
            browserObject.Navigate(_url);
        }

        #region buttons
        
        // buttons close form
        private void pnlButtons_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
