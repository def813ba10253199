using UnityEngine;

[System.Serializable]
public class MarketObject
{
	public string Title;
	public string Description;
	public EPurchaseType PurchaseType;
	public EPurchaseObject PurchaseObject;
	public string MarketID;
	public Sprite Image;
	public bool IsBought;
	public int Amount;
	public float PriceInDollar;
}
