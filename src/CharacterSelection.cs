/*
 * Holds the saved character list written as CharacterData.dat, which starts with two entries whose
 * IDs are 0 and 1.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class CharacterSelection : DataSerializable 
{
	public List<CharacterStatus> Characters;

	public CharacterSelection()
	{
		Characters = new List<CharacterStatus>();

		CharacterStatus status;

		status.ID = 0;
		Characters.Add(status);

		status.ID = 1;
		Characters.Add(status);

		FileName = "CharacterData.dat";
	}
}
