/*
 * UserCredentials splits a login string into user name and domain, and Impersonator uses those
 * parts to run the current thread as that account while the object lives. The constructor reverts
 * to the process identity, logs on with the new-credentials logon type, duplicates the token and
 * impersonates it. Dispose undoes the impersonation, so the object belongs in a using block. Any
 * failing native call throws a Win32Exception built from the last Win32 error.
 */
namespace Brivevan.Cs.Lib.Data
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
	using System.Security.Principal;


	public class UserCredentials
	{
		public string User { get; private set; }
		public string Username { get; private set; }
		public string Domain { get; private set; }
		public string Password { get; private set; }

		public UserCredentials(string user, string password)
		{
			User = user;
			Password = password;

			if (!string.IsNullOrEmpty(user))
			{
				var remaining = user.Split(new[] { '@' });
				if (remaining.Length == 2)
				{
					Username = remaining[0];
					Domain = remaining[1];
				}
				else
				{
					remaining = user.Split(new[] { '\\' });
					if (remaining.Length == 2)
					{
						Username = remaining[1];
						Domain = remaining[0];
					}
					else
					{
						Username = user;
						Domain = "";
					}
				}
			}
		}
	}

	public class Impersonator : IDisposable
	{
		private const int LOGON32_LOGON_INTERACTIVE = 2;
		private const int LOGON32_PROVIDER_DEFAULT = 0;
		private const int LOGON_TYPE_NEW_CREDENTIALS = 9;
		private const int LOGON32_PROVIDER_WINNT50 = 3;

		private WindowsImpersonationContext impersonationContext;

		public Impersonator(UserCredentials userCredentials)
		{
			// Null credentials skip the logon entirely, leaving Dispose with nothing to undo.
			if (userCredentials != null)
				ImpersonateValidUser(userCredentials.Username, userCredentials.Domain, userCredentials.Password);
		}



		public void Dispose()
		{
			UndoImpersonation();
		}

		[DllImport("advapi32.dll", SetLastError = true)]
		private static extern int LogonUser(string lpszUserName, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, ref IntPtr phToken);

		[DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern int DuplicateToken(IntPtr hToken, int impersonationLevel, ref IntPtr hNewToken);

		[DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern bool RevertToSelf();

		[DllImport("kernel32.dll", CharSet = CharSet.Auto)]
		private extern static bool CloseHandle(IntPtr handle);

		private void ImpersonateValidUser(string userName, string domain, string password)
		{
			WindowsIdentity tempWindowsIdentity = null;
			IntPtr token = IntPtr.Zero;
			IntPtr tokenDuplicate = IntPtr.Zero;

			try
			{
				if (RevertToSelf())
				{
					if (LogonUser(userName, domain, password, LOGON_TYPE_NEW_CREDENTIALS, LOGON32_PROVIDER_DEFAULT, ref token) != 0)
					{
						// The value 2 is passed here as the impersonation level of the duplicated
						// token.
						if (DuplicateToken(token, LOGON32_LOGON_INTERACTIVE, ref tokenDuplicate) != 0)
						{
							tempWindowsIdentity = new WindowsIdentity(tokenDuplicate);
							impersonationContext = tempWindowsIdentity.Impersonate();
						}
						else
						{
							throw new Win32Exception(Marshal.GetLastWin32Error());
						}
					}
					else
					{
						throw new Win32Exception(Marshal.GetLastWin32Error());
					}
				}
				else
				{
					throw new Win32Exception(Marshal.GetLastWin32Error());
				}
			}
			finally
			{
				// Both handles are closed on success and on failure.
				if (token != IntPtr.Zero)
				{
					CloseHandle(token);
				}
				if (tokenDuplicate != IntPtr.Zero)
				{
					CloseHandle(tokenDuplicate);
				}
			}
		}

		private void UndoImpersonation()
		{
			if (impersonationContext != null)
				impersonationContext.Undo();
		}
	}
}
