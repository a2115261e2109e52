/*
 * Saves, loads and deletes objects as binary-formatted files directly under
 * Application.persistentDataPath. Load hands the formatter a SaveTypesBinder tied to T's assembly,
 * so deserializing only resolves types that isAllowed accepts, and any failure ends in a logged
 * message and a null result.
 */
using UnityEngine;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System;
using System.Linq;

public class calvilio_SerializerLocalStore
{
	#region FileMgr
	/// <summary>
	/// Returns null when the file is missing, cannot be read, holds a different type or names a type
	/// that SaveTypesBinder refuses. Exceptions are logged, not thrown.
	/// </summary>
	public static T Load<T>(string _filenameWithExtension) where T : class
	{
		var filename = Application.persistentDataPath + "/" + _filenameWithExtension;
		Debug.Log("File Load path : " + filename);
		if (File.Exists(filename))
		{
			try
			{
				using (var stream = File.OpenRead(filename))
				{
					System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter =
						new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
					// The binder is tied to T's assembly, so that assembly's types are accepted
					// along with the basic types listed in isAllowed.
					formatter.Binder = new SaveTypesBinder { pGameAssembly = typeof(T).Assembly };
					Debug.Log("Read file " + filename + " is sucess " + stream.Length);
					return formatter.Deserialize(stream) as T;
				}
			}
			catch (Exception e)
			{
				Debug.Log("Load excep : " + e.Message);
			}
		}
		else
		{
			return null;
		}
		// Reached only after an exception was caught and logged.
		return null;
	}

	public static void Save<T>(string _filenameWithExtension, T data) where T : class
	{
		var filename = Application.persistentDataPath + "/" + _filenameWithExtension;

		Debug.Log("File Save path : " + filename);
		// Unlike Load, Save sets no binder and lets exceptions from opening or serializing reach
		// the caller.
		using (var stream = File.OpenWrite(filename))
		{
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter =
				new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			formatter.Serialize(stream, data);
			Debug.Log(data.GetType() + " : Data : " + stream.CanWrite);
			Debug.Log("Formatter : " + formatter.ToString());
			Debug.Log("Save file " + filename + " is sucess " + stream.Length);
		}
	}

	public static void delete(string _filenameWithExtension)
	{
		var filename = Application.persistentDataPath + "/" + _filenameWithExtension;
		// A missing file is only logged; failures while deleting are caught and logged too.
		if (File.Exists(filename))
		{
			try
			{
				Debug.Log("Call delete file... : " + _filenameWithExtension + " Path : " + filename);
				File.Delete(filename);
			}
			catch (Exception e)
			{
				Debug.Log("Exception for delete file : " + e.Message);
			}
		}
		else
		{
			Debug.Log("file not present in path...");
		}
	}
	#endregion

	/// <summary>
	/// Lets the formatter make only the game's own types, primitives, enums, strings and the generic
	/// collections and arrays of those, so an altered save file cannot name any other type.
	/// </summary>
	class SaveTypesBinder : SerializationBinder
	{
		public System.Reflection.Assembly pGameAssembly;

		public override Type BindToType(string assemblyName, string typeName)
		{
			// Resolves the assembly-qualified name; an unresolved or refused type throws, which
			// Load catches and turns into null.
			Type pType = Type.GetType(typeName + ", " + assemblyName);
			if (pType == null || !isAllowed(pType))
				throw new SerializationException("Type not allowed in a save file : " + typeName);
			return pType;
		}

		bool isAllowed(Type pType)
		{
			// Arrays are judged by their element type, recursively, so int[][] passes.
			if (pType.IsArray)
				return isAllowed(pType.GetElementType());
			// A generic passes when it is a game type or a System.Collections.Generic type and
			// every argument passes: Dictionary<string, List<int>> is allowed, List<Vector2> is
			// not, since Vector2 comes from another assembly.
			if (pType.IsGenericType)
				return (pType.Assembly == pGameAssembly || pType.Namespace == "System.Collections.Generic") && pType.GetGenericArguments().All(isAllowed);
			return pType.Assembly == pGameAssembly || pType.IsPrimitive || pType.IsEnum || pType == typeof(string) || pType == typeof(decimal) || pType == typeof(DateTime);
		}
	}
}
