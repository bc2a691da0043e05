using UnityEngine;

/// <summary>
/// The countries of the match being played, kept across scenes for the summary.
/// </summary>
public class LevelSelectionManager : MonoBehaviour {

	public string selectedOwnCountry;
	public string selectedOponentCountry;

	private static LevelSelectionManager mInstance = null;

	public static LevelSelectionManager instance
	{
		get
		{
			return mInstance;
		}
	}

	public void Awake()
	{
		if(mInstance == null)
		{
			mInstance = this;
		}
		else
		{
			Destroy(gameObject);
		}
	}
}
