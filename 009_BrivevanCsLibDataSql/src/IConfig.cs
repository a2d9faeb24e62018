/*
 * Contract exposing typed connection settings: data source, user ID, password and initial catalog.
 */
namespace Brivevan.Cs.Lib.Data.Sql {

    public interface IConfig {
        DataSource DataSource { get; }
        UserID UserId { get; }
        Password Password { get; }
        InitialCatalog InitialCatalog { get; }
    }
}
