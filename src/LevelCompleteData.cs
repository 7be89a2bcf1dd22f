/*
 * Shows and banks the level-complete coin reward each time the panel is enabled, after asking
 * GameManager to run its rate prompt.
 */
using UnityEngine;

public class LevelCompleteData : MonoBehaviour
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
		GameManager.Instance.RateUs();
		
		// Remaining seconds are rounded up, so 12.2 left gives a time bonus of 13 on top of
		// LevelBonus; every enable adds this total to totalCoins and saves.
		int bonus = GameConstants.LevelBonus + Mathf.CeilToInt(UserData.remainingTimeForLevel);
		
		levelBonusLbl.text = GameConstants.LevelBonus.ToString();
		
		timeBonusLbl.text = Mathf.CeilToInt(UserData.remainingTimeForLevel).ToString();
		
		totalLbl.text = bonus.ToString();
		
		UserData.totalCoins += bonus;
		
		UserData.Instance.SaveData();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
