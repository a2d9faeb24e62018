/*
 * Stores and reads chat messages through stored procedures on the tenant's database. Each call
 * opens and disposes its own SqlConnection from tenant.ZyDatabase. Message text is encrypted with
 * tenant.DatabaseConfig before it is written and decrypted after it is read.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Brivevan.Common.Chat.Interface.Entities;
using Brivevan.Common.Multitenancy;
using Brivevan.Common.Multitenancy.Db;

namespace Brivevan.Common.Chat.Interface.Database
{
    public static class ChatDataManager
    {
        public static List<ChatMessage> GetChatMessages(TenantResource tenant, string owner, System.DateTime lastUpdate)
        {
            var result = new List<ChatMessage>();

            using (var db = tenant.ZyDatabase.GetSqlConnection())
            {
                using (SqlCommand command = new SqlCommand("chat_sel_messages", db))
                {
                    command.CommandType = CommandType.StoredProcedure;

                    command.Parameters.AddWithValue("@owner", owner);
                    command.Parameters.AddWithValue("@from", lastUpdate);

                    // The connection opens only after the command and its parameters are ready,
                    // and the using blocks close it even if reading throws.
                    db.Open();
                    var reader = command.ExecuteReader();
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            // Expected column order: 0 timestamp, 1 owner, 2 target, 3 sender, 4
                            // encrypted text. GetString and GetDateTime throw on a NULL column,
                            // which aborts the whole read.
                            var message = new ChatMessage
                            {
                                Timestamp = reader.GetDateTime(0),
                                Owner = reader.GetString(1),
                                Target = reader.GetString(2),
                                Sender = reader.GetString(3),
                                SenderDisplayName = reader.GetString(3),
                                Text = tenant.DatabaseConfig.Decrypt(reader.GetString(4))
                            };

                            result.Add(message);
                        }
                    }

                    reader.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Convenience overload taking a ChatMessage. Its Text must be plain text, since the other
        /// overload encrypts it.
        /// </summary>
        public static void AddChatMessage(TenantResource tenant, ChatMessage message)
        {
            AddChatMessage(tenant, message.Owner, message.Target, message.Sender, message.Text, message.Timestamp);
        }

        public static void AddChatMessage(TenantResource tenant, string owner, string contact, string sender, string text, System.DateTime timestamp)
        {
            // Encryption runs before any connection is opened, so if it throws, nothing is
            // written.
            string encryptedText = tenant.DatabaseConfig.Encrypt(text);

            using (var db = tenant.ZyDatabase.GetSqlConnection())
            {
                using (SqlCommand command = new SqlCommand("chat_add_message", db))
                {
                    command.CommandType = CommandType.StoredProcedure;

                    command.Parameters.AddWithValue("@timestamp", timestamp);
                    command.Parameters.AddWithValue("@owner", owner);
                    command.Parameters.AddWithValue("@contact", contact);
                    command.Parameters.AddWithValue("@sender", sender);
                    command.Parameters.AddWithValue("@message", encryptedText);

                    db.Open();
                    // The procedure returns no rows and the affected-row count is not used.
                    command.ExecuteNonQuery();
                }
            }

        }
    }
}
