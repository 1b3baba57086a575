/*
 * Every updateInterval seconds, counts all loaded Unity objects by their runtime type name and
 * writes the counts to a label, most numerous type first. timeleft starts at zero, so the first
 * Update already runs a scan.
 */
using UnityEngine;
using System.Collections.Generic;

public class NGUIExtraDetectLeaksLabel : MonoBehaviour
{
	public float updateInterval = 1.0F;
	
	private float timeleft;
	
	public UILabel labText;
	
	void Update ()
	{
		if (labText != null)
		{
			timeleft -= Time.deltaTime;
			if (timeleft <= 0.0) 
			{
				Object[] Objects = Object.FindObjectsOfType(typeof(Object)); 
				
				Dictionary<string, int> objectCountWithTypeDict = new Dictionary<string, int>();
				foreach (Object obj in Objects)
				{
					string typeStr = obj.GetType().ToString();
					if (objectCountWithTypeDict.ContainsKey(typeStr))
					{
						objectCountWithTypeDict[typeStr]++;
					}
					else
					{
						objectCountWithTypeDict[typeStr] = 1;
					}
				}
				
				List<System.Collections.Generic.KeyValuePair<string, int>> list = new List<System.Collections.Generic.KeyValuePair<string, int>>(objectCountWithTypeDict);
				// The comparison is reversed (next against first) so that counts sort in
				// descending order; types with equal counts come out in no guaranteed order.
				list.Sort(delegate(System.Collections.Generic.KeyValuePair<string, int> firstPair, System.Collections.Generic.KeyValuePair<string, int> nextPair) 
				          {
					return nextPair.Value.CompareTo(firstPair.Value);
				});
				
				string countString = string.Empty;
				foreach (System.Collections.Generic.KeyValuePair<string, int> entry in list)
				{
					// Produces one "TypeName: count" line per type, for example
					// "UnityEngine.Transform: 120".
					countString += entry.Key + ": " + entry.Value + "\n";
				}
				
				labText.text = countString; 
				
				timeleft = updateInterval;
			}
		}
    }
}
