/*
 * Base class for triggers fired by key presses in an MdiForm. The constructor subscribes to the
 * form's MdiFormKeyDown, and each key-down that the subclass's Validate accepts raises Trigger,
 * with the trigger itself as sender and the original KeyEventArgs.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.EventIntent
{
	public abstract class MdiFormKeyPressed<TMdiForm> : IIntentTrigger, IIntentItem where TMdiForm : MdiForm
	{
		private TMdiForm form;

		protected TMdiForm Form
		{
			get
			{
				return form;
			}
		}

		public abstract string Description
		{
			get;
		}

		public abstract string Identifier
		{
			get;
		}

		public event EventHandler Trigger;

		/// <summary>
		/// Decides which keys fire the trigger; it is called for every key-down of the form.
		/// </summary>
		protected abstract bool Validate(KeyEventArgs e);

		public MdiFormKeyPressed(TMdiForm form)
		{
			this.form = form;
			((MdiForm)this.form).MdiFormKeyDown += form_MdiFormKeyDown;
		}

		private void form_MdiFormKeyDown(object sender, KeyEventArgs e)
		{
			// Validate runs for every key even when no handler is subscribed, but nothing is
			// raised in that case.
			if (Validate(e) && this.Trigger != null)
			{
				this.Trigger(this, e);
			}
		}
	}
}
