/*
 * Mutable result of a command. IsSuccessStatusCode is set on its own and is never derived from
 * StatusCode.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.UnifiedCommunicationProvider.Datatypes
{
    public class CommandResponse
    {
        public int StatusCode { get; set; }
        public string CommandId { get; set; }
        public bool IsSuccessStatusCode { get; set; }
        public string ErrorMessage { get; set; }
    }
}
