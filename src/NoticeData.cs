/*
 * Parses the announcement JSON, an array of objects with title and content, into a list of Notice
 * entries. Entries without content are dropped and a missing title becomes an empty string. A body
 * that isn't an array, or an empty array, leaves noticeList null rather than empty.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using MiniJSON;

public class NoticeData
{
	public List<Notice> noticeList{ get; set;}

	public static NoticeData ParseFromJsonMini(string json){
		
		object tmp = Json.Deserialize(json);
		
		NoticeData res = new NoticeData();
	
		List<object> noticeListObject = tmp as List<object>;
		if(noticeListObject != null && noticeListObject.Count > 0){
			res.noticeList = new List<Notice>();
			foreach(object obj in noticeListObject){
				Dictionary<string,System.Object> dic = obj as Dictionary<string, object>;
				Notice n = new Notice();
				object title = null;
				object content = null;
				dic.TryGetValue("title", out title);
				dic.TryGetValue("content", out content);
				
				if(content != null){
					n.title = (title == null ? string.Empty : title.ToString());
					n.content = content.ToString();
					res.noticeList.Add(n);
				}
			}
		}
		
		return res;
		
	}
}

public class Notice{
	public string title{ get; set;}
	public string content{ get; set; }

	public Notice(){
		
	}

}
