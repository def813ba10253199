/*
 * Serializable record of a user's name, ID, score and profile image.
 */
using UnityEngine;

[System.Serializable]
public class FacebookUser {

	public string FirstName;
	public Texture ProfileImage;
	public int Score;
	public string ID;
	public string ImageURL;
	
}
