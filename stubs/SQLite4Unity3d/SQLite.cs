// Stand-in for SQLite4Unity3d (SQLite for Unity): a thin layer over sqlite-net-pcl (namespace SQLite) on real database files; its errors are thrown as the project's SQLite4Unity3d.SQLiteException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
namespace SQLite4Unity3d
{
	[Flags] public enum SQLiteOpenFlags { ReadOnly = 1, ReadWrite = 2, Create = 4 }
	[Flags] public enum CreateFlags { None = 0, ImplicitPK = 1, ImplicitIndex = 2, AllImplicit = 3, AutoIncPK = 4 }
	[AttributeUsage(AttributeTargets.Property)] public class PrimaryKeyAttribute : Attribute { }
	[AttributeUsage(AttributeTargets.Property)] public class AutoIncrementAttribute : Attribute { }
	public static class SQLite3
	{
		public enum Result { OK, Error, Internal, Perm, Abort, Busy, Locked, NoMem, ReadOnly, Interrupt, IOError, Corrupt, NotFound, Full, CannotOpen, LockErr, Empty, SchemaChngd, TooBig, Constraint, Mismatch, Misuse, NotImplementedLFS, AccessDenied, Format, Range, NonDBFile, Notice, Warning, Row = 100, Done = 101 }
	}

	public class SQLiteConnection
	{
		readonly SQLite.SQLiteConnection db;
		readonly bool storeDateTimeAsTicks;

		// sqlite-net keeps its table mappings for the whole process by type name; a run loads the scripts anew
		// (Player.Session), so a mapping of the last run's type of that name is dropped as a connection opens.
		static readonly Dictionary<string, SQLite.TableMapping> mappings = (Dictionary<string, SQLite.TableMapping>)typeof(SQLite.SQLiteConnection).GetField("_mappings", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

		public SQLiteConnection(string databasePath, SQLiteOpenFlags openFlags = SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create, bool storeDateTimeAsTicks = false)
		{
			this.storeDateTimeAsTicks = storeDateTimeAsTicks;
			lock (mappings) mappings.Clear();
			db = Run(() => new SQLite.SQLiteConnection(databasePath, (SQLite.SQLiteOpenFlags)openFlags, storeDateTimeAsTicks));
		}

		internal static T Run<T>(Func<T> f)
		{
			try { return f(); }
			catch (SQLite.SQLiteException e) { throw SQLiteException.New((SQLite3.Result)(int)e.Result, e.Message); }
		}

		// sqlite-net sees only its own key attributes: a key named Id reaches it as the implicit key,
		// any other key is declared by CreateTable in the table itself.
		static PropertyInfo KeyOf(Type t) => t.GetProperties().FirstOrDefault(p => p.IsDefined(typeof(PrimaryKeyAttribute)));
		SQLite.TableMapping Map(Type t, CreateFlags flags = CreateFlags.None)
		{
			PropertyInfo k = KeyOf(t);
			var f = (SQLite.CreateFlags)flags;
			if (k != null && string.Equals(k.Name, "Id", StringComparison.OrdinalIgnoreCase))
				f |= SQLite.CreateFlags.ImplicitPK | (k.IsDefined(typeof(AutoIncrementAttribute)) ? SQLite.CreateFlags.AutoIncPK : 0);
			return db.GetMapping(t, f);
		}

		public int CreateTable<T>(CreateFlags createFlags = CreateFlags.None) => Run(() =>
		{
			SQLite.TableMapping m = Map(typeof(T), createFlags);
			PropertyInfo k = KeyOf(typeof(T));
			if (k != null && m.PK == null)
				db.Execute("create table if not exists \"" + m.TableName + "\" (" + SQLite.Orm.SqlDecl(m.FindColumnWithPropertyName(k.Name), storeDateTimeAsTicks, true)
					+ " primary key" + (k.IsDefined(typeof(AutoIncrementAttribute)) ? " autoincrement" : "") + " not null)");
			return (int)db.CreateTable(typeof(T), m.CreateFlags);
		});
		public int DropTable<T>() => Run(() => db.DropTable(Map(typeof(T))));
		public int DeleteAll<T>() => Run(() => db.DeleteAll(Map(typeof(T))));
		public int Insert(object obj) => Run(() => db.Insert(obj, "", Map(obj.GetType()).MappedType));
		public int Execute(string query, params object[] args) => Run(() => db.Execute(query, args));
		// Runs a statement and returns the number of rows it changed.
		public int SQLitePassByQuery(string query) => Execute(query);
		public TableQuery<T> Table<T>() where T : new() => new TableQuery<T>(Run(() => { Map(typeof(T)); return db.Table<T>(); }));
	}

	public class TableQuery<T> : IEnumerable<T>
	{
		readonly SQLite.TableQuery<T> query;
		internal TableQuery(SQLite.TableQuery<T> query) { this.query = query; }
		public TableQuery<T> Where(Expression<Func<T, bool>> predExpr) => new TableQuery<T>(query.Where(predExpr));
		public IEnumerator<T> GetEnumerator() => SQLiteConnection.Run(() => query.ToList()).GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
