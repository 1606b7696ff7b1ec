/*
 * Rebuilds the one database file that every test shares from the schema script; parallel test runs
 * are turned off because they would use that same file.
 */
using System;
using System.IO;
using TfsHelper.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TfsHelper.Tests
{
    static class Database
    {
        /// <summary>A fresh TfsHelper.db (the file the App.config names) made from TfsModel.sql.</summary>
        public static void Create()
        {
            File.Delete("TfsHelper.db");
            using (var context = new TfsModel())
            {
                context.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TfsModel.sql")));
                // The script's statements are kept only once this commits them.
                context.SaveChanges();
            }
        }
    }
}
