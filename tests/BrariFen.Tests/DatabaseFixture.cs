using System;
using System.IO;

namespace BrariFen.Tests
{
    /// <summary>
    /// Gives a test its own empty DataDirectory holding only the schema files, so the OleDb
    /// stand-in creates fresh databases there. Dispose restores the old DataDirectory.
    /// </summary>
    class DatabaseFixture : IDisposable
    {
        private readonly object previous = AppDomain.CurrentDomain.GetData("DataDirectory");
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "brarifen-" + Guid.NewGuid().ToString("N"));

        public DatabaseFixture()
        {
            string target = Path.Combine(Dir, "Database");
            Directory.CreateDirectory(target);
            foreach (string sql in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database"), "*.sql"))
                File.Copy(sql, Path.Combine(target, Path.GetFileName(sql)));
            AppDomain.CurrentDomain.SetData("DataDirectory", Dir);
        }

        public void Dispose()
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", previous);
            Directory.Delete(Dir, true);
        }
    }
}
