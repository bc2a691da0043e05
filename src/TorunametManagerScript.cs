using UnityEngine;

/// <summary>
/// How far the tournament has gone: 2 is the semi-final, 3 the final.
/// </summary>
public class TorunametManagerScript : MonoBehaviour {

	public int tournamentProgressStatus = 1;

	private static TorunametManagerScript mInstance = null;

	public static TorunametManagerScript instance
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
