/*
 * Debug panel that times a report service. It reads a file from the local reports folder, posts
 * its bytes to the address typed in inputIP, and repeats that count times. It then appends the
 * total time, the per-run time, the minimum, maximum and average, and the last reply's result to
 * labelError. With the toggle on, OnBtnTest starts all requests at once; with it off, AsynicDeal
 * starts each one after the previous returns. The input fields are restored from SettingData on
 * start and saved on each run, and btnTestNext steps to the next numbered report name and runs
 * again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using CommonUI.Display;
using MiniJSON;
using UnityEngine;

public class PanelGenerateReport : NGUIExtraPanel<PanelGenerateReport>
{
	public UIInput inputIP;
	public UIInput inputReportName;
	public UIInput inputCount;
	public UILabel labelError;
	public NGUIExtraButton btnTest;
	public NGUIExtraButton btnTestNext;
	public UIToggle toggleSynic;

	private string formationName;
	private int count;
	private string prefix;
	private int index;
	private bool isSynic;
	private int dealIndex;

	private float startTime;
	private float dealAllTime = 0;
	private float minDealTime = 0;
	private float maxDealTime = 0;
	private float averageDealTime = 0;
	private float totalTime; 
	private string generateReportIP = "1";
	private byte[] reportBytes = new byte[0];


	public static PanelGenerateReport Show()
	{
		return NGUIExtraPanel<PanelGenerateReport>.CreateShow(true, NGUIExtraPanel<PanelGenerateReport>.GetClassName(), true, null, false, false);
	}

	protected override void starting()
	{
		base.starting();
		
		AutoSaveFillData(true);

		btnTest.clickCallbacks.Add(OnBtnTest);
		// Splits the report name into prefix and number for btnTestNext. When TryGetSurfixNum
		// yields a number, as many characters as it has digits are cut from the end, so battle_7
		// gives prefix battle_ and index 7. An underscore is added when missing.
		btnTest.clickCallbacks.Add(delegate(NGUIExtraControl sender) {
			prefix = inputReportName.value;
			if(prefix.TryGetSurfixNum(out index)) {
				prefix = prefix.Substring(0, prefix.Length - index.ToString().Length);
			}
			if(!prefix.EndsWith("_")) {
				prefix += "_";
			}
		});
		btnTestNext.clickCallbacks.Add(OnBtnTestNext);

		EventDelegate.Add(toggleSynic.onChange, delegate() {
			isSynic = toggleSynic.value;
		});
		isSynic = toggleSynic.value;
	}

	/// <summary>
	/// Loads saved values into the inputs when isFill is true and saves the inputs otherwise. Empty
	/// values are skipped in both directions, so nothing is overwritten with an empty string.
	/// </summary>
	private void AutoSaveFillData(bool isFill = true) {
		string temp;
		if(isFill) {
			temp = SettingData.Instance.GetStringKeyValue("inputIP");
			if(temp.IsNotEmpty()) {
				inputIP.value = temp;
			}
			temp = SettingData.Instance.GetStringKeyValue("inputReportName");
			if(temp.IsNotEmpty()) {
				inputReportName.value = temp;
			}
			temp = SettingData.Instance.GetStringKeyValue("inputCount");
			if(temp.IsNotEmpty()) {
				inputCount.value = temp;
			}
		} else {
			temp = inputIP.value;
			if(temp.IsNotEmpty()) {
				SettingData.Instance.SetIntKeyValue("inputIP", temp);
			}
			temp = inputReportName.value;
			if(temp.IsNotEmpty()) {
				SettingData.Instance.SetIntKeyValue("inputReportName", temp);
			}
			temp = inputCount.value;
			if(temp.IsNotEmpty()) {
				SettingData.Instance.SetIntKeyValue("inputCount", temp);
			}
		}
	}

	private void OnBtnTest(NGUIExtraControl sender) {

		try {
			// Cancels requests still running from an earlier run before the statistics reset, so
			// their replies cannot add to the new totals.
			StopAllCoroutines();
			startTime = Time.realtimeSinceStartup;
			dealAllTime = minDealTime = maxDealTime = averageDealTime = totalTime = 0;
			dealIndex = 0;

			generateReportIP = inputIP.value;
			// The name is resolved under reports in the current working directory.
			formationName = Path.GetFullPath("./reports/" + inputReportName.value);
			
			var fs = new FileStream(formationName, FileMode.Open,FileAccess.Read);
			labelError.text = "战报大小:" + fs.Length.ToKB();
			Debuger.LogError(labelError.text);
			reportBytes = fs.ToArray();
			count = inputCount.value.ParseToInt();
			AutoSaveFillData(false);

			if(isSynic) {
				// Completion counter shared through the closure by every callback of this run; the
				// first reply seeds min and max.
				int index = 0;

				for(int i = 0; i < count; i++) {
					StartCoroutine(ReportValidate((float dealTime, string result) => {
						totalTime += dealTime; 
						index++;
						if(index == 1) {
							minDealTime = maxDealTime = averageDealTime = dealTime;
						} else {
							if(dealTime < minDealTime) {
								minDealTime = dealTime;
							}
							if(dealTime > maxDealTime) {
								maxDealTime = dealTime;
							}
						}

						// The final summary parses only the last response and shows the "result" and
						// "reason" keys of its JSON, when present.
						if(index >= count) {
							dealAllTime = Time.realtimeSinceStartup - startTime;
							averageDealTime = totalTime / count; 
							var ddd = string.Format("\n执行结果:{5}\n总时间:{0}秒\n平均时间:{1}秒\n最小处理时间:{2}秒\n最大处理时间:{3}秒\n平均处理时间;{4}秒 ", dealAllTime, dealAllTime / count, minDealTime, maxDealTime, averageDealTime, DescribeResult(result));
							labelError.text += ddd;
						}
					}));
				}
			} else {
				// Starts only the first request; AsynicDeal chains the rest.
				StartCoroutine(ReportValidate(AsynicDeal));
			}
		} catch (Exception e) {
			labelError.text = e.ToString();
			Debuger.LogError(e);
		}
	}

	/// <summary>
	/// Sequential mode: this uses the dealIndex field, separate from the report-name suffix, as its
	/// completion counter.
	/// </summary>
	private void AsynicDeal(float dealTime, string result) {
		dealIndex++;
		if(dealIndex == 1) {
			totalTime = minDealTime = maxDealTime = averageDealTime = dealTime;
		} else {
			totalTime += dealTime;
			minDealTime = minDealTime.Min(dealTime);
			maxDealTime = maxDealTime.Max(dealTime);
		}
		
		if(dealIndex < count) {
			StartCoroutine(ReportValidate(AsynicDeal));
		} else {
			dealAllTime = Time.realtimeSinceStartup - startTime;
			// With count 0 in this mode, one request still runs and these float divisions by zero
			// give infinity or NaN rather than an exception.
			averageDealTime = totalTime / count;
			var ddd = string.Format("\n执行结果:{5}\n总时间:{0}秒\n平均时间:{1}秒\n最小处理时间:{2}秒\n最大处理时间:{3}秒\n平均处理时间;{4}秒 ", dealAllTime, dealAllTime / count, minDealTime, maxDealTime, averageDealTime, DescribeResult(result));
			labelError.text += ddd;
			Debuger.LogError(dealAllTime);
		}
	}
	
	/// <summary>
	/// Joins result and reason from a JSON-object reply with a comma. A reply that is not an
	/// object, or lacks those keys, leaves the parts empty and gives just a comma.
	/// </summary>
	private static string DescribeResult(string result) {
		var dddd = Json.Deserialize(result) as Dictionary<string, object>;
		object res = null, reason = null;
		if(dddd != null) {
			dddd.TryGetValue("result", out res);
			dddd.TryGetValue("reason", out reason);
		}
		return res + "," + reason;
	}

	/// <summary>
	/// Times only this request with a local start time, separate from the run's field. On an error
	/// the message is shown, but the callback still runs with the reply text, so a failed request
	/// still counts toward count.
	/// </summary>
	private IEnumerator ReportValidate(Action<float, string> callback) {
		using (WWW www = new WWW(generateReportIP, reportBytes)) {
			var startTime = Time.realtimeSinceStartup;
			yield return www;
			Debuger.LogError(www.text);
			if(www.error.IsNotNull()) {
				Debuger.LogError(www.error);
				labelError.text = www.error;
			}
			var dealTime = Time.realtimeSinceStartup - startTime;
			Debuger.LogError(dealTime);
			callback(dealTime, www.text);
		}
	}

	/// <summary>
	/// With no prefix yet, it is derived as the test button does and the same name is kept. After
	/// that, each press adds one, so battle_7 becomes battle_8. A test then runs.
	/// </summary>
	private void OnBtnTestNext(NGUIExtraControl sender) {
		if(prefix.IsNullOrEmpty()) {
			prefix = inputReportName.value;
			if(prefix.TryGetSurfixNum(out index)) {
				prefix = prefix.Substring(0, prefix.Length - index.ToString().Length);
			}
			if(!prefix.EndsWith("_")) {
				prefix += "_";
			}
		} else {
			index++;
		}

		inputReportName.value = prefix + index;

		OnBtnTest(null);
	}
}
