/*
 * Turns any [Serializable] object into a Base64 string using BinaryFormatter, and back again, so
 * object graphs can be stored as text.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System;

public class ListSerialize : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public static string Serialize<T>(T obj)
	{
		var f = new BinaryFormatter();
		var m = new MemoryStream();
		f.Serialize( m, obj );
		return Convert.ToBase64String( m.ToArray() );
	}
	
	/// <summary>
	/// Throws FormatException on invalid Base64 and InvalidCastException when the stored object is
	/// not a T.
	/// </summary>
	public static T Deserialize<T>(string str)
	{
		var f = new BinaryFormatter();
		var m = new MemoryStream( Convert.FromBase64String( str ) );
		return (T)f.Deserialize( m );
	}
}
