/*
 * Reads the binary Data column of one named row of the file_store table through MsSqlHandler and
 * writes it to a file in the user's temp folder. DBquery issues the query, ParseQuery is called
 * for each returned row and hands it to ReadWriteFile, which copies column 0 to disk in fixed-size
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Data;
using System.Data;
using System.Data.Common;
using System.IO;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.LoginForm
{
    using File = System.IO.File;
    internal class AutoUpdateTest
    {
        private MsSqlHandler msSqlHandler;

        /// <summary>
        /// Block size for each GetBytes read: 524288 bytes, so a 1,200,000-byte value is read as
        /// 524288 + 524288 + 151424 bytes.
        /// </summary>
        private const Int32 ApplicationDownloadBlockSize = 524288; //=512 kb

        private const string logid = "AutoUpdateTest";

        public AutoUpdateTest(MsSqlHandler msSqlHandler)
        {
            this.msSqlHandler = msSqlHandler;
        }

        public void DBquery()
        {
            Statement statement = new Statement(
                     "SELECT Data as data " +
                     "FROM file_store " +
                     "WHERE Category = 'anm1' AND FileName = 'Benny Hill Theme 2.wav'");
            List<Boolean> gm = new List<Boolean>(
               msSqlHandler.Request<Boolean>(statement, delegate(DbDataReader reader) { return ParseQuery(reader); }));
        }

        private Boolean ParseQuery(DbDataReader reader)
        {
            return ReadWriteFile(System.IO.Path.GetTempPath() + "Benny.wav", reader, 0);
        }

        private bool ReadWriteFile(string path, IDataRecord reader, int index = 0)
        {

            try
            {
                using (FileStream fileStream = File.Create(path))
                {
                    byte[] buffer = new byte[ApplicationDownloadBlockSize];
                    long startIndex = 0;
                    long actualSize;

                    // GetBytes returns how many bytes it copied from the given offset; the loop
                    // advances startIndex by that count and stops when it returns 0 at the end of
                    // the value.
                    while ((actualSize = reader.GetBytes
                        (index, startIndex, buffer, 0, ApplicationDownloadBlockSize)) > 0)
                    {
                        fileStream.Write(buffer, 0, (int)actualSize);
                        fileStream.Flush();
                        startIndex += actualSize;
                    }

                    fileStream.Close();
                    return true;
                }
            }
            catch (Exception e)
            {
                // Any failure, including File.Create on the path, is logged and reported as false
                // rather than thrown.
                Log.LogExceptionLowLevel(logid, "Failed to create file locally, loaded from the DB.", e);
                return false;
            }
        }

    }
}
