/*
 * Fetches a JSON configuration over HTTP when the view binds and copies it into the Settings view
 * model. When the request or the parsing fails, it falls back to a default ConfigModel. The
 * coroutine pushes defaults first, then sends a GET request with gzip and a timeout, logs an
 * analytics event and deserializes the body. _tempConfigModel is the shared state: once it is set,
 * KeepPreviousConfig leaves it alone, and MoveConfig copies whatever it holds into Settings.
 */
using UnityEngine;
using System.Collections;
using HTTP;
using Assets.LogoMania.Components.Scripts;
using Assets.LogoMania.Components.Scripts.Analytics;

public class SettingsOnlineLoadView : SettingsOnlineLoadViewViewBase
{
    /// <summary>
    /// Null until the first KeepPreviousConfig call; afterwards it holds either the defaults or the
    /// last parsed model.
    /// </summary>
    ConfigModel _tempConfigModel;
    IAnalytics _analytics;
    /// <summary>
    /// Public, so the timeout handed to the request can be set per instance; it starts at 5.
    /// </summary>
    public float TimeOut = 5f;

    public override void AfterBind()
    {
        base.AfterBind();

        // Resolved before the coroutine starts, because both exit paths of LoadConfigCoroutine
        // call LogEvent on it.
        _analytics = GameManager.Container.Resolve<IAnalytics>();

        // Runs as a coroutine so the request does not block the frame; Settings holds the defaults
        // until the answer arrives.
        StartCoroutine(LoadConfigCoroutine());
    }

    IEnumerator LoadConfigCoroutine()
    {
        // On the first run _tempConfigModel is null, so defaults are created and moved into
        // Settings before the request is sent.
        KeepPreviousConfig();
        var request = CreateRequest();
        yield return request.Send();

        // On failure the defaults pushed in the first step stay in Settings, and the
        // KeepPreviousConfig call below finds the model non-null and returns.
        if (request.exception != null)
        {
            TreatRequestException(request);
            _analytics.LogEvent("loaded_online_config");
            KeepPreviousConfig();
            yield break;
        }

        DebugTools.Log("Cargada la configuración online.");
        _analytics.LogEvent("loaded_online_config");

        // A body that yields no model (empty or the literal "null") keeps the defaults.
        try
        {
            _tempConfigModel = Newtonsoft.Json.JsonConvert.DeserializeObject<ConfigModel>(request.response.Text) ?? _tempConfigModel;
        }
        catch (Newtonsoft.Json.JsonException)
        {
            // After a parse failure _tempConfigModel still holds the defaults, so the MoveConfig
            // below moves them again.
            TreatJsonDeserializationException();
        }
        MoveConfig();
    }

    void TreatJsonDeserializationException()
    {
        DebugTools.LogError("No se pudo deserializar el fichero de configuración.");
        // By this point _tempConfigModel is already set, so this call returns without changes.
        KeepPreviousConfig();
    }

    void KeepPreviousConfig()
    {
        // This guard means only the first call creates defaults and pushes them; later calls do
        // nothing.
        if (_tempConfigModel != null)
            return;

        _tempConfigModel = new ConfigModel();
        MoveConfig();
    }

    static void TreatRequestException(Request request)
    {
        // A TimeoutException gets its own message; any other exception is logged together with its
        // value.
        if (request.exception is System.TimeoutException)
            DebugTools.LogError("Timeout. Cargando configuración por defecto.");
        else
            DebugTools.LogError("Error desconocido en la carga de configuración por internet: {0}", request.exception);
    }

    Request CreateRequest()
    {
        // The address is fixed, and only the timeout comes from the TimeOut field.
        return new Request("GET", "http://content.example/logomania/logomania.json")
        {
            acceptGzip = true,
            timeout = TimeOut
        };
    }

    void MoveConfig()
    {
        // Copies the listed fields one by one into Settings. Any field the JSON omits arrives with
        // whatever a new ConfigModel holds, so a partial file replaces absent values with those.
        Settings.Pack0Bombs = _tempConfigModel.Pack0Bombs;
        Settings.Pack0Hearts = _tempConfigModel.Pack0Hearts;
        Settings.Pack0Price = _tempConfigModel.Pack0Price;
        Settings.Pack1Bombs = _tempConfigModel.Pack1Bombs;
        Settings.Pack1Hearts = _tempConfigModel.Pack1Hearts;
        Settings.Pack1Price = _tempConfigModel.Pack1Price;
        Settings.Pack2Bombs = _tempConfigModel.Pack2Bombs;
        Settings.Pack2Hearts = _tempConfigModel.Pack2Hearts;
        Settings.Pack2Price = _tempConfigModel.Pack2Price;
        Settings.Pack3Bombs = _tempConfigModel.Pack3Bombs;
        Settings.Pack3Hearts = _tempConfigModel.Pack3Hearts;
        Settings.Pack3Price = _tempConfigModel.Pack3Price;
        Settings.Pack4Bombs = _tempConfigModel.Pack4Bombs;
        Settings.Pack4Hearts = _tempConfigModel.Pack4Hearts;
        Settings.Pack4Price = _tempConfigModel.Pack4Price;
        Settings.Pack5Bombs = _tempConfigModel.Pack5Bombs;
        Settings.Pack5Hearts = _tempConfigModel.Pack5Hearts;
        Settings.Pack5Price = _tempConfigModel.Pack5Price;

        Settings.QuickRespawnPrice = _tempConfigModel.QuickRespawnPrice;
        Settings.RewardX2Price = _tempConfigModel.RewardX2Price;
        Settings.RemoveAdsPrice = _tempConfigModel.RemoveAdsPrice;

        Settings.LikeHearts = _tempConfigModel.LikeHearts;
        Settings.RateHearts = _tempConfigModel.RateHearts;

        Settings.DisableOverVersion = _tempConfigModel.DisableOverVersion;

        Settings.RoundsPerAd = _tempConfigModel.RoundsPerAd;
        Settings.AdDelay = _tempConfigModel.AdDelay;
        Settings.RouletteProbabilities = _tempConfigModel.RouletteProbabilities;
        Settings.LockTimes = _tempConfigModel.LockTimes;
        Settings.SecondsToShowVideoAd = _tempConfigModel.SecondsToShowVideoAd;
    }
}
