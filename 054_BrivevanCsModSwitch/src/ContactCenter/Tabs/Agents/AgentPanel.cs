/*
 * Hosts a vertical, scrollable stack of agent rows and keeps their widths matched to the panel,
 * leaving room for a vertical scroll bar when the rows overflow. Setting AgentControls disposes
 * the old rows, stores and sorts the new ones, and lays them out on the UI thread; a resize only
 * recomputes widths. Both layout paths read the channel strip position from the first row and pass
 * it to the parent AgentsControl. The agents list is accessed only under ZyLock.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Agents
{
	/// <summary>
	/// This panel is used as the place for all agents...
	/// </summary>
	public class AgentPanel : Panel
	{
		private List<AgentControl> agents = new List<AgentControl>();
		public int AgentWidth { get { return agentwidth; } }
		private int lastscrollpos = 0;
		private int agentwidth = 0;
		private bool hasscrollbar = false;
		public bool HasScrollbar { get { return hasscrollbar; } }
		private bool agentwidthsmall = false;
		public bool AgentsWidthSmall { get { return agentwidthsmall; } }

		#region IsAgent
		/// <summary>
		/// Scans the rows one by one, comparing user IDs; a negative ID returns false without
		/// taking the lock.
		/// </summary>
		public bool IsAgent(int zapUserId)
		{
			bool rtn = false;
			if (zapUserId >= 0)
			{
				using (ZyLock.Lock(agents))
				{
					foreach(AgentControl ac in agents)
					{
						if (ac.GetSwitchUser.ZapUserID == zapUserId)
						{
							rtn = true;
							break;
						}
					}
				}
			}
			return rtn;
		}
		#endregion

		#region AgentControls
		public IEnumerable<AgentControl> AgentControls
		{
			set
			{
				// The scroll position is captured before the rows are replaced, so the new layout
				// can restore it.
				lastscrollpos = VerticalScroll.Value;
				using (ZyLock.Lock(agents))
				{
					for (int t = 0; t < agents.Count; t++)
					{
						agents[t].Dispose();
					}
					agents.Clear();
					agents.AddRange(value);
					// Uses the default comparer of AgentControl, which sets the top-to-bottom
					// order.
					agents.Sort();
				}
				BeginUpdateControls();
			}
		}
		#endregion
		
		#region Constructor
		public AgentPanel()
		{
			AutoScroll = true;
			BackColor = Color.Transparent;
			ResizeRedraw = true; 
			SizeChanged += new EventHandler(AgentPanel_SizeChanged);
		}
		#endregion

		#region Events
		private void AgentPanel_SizeChanged(object sender, EventArgs e)
		{
			// The handler detaches itself while widths are recomputed, so the size changes this
			// causes do not re-enter it.
			SizeChanged -= new EventHandler(AgentPanel_SizeChanged);
			BeginUpdateAgentWidths();
			SizeChanged += new EventHandler(AgentPanel_SizeChanged);
		}
		#endregion Events

		#region BeginUpdateControls
		private void BeginUpdateControls()
		{
			// The setter may call this from any thread, so the layout work is marshaled to the UI
			// thread.
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(BeginUpdateControls));
			}
			else
			{
				// Detached during the rebuild for the same re-entry reason as in
				// AgentPanel_SizeChanged, and reattached at the end.
				SizeChanged -= new EventHandler(AgentPanel_SizeChanged);
				using (ZyLock.Lock(agents))
				{
					SuspendLayout();
					AutoScrollPosition = new Point(0, 0);
					Control.ControlCollection cc = Controls;
					Controls.Clear();
					foreach(Control c in cc)
					{
						try
						{
							c.Dispose();
						}
						catch {}
					}

					// Update agent widths
					int agentheight = 0;
					if (agents.Count > 0)
					{
						// Every row is assumed to share the first row's height, plus one pixel of
						// spacing.
						agentheight = agents[0].Height + 1;
					}

					// Do we need to update the agent widths...?
					if (agents.Count * agentheight > Height)
					{
						// Example: 10 rows of height 29 need 10 * 30 = 300 pixels, which exceeds a
						// panel height of 250. Each row is then narrowed by the system scroll bar
						// width.
						hasscrollbar = true;
						agentwidth = Width - SystemInformation.VerticalScrollBarWidth;
						agentwidthsmall = true;
					}
					else
					{
						hasscrollbar = false;
						agentwidth = Width;
						agentwidthsmall = false;
					}
				
					// Update agent locations
					int ypos = 0;
					if (hasscrollbar)
					{
						for (int t = 0 ; t < agents.Count ; t++)
						{
							agents[t].BackColor = AgentControl.BackColorInactive;
							agents[t].Location = new Point(0, ypos);
							agents[t].Width = agentwidth;
							ypos += agentheight;
						}
					}
					else
					{
						for (int t = 0 ; t < agents.Count ; t++)
						{
							agents[t].BackColor = AgentControl.BackColorInactive;
							agents[t].Location = new Point(0, ypos);
							agents[t].Width = Width;
							ypos += agentheight;
						}
					}
					Controls.AddRange(agents.ToArray());

					// The next two if-statements makes sure that we can not scroll outside maximum and minimum...
					if (VerticalScroll.Maximum < lastscrollpos)
					{
						VerticalScroll.Value = VerticalScroll.Maximum;
					}
					else if (VerticalScroll.Minimum > lastscrollpos)
					{
						VerticalScroll.Value = VerticalScroll.Minimum;
					}
					else
					{
						VerticalScroll.Value = lastscrollpos;
					}

					// Calculate widths & locations
					ResumeLayout(true);
					// The strip's X position is read after layout resumes, so it reflects the
					// final row width.
					int channelswitchpos = 0;
					if (agents.Count > 0)
					{
						channelswitchpos = agents[0].SetAgentChannelsControlLocation.X;
					}

					ResumeLayout();

					// Zero counts as "no position" and leaves the parent unchanged; the Y value of
					// 6 is fixed.
					if (null != Parent && 0 != channelswitchpos)
					{
						(Parent as AgentsControl).OwnAgentSetAgentChannelControlLocation = new Point(channelswitchpos, 6);
					}
				}
				SizeChanged += new EventHandler(AgentPanel_SizeChanged);
			}
		}
		#endregion

		#region BeginUpdate
		private void BeginUpdateAgentWidths()
		{
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(BeginUpdateAgentWidths));
			}
			else
			{
				using (ZyLock.Lock(agents))
				{
					SuspendLayout();
					agentwidthsmall = false;
					int oldagentwidth = agentwidth;
					agentwidth = Width;
					int channelswitchpos = 0;

					// VScroll reports whether the vertical scroll bar is currently shown. This
					// path therefore follows the actual scroll state rather than the row-height
					// estimate used in BeginUpdateControls.
					if (VScroll)
					{
						agentwidth = Width - SystemInformation.VerticalScrollBarWidth;
						agentwidthsmall = true;
					}
				
					// Rows are resized only when the width actually changed, which avoids a
					// needless relayout of every row.
					if (oldagentwidth != agentwidth)
					{
						for (int t = 0 ; t < agents.Count ; t++)
						{
							agents[t].Width = agentwidth;
						}
					}

					if (agents.Count > 0)
					{
						channelswitchpos = agents[0].SetAgentChannelsControlLocation.X;
					}

					ResumeLayout();
					if (null != Parent && 0 != channelswitchpos)
					{
						(Parent as AgentsControl).OwnAgentSetAgentChannelControlLocation = new Point(channelswitchpos, 6);
					}
				}
			}
		}
		#endregion
	}
}
