/*
 * Row classes for the SQLite4Unity3d mapper: each public property holds one column of a record,
 * and that library's attributes mark the key column. The records are a level's byte blob, a
 * level's star count, and friend and global list entries for the chase and mission boards. Each
 * class overrides ToString to print its fields; byte[] values print as the array's type name, not
 * their bytes.
 */
using UnityEngine;

/// <summary>
/// This class has no PrimaryKey attribute, so nothing here makes LevelID or Type unique.
/// </summary>
public class SQL_ByteArrayTab{

	// Constructor
	public SQL_ByteArrayTab(){}

	// Properties
	public int LevelID { get; set; }
	/// <summary>
	/// Type distinguishes blobs that share a LevelID; saved level data uses type 1.
	/// </summary>
	public int Type { get; set; }
	public byte[] byteArray { get; set; }
	// ToString()
	public override string ToString ()
	{
		// byteArray prints as its type name, not its contents, and a null field prints as empty
		// text.
		return string.Format("[LevelID={0},Type={1}, byteArray={2}]", LevelID, Type,byteArray);
	}
}

/// <summary>
/// Id is marked PrimaryKey and AutoIncrement, so the database assigns it on insert instead of the
/// caller.
/// </summary>
public class SQL_FBFrndTable{

	// Constructor
	public SQL_FBFrndTable(){}
	
	// Properties
	[SQLite4Unity3d.PrimaryKey, SQLite4Unity3d.AutoIncrement]
	public int Id { get; set; }
	/// <summary>
	/// UID and Name are plain columns without a unique constraint, so the same user can appear in
	/// more than one row.
	/// </summary>
	public string UID { get; set; }
	public string Name { get; set; }
	
	public int userCurrentLevel { get; set; }
	public int Score { get; set; }
	public byte[] picData { get; set; }
	public bool isImageLoad { get; set; }
	public string userAskMsg { get; set; }
	public string userSendMsg { get; set; }
	public string gameMode { get; set; }
	public string gameType { get; set; }
	public int rank { get; set; }
	
	// ToString()
	public override string ToString ()
	{
		// userAskMsg, userSendMsg and rank are left out of this string.
		return string.Format("[Id={0}, UserID={1}, UserName={2},CurrentLevel={3}, Score={4}, picData={5},isImgLoad={6},gameMode={7},gameType={8}]", Id, UID, Name,userCurrentLevel, Score,picData,isImageLoad,gameMode,gameType);
	}
	
}

#region Chase Leader

/// <summary>
/// Same columns as SQL_FBFrndTable apart from gameMode; the mission class below repeats this
/// layout.
/// </summary>
public class SQL_FBFrndTableChase{
	
	// Constructor
	public SQL_FBFrndTableChase(){}
	
	// Properties
	[SQLite4Unity3d.PrimaryKey, SQLite4Unity3d.AutoIncrement]
	public int Id { get; set; }
	public string UID { get; set; }
	public string Name { get; set; }
	
	public int userCurrentLevel { get; set; }
	public int Score { get; set; }
	public byte[] picData { get; set; }
	public bool isImageLoad { get; set; }
	public string userAskMsg { get; set; }
	public string userSendMsg { get; set; }

	public string gameType { get; set; }
	public int rank { get; set; }
	
	// ToString()
	public override string ToString ()
	{
		return string.Format("[Id={0}, UserID={1}, UserName={2},CurrentLevel={3}, Score={4}, picData={5},isImgLoad={6},gameType={7}]", Id, UID, Name,userCurrentLevel, Score,picData,isImageLoad,gameType);
	}
	
}

public class SQL_FBFrndTableMission{
	
	// Constructor
	public SQL_FBFrndTableMission(){}
	
	// Properties
	[SQLite4Unity3d.PrimaryKey, SQLite4Unity3d.AutoIncrement]
	public int Id { get; set; }
	public string UID { get; set; }
	public string Name { get; set; }
	
	public int userCurrentLevel { get; set; }
	public int Score { get; set; }
	public byte[] picData { get; set; }
	public bool isImageLoad { get; set; }
	public string userAskMsg { get; set; }
	public string userSendMsg { get; set; }
	
	public string gameType { get; set; }
	public int rank { get; set; }
	
	// ToString()
	public override string ToString ()
	{
		return string.Format("[Id={0}, UserID={1}, UserName={2},CurrentLevel={3}, Score={4}, picData={5},isImgLoad={6},gameType={7}]", Id, UID, Name,userCurrentLevel, Score,picData,isImageLoad,gameType);
	}
	
}

/// <summary>
/// Only identity, level, score, type and rank are kept, with no picture or message columns.
/// </summary>
public class SQL_GlobalListTableChase{
	
	// Constructor
	public SQL_GlobalListTableChase(){}
	
	// Properties
	[SQLite4Unity3d.PrimaryKey, SQLite4Unity3d.AutoIncrement]
	public int Id { get; set; }
	public string UID { get; set; }
	public string Name { get; set; }
	
	public int userCurrentLevel { get; set; }
	public int Score { get; set; }
	public string gameType { get; set; }
	public int rank { get; set; }
	
	// ToString()
	public override string ToString ()
	{
		return string.Format("[Id={0}, UserID={1}, UserName={2},CurrentLevel={3}, Score={4}, gameType={5}]", Id, UID, Name,userCurrentLevel, Score,gameType);
	}
	
}

public class SQL_GlobalListTableMission{
	
	// Constructor
	public SQL_GlobalListTableMission(){}
	
	// Properties
	[SQLite4Unity3d.PrimaryKey, SQLite4Unity3d.AutoIncrement]
	public int Id { get; set; }
	public string UID { get; set; }
	public string Name { get; set; }
	
	public int userCurrentLevel { get; set; }
	public int Score { get; set; }
	public string gameType { get; set; }
	public int rank { get; set; }
	
	// ToString()
	public override string ToString ()
	{
		return string.Format("[Id={0}, UserID={1}, UserName={2},CurrentLevel={3}, Score={4}, gameType={5}]", Id, UID, Name,userCurrentLevel, Score,gameType);
	}	
}

#endregion

/// <summary>
/// LevelID is the primary key without AutoIncrement, so the caller supplies it and inserting a
/// second row with the same LevelID breaks the key constraint.
/// </summary>
public class SQL_LevelStarCount{

	// Constructor
	public SQL_LevelStarCount(){}

	// Properties
		[SQLite4Unity3d.PrimaryKey]
		public int LevelID { get; set; }
		public int LevelStarCount { get; set; }
		// ToString()
		public override string ToString ()
		{
			// Prints only the two columns, for example [LevelID=3, LevelStarCount=2].
			return string.Format("[LevelID={0}, LevelStarCount={1}]", LevelID,LevelStarCount);
		}
		
	}
