// Stand-in for the Facebook SDK and the sign-in service behind it, which is not rebuilt: it reads the social graph from the
// JSON file that HOP_FB_GRAPH names and answers from it, with no network. The file holds "me" (the
// player's profile reply, with friends and pictures) and "scores" (the app's scores reply).
using System.Text.Json.Nodes;

namespace Facebook
{
	public delegate void InitDelegate();

	public delegate void HideUnityDelegate(bool isGameShown);

	public delegate void FacebookDelegate(FBResult result);

	public enum HttpMethod
	{
		GET,
		POST
	}

	public class FBResult
	{
		public string Text;
		public string Error;
	}

	public static class FB
	{
		private static JsonObject Graph;

		public static bool IsLoggedIn { get; private set; }

		public static string UserId { get; private set; }

		public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
		{
			onInitComplete();
		}

		/// <summary>Signs in as the graph file's player; with no file, stays logged out and answers an error.</summary>
		public static void Login(string scope, FacebookDelegate callback)
		{
			string path = Environment.GetEnvironmentVariable("HOP_FB_GRAPH");
			FBResult result = new FBResult();
			if (!string.IsNullOrEmpty(path) && File.Exists(path))
			{
				Graph = JsonNode.Parse(File.ReadAllText(path)).AsObject();
				UserId = (string)Graph["me"]["id"];
				IsLoggedIn = true;
				result.Text = "{\"user_id\":\"" + UserId + "\"}";
			}
			else
			{
				result.Error = "No graph file: set HOP_FB_GRAPH";
			}
			callback(result);
		}

		public static void Logout()
		{
			IsLoggedIn = false;
			UserId = null;
		}

		/// <summary>
		/// Answers GET queries for the profile (/me), a user's picture (/ID/picture) and the app's
		/// scores (/app/scores) from the graph; a POST to /me/scores keeps the player's score.
		/// </summary>
		public static void API(string query, HttpMethod method, FacebookDelegate callback, Dictionary<string, string> formData = null)
		{
			FBResult result = new FBResult();
			string[] path = query.Split('?')[0].Replace("/v2.0", "").Split('/', StringSplitOptions.RemoveEmptyEntries);
			if (!IsLoggedIn)
			{
				result.Error = "Not logged in";
			}
			else if (method == HttpMethod.POST && query == "/me/scores")
			{
				PostScore(int.Parse(formData["score"]));
			}
			else if (path.Length == 1 && path[0] == "me")
			{
				result.Text = Graph["me"].ToJsonString();
			}
			else if (path.Length == 2 && path[0] == "app" && path[1] == "scores")
			{
				result.Text = Graph["scores"].ToJsonString();
			}
			else if (path.Length == 2 && path[1] == "picture" && FindUser(path[0] == "me" ? UserId : path[0]) is JsonNode user)
			{
				result.Text = user["picture"].ToJsonString();
			}
			else
			{
				result.Error = "Unknown query " + query;
			}
			callback?.Invoke(result);
		}

		public static void Feed(string toId, string link, string linkName, string linkCaption, string linkDescription, string picture, string mediaSource, string actionName, string actionLink, string reference, Dictionary<string, string[]> properties, FacebookDelegate callback)
		{
			Console.WriteLine("Facebook feed: " + linkName + " - " + linkCaption + " " + link);
		}

		private static JsonNode FindUser(string id)
		{
			JsonNode me = Graph["me"];
			if ((string)me["id"] == id)
			{
				return me;
			}
			return me["friends"]["data"].AsArray().FirstOrDefault(x => (string)x["id"] == id);
		}

		private static void PostScore(int score)
		{
			JsonArray scores = Graph["scores"]["data"].AsArray();
			JsonNode entry = scores.FirstOrDefault(x => (string)x["user"]["id"] == UserId);
			if (entry == null)
			{
				entry = new JsonObject { ["user"] = new JsonObject { ["id"] = UserId } };
				scores.Add(entry);
			}
			entry["score"] = score;
		}
	}
}
