/*
 * Signature of DataProvider.EventReceived, which receives the registered grid.
 */
namespace Brivevan.Cs.Mod.Sametime
{
	public delegate void DataProviderEventHandler(object sender, DataProviderEventArgs e);
}
