/*
 * Declares the handler delegate for task events.
 */
namespace Brivevan.Cs.Lib.Data
{
	public delegate void TaskEventHandler(object sender, TaskEventArgs e);
}
