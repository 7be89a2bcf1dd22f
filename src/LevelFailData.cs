/*
 * Shows and banks the level-fail coin reward each time the panel is enabled.
 */
using UnityEngine;

public class LevelFailData : MonoBehaviour
{
	public UILabel levelBonusLbl;
	public UILabel timeBonusLbl;
	public UILabel totalLbl;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	void OnEnable()
	{
		// Remaining time counts half, rounded up: 7 seconds left gives 3.5, so 4 coins are added
		// on top of LevelfailBonus.
		int bonus = GameConstants.LevelfailBonus + Mathf.CeilToInt(UserData.remainingTimeForLevel / 2f);
		
		levelBonusLbl.text = GameConstants.LevelfailBonus.ToString();
		
		timeBonusLbl.text = Mathf.CeilToInt(UserData.remainingTimeForLevel / 2f).ToString();
		
		totalLbl.text = bonus.ToString();
		
		UserData.totalCoins += bonus;
		
		UserData.Instance.SaveData();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
