/*
 * Drives FacebookManager against a graph file that the test writes and names through HOP_FB_GRAPH.
 * The first test logs in and checks the friends leaderboard passed to the score callback, the
 * top-score label and picture shown through Username and PlayerTexture, the profile images, the
 * score posted back, sharing and logout. The second test logs in with no graph file set.
 */
using System.Collections.Generic;
using Facebook;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The Facebook leaderboard, on the stand-in's graph file.</summary>
public class FacebookTests : SceneTest
{
	private const string Graph = @"{
		""me"": { ""id"": ""1"", ""first_name"": ""Ann"", ""picture"": { ""data"": { ""url"": ""ann.png"" } },
			""friends"": { ""data"": [
				{ ""id"": ""2"", ""first_name"": ""Bob"", ""picture"": { ""data"": { ""url"": ""bob.png"" } } },
				{ ""id"": ""3"", ""first_name"": ""Cy"", ""picture"": { ""data"": { ""url"": ""cy.png"" } } } ] } },
		""scores"": { ""data"": [
			{ ""score"": 20, ""user"": { ""id"": ""3"" } }, { ""score"": 40, ""user"": { ""id"": ""1"" } },
			{ ""score"": 90, ""user"": { ""id"": ""9"" } }, { ""score"": 70, ""user"": { ""id"": ""2"" } } ] } }";

	/// <summary>
	/// xUnit makes a new instance for each test, so every test starts logged out, and the
	/// process-wide variable names no graph file.
	/// </summary>
	public FacebookTests()
	{
		FB.Logout();
		Environment.SetEnvironmentVariable("HOP_FB_GRAPH", null);
	}

	[Fact]
	public void ALoginBuildsTheLeaderboardWithTheHigherLocalScorePosted()
	{
		string graph = Path.Combine(Application.persistentDataPath, "graph.json");
		File.WriteAllText(graph, Graph);
		Environment.SetEnvironmentVariable("HOP_FB_GRAPH", graph);
		HopScene.Managers();
		GameObject board = HopScene.Create("TopScore");
		Text label = board.AddComponent<Text>();
		board.AddComponent<Username>();
		RawImage image = board.AddComponent<RawImage>();
		board.AddComponent<PlayerTexture>();
		board.SetActive(true);
		GameManager.SetHighScore(55);
		List<FacebookUser> scores = null;
		FacebookManager.Instance.RegisterScoreCallback(x => scores = x);
		bool? loggedIn = null;

		FacebookManager.Instance.Login(x => loggedIn = x);
		Play(2);
		Assert.True(loggedIn);
		// Highest score first. User 9 is neither the player nor a friend and is left out, and
		// Ann's 40 gives way to the higher local score of 55.
		Assert.Equal(new[] { "Bob 70", "Ann 55", "Cy 20" }, scores.Select(x => x.FirstName + " " + x.Score));
		Assert.Equal("Top Score Bob : 70", label.text);
		Assert.Equal("bob.png", image.texture.name);
		Assert.Equal("ann.png", FacebookManager.Instance.CurrentPlayer.ProfileImage.name);
		Assert.Equal("cy.png", FacebookManager.Instance.GetProfileImage("3").name);
		string posted = null;
		FB.API("/app/scores", HttpMethod.GET, x => posted = x.Text);
		// The local 55 was posted back, so it now shows in the graph's scores.
		Assert.Contains("{\"score\":55,\"user\":{\"id\":\"1\"}}", posted);

		Assert.Contains("I just scored 55", Printed(() => FacebookManager.Instance.OnShare(55)));
		FacebookManager.Instance.Logout();
		Assert.False(FacebookManager.Instance.IsLoggedIn());
	}

	[Fact]
	public void ALoginWithoutAGraphFileReportsFalse()
	{
		HopScene.Managers();
		bool? loggedIn = null;
		int reports = 0;
		FacebookManager.Instance.Login(x => (loggedIn, reports) = (x, reports + 1));
		Assert.False(loggedIn);

		// A profile query that keeps failing is sent once more, then reported once.
		FacebookManager.Instance.gameObject.SendMessage("APICallback", new FBResult { Error = "offline" });
		Assert.Equal((false, 2), (loggedIn, reports));
	}
}
