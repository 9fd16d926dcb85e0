/*
 * Static lookup tables that turn a map number into forge points, one for completing that map's
 * challenge and one for clearing the map itself. Both are plain switches over maps 0 to 14 with no
 * shared state, and any other number, negatives included, yields 0.
 */
using UnityEngine;

[System.Serializable]
public class DataForja : MonoBehaviour
{
	/// <summary>
	/// Challenge reward is 2 for map 0, 1 for maps 1 to 3, 2 for maps 4 and 5, 3 for 6 to 8, 4 for
	/// 9 to 11 and 5 for 12 to 14; map 6, for example, returns 3.
	/// </summary>
	public static int GetPuntosForjaDesafioCompletado (int numeroMapa) {
		int puntos = 0;
		switch (numeroMapa) {
			case 0:
	    		puntos = 2;
	    		break;
			case 1:
	    		puntos = 1;
	    		break;
			case 2:
	    		puntos = 1;
	    		break;
			case 3:
	    		puntos = 1;
	    		break;
			case 4:
	    		puntos = 2;
	    		break;
			case 5:
	    		puntos = 2;
	    		break;
			case 6:
	    		puntos = 3;
	    		break;
			case 7:
	    		puntos = 3;
	    		break;
			case 8:
	    		puntos = 3;
	    		break;
			case 9:
	    		puntos = 4;
	    		break;
			case 10:
	    		puntos = 4;
	    		break;
			case 11:
	    		puntos = 4;
	    		break;
			case 12:
	    		puntos = 5;
	    		break;
			case 13:
	    		puntos = 5;
	    		break;
			case 14:
	    		puntos = 5;
	    		break;
	    	default:
	        	puntos = 0;
	        	break;
	                
	    }
	    return puntos;
	}

	/// <summary>
	/// For every map from 0 to 14 the clear reward is at least the challenge reward; map 6 returns
	/// 5 here against 3 from the challenge table, and maps 12 to 14 all return 9.
	/// </summary>
	public static int GetPuntosForjaMapaSuperado (int numeroMapa) {
		int puntos = 0;
		switch (numeroMapa) {
			case 0:
	    		puntos = 2;
	    		break;
			case 1:
	    		puntos = 1;
	    		break;
			case 2:
	    		puntos = 1;
	    		break;
			case 3:
	    		puntos = 2;
	    		break;
			case 4:
	    		puntos = 3;
	    		break;
			case 5:
	    		puntos = 3;
	    		break;
			case 6:
	    		puntos = 5;
	    		break;
			case 7:
	    		puntos = 5;
	    		break;
			case 8:
	    		puntos = 6;
	    		break;
			case 9:
	    		puntos = 6;
	    		break;
			case 10:
	    		puntos = 7;
	    		break;
			case 11:
	    		puntos = 7;
	    		break;
			case 12:
	    		puntos = 9;
	    		break;
			case 13:
	    		puntos = 9;
	    		break;
			case 14:
	    		puntos = 9;
	    		break;
	    	default:
	        	puntos = 0;
	        	break;
	                
	    }
	    return puntos;
	}
}
