/*
 * Modal PIN dialog whose result is read from InputPIN after it closes: OK copies the text box
 * value first, while Cancel, Esc or the close box leave it null.
 */
using System;
using System.Windows.Forms;

namespace ComiketCircleCheckListTwitterLink
{
    public partial class AccountAuthForm : Form
    {
        //入力されたPINコード、キャンセルされた場合はnull
        public string InputPIN { get; private set; }

        public AccountAuthForm()
        {
            InitializeComponent();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            InputPIN = pinTextBox.Text;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
