/*
 * Builds the registration panel in code: a purchase column on the left, a key box and Register
 * button on the right, and a trial link below them. Each of the three clicks is handed on to a
 * public event with this control as sender. The subscriber reads the typed key through SEnteredKey
 * when RegisterBtnClicked fires. Exceptions from the layout or from any subscriber are written to
 * Program.oErrorLog and are not passed on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FastScreenRecorder
{
    /// <summary>
    /// The key box and the Register, Purchase and Continue trial buttons of frmRegister; each
    /// button raises its event for frmRegister to act on.
    /// </summary>
    public class RegControl : UserControl
    {
        /// <summary>
        /// These delegates carry only the sender and no event args, so a subscriber learns which
        /// action was chosen only from which event fired.
        /// </summary>
        public delegate void delContinueTrialClicked(object sender);
        public delegate void delPurchaseBtnClicked(object sender);
        public delegate void delRegisterBtnClicked(object sender);
        public event delContinueTrialClicked ContinueTrialClicked;
        public event delPurchaseBtnClicked PurchaseBtnClicked;
        public event delRegisterBtnClicked RegisterBtnClicked;

        private TextBox txtKey = new TextBox();
        private Button3State btnRegister = new Button3State();
        private Button3State btnPurchase = new Button3State();
        private LinkLabel lnkContinueTrial = new LinkLabel();

        /// <summary>
        /// The key as typed in the key box.
        /// </summary>
        public string SEnteredKey
        {
            // The text is returned exactly as typed, with no trimming, so surrounding spaces reach
            // the subscriber.
            get { return txtKey.Text; }
            set { txtKey.Text = value; }
        }

        public RegControl()
        {
            // If an exception is thrown anywhere in the layout, it is logged and the steps after
            // it do not run.
            try
            {
                // Labels pick up this white ForeColor from the parent. The link needs LinkColor
                // set on its own, and the buttons are set back to black further down.
                this.ForeColor = Color.White;
                // The layout is fixed in pixels. The left column starts at x=20 and is 360 wide;
                // the right column starts at x=420 and is 370 wide, so content reaches x=790.
                Label lblStep1 = new Label { Text = Properties.Resources.Register_Step1 + ": " + Properties.Resources.Register_NeedKey, Location = new Point(20, 12), Size = new Size(360, 20) };
                Label lblNeedKey = new Label { Text = Properties.Resources.Register_Needkeydesc + " " + Properties.Resources.Register_moneyback, Location = new Point(20, 36), Size = new Size(360, 40) };
                btnPurchase.Text = Properties.Resources.Register_PurchaseNow;
                btnPurchase.Bounds = new Rectangle(20, 84, 160, 32);
                Label lblStep2 = new Label { Text = Properties.Resources.Register_Step2 + ": " + Properties.Resources.Register_Alreadykey, Location = new Point(420, 12), Size = new Size(370, 20) };
                Label lblEnterKey = new Label { Text = Properties.Resources.Register_EnterKey, Location = new Point(420, 36), Size = new Size(370, 20) };
                txtKey.Bounds = new Rectangle(420, 58, 370, 24);
                btnRegister.Text = Properties.Resources.Register_RegisterNow;
                btnRegister.Bounds = new Rectangle(420, 92, 160, 32);
                lnkContinueTrial.Text = Properties.Resources.Register_ContinueTrial;
                lnkContinueTrial.LinkColor = Color.White;
                lnkContinueTrial.Bounds = new Rectangle(20, 150, 200, 20);
                // Both action buttons get the same setup. The black ForeColor overrides the white
                // they would otherwise inherit from this control.
                foreach (Button3State btnAction in new[] { btnPurchase, btnRegister })
                {
                    btnAction.UseDefaultAppearance = true;
                    btnAction.ForeColor = Color.Black;
                }
                btnPurchase.Click += new EventHandler(btnPurchase_Click);
                btnRegister.Click += new EventHandler(btnRegister_Click);
                lnkContinueTrial.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkContinueTrial_LinkClicked);
                // Children are added only after they are fully set up. The order of this array is
                // their order in Controls.
                this.Controls.AddRange(new Control[] { lblStep1, lblNeedKey, btnPurchase, lblStep2, lblEnterKey, txtKey, btnRegister, lnkContinueTrial });
            }
            catch (Exception ex)
            {
                // The log entry records the method name, the message and the class name. Other
                // handlers here use the same pattern.
                Program.oErrorLog.Write("RegControl", ex.Message, "RegControl");
            }
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            try
            {
                // With no subscriber the click does nothing. The sender passed on is this control,
                // not the inner button, so a handler can read SEnteredKey from it. Exceptions
                // thrown inside subscriber code are caught and logged below.
                if (RegisterBtnClicked != null)
                {
                    RegisterBtnClicked(this);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnRegister_Click", ex.Message, "RegControl");
            }
        }

        private void btnPurchase_Click(object sender, EventArgs e)
        {
            try
            {
                if (PurchaseBtnClicked != null)
                {
                    PurchaseBtnClicked(this);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnPurchase_Click", ex.Message, "RegControl");
            }
        }

        private void lnkContinueTrial_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (ContinueTrialClicked != null)
                {
                    ContinueTrialClicked(this);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lnkContinueTrial_LinkClicked", ex.Message, "RegControl");
            }
        }
    }
}
