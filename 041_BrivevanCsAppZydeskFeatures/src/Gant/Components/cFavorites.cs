/*
 * Keeps the user's favorites, which are the gantt grid's locked users, in a per-user string
 * configuration entry and restores them into the grid. The entry holds distinguished names or SMTP
 * addresses, either separated by "¤" with a leading "¤" or, in a form without the leading "¤", by
 * commas. smtpdnvalues is the parsed list that is shared by every handler. Form load, the refresh
 * button and each "before locked change" event reload it from configuration and push it to the
 * grid. Each "locked added" or "locked removed" event rebuilds the string from the grid and saves
 * it.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Configuration;

using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Gant.Components
{
    using cRefresh = Brivevan.Cs.App.Zydesk.Features.Time.Components.cRefresh;
	using Brivevan.Cs.Mod.User;

	public class cFavorites : FeatureComponent<cFavorites>
	{
		IGant<User> gantt;
		UserProvider userprovider;
		ZydeskUserIdentifier zydeskuseridentifier;
		ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator;
		List<string> smtpdnvalues = new List<string>();
		Refresh refresh;
		UserBaseProvider userbaseprovider;

		/// <summary>
		/// Creates a string out of the currently locked users, such as we can save it and recreate the locked users.
		/// </summary>
		private string getFavoritesStringFromGantt()
		{
			System.Text.StringBuilder b = new System.Text.StringBuilder();
			foreach (User user in gantt.Grid.Locked)
			{
				string dn = user.Dn;
				// The check counts only the text so far and the new DN, so entries that would pass
				// about 3950 characters are skipped and later shorter ones can still fit.
				if (b.Length + dn.Length > 3950)
				{
					//very rough estimation of how long the string can potentially become. Some arbitrary value because maxlength has to relate to the configurator. If the string gets too long then we will not enlengthen it anymore. 
					continue;
				}
				// The two checks together put "¤" before every DN, including the first, so DNs "a"
				// and "b" give "¤a¤b". setValuesFromString uses that leading "¤" to recognise the
				// format.
				if (b.Length > 0)
					b.Append("¤");
				if (b.Length == 0)
					b.Append("¤");
				b.Append(dn);
			}
			return b.ToString();
		}

		/// <summary>
		/// Turns the string value into the values of the arraylist.
		/// </summary>
		/// <param name="value">The value to split up and fill the arraylist.</param>
		private void setValuesFromString(string value)
		{
			smtpdnvalues.Clear();
			// A value that does not start with "¤" is treated as comma separated. For example,
			// "x,y" gives x and y, while "¤a¤b" splits into "", a and b.
			if (!value.StartsWith("¤"))
				smtpdnvalues.AddRange(value.Split(",".ToCharArray()));
			else
				smtpdnvalues.AddRange(value.Split("¤".ToCharArray()));
			// Removes the empty first piece left by the leading "¤", as well as any blank entries.
			smtpdnvalues.RemoveAll(delegate(string s)
			{
				return String.IsNullOrEmpty(s.Trim());
			});
		}

		public cFavorites()
			: base(FeatureLicense.Time)
		{
			this.RequireFeatureComponent<IGant<User>, cGant>();
			this.RequireBackendComponent<UserProvider, Features.User.Components.cZUserProvider>();
			this.RequireBackendComponent<ZydeskUserIdentifier, Zydesk.Components.cZydeskUserIdentifier>();
			this.RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
			this.RequireFeatureComponent<IZydeskForm, MainForm.Components.cIZydeskForm>();
			this.RequirePreComponent<Controller.Controller, cController>();
			this.RequireFeatureComponent<Refresh, cRefresh>();
			this.RequireBackendComponent<UserBaseProvider, Features.User.Components.cUserBaseProvider>();
		}

		protected override void Init(out cFavorites data)
		{
			refresh = this.GetArgument<Refresh>();
			refresh.RefreshPressed += new EventHandler(refresh_RefreshPressed);

			gantt = this.GetArgument<IGant<User>>();
			this.gantt.Grid.LockedDataAdded += new GridDataEventHandler<User>(this.Grid_LockedDataAdded);
			this.gantt.Grid.LockedDataAddedWhenHidden += new GridDataEventHandler<User>(Grid_LockedDataAddedWhenHidden);
			this.gantt.Grid.LockedDataRemoved += new GridDataEventHandler<User>(Grid_LockedDataRemoved);
			this.gantt.Grid.BeforeLockedDataAdded += new EventHandler(Grid_BeforeLockedDataAdded);
			this.gantt.Grid.BeforeLockedDataAddedWhenHidden += new EventHandler(Grid_BeforeLockedDataAddedWhenHidden);
			this.gantt.Grid.BeforeLockedDataRemoved += new EventHandler(Grid_BeforeLockedDataRemoved);
			this.gantt.Grid.LockedChanged += new EventHandler(Grid_LockedChanged);

			this.userprovider = GetArgument<UserProvider>();
			this.zydeskuseridentifier = GetArgument<ZydeskUserIdentifier>();
			this.configurator = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
			this.userbaseprovider = GetArgument<UserBaseProvider>();

			data = this;
			GetArgument<IZydeskForm>().Load += new EventHandler(cFavorites_Load);
			Controller.Controller controller = GetArgument<Controller.Controller>();
		}

		void Grid_BeforeLockedDataRemoved(object sender, EventArgs e)
		{
			LoadFavorites();
		}

		void Grid_BeforeLockedDataAddedWhenHidden(object sender, EventArgs e)
		{
			LoadFavorites();
		}

		void Grid_BeforeLockedDataAdded(object sender, EventArgs e)
		{
			LoadFavorites();
		}

		void refresh_RefreshPressed(object sender, EventArgs e)
		{
			LoadFavorites();
		}

		private void Grid_LockedChanged(object sender, EventArgs e)
		{
		}

		private void cFavorites_Load(object sender, EventArgs e)
		{
			LoadFavorites();
		}

		private void LoadFavorites()
		{
			// The cached entry is invalidated first, so Load reads the currently stored value
			// rather than a cached one.
			this.configurator.StringConfigEntryHandler.InvalidateConfig(zydeskuseridentifier.ZydeskUser.ID.Value, 1);
			string g;
			// If the load fails, the empty string clears smtpdnvalues, and UpdateGantt then sets
			// an empty locked list.
			if (!this.configurator.StringConfigEntryHandler.Load(zydeskuseridentifier.ZydeskUser.ID.Value, 1, ConfigIDs.user_favorites, out g))
				g = "";
			setValuesFromString(g);
			UpdateGantt();
		}

		private void controller_BeforeApplicationClose(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			this.configurator.StringConfigEntryHandler.Save(zydeskuseridentifier.ZydeskUser.ID.Value, 1, ConfigIDs.user_favorites, getFavoritesStringFromGantt(), false);
			return;
		}

		private void Grid_LockedDataAdded(object sender, GridDataEventArgs<User> e)
		{
			setValuesFromString(getFavoritesStringFromGantt());
			this.configurator.StringConfigEntryHandler.Save(zydeskuseridentifier.ZydeskUser.ID.Value, 1, ConfigIDs.user_favorites, getFavoritesStringFromGantt(), false);
		}

		void Grid_LockedDataAddedWhenHidden(object sender, GridDataEventArgs<User> e)
		{
			string g;
			if (!this.configurator.StringConfigEntryHandler.Load(zydeskuseridentifier.ZydeskUser.ID.Value, 1, ConfigIDs.user_favorites, out g))
				g = "";
			if (g.Length > 0)
			{
				// Converts a comma-separated value to the "¤" form and adds a trailing separator.
				// Stored "a,b" with new DN "c" becomes "¤a¤b¤c", and an empty value with "c"
				// becomes "¤c".
				if (!g.StartsWith("¤"))
					g = "¤" + g.Replace(",", "¤");
				g = g + "¤";
			}

			if (g.Length == 0)
				g += "¤";
			g += e.Data.Dn;
			// If the result would be longer than 3950 characters, nothing is saved and
			// smtpdnvalues keeps its previous contents.
			if (g.Length > 3950)
			{
				//we are already full, no more favorites can be saved.
				return;
			}
			this.configurator.StringConfigEntryHandler.Save(zydeskuseridentifier.ZydeskUser.ID.Value, 1, ConfigIDs.user_favorites, g, false);
			setValuesFromString(g);
		}

		private void Grid_LockedDataRemoved(object sender, GridDataEventArgs<User> e)
		{
			setValuesFromString(getFavoritesStringFromGantt());
			this.configurator.StringConfigEntryHandler.Save(zydeskuseridentifier.ZydeskUser.ID.Value, 1, ConfigIDs.user_favorites, getFavoritesStringFromGantt(), false);
		}

		/// <summary>
		/// Updates the gantt with the values from the arraylist.
		/// </summary>
		private void UpdateGantt()
		{
			List<User> foundusers = new List<User>();
			if (smtpdnvalues.Count > 0)
			{
				List<string> smtps = new List<string>();
				for (int ctr = 0; ctr < smtpdnvalues.Count; ctr++)
				{
					smtps.Add(smtpdnvalues[ctr]);
				}
				// Each value is looked up both as an SMTP address and as a DN, because the stored
				// list can hold either form.
				foundusers.AddRange(userprovider.GetUsersFromSmtp(smtpdnvalues));
				if (smtps.Count > 0)
					foundusers.AddRange(userprovider.GetUsersFromDn(User.DnsFromStrings(smtps)));
			}
			{
				//arrange found users with the smtpdnvalues.
				for (int ctr = 0; ctr < smtpdnvalues.Count; ctr++)
				{
					foreach (User user in foundusers)
					{
						// Moves each matched user to position ctr so that the grid follows the
						// stored order. The break is needed because the list has just been changed
						// while the foreach is enumerating it.
						if (user.SmtpAddress.Equals(smtpdnvalues[ctr]) || user.Dn.Equals(smtpdnvalues[ctr]))
						{
							foundusers.Remove(user);
							if (foundusers.Count >= ctr)
							{
								foundusers.Insert(ctr, user);
							}
							else
								foundusers.Add(user);
							break;
						}
					}
				}
			}
			//remove (hide) all users that are not in the userbase.
			using (userbaseprovider.RequireLock())
			{
				for (int ctr = 0; ctr < foundusers.Count; ctr++)
				{
					if (!userbaseprovider.ContainsDn(foundusers[ctr].Dn))
						foundusers.RemoveAt(ctr--);
				}
			}

			//and then let gant know:
			gantt.Grid.Locked = foundusers;
		}
	}
}
