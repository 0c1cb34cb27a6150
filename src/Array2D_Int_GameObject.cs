/*
 * Stores checkpoint objects per level; the level array's length is the static sizeofArray's value
 * at construction.
 */
using UnityEngine;

[System.Serializable]
public class Array2D_Int_GameObject   {

	
	
	
	[System.Serializable]
	public struct Array2D
	{
		
		public GameObject[] Checkpoints;
		
	}
	public static int sizeofArray;
	public Array2D[] TotalLevels = new Array2D[sizeofArray];
}
