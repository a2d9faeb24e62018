/*
 * Creates the background scheduler and links it to a progress bar on the main form and to the
 * form's system message area. Init builds the scheduler with localized done and failed labels. It
 * registers the bar with the form and the skin provider, subscribes to progress updates, and hooks
 * application close so the scheduler shuts down. Every progress event moves the bar. A system
 * message is posted only when the task or its description changes, or when more than a second has
 * passed since the last message.
 */
using System;
using System.Threading.Tasks;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Data;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Skins;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm.Components
{
	public class cBackgroundScheduler : FeatureComponent<BackgroundScheduler>
	{
		private IZydeskForm form;
		private ProgressBar bar;
		/// <summary>
		/// Starts at the default DateTime, so the elapsed-time check passes on the first progress
		/// event.
		/// </summary>
		private DateTime timeoflastmessage = new DateTime();
		private string lastmessage;
		private string lasttask;

		public cBackgroundScheduler()
			: base()
		{
			this.RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
			this.RequirePreComponent<Controller.Controller, Controller.Components.cController>();
			this.RequireBackendComponent<Language.Config.LanguageConfig, Language.Components.cLanguageConfig>();
			this.RequireFeatureComponent<SkinProvider, Features.Skins.Components.cSkinProvider>();
			this.RequireFeatureComponent<ConnectionStatus, cConnectionStatus>();
		}

		protected override void Init(out BackgroundScheduler data)
		{
			GetArgument<Controller.Controller>().ApplicationClose += cBackgroundScheduler_ApplicationClose;

			LanguageConfig langconf = GetArgument<Language.Config.LanguageConfig>();
			form = GetArgument<IZydeskForm>();

			BackgroundScheduler scheduler = new BackgroundScheduler(new SchedulerLanguage(langconf));
			// The bar is assigned before the progress handler is attached because that handler
			// writes to it on every event.
			bar = form.RegisterTControl<ProgressBar>(this);
			scheduler.updateProgress += scheduler_updateProgress;

			data = scheduler;

			GetArgument<SkinProvider>().Register<ProgressBar>(this.bar);
		}

		private void cBackgroundScheduler_ApplicationClose(object sender, EventArgs e)
		{
			Lib.Data.Log.LogOkTopLevel("CloseItem", "cBackgroundScheduler_ApplicationClose");
			TData.Shutdown();
		}

		void scheduler_updateProgress(object sender, BackgroundScheduler.ProgressEventArgs eventArgs)
		{
			bar.Progress = eventArgs.Progress;
			// Example: two events for the same task and description 300 ms apart post one message,
			// and a third event 1.2 s after that message posts it again. Only posting resets the
			// timer, while the last task and description are updated on every event.
			if ((lastmessage != eventArgs.Task.Description) || (lasttask != eventArgs.Task.TaskID) || ((DateTime.Now - timeoflastmessage).TotalMilliseconds > 1000))
			{
				form.AddSystemMessage(eventArgs.Task.Description);
				timeoflastmessage = DateTime.Now;
			}
			lastmessage = eventArgs.Task.Description;
			lasttask = eventArgs.Task.TaskID;
		}
	}

	/// <summary>
	/// Supplies the scheduler's done and failed labels. Each getter calls EntryString at read time,
	/// so the text is not cached here.
	/// </summary>
	class SchedulerLanguage : Lib.Data.BackgroundScheduler.LanguageConfig
	{
		private LanguageConfig langconf;

		public SchedulerLanguage(LanguageConfig langconf)
		{
			this.langconf = langconf;
		}

		public string Done
		{
			get { return langconf.EntryString(LanguageIdentifiers.task_status_done); }
		}

		public string Failed
		{
			get { return langconf.EntryString(LanguageIdentifiers.task_status_failed); }
		}

	}
}
