/*
 * Windows Forms MDI child that hosts the WPF SocialWindowControl in an ElementHost. The
 * constructor creates the control with this form as its host, then sets the window options. A
 * close click hides the form only when CloseButton is true.
 */
using System;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.SwitchSocial;

namespace SwitchSocial
{
    public partial class SocialWindow : MdiChildForm
    {
        private StateMachine.StateMachine newStateMachine;
        private SocialWindowControl _socialwindowcontrol;

        public SocialWindow(StateMachine.StateMachine newStateMachine, StandardMessageManager standardmessagemanager,
            SocialTransporter socialtransporter, SocialWindowControl.ILanguage langconf)
            : base("SocialWindow")
        {
            this.newStateMachine = newStateMachine;
            InitializeComponent();
            // This must follow InitializeComponent, which creates SocialElementHost.
            _socialwindowcontrol = new SocialWindowControl(this, newStateMachine, standardmessagemanager,
                socialtransporter, langconf);
            SocialElementHost.Child = _socialwindowcontrol;
            UseShortCuts = false;
            AllowKeyboardRedirect = false;
            IsDockable = false;
            Resizeable = false;
            MaximizeButton = true;
            CloseButton = false;
            CloseClicked += SociallWindow_CloseClicked;
        }

        /// <summary>
        /// The constructor sets CloseButton to false, so this hides the form only if CloseButton is
        /// later set to true. The form is hidden, not closed.
        /// </summary>
        private void SociallWindow_CloseClicked(object sender, EventArgs e)
        {
            if (CloseButton)
            {
                Hide();
            }
        }
    }
}
