using System.Linq;
using UnityEngine;
using SQLite4Unity3d;

/// <summary>
/// The generated mission levels, one SQL_ByteArrayTab row a (level, type), in the map's level database
/// under persistentDataPath. The callers hand in bytes encrypted with CALVILIO_EncodeDecode.encrypt and
/// read them back decrypted.
/// </summary>
public class CALVILIO_saveLevelData
{
	private SQLiteConnection sqlliteConn;

	public CALVILIO_saveLevelData() : this(MapAPI.sDBName)
	{
	}

	protected CALVILIO_saveLevelData(string sDBName)
	{
		sqlliteConn = new SQLiteConnection(Application.persistentDataPath + "/" + sDBName, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create);
		sqlliteConn.CreateTable<SQL_ByteArrayTab>();
	}

	public bool isAlreadyPresent(int _levelID, int _Type)
	{
		return getRow(_levelID, _Type) != null;
	}

	public void insertTableInfo(int _levelID, int _Type, byte[] _data)
	{
		sqlliteConn.Insert(new SQL_ByteArrayTab() { LevelID = _levelID, Type = _Type, byteArray = _data });
	}

	public void updateTableInfo(int _levelID, int _Type, byte[] _data)
	{
		sqlliteConn.Execute("update SQL_ByteArrayTab set byteArray = ? where LevelID = ? and Type = ?", _data, _levelID, _Type);
	}

	// The saved bytes decrypted, or null when the level has no row.
	public byte[] getTableData(int _levelID, int _Type)
	{
		SQL_ByteArrayTab pRow = getRow(_levelID, _Type);
		return pRow == null ? null : CALVILIO_EncodeDecode.decrypt(pRow.byteArray);
	}

	public void dropTable()
	{
		sqlliteConn.DropTable<SQL_ByteArrayTab>();
	}

	private SQL_ByteArrayTab getRow(int _levelID, int _Type)
	{
		return sqlliteConn.Table<SQL_ByteArrayTab>().Where(pRow => pRow.LevelID == _levelID && pRow.Type == _Type).FirstOrDefault();
	}
}
