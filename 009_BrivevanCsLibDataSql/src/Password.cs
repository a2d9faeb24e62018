/*
 * Wraps a password string in its own type; only the constructor sets it.
 */
namespace Brivevan.Cs.Lib.Data.Sql {
    public struct Password {

        private string value;
        public string Value { get => value; }

        public Password(string value) {
            this.value = value;
        }

    }

}
