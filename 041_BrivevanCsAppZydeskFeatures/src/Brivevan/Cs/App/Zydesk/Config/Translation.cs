/*
 * Its constructor takes the configuration controller and database config entry handler and keeps
 * neither.
 */
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Misc;

namespace Brivevan.Cs.App.Zydesk.Config
{
	public class Translation
	{
		public Translation(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, MiscDbConfigEntryHandler miscdbconfigentryhandler)
		{
		}
	}
}
