/*
 * Exception carrying an SQLite3.Result code with its message; New builds one, since the
 * constructor is protected.
 */
namespace SQLite4Unity3d
{
	using System;

	public class SQLiteException : System.Exception
	{
		protected SQLiteException (SQLite3.Result r,string message) : base (message)
		{
			Result = r;
		}

		public SQLite3.Result Result { get; private set; }

		public static SQLiteException New (SQLite3.Result r, string message)
		{
			return new SQLiteException (r, message);
		}
	}
}
