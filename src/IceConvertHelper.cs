/*
 * Converts Ice IntIntPair data into standard .NET collections. It can turn a single pair into a
 * KeyValuePair, an array into a Dictionary, or an array with repeated keys into a Dictionary of
 * comma-joined values.
 */
using System.Collections.Generic;
using com.GardeVan.Protocol;

public class IceConvertHelper {
	
	public static KeyValuePair<int,int> ConvertIntIntPair(IntIntPair data){
		return new KeyValuePair<int,int>(data.first, data.second);
	}

	public static Dictionary<int, int> ConvertIntIntPairs(IntIntPair[] data){
		Dictionary<int, int> result = new Dictionary<int, int>();
		// A null array yields an empty dictionary; a repeated first value makes Dictionary.Add
		// throw ArgumentException.
		if(data != null){
			foreach(IntIntPair pair in data){
				result.Add(pair.first, pair.second);
			}
		}
		return result;
	}

	public static Dictionary<int, string> ConvertIntIntPairsMulti(IntIntPair[] data){
		Dictionary<int, string> result = new Dictionary<int, string> ();
		if (data != null) {
			foreach (IntIntPair pair in data) {
				// Example: (1,5),(2,7),(1,9) gives {1:"5,9", 2:"7"}, with values joined in array
				// order.
				if(result.ContainsKey(pair.first)){
					string currentValues = result[pair.first];
					currentValues += ( "," + pair.second);
					result[pair.first] = currentValues;
				}else{
					result.Add (pair.first, pair.second.ToString());
				}
			}
		}
		return result;
	}

}
