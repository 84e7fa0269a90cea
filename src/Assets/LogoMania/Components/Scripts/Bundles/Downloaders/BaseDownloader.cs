using System;
using System.Collections;
using UnityEngine;

namespace Assets.LogoMania.Components.Scripts.Bundles.Downloaders
{
	/// <summary>
	/// A download run as coroutines of the behaviour that owns it.
	/// </summary>
	public abstract class BaseDownloader
	{
		private const int Attempts = 3;

		public MonoBehaviour DownloadBehaviour { get; protected set; }
		public float Progress { get; protected set; }
		public string Status { get; protected set; }

		/// <summary>
		/// The request of the latest attempt; onSuccess reads its bundle.
		/// </summary>
		protected WWW Www { get; private set; }

		public abstract IEnumerator Download();

		protected Coroutine StartCoroutine(IEnumerator routine)
		{
			return DownloadBehaviour.StartCoroutine(routine);
		}

		/// <summary>
		/// Calls onSuccess once a try brings a bundle without error; after the last failed try it
		/// just ends, so whatever was loaded before is kept.
		/// </summary>
		protected IEnumerator DownloadWithRetry(string url, Action onSuccess)
		{
			for (int attempt = 1; attempt <= Attempts; attempt++)
			{
				Www = new WWW(url);
				yield return Www;

				if (string.IsNullOrEmpty(Www.error) && Www.assetBundle != null)
				{
					onSuccess();
					yield break;
				}
				DebugTools.Log("Download {0} failed ({1}/{2}): {3}", url, attempt, Attempts, Www.error);
			}
		}
	}
}
