/*
 * Wraps a user ID string in its own type; only the constructor sets it.
 */
namespace Brivevan.Cs.Lib.Data.Sql {
    public struct UserID {

        private string value;
        public string Value { get => value; }

        public UserID(string value) {
            this.value = value;
        }

    }

}
