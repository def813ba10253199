/*
 * Builds Graph API query paths and reads the replies. Parse turns each reply into nested
 * dictionaries, lists, strings, numbers and bools, and the public readers cast out the fields they
 * need.
 */
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

/// <summary>
/// Helpers for the Graph API's JSON replies. Objects come back as Dictionary&lt;string, object&gt;
/// and arrays as List&lt;object&gt;.
/// </summary>
public static class Util
{
	/// <summary>
	/// redirect=false makes the reply JSON holding the picture's URL rather than the image.
	/// </summary>
	public static string GetPictureURL(string facebookID, int width, int height)
	{
		// For ID 7 at 50 by 50 this gives /v2.0/7/picture?width=50&height=50&redirect=false.
		return "/v2.0/" + facebookID + "/picture?width=" + width + "&height=" + height + "&redirect=false";
	}

	/// <summary>
	/// Gives id, first_name and image_url, the URL of the profile's picture.
	/// </summary>
	public static Dictionary<string, string> DeserializeJSONProfile(string response)
	{
		Dictionary<string, object> profile = Parse(response);
		Dictionary<string, string> result = new Dictionary<string, string>();
		// A missing key throws KeyNotFoundException, and a non-string value throws
		// InvalidCastException.
		result["id"] = (string)profile["id"];
		result["first_name"] = (string)profile["first_name"];
		// The picture object holds its URL under data.url, which PictureURL reads.
		result["image_url"] = PictureURL(profile["picture"]);
		return result;
	}

	public static List<object> DeserializeJSONFriends(string response)
	{
		Dictionary<string, object> friends = (Dictionary<string, object>)Parse(response)["friends"];
		return (List<object>)friends["data"];
	}

	public static List<object> DeserializeScores(string response)
	{
		return (List<object>)Parse(response)["data"];
	}

	public static string DeserializePictureURLString(string response)
	{
		// Here the whole reply is the picture object, so data.url is at its root.
		return PictureURL(Parse(response));
	}

	public static void Log(string message)
	{
		Debug.Log(message);
	}

	public static void LogError(string message)
	{
		Debug.LogError(message);
	}

	private static string PictureURL(object picture)
	{
		Dictionary<string, object> data = (Dictionary<string, object>)((Dictionary<string, object>)picture)["data"];
		return (string)data["url"];
	}

	private static Dictionary<string, object> Parse(string json)
	{
		using (JsonDocument document = JsonDocument.Parse(json))
		{
			// The document is disposed on return, so ToObject copies every value out first; an
			// array or string root fails this cast.
			return (Dictionary<string, object>)ToObject(document.RootElement);
		}
	}

	private static object ToObject(JsonElement element)
	{
		switch (element.ValueKind)
		{
		case JsonValueKind.Object:
			Dictionary<string, object> map = new Dictionary<string, object>();
			foreach (JsonProperty property in element.EnumerateObject())
			{
				// A duplicate property name keeps its last value, since the indexer overwrites.
				map[property.Name] = ToObject(property.Value);
			}
			return map;
		case JsonValueKind.Array:
			return element.EnumerateArray().Select(ToObject).ToList();
		case JsonValueKind.String:
			return element.GetString();
		case JsonValueKind.Number:
			// Whole numbers become long, so 3 gives 3L; 2.5 or 1e30 become double.
			return element.TryGetInt64(out long number) ? number : element.GetDouble();
		case JsonValueKind.True:
		case JsonValueKind.False:
			return element.GetBoolean();
		default:
			// JSON null, and any other kind, maps to null.
			return null;
		}
	}
}
