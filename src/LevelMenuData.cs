using UnityEngine;

public class LevelMenuData : MonoBehaviour
{
	public UILabel coinsLbl;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	void OnEnable() 
	{
		SetData();
	}
	
	
	public void SetData() 
	{
		coinsLbl.text = UserData.totalCoins.ToString();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
