/*
 * Builds the UserBaseProvider backend object and keeps its user list filled. Init connects the
 * provider to the logged-in user source and the user provider, and registers it on the user
 * provider and on the static User.BaseProvider. It hooks the provider's reload and load requests
 * and schedules the first replication to run asynchronously. Replication replaces the whole list
 * with the profile entries, while a load request adds one user by DN and re-sorts the list.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
	public class cUserBaseProvider : BackendComponent<UserBaseProvider>
	{
		private ZUserSource usersource;
		private UserProvider userprovider;

		public cUserBaseProvider()
		{
			RequirePreComponent<Controller.Controller, cController>();
			RequireBackendComponent<UserProvider, cZUserProvider>();
			RequireBackendComponent<ZUserSource, cZUserSource>();
		}

		protected override void Init(out UserBaseProvider data)
		{
			usersource = GetArgument<ZUserSource>();
			userprovider = GetArgument<UserProvider>();

			data = new UserBaseProvider(usersource.LoggedIn, userprovider);
			data.UserReloadRequest += new EventHandler(data_UserReloadRequest);
			data.UserLoadRequest += new EventHandler<UserBaseProvider.UserLoadRequestArgs>(data_UserLoadRequest);
			userprovider.UserBaseProvider = data;
			Mod.User.User.BaseProvider = data;

			ExecuteAsync(Init);
		}

		private void Init()
		{
			Replicate();
		}

		private void Replicate()
		{
			List<UserBase> list = new List<UserBase>(userprovider.GetUserBaseEntriesFromProfile());
			TData.Set(list);
		}

		private void data_UserReloadRequest(object sender, EventArgs e)
		{
			Replicate();
		}

		private void data_UserLoadRequest(object sender, UserBaseProvider.UserLoadRequestArgs e)
		{
			// Works on a copy of the current users. When the DN lookup comes back empty, nothing
			// is stored; a DN that is already in the list is not checked for, so it is added
			// again.
			var list = new List<UserBase>(TData.Users);
			var userbase = userprovider.GetUserBaseFromDn(e.Dn);
			if (!userbase.IsEmpty)
			{
				list.Add(userbase);
				list.Sort(new Comparison<UserBase>(UserBase.DnComparer));
				TData.Set(list);
			}
		}
	}
}
