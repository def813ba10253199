/*
 * Each frame rebuilds a "Top Score <first name> : <score>" label from FacebookManager's TopScorer
 * and writes it into the Text component found at Start.
 */
using UnityEngine;
using System.Text;

public class Username : MonoBehaviour
{
    UnityEngine.UI.Text UsernameText;
	// Use this for initialization
	void Start () 
    {
        UsernameText = GetComponent<UnityEngine.UI.Text>();
	}
    
	// Update is called once per frame
	void Update () 
    {
        StringBuilder TopString = new StringBuilder();
        TopString.Append("Top Score ");
        TopString.Append(FacebookManager.Instance.TopScorer.FirstName);
        TopString.Append(" : ");
        TopString.Append(FacebookManager.Instance.TopScorer.Score);
        UsernameText.text = TopString.ToString();
	}
}
