/*
 * Console entry point whose Main is empty, so the program exits at once.
 */
using System.Data.SqlClient;
using System.Net.Sockets;
using Brivevan.Cs.Lib.Sql.SqlDataStorage;

namespace SqlDataStorage
{
    class Program
    {
        static void Main(string[] args)
        {
        }
    }
}
