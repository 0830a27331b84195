using System;
using System.IO;
using SQLite;

namespace BELDALIX
{
    /// <summary>
    /// Opens the app's one database file in its own folder.
    /// </summary>
    public static class SQLite_android
    {
        public static SQLiteConnection GetConnection()
        {
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TaxiBe.db3");
            return new SQLiteConnection(path);
        }
    }
}
