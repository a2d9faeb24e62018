/*
 * Registers an intent trigger that fires when the main form loads. Init creates MainFormLoad and
 * hands it to the intent manager. MainFormLoad subscribes to the form's Load event in its
 * constructor and raises Trigger on it, identifying itself as "mainformload".
 */
using System;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk.Controller;
using System.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm.Components
{
	public class cIntentTriggers : FeatureComponent<cIntentTriggers>
	{
		public cIntentTriggers()
			: base(FeatureLicense.Switch)
		{
			this.RequireFeatureComponent<IntentManager, EventIntent.Components.cIntentManager>();
			this.RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
		}

		protected override void Init(out cIntentTriggers data)
		{
			data = this;

			ZydeskForm mainform = GetArgument<IZydeskForm>() as ZydeskForm;
			GetArgument<IntentManager>().Register(new MainFormLoad(mainform));
		}

		internal class MainFormLoad : IIntentTrigger
		{
			public event EventHandler Trigger;

			private void OnTrigger()
			{
				// The null check matters because raising an event that has no handlers attached
				// would throw.
				if (Trigger != null) Trigger(this, EventArgs.Empty);
			}

			#region IIntentItem Members

			string IIntentItem.Description
			{
				get { return "MainForm Load"; }
			}

			string IIntentItem.Identifier
			{
				get { return "mainformload"; }
			}

			#endregion

			/// <summary>
			/// The subscription happens here, so the trigger only fires if it is constructed before
			/// the form loads, as it is during Init.
			/// </summary>
			public MainFormLoad(ZydeskForm form)
			{
				form.Load += form_Load;
			}

			private void form_Load(object sender, EventArgs e)
			{
				OnTrigger();
			}
		}
	}
}
