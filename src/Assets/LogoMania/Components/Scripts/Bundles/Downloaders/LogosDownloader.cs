/*
 * Downloads the logo catalogue as asset bundles and publishes it to the game. Download runs
 * DownloadLogos and then registers the loaded array in GameManager.Container under "MainLogos".
 * DownloadLogos fetches a count bundle first, because LoadLogoAssets sizes its array from
 * _numberOfLogos. It then fetches the shared LogoAssets bundle and finally the per-logo bundles.
 * The inherited Www, Progress, Status, StartCoroutine and DownloadWithRetry carry the request and
 * its reporting between these steps.
 */
using System;
using System.Collections;
using System.Globalization;
using Assets.LogoMania.Components.Scripts.Logos;
using UnityEngine;

namespace Assets.LogoMania.Components.Scripts.Bundles.Downloaders
{
	public class LogosDownloader : BaseDownloader
	{
		private LogoAsset[] _logoAssets;
		/// <summary>
		/// Static so the bundle outlives this instance; a later download unloads it before loading
		/// a fresh one.
		/// </summary>
		private static AssetBundle _logoAssetsBundle;
		
		private int _downloadedLogos;
		private int _numberOfLogos;
		
		public LogosDownloader(MonoBehaviour downloaderBehaviour, LogoAsset[] logoAssets)
		{
			DownloadBehaviour = downloaderBehaviour;
			_logoAssets = logoAssets;
		}

		public override IEnumerator Download ()
		{
			Progress = 0;
			
			yield return StartCoroutine(DownloadLogos());
			
			GameManager.Container.RegisterInstance<ILogoAsset[]>(_logoAssets, "MainLogos", true);
		}
		
		private IEnumerator DownloadLogos()
		{
			string path = BundlePaths.GetOnlinePath("LogoNumber");
			yield return StartCoroutine(DownloadWithRetry(path, LoadLogoNumber));
			
			if (_logoAssetsBundle != null)
			{
				_logoAssetsBundle.Unload(true);
			}
			
			yield return StartCoroutine(DownloadWithRetry(BundlePaths.GetOnlinePath("LogoAssets"), LoadLogoAssets));
			
			yield return StartCoroutine(DownloadLogoBundles());
		}
		
		private IEnumerator DownloadLogoBundles()
		{
			// Returns at once unless the saved level is at least 99.
			int level = PlayerPrefs.GetInt("logomania_level");
			
			if (level < 99)
			{
				yield break;
			}
			
			// Counting starts at 99 because the first 99 entries are skipped below.
			_downloadedLogos = 99;
			
			int index = 0;
			
			foreach (LogoAsset logoAsset in _logoAssets)
			{
				if (index < 99)
				{
					index ++;
					continue;
				}
				
				index ++;
				
				string url = BundlePaths.GetOnlinePath(logoAsset.Carpeta.Substring(0, 5));
				
				if (Caching.IsVersionCached(url, logoAsset.Version))
				{
					Debug.Log("Saltando por cache");
					_downloadedLogos++;
					index ++;
					continue;
				}
				
				// Every twentieth index waits for its download to finish, and the others run
				// concurrently.
				if (index % 20 == 0)
				{
					yield return StartCoroutine(DownloadLogo(logoAsset, url));
				}
				else
				{
					StartCoroutine(DownloadLogo(logoAsset, url));
				}
			}
			
			// With 120 logos and none cached, the counter goes from 99 to 120 as each DownloadLogo
			// succeeds, and the loop ends.
			while (_downloadedLogos < _logoAssets.Length)
			{
				yield return null;
			}			
		}
		
		private void LoadLogoAssets ()
		{
			_logoAssets = new LogoAsset[_numberOfLogos];
			
			for (int a = 0; a < _numberOfLogos; a++)
			{
				// Objects are named by index, "0" to "n-1", and the invariant culture keeps those
				// names plain digits.
				_logoAssets [a] = (LogoAsset)Www.assetBundle.Load (a.ToString (CultureInfo.InvariantCulture));
			}
			
			_logoAssetsBundle = Www.assetBundle;
		}
		
		private void LoadLogoNumber()
		{
			TextAsset logoAssetNumber = (TextAsset)Www.assetBundle.Load ("LogoNumber", typeof(TextAsset));
			
			// int.Parse throws if the text is not an integer.
			_numberOfLogos = int.Parse(logoAssetNumber.text);
			
			Www.assetBundle.Unload(true);			
		}
		
		private IEnumerator DownloadLogo (LogoAsset logoAsset, string url)
		{
			bool success = false;
			
			DebugTools.Log("Downloading {0}: {1}", logoAsset.Nombre, url);
			
			// Retries without limit until a bundle loads.
			while (!success)
			{
				using (WWW www = WWW.LoadFromCacheOrDownload(url, logoAsset.Version))
				{
					yield return www;
					
					if (!string.IsNullOrEmpty (www.error))
					{
						DebugTools.Log ("No se pudo descargar logo");
						continue;
					}
						
					//Parche mientras se soluciona el error que produce un bundle null
					//Reintenta la descarga
					if (www.assetBundle == null)
					{
						DebugTools.Log ("Se ha producido un error en la carga del bundle");
						continue;
					}
					
					success = true;
					_downloadedLogos++;
					
					Progress = _downloadedLogos / ((float)_numberOfLogos);
	
					Status = string.Format("Logos: {0}/{1}", _downloadedLogos, _numberOfLogos + 1);
					// Unloads the bundle once it is cached under its version.
					www.assetBundle.Unload(true);
				}
			}
		}		
	}
}
