/*
 * Runs the main form's delayed load on the background scheduler once the application starts. Init
 * picks the trigger: the run form's Load if the controller has a run form, the controller's
 * ApplicationRun if the main form is always hidden, and otherwise the main form's own Load. The
 * handler queues a LoadTask. When there is a run form, it also keeps the message box owner
 * rectangle matched to that form's position.
 */
using System;
using Brivevan.Cs.App.Zydesk.Controller;
using System.Windows.Forms;
using System.Threading;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm.Components
{
	class cIZydeskFormLoad : FeatureComponent<cIZydeskFormLoad>
	{
		ZydeskForm form;
		BackgroundScheduler scheduler;
		Controller.Controller controller;
		public cIZydeskFormLoad()
			: base(FeatureLicense.Time, FeatureLicense.CallAction, FeatureLicense.Touch)
		{
			this.RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
			this.RequireFeatureComponent<BackgroundScheduler, cBackgroundScheduler>();
			this.RequirePreComponent<Controller.Controller, Controller.Components.cController>();
		}

		protected override void Init(out cIZydeskFormLoad data)
		{
			// The component serves as its own data object.
			data = this;

			this.scheduler = GetArgument<BackgroundScheduler>();

			this.form = GetArgument<IZydeskForm>() as ZydeskForm;
			this.controller = GetArgument<Controller.Controller>();

			if (controller.HasRunForm)
			{
				controller.RunForm.Load += cIZydeskFormLoad_ApplicationRun;
			}
			else if (form.IsAllwaysHidden)
			{
				controller.ApplicationRun += cIZydeskFormLoad_ApplicationRun;
			}
			else
			{
				this.form.Load += cIZydeskFormLoad_ApplicationRun;
			}
		}

		private void RunForm_LocationChanged(object sender, EventArgs e)
		{
			SetRect();
		}

		private void SetRect()
		{
			// Message boxes get the run form's location and size as their owner area.
			Brivevan.Cs.Mod.Form.MdiMessageBox.SetOwnerClientRectangle(new System.Drawing.Rectangle(controller.RunForm.Location, controller.RunForm.Size));
		}

		void cIZydeskFormLoad_ApplicationRun(object sender, EventArgs e)
		{
			scheduler.RunTask(new LoadTask(form));
			if (controller.HasRunForm)
			{
				controller.RunForm.LocationChanged += RunForm_LocationChanged;
				// Called once right away so the rectangle is set before the run form first moves.
				SetRect();
			}
		}

		private class LoadTask : BackgroundTask
		{
			ZydeskForm form;
			public LoadTask(ZydeskForm form) : base("izydeskform_load", "Loading") { this.form = form; }
			public override void RunTask()
			{
				// Waits 500 ms after the task starts and only then calls OnDelayedLoad.
				Thread.Sleep(500);
				form.OnDelayedLoad();
			}
		}
	}
}
