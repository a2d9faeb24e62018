/*
 * Extends DataGrid with a bubbling routed Sorted event, raised from OnSorting after the base
 * sorting logic has run, so handlers on this grid or any ancestor element can react to a column
 * sort.
 */
using System.Windows;
using System.Windows.Controls;

namespace Brivevan.Cs.Lib.WpfControls
{
    public class ExtendedDataGrid : DataGrid
    {
        public static readonly RoutedEvent SortedEvent = EventManager.RegisterRoutedEvent( "Sorted", RoutingStrategy.Bubble, typeof( RoutedEventHandler ), typeof( ExtendedDataGrid ) );

        public event RoutedEventHandler Sorted
        {
            add
            {
                AddHandler( SortedEvent, value );
            }

            remove
            {
                RemoveHandler( SortedEvent, value );
            }
        }

        private void RaiseSortedEvent()
        {
            var args = new RoutedEventArgs( SortedEvent );

            RaiseEvent( args );
        }

        protected override void OnSorting( DataGridSortingEventArgs eventArgs )
        {
            // The base call raises Sorting and applies the default sort, so Sorted comes after
            // both.
            base.OnSorting( eventArgs );

            RaiseSortedEvent();
        }
    }
}
