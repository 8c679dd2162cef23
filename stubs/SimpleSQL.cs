// Stand-in for the SimpleSQL plug-in: a SimpleSQLManager component whose database file lies in
// Application.persistentDataPath, handing every call on to sqlite-net-pcl.
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace SimpleSQL
{
	public class SimpleSQLManager : MonoBehaviour
	{
		public string databaseFile = "Fysio.db";
		SQLite.SQLiteConnection connection;

		SQLite.SQLiteConnection Connection
		{
			get
			{
				if (connection == null)
					connection = new SQLite.SQLiteConnection(Path.Combine(Application.persistentDataPath, databaseFile));
				return connection;
			}
		}

		public int Execute(string query, params object[] args) { return Connection.Execute(query, args); }

		public List<T> Query<T>(string query, params object[] args) where T : new() { return Connection.Query<T>(query, args); }

	}
}
