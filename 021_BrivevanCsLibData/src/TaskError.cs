/*
 * Declares the handler delegate for task error events.
 */
namespace Brivevan.Cs.Lib.Data
{
	public delegate void TaskErrorEventHandler(object sender, TaskErrorEventArgs e);
}
