/*
 * Mutable holder for connection settings as plain string fields, each starting as an empty string.
 */
namespace Brivevan.Cs.Lib.Data.Sql {
    public class ZyStatDBSettings {

        public string datasource = "";
        public string userid = "";
        public string password = "";
        public string initialcatalog = "";

        public ZyStatDBSettings() {

        }

    }
}
