/*
 * Editor control that lets a user bind an IntentManager's triggers to its handlers. Init must run
 * first: it stores the manager, subscribes to its three change events and fills the three list
 * boxes. Each refresh method reposts itself onto the UI thread when called from another thread,
 * then rebuilds its list in sorted order. Add and Remove only call the manager, so the lists show
 * a change only when the manager raises the matching change event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.EventIntent
{
	public class ItentManagerConfigurator : UserControl
	{
		protected IntentManager IntentManager;

		/// <summary>
		/// Adapter that shows an item by its Description in a list box and keeps the original in
		/// Tag, so the Add button can read its identifier.
		/// </summary>
		private class Wrapper<T> : IIntentItem where T : IIntentItem
		{
			private readonly T tag;

			public T Tag
			{
				get
				{
					return tag;
				}
			}

			string IIntentItem.Description
			{
				get
				{
					return tag.Description;
				}
			}

			string IIntentItem.Identifier
			{
				get
				{
					return tag.Identifier;
				}
			}

			public Wrapper(T tag)
			{
				this.tag = tag;
			}

			public override string ToString()
			{
				return tag.Description;
			}
		}

		/// <summary>
		/// Parameterless delegate used to hand each refresh method to BeginInvoke.
		/// </summary>
		private delegate void BeginUpdate();

		private System.Windows.Forms.ListBox binderlistBox;

		private System.Windows.Forms.ListBox eventlistBox;

		private System.Windows.Forms.ListBox intentlistBox;

		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.Label label2;

		private System.Windows.Forms.Button removebutton;

		private System.Windows.Forms.Button addbutton;

		private IContainer components;

		public ItentManagerConfigurator()
		{
			InitializeComponent();
		}

		public void Init(IntentManager intentmanager)
		{
			IntentManager = intentmanager;
			IntentManager.PairsChanged += intentmanager_PairsChanged;
			IntentManager.HandlersChanged += intentmanager_HandlersChanged;
			IntentManager.TriggersChanged += intentmanager_TriggersChanged;
			BeginUpdateHandlers();
			BeginUpdateTriggers();
			BeginUpdatePairs();
		}

		private void intentmanager_TriggersChanged(object sender, EventArgs e)
		{
			BeginUpdateTriggers();
		}

		private void intentmanager_HandlersChanged(object sender, EventArgs e)
		{
			BeginUpdateHandlers();
		}

		private void intentmanager_PairsChanged(object sender, EventArgs e)
		{
			BeginUpdatePairs();
		}

		private void BeginUpdateTriggers()
		{
			// BeginInvoke posts without waiting, so the refresh runs later on the control's thread
			// and this call returns at once.
			if (InvokeRequired)
			{
				BeginInvoke(new BeginUpdate(BeginUpdateTriggers));
				return;
			}
			eventlistBox.Items.Clear();
			List<IIntentItem> list = new List<IIntentItem>();
			foreach (IIntentTrigger trigger in IntentManager.Triggers)
			{
				list.Add(new Wrapper<IIntentTrigger>(trigger));
			}
			// Ordered by Description, the same text Wrapper.ToString shows in the list.
			list.Sort((IIntentItem i1, IIntentItem i2) => i1.Description.CompareTo(i2.Description));
			foreach (IIntentItem item in list)
			{
				eventlistBox.Items.Add(item);
			}
		}

		private void BeginUpdateHandlers()
		{
			if (InvokeRequired)
			{
				BeginInvoke(new BeginUpdate(BeginUpdateHandlers));
				return;
			}
			intentlistBox.Items.Clear();
			List<IIntentItem> list = new List<IIntentItem>();
			foreach (IIntentHandler handler in IntentManager.Handlers)
			{
				list.Add(new Wrapper<IIntentHandler>(handler));
			}
			list.Sort((IIntentItem i1, IIntentItem i2) => i1.Description.CompareTo(i2.Description));
			foreach (IIntentItem item in list)
			{
				intentlistBox.Items.Add(item);
			}
		}

		private void BeginUpdatePairs()
		{
			if (InvokeRequired)
			{
				BeginInvoke(new BeginUpdate(BeginUpdatePairs));
				return;
			}
			binderlistBox.Items.Clear();
			// Sorts the list returned by Pairs in place, ordering bindings by their ToString text.
			List<IntentManager.TriggerHandlerPair> list = IntentManager.Pairs;
			list.Sort((IntentManager.TriggerHandlerPair i1, IntentManager.TriggerHandlerPair i2) => i1.ToString().CompareTo(i2.ToString()));
			foreach (IntentManager.TriggerHandlerPair item in list)
			{
				binderlistBox.Items.Add(item);
			}
		}

		private void eventlistBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Add is enabled only while both a trigger and a handler are selected.
			addbutton.Enabled = (eventlistBox.SelectedIndex > -1 && intentlistBox.SelectedIndex > -1);
		}

		private void intentlistBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			addbutton.Enabled = (eventlistBox.SelectedIndex > -1 && intentlistBox.SelectedIndex > -1);
		}

		private void binderlistBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			removebutton.Enabled = (binderlistBox.SelectedIndex > -1);
		}

		private void addbutton_Click(object sender, EventArgs e)
		{
			// Selection and wrapper types are checked again, so a click with a missing or foreign
			// item does nothing.
			if (eventlistBox.SelectedIndex > -1 && intentlistBox.SelectedIndex > -1 && eventlistBox.SelectedItem is Wrapper<IIntentTrigger> && intentlistBox.SelectedItem is Wrapper<IIntentHandler>)
			{
				Wrapper<IIntentTrigger> trigger = (Wrapper<IIntentTrigger>)eventlistBox.SelectedItem;
				Wrapper<IIntentHandler> handler = (Wrapper<IIntentHandler>)intentlistBox.SelectedItem;
				// The binding is stored by the two identifiers, not by the wrapped objects.
				IntentManager.AddBinding(trigger.Tag.Identifier, handler.Tag.Identifier);
			}
		}

		private void removebutton_Click(object sender, EventArgs e)
		{
			// Does nothing unless the selected entry is a TriggerHandlerPair.
			if (binderlistBox.SelectedIndex > -1 && binderlistBox.SelectedItem is IntentManager.TriggerHandlerPair)
			{
				IntentManager.TriggerHandlerPair pair = (IntentManager.TriggerHandlerPair)binderlistBox.SelectedItem;
				IntentManager.RemoveBinding(pair.Trigger, pair.Handler);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the trigger and handler lists side by side at the top, Add and Remove below
		/// them and the bindings list at the bottom. It also wires the selection and click
		/// handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.binderlistBox = new System.Windows.Forms.ListBox();
			this.eventlistBox = new System.Windows.Forms.ListBox();
			this.intentlistBox = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.removebutton = new System.Windows.Forms.Button();
			this.addbutton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.binderlistBox.FormattingEnabled = true;
			this.binderlistBox.Location = new System.Drawing.Point(3, 175);
			this.binderlistBox.Name = "binderlistBox";
			this.binderlistBox.Size = new System.Drawing.Size(430, 160);
			this.binderlistBox.TabIndex = 5;
			this.binderlistBox.SelectedIndexChanged += new System.EventHandler(binderlistBox_SelectedIndexChanged);
			this.eventlistBox.FormattingEnabled = true;
			this.eventlistBox.Location = new System.Drawing.Point(3, 20);
			this.eventlistBox.Name = "eventlistBox";
			this.eventlistBox.Size = new System.Drawing.Size(212, 95);
			this.eventlistBox.TabIndex = 1;
			this.eventlistBox.SelectedIndexChanged += new System.EventHandler(eventlistBox_SelectedIndexChanged);
			this.intentlistBox.FormattingEnabled = true;
			this.intentlistBox.Location = new System.Drawing.Point(221, 20);
			this.intentlistBox.Name = "intentlistBox";
			this.intentlistBox.Size = new System.Drawing.Size(212, 95);
			this.intentlistBox.TabIndex = 2;
			this.intentlistBox.SelectedIndexChanged += new System.EventHandler(intentlistBox_SelectedIndexChanged);
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Events";
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(224, 4);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(39, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "Intents";
			this.removebutton.Location = new System.Drawing.Point(4, 150);
			this.removebutton.Name = "removebutton";
			this.removebutton.Size = new System.Drawing.Size(75, 23);
			this.removebutton.TabIndex = 4;
			this.removebutton.Text = "Remove";
			this.removebutton.UseVisualStyleBackColor = true;
			this.removebutton.Click += new System.EventHandler(removebutton_Click);
			this.addbutton.Location = new System.Drawing.Point(4, 117);
			this.addbutton.Name = "addbutton";
			this.addbutton.Size = new System.Drawing.Size(75, 23);
			this.addbutton.TabIndex = 3;
			this.addbutton.Text = "Add";
			this.addbutton.UseVisualStyleBackColor = true;
			this.addbutton.Click += new System.EventHandler(addbutton_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			base.Controls.Add(addbutton);
			base.Controls.Add(removebutton);
			base.Controls.Add(label2);
			base.Controls.Add(label1);
			base.Controls.Add(intentlistBox);
			base.Controls.Add(eventlistBox);
			base.Controls.Add(binderlistBox);
			base.Name = "ItentManagerConfigurator";
			base.Size = new System.Drawing.Size(436, 339);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
