using System.Windows.Forms;

namespace FastScreenRecorder
{
    /// <summary>
    /// The key box and the Register, Purchase and Continue trial buttons of frmRegister.
    /// </summary>
    public class RegControl : UserControl
    {
        public delegate void delContinueTrialClicked(object sender);
        public delegate void delPurchaseBtnClicked(object sender);
        public delegate void delRegisterBtnClicked(object sender);
        public event delContinueTrialClicked ContinueTrialClicked;
        public event delPurchaseBtnClicked PurchaseBtnClicked;
        public event delRegisterBtnClicked RegisterBtnClicked;

        public string SEnteredKey;
    }
}
