// Stand-in for the SponsorPay (rewarded video) plug-in: a request for offers reports one available,
// and a started video reports "CLOSE_FINISHED". Like the plug-in, answers arrive on a later frame,
// delivered by the SponsorPayPluginMonoBehaviour the scene holds.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SponsorPay
{
	public class SponsorPayPlugin
	{
		readonly List<Action> _pending = new List<Action>();

		public event Action<bool> OnBrandEngageRequestResponseReceived;
		public event Action<string> OnBrandEngageResultReceived;

		public void Start(string appId, string userId, string securityToken)
		{
			Console.WriteLine("[ads] rewarded videos started for user " + userId);
		}

		public void RequestBrandEngageOffers()
		{
			_pending.Add(() =>
			{
				if (OnBrandEngageRequestResponseReceived != null) OnBrandEngageRequestResponseReceived(true);
			});
		}

		public void StartBrandEngage()
		{
			Console.WriteLine("[ads] rewarded video shown");
			_pending.Add(() =>
			{
				if (OnBrandEngageResultReceived != null) OnBrandEngageResultReceived("CLOSE_FINISHED");
			});
		}

		/// <summary>Reports the answers that came in since the last frame.</summary>
		internal void Deliver()
		{
			var answers = _pending.ToArray();
			_pending.Clear();
			foreach (var answer in answers) answer();
		}
	}
}

public class SponsorPayPluginMonoBehaviour : MonoBehaviour
{
	static SponsorPay.SponsorPayPlugin _plugin;

	static SponsorPayPluginMonoBehaviour()
	{
		Engine.OnReset += () => _plugin = null;
	}

	public static SponsorPay.SponsorPayPlugin PluginInstance
	{
		get { return _plugin ?? (_plugin = new SponsorPay.SponsorPayPlugin()); }
	}

	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}

	void Update()
	{
		PluginInstance.Deliver();
	}
}
