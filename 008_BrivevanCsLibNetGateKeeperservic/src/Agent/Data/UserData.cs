/*
 * Plain holder for a user's identifiers, name, number, selected column type and user type; strings
 * start empty and enums start at Unknown, so none is null until set.
 */
using Brivevan.Cs.Lib.Net.Mail;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{
    public class UserData
    {
        public string Dn { get; set; } = "";

        public string Name { get; set; } = "";

        public string Id { get; set; } = "";

        public string Number { get; set; } = "";

        public Agent.StatusType SelectedColumnType { get; set; } = Agent.StatusType.Unknown;

        public UsrTypeName Type { get; set; } = UsrTypeName.Unknown;
    }
}
