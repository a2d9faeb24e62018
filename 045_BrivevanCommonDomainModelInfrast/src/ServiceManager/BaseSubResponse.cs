/*
 * Empty base type that lets Response keep all license sub-responses in one typed list.
 */
using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.ServiceManager
{
    public class BaseSubResponse
    {
    }
}
