using UnityEngine;

public class Constants : SingeltonBase<MetaData> {

    public const int LEVELCOMPLETECOINS = 50;
	public static int walkSpeed = 1 ;

	public static bool runMode ;
    // Use this for initialization
	void Start ()
    {
	    
	}

    // Update is called once per frame
    void Update ()
    {
	
	}
}
