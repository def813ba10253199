/*
 * Keeps one persistent instance that logs into Facebook, loads the player's profile, friends and
 * pictures, then fetches app scores and ranks them. After login, OnLoggedIn sends the profile
 * query; APICallback fills ProfileList and then calls QueryScores. ScoresCallback builds ScoreList
 * only from users already in ProfileList, sorts it highest first, sets TopScorer and hands the
 * list to any waiting callback. Pictures download separately through coroutines and fill
 * ProfileImage whenever they arrive. The player's own score is reconciled with the GameManager
 * high score in both directions.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Facebook;

public class FacebookManager : MonoBehaviour
{
    public FacebookUser CurrentPlayer;
    public FacebookUser TopScorer;

    public delegate void FBLoginCallback(bool Success);
    public delegate void RegisterScoreListCallback(List<FacebookUser> Score);

    private delegate void LoadPictureCallback(Texture texture);

    private RegisterScoreListCallback ScoreCallback = null;
    FBLoginCallback CallbackOnLogin = null;
    /// <summary>
    /// This is true while a scores request is in flight, so RegisterScoreCallback waits instead of
    /// delivering a list that is about to be rebuilt.
    /// </summary>
    private bool bQueryScores = false;
    /// <summary>
    /// Blocks a second Login while one is pending; LoginCallback clears it.
    /// </summary>
    private bool bFBLoginRequest = false;
    /// <summary>
    /// Allows one retry of the profile query per login.
    /// </summary>
    private bool bProfileRetried = false;
    private string meQueryString = "/v2.0/me?fields=id,picture.width(128).height(128),first_name,friends.fields(first_name,id,picture.width(128).height(128))";

    public Dictionary<string, FacebookUser> ProfileList = new Dictionary<string, FacebookUser>();
    public List<FacebookUser> ScoreList = new List<FacebookUser>();

    public static FacebookManager Instance = null;

    void Awake()
    {
        DontDestroyOnLoad(this);

        // A duplicate instance destroys its own object and leaves the first one as Instance, so
        // FB.Init runs only for the first.
        if (Instance != null)
        {
            Destroy(gameObject);
            return;
        }
        else
        {
            Instance = this;
        }

        FB.Init(SetInit, null);
    }

    public void RegisterScoreCallback(RegisterScoreListCallback Callback)
    {
        // Postpone the call back if the information is not available.
        ScoreCallback = Callback;

        // The list is delivered at once only when a finished, non-empty list exists; otherwise the
        // callback waits for the next ScoresCallback, and a later registration replaces an earlier
        // pending one.
        if (ScoreList.Count > 0 && !bQueryScores)
        {
            Callback(ScoreList);
            ScoreCallback = null;
        }
    }

    private void SetInit()
    {
        // Handles a session that is already active when the SDK starts, without calling Login.
        if (FB.IsLoggedIn)
        {
            OnLoggedIn();
        }
    }

    public bool IsLoggedIn()
    {
        return FB.IsLoggedIn;
    }

    public void Login()
    {
        if (bFBLoginRequest == true)
        {
            return;
        }
        bFBLoginRequest = true;
        // The result arrives in LoginCallback.
        FB.Login("email,user_friends,publish_actions", LoginCallback);
    }

    public void Logout()
    {
        FB.Logout();
    }

    public void Login(FBLoginCallback callback)
    {
        // The stored callback gets true from APICallback once the profile query succeeds, or false
        // when login or both profile attempts fail.
        CallbackOnLogin = callback;
        Login();
    }

    private void LoginCallback(FBResult result)
    {
        bFBLoginRequest = false;
        if (FB.IsLoggedIn)
        {
            OnLoggedIn();
        }
        else
        {
            // Let the caller know we were unable to login.
            if (CallbackOnLogin != null)
            {
                CallbackOnLogin(false);
            }
        }
    }

    private void OnLoggedIn()
    {
        bProfileRetried = false;
        // The query returns the player's id, first name and 128x128 picture, plus the same fields
        // for each friend.
        FB.API(this.meQueryString, HttpMethod.GET, APICallback);

        // Pull out the user pictures

        LoadPictureAPI(Util.GetPictureURL("me", 128, 128), MyPictureCallback);
    }

    FacebookUser GetProfileByID(String FacebookID)
    {
        FacebookUser CurrentUser = new FacebookUser();
        return CurrentUser;
    }

    // Initialize the list of players and load images.
    private void InitProfileList(List<object> friends)
    {
        for (int i = 0; i < friends.Count; i++)
        {
            FacebookUser NewUser = new FacebookUser();
            // Each friend is a parsed JSON object whose picture.data.url holds the image address;
            // assigning by ID means a repeated friend replaces the earlier entry.
            Dictionary<string, object> Entry = (Dictionary<string, object>)(friends[i]);
            NewUser.FirstName = (string)(Entry["first_name"]);
            NewUser.ID = (string)(Entry["id"]);
            Dictionary<string, object> pictureData = (Dictionary<string, object>)(Entry["picture"]);
            Dictionary<string, object> realPictureData = (Dictionary<string, object>)(pictureData["data"]);
            NewUser.ImageURL = (string)(realPictureData["url"]);
            ProfileList[NewUser.ID] = NewUser;
        }
    }

    public void QueryScores()
    {
        bQueryScores = true;
        FB.API("/app/scores?fields=score,user.limit(20)", HttpMethod.GET, ScoresCallback);
    }

    private int getScoreFromEntry(object obj)
    {
        Dictionary<string, object> entry = (Dictionary<string, object>)obj;
        return Convert.ToInt32(entry["score"]);
    }

    private void ScoresCallback(FBResult result)
    {
        bQueryScores = false;
        // The list is cleared before the error check, so a failed request leaves ScoreList empty
        // and the pending callback uncalled.
        ScoreList.Clear();

        Util.Log("ScoresCallback");
        if (result.Error != null)
        {
            Util.LogError(result.Error);
            return;
        }

        List<object> scoresList = Util.DeserializeScores(result.Text);

        foreach (object score in scoresList)
        {
            var entry = (Dictionary<string, object>)score;
            var user = (Dictionary<string, object>)entry["user"];

            string userId = (string)user["id"];

            if (String.Equals(userId, FB.UserId))
            {
                // Server data is inherently not trustworthy. Check against local high score and update accordingly.
                int localHighScore = getScoreFromEntry(entry);
                Util.Log("Local players score on server is " + localHighScore);

                // Example: server 40 and local 55 posts 55 and uses 55; server 70 and local 55
                // makes the local high score 70.
                if (localHighScore < GameManager.GetHighScore())
                {
                    Util.Log("Locally overriding with just acquired score: " + GameManager.GetHighScore());
                    localHighScore = GameManager.GetHighScore();
                    UpdateHighScore(localHighScore);
                }
                // It is stored back as a string because entry["score"] is read again below through
                // Convert.ToInt32.
                entry["score"] = localHighScore.ToString();
                GameManager.SetHighScore(localHighScore);
            }

            // Scores of users not in ProfileList are skipped.
            if (ProfileList.ContainsKey(userId))
            {
                FacebookUser UserProfile = ProfileList[userId];
                // The download finishes later, after TopScorer has been set below, so a matching
                // top scorer also gets the texture.
                LoadPictureURL(UserProfile.ImageURL, (Texture pictureTexture) =>
                    {
                        if (pictureTexture != null)
                        {
                            UserProfile.ProfileImage = pictureTexture;
                            if (TopScorer.ID == UserProfile.ID)
                            {
                                TopScorer.ProfileImage = UserProfile.ProfileImage;
                            }
                        }
                    });
                UserProfile.Score = Convert.ToInt32(entry["score"]);
                ScoreList.Add(UserProfile);
            }
        }

        SortPlayersByScore();

        if (ScoreList.Count >= 1)
        {
            // This is the highest score after sorting; TopScorer is left unchanged if no entries
            // matched.
            TopScorer = ScoreList[0];
        }
        // Post the score pending.
        if (ScoreCallback != null)
        {
            ScoreCallback(ScoreList);
            ScoreCallback = null;
        }
    }

    public Texture GetProfileImage(string ID)
    {
        if (ID == null)
        {
            return null;
        }

        if (ProfileList.ContainsKey(ID))
        {
            FacebookUser Profile = ProfileList[ID];
            return Profile.ProfileImage;
        }
        return null;
    }

    /// <summary>
    /// On a first error the same query is sent once more; if that fails too, the login callback
    /// gets false.
    /// </summary>
    private void APICallback(FBResult result)
    {
        Util.Log("APICallback");
        if (result.Error != null)
        {
            Util.LogError(result.Error);
            if (!bProfileRetried)
            {
                bProfileRetried = true;
                FB.API(meQueryString, HttpMethod.GET, APICallback);
                return;
            }
            if (CallbackOnLogin != null)
            {
                CallbackOnLogin(false);
            }
            return;
        }

        if (CallbackOnLogin != null)
        {
            // Login success is reported before the profile is parsed.
            CallbackOnLogin(true);
        }

        Dictionary<string, string> fbProfile = Util.DeserializeJSONProfile(result.Text);
        CurrentPlayer.FirstName = fbProfile["first_name"];
        CurrentPlayer.ID = fbProfile["id"];
        CurrentPlayer.ImageURL = fbProfile["image_url"];
        ProfileList[CurrentPlayer.ID] = CurrentPlayer;

        // Friends are read from the same response text as the profile.
        InitProfileList(Util.DeserializeJSONFriends(result.Text));

        // Score for fetch request of scores should be processed once the profiles are loaded from the web.
        QueryScores();
    }

    public void OnShare(int score)
    {
        if (!IsLoggedIn())
        {
            Login();
        }

        string nameScore = "I just scored " + score.ToString() + " in HOP! Can you beat it?";

        FB.Feed(
            string.Empty, //toId,
            "https://hop-game.example/",
            "Checkout my HOP Score!", //name,
            nameScore, //caption,
            "Hop through the nests to find the evil fox that eggnapped all your fellow mates.", //description,
            "http://images.example/hop-share.jpg", //picture,
            string.Empty, //mediaSource,
            string.Empty, //actionName,
            string.Empty, //actionLink,
            string.Empty, // reference,
            null, // properties
            null //callback
        );
    }

    public void Save()
    {
        SortPlayersByScore();
    }

    public void UpdateHighScore(int score)
    {
        if (!FB.IsLoggedIn)
        {
            return;
        }

        Dictionary<string, string> dataScore = new Dictionary<string, string>();
        dataScore["score"] = score.ToString();
        // The post has no callback, so its outcome is not reported.
        FB.API("/me/scores", HttpMethod.POST, null, dataScore);
    }

    private void SortPlayersByScore()
    {
        // Negating the comparison sorts highest first; for example, 30, 50, 10 becomes 50, 30, 10.
        ScoreList.Sort(delegate(FacebookUser firstObj, FacebookUser secondObj)
                       { return -firstObj.Score.CompareTo(secondObj.Score); });
    }

    private void MyPictureCallback(Texture texture)
    {
        Util.Log("MyPictureCallback");
        // A null texture sends a new request each time, with no limit on tries.
        if (texture == null)
        {
            // Another try.
            LoadPictureAPI(Util.GetPictureURL("me", 128, 128), MyPictureCallback);
            return;
        }
        CurrentPlayer.ProfileImage = texture;
    }

    private void LoadPictureAPI(string url, LoadPictureCallback callback)
    {
        // The Graph picture endpoint is resolved to an image URL first; on error the callback is
        // never called.
        FB.API(url, HttpMethod.GET, result =>
            {
                if (result.Error != null)
                {
                    return;
                }
                string imageURL = Util.DeserializePictureURLString(result.Text);

                StartCoroutine(LoadPictureEnumerator(imageURL, callback));
            });
    }

    private IEnumerator LoadPictureEnumerator(string url, LoadPictureCallback callback)
    {
        WWW www = new WWW(url);

        // Resumes once the download has finished.
        yield return www;

        callback(www.texture);
    }

    private void LoadPictureURL(string url, LoadPictureCallback callback)
    {
        StartCoroutine(LoadPictureEnumerator(url, callback));
    }

    // Unity Specific Methods
    void Update()
    {
    }
}
