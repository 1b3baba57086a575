/*
 * Keeps a static reference to the live instance and, while enabled, issues native plugin event 7
 * at the end of every frame.
 */
namespace MMT
{
	using System.Collections;
	using System.Collections.Generic;
	using UnityEngine;
	public class MobileMovieManager : MonoBehaviour
	{
		public static MobileMovieManager Instance;
		private void Awake()
		{
			Instance = this;
		}

		private void OnDestroy()
		{
			Instance = null;
		}

		private void OnEnable()
		{
			// Started by name so OnDisable can stop it by the same name.
			StartCoroutine("DecodeCoroutine");
		}

		private void OnDisable()
		{
			StopCoroutine("DecodeCoroutine");
		}

		private IEnumerator DecodeCoroutine()
		{
			while (true)
			{
				yield return new WaitForEndOfFrame();
				GL.IssuePluginEvent(7);
			}
		}
	}
}
