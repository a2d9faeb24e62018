/*
 * Handler signature for events that report SQL errors through SqlErrorEventArgs.
 */
namespace Brivevan.Cs.Lib.Data.Sql {
    public delegate void SqlErrorEventHandler(object sender, SqlErrorEventArgs e);

}
