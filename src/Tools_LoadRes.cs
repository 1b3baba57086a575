using UnityEngine;
using System.Collections;

public static class Tools_LoadRes {

	#region 字段

	// 回调参数类型枚举：Texture2D
	public enum CallbackParamTypeEnum {
		Texture2D,
	}

	// 资源本地存储路径枚举：StreamingAssetsPath
	public enum ResLocalPathTypeEnum {
		StreamingAssetsPath,
	}

	// 资源加载成功回调函数
	public delegate void LoadResSuccess(System.Object param);

	// 资源加载失败回调函数
	public delegate void LoadResFail();

	#endregion

	#region 公开方法

	// 获取资源本地路径
	public static string GetResLocalPath(ResLocalPathTypeEnum resLocalPathType) {
		if (resLocalPathType == ResLocalPathTypeEnum.StreamingAssetsPath) {
			// The trailing slash lets callers append a file name directly; where the folder is a path and
			// not a URL (as it is on Android), WWW reads it as a file:// URL.
			string path = string.Concat(Application.streamingAssetsPath, "/");
			return path.Contains("://") ? path : "file://" + path;
		}

		// Any other value yields an empty string.
		return string.Empty;
	}

	// 加载资源（调用WWW协程）
	public static IEnumerator WWWLoadRes(string resPath, CallbackParamTypeEnum callbackParamType, LoadResSuccess loadResSuccessCallback = null, LoadResFail loadResFailCallback = null) {
		using (WWW wwwRes = new WWW(@resPath)) {
			// Yielding waits until the download ends; the using block disposes the request only
			// after the callbacks have run.
			yield return wwwRes;

			// Exceptions from reading the texture or from the success callback itself are also
			// routed to the fail callback.
			try {
				if (wwwRes.error == null) {
					Debug.Log(string.Concat("------>>>Class = Tools_LoadRes, Fun = WWWLoadRes, Result = Success", "\nUrl = ", wwwRes.url));

					// Other parameter types get neither callback.
					if (loadResSuccessCallback != null && callbackParamType == CallbackParamTypeEnum.Texture2D) {
						loadResSuccessCallback(wwwRes.texture);
					}
				} else {
					Debug.Log(string.Concat("------>>>Class = Tools_LoadRes, Fun = WWWLoadRes, Result = Fail", "\nUrl = ", wwwRes.url, "\nError = ", wwwRes.error));

					if (loadResFailCallback != null) {
						loadResFailCallback();
					}
				}
			} catch (System.Exception e) {
				Debug.Log(string.Concat("------>>>Class = Tools_LoadRes, Fun = WWWLoadRes, Result = Fail", "\nUrl = ", wwwRes.url, "\nError = ", e));

				if (loadResFailCallback != null) {
					loadResFailCallback();
				}
			}
		}
	}

	#endregion

}
