/*
 * Holds game settings as view-model state: one sound flag plus integer values grouped by name.
 * These are a Hearts, Bombs and Price value for each of packs 0 to 5, LikeHearts and RateHearts,
 * ad-related counts, three more prices and DisableOverVersion. Each value sits in the .Value of a
 * P object and is reached through a getter that returns the object and a get/set pair that
 * forwards to its Value. Write and Read carry every one of these values through an
 * ISerializerStream under fixed keys, after the base class's own data, and FillProperties lists
 * the same P objects in the same order. WireCommands builds the SwitchSound command from the
 * controller, and FillCommands adds it to the command list.
 */
using System.Collections.Generic;

    /// <summary>
    /// Besides its P-backed settings, this class declares two plain public arrays that sit outside
    /// the serialization and property lists.
    /// </summary>
    public class SettingsViewModel:SettingsViewModelBase
    {
		/// <summary>
		/// A plain public array, not a P object. Write, Read and FillProperties leave it out, and
		/// like any array field it is null until some code assigns it.
		/// </summary>
		public float[] RouletteProbabilities;
		/// <summary>
		/// Handled like RouletteProbabilities: an int array outside Write, Read and FillProperties,
		/// null until assigned.
		/// </summary>
		public int[] LockTimes;
        /// <span class="code-SummaryComment"><summary></span>
        /// Constructor
        /// <span class="code-SummaryComment"></summary></span>
        public SettingsViewModel(SettingsControllerBase controller, bool initialize=true)
            :base(controller, initialize)
        {
        }
        /// <summary>
        /// Takes no controller and does no work of its own beyond the base class's parameterless
        /// constructor.
        /// </summary>
        public SettingsViewModel()
        {
        }

        /// <summary>
        /// The only bool among the settings. Write and Read use SerializeBool and DeserializeBool
        /// for it and the int forms for every other value.
        /// </summary>
        public virtual P<bool> SoundEnabledProperty
        {
            get
            {
                return _SoundEnabledProperty;
            }
        }

        /// <summary>
        /// Setting this writes _SoundEnabledProperty.Value directly. The SwitchSound command does
        /// not run through this setter, since WireCommands takes its handler from the controller.
        /// </summary>
        public virtual bool SoundEnabled
        {
            get
            {
                return _SoundEnabledProperty.Value;
            }
            set
            {
                _SoundEnabledProperty.Value = value;
            }
        }

        /// <summary>
        /// Packs 0 to 5 each have three values: Hearts, Bombs and, further down, Price. Adding a
        /// pack means adding a property pair, a Write line, a Read line and a FillProperties line
        /// for each of those three values.
        /// </summary>
        public virtual P<int> Pack0HeartsProperty
        {
            get
            {
                return _Pack0HeartsProperty;
            }
        }

        /// <summary>
        /// Stored under the key "Pack0Hearts". Here and throughout, each key is spelled exactly
        /// like its property, which makes Write and Read easy to check against each other.
        /// </summary>
        public virtual int Pack0Hearts
        {
            get
            {
                return _Pack0HeartsProperty.Value;
            }
            set
            {
                _Pack0HeartsProperty.Value = value;
            }
        }

        /// <summary>
        /// Second value of pack 0. Write stores it right after Pack0Hearts, and Read takes it back
        /// in the same place.
        /// </summary>
        public virtual P<int> Pack0BombsProperty
        {
            get
            {
                return _Pack0BombsProperty;
            }
        }

        public virtual int Pack0Bombs
        {
            get
            {
                return _Pack0BombsProperty.Value;
            }
            set
            {
                _Pack0BombsProperty.Value = value;
            }
        }

        /// <summary>
        /// Pack 1 follows pack 0 in Write, Read and FillProperties, with Hearts before Bombs for
        /// each pack in turn.
        /// </summary>
        public virtual P<int> Pack1HeartsProperty
        {
            get
            {
                return _Pack1HeartsProperty;
            }
        }

        public virtual int Pack1Hearts
        {
            get
            {
                return _Pack1HeartsProperty.Value;
            }
            set
            {
                _Pack1HeartsProperty.Value = value;
            }
        }

        public virtual P<int> Pack1BombsProperty
        {
            get
            {
                return _Pack1BombsProperty;
            }
        }

        public virtual int Pack1Bombs
        {
            get
            {
                return _Pack1BombsProperty.Value;
            }
            set
            {
                _Pack1BombsProperty.Value = value;
            }
        }

        /// <summary>
        /// Pack 2 has the same layout. Each key carries the pack's digit, so no two packs share a
        /// key.
        /// </summary>
        public virtual P<int> Pack2HeartsProperty
        {
            get
            {
                return _Pack2HeartsProperty;
            }
        }

        public virtual int Pack2Hearts
        {
            get
            {
                return _Pack2HeartsProperty.Value;
            }
            set
            {
                _Pack2HeartsProperty.Value = value;
            }
        }

        public virtual P<int> Pack2BombsProperty
        {
            get
            {
                return _Pack2BombsProperty;
            }
        }

        public virtual int Pack2Bombs
        {
            get
            {
                return _Pack2BombsProperty.Value;
            }
            set
            {
                _Pack2BombsProperty.Value = value;
            }
        }

        /// <summary>
        /// Pack 3 values are stored and loaded in the same positions within the pack group as in
        /// FillProperties.
        /// </summary>
        public virtual P<int> Pack3HeartsProperty
        {
            get
            {
                return _Pack3HeartsProperty;
            }
        }

        public virtual int Pack3Hearts
        {
            get
            {
                return _Pack3HeartsProperty.Value;
            }
            set
            {
                _Pack3HeartsProperty.Value = value;
            }
        }

        public virtual P<int> Pack3BombsProperty
        {
            get
            {
                return _Pack3BombsProperty;
            }
        }

        public virtual int Pack3Bombs
        {
            get
            {
                return _Pack3BombsProperty.Value;
            }
            set
            {
                _Pack3BombsProperty.Value = value;
            }
        }

        /// <summary>
        /// Pack 4 follows the same Hearts-then-Bombs order as the packs before it.
        /// </summary>
        public virtual P<int> Pack4HeartsProperty
        {
            get
            {
                return _Pack4HeartsProperty;
            }
        }

        public virtual int Pack4Hearts
        {
            get
            {
                return _Pack4HeartsProperty.Value;
            }
            set
            {
                _Pack4HeartsProperty.Value = value;
            }
        }

        public virtual P<int> Pack4BombsProperty
        {
            get
            {
                return _Pack4BombsProperty;
            }
        }

        public virtual int Pack4Bombs
        {
            get
            {
                return _Pack4BombsProperty.Value;
            }
            set
            {
                _Pack4BombsProperty.Value = value;
            }
        }

        /// <summary>
        /// Pack 5 is the last pack. In the stream, Pack5Bombs is followed by LikeHearts rather than
        /// by any price, because the prices are written later as a separate group.
        /// </summary>
        public virtual P<int> Pack5HeartsProperty
        {
            get
            {
                return _Pack5HeartsProperty;
            }
        }

        public virtual int Pack5Hearts
        {
            get
            {
                return _Pack5HeartsProperty.Value;
            }
            set
            {
                _Pack5HeartsProperty.Value = value;
            }
        }

        public virtual P<int> Pack5BombsProperty
        {
            get
            {
                return _Pack5BombsProperty;
            }
        }

        public virtual int Pack5Bombs
        {
            get
            {
                return _Pack5BombsProperty.Value;
            }
            set
            {
                _Pack5BombsProperty.Value = value;
            }
        }

        /// <summary>
        /// An int kept apart from the pack values and written straight after the last pack's Bombs.
        /// </summary>
        public virtual P<int> LikeHeartsProperty
        {
            get
            {
                return _LikeHeartsProperty;
            }
        }

        public virtual int LikeHearts
        {
            get
            {
                return _LikeHeartsProperty.Value;
            }
            set
            {
                _LikeHeartsProperty.Value = value;
            }
        }

        /// <summary>
        /// Written right after LikeHearts and read back in the same position.
        /// </summary>
        public virtual P<int> RateHeartsProperty
        {
            get
            {
                return _RateHeartsProperty;
            }
        }

        public virtual int RateHearts
        {
            get
            {
                return _RateHeartsProperty.Value;
            }
            set
            {
                _RateHeartsProperty.Value = value;
            }
        }

        /// <summary>
        /// Stored and loaded as an int like the rest. Nothing in this class reads it or compares it
        /// with anything.
        /// </summary>
        public virtual P<int> DisableOverVersionProperty
        {
            get
            {
                return _DisableOverVersionProperty;
            }
        }

        public virtual int DisableOverVersion
        {
            get
            {
                return _DisableOverVersionProperty.Value;
            }
            set
            {
                _DisableOverVersionProperty.Value = value;
            }
        }

        /// <summary>
        /// Stored under "RoundsPerAd" with no range check here, so zero and negative values are
        /// saved and loaded exactly as given. Code that divides by it has to check for zero itself.
        /// </summary>
        public virtual P<int> RoundsPerAdProperty
        {
            get
            {
                return _RoundsPerAdProperty;
            }
        }

        public virtual int RoundsPerAd
        {
            get
            {
                return _RoundsPerAdProperty.Value;
            }
            set
            {
                _RoundsPerAdProperty.Value = value;
            }
        }

        /// <summary>
        /// This class fixes no unit for this value; the int is stored and loaded exactly as given.
        /// </summary>
        public virtual P<int> AdDelayProperty
        {
            get
            {
                return _AdDelayProperty;
            }
        }

        public virtual int AdDelay
        {
            get
            {
                return _AdDelayProperty.Value;
            }
            set
            {
                _AdDelayProperty.Value = value;
            }
        }

        /// <summary>
        /// The prices for packs 0 to 5 form their own block in Write, Read and FillProperties,
        /// after AdDelay, instead of sitting next to each pack's Hearts and Bombs.
        /// </summary>
        public virtual P<int> Pack0PriceProperty
        {
            get
            {
                return _Pack0PriceProperty;
            }
        }

        public virtual int Pack0Price
        {
            get
            {
                return _Pack0PriceProperty.Value;
            }
            set
            {
                _Pack0PriceProperty.Value = value;
            }
        }

        public virtual P<int> Pack1PriceProperty
        {
            get
            {
                return _Pack1PriceProperty;
            }
        }

        public virtual int Pack1Price
        {
            get
            {
                return _Pack1PriceProperty.Value;
            }
            set
            {
                _Pack1PriceProperty.Value = value;
            }
        }

        /// <summary>
        /// Pack 2's price is the third entry in the price block, matching its position among the
        /// pack properties.
        /// </summary>
        public virtual P<int> Pack2PriceProperty
        {
            get
            {
                return _Pack2PriceProperty;
            }
        }

        public virtual int Pack2Price
        {
            get
            {
                return _Pack2PriceProperty.Value;
            }
            set
            {
                _Pack2PriceProperty.Value = value;
            }
        }

        public virtual P<int> Pack3PriceProperty
        {
            get
            {
                return _Pack3PriceProperty;
            }
        }

        public virtual int Pack3Price
        {
            get
            {
                return _Pack3PriceProperty.Value;
            }
            set
            {
                _Pack3PriceProperty.Value = value;
            }
        }

        public virtual P<int> Pack4PriceProperty
        {
            get
            {
                return _Pack4PriceProperty;
            }
        }

        public virtual int Pack4Price
        {
            get
            {
                return _Pack4PriceProperty.Value;
            }
            set
            {
                _Pack4PriceProperty.Value = value;
            }
        }

        public virtual P<int> Pack5PriceProperty
        {
            get
            {
                return _Pack5PriceProperty;
            }
        }

        public virtual int Pack5Price
        {
            get
            {
                return _Pack5PriceProperty.Value;
            }
            set
            {
                _Pack5PriceProperty.Value = value;
            }
        }

        /// <summary>
        /// QuickRespawnPrice, RewardX2Price and RemoveAdsPrice come after the six pack prices.
        /// ShopViewModel has Buy commands with similar names, but no code in this class links a
        /// price to a purchase.
        /// </summary>
        public virtual P<int> QuickRespawnPriceProperty
        {
            get
            {
                return _QuickRespawnPriceProperty;
            }
        }

        public virtual int QuickRespawnPrice
        {
            get
            {
                return _QuickRespawnPriceProperty.Value;
            }
            set
            {
                _QuickRespawnPriceProperty.Value = value;
            }
        }

        public virtual P<int> RewardX2PriceProperty
        {
            get
            {
                return _RewardX2PriceProperty;
            }
        }

        public virtual int RewardX2Price
        {
            get
            {
                return _RewardX2PriceProperty.Value;
            }
            set
            {
                _RewardX2PriceProperty.Value = value;
            }
        }

        /// <summary>
        /// Stored under "RemoveAdsPrice", just before SecondsToShowVideoAd in both Write and Read.
        /// </summary>
        public virtual P<int> RemoveAdsPriceProperty
        {
            get
            {
                return _RemoveAdsPriceProperty;
            }
        }

        public virtual int RemoveAdsPrice
        {
            get
            {
                return _RemoveAdsPriceProperty.Value;
            }
            set
            {
                _RemoveAdsPriceProperty.Value = value;
            }
        }

        /// <summary>
        /// The last value in Write and Read. A new setting added after it in one method must be
        /// added at the same place in the other.
        /// </summary>
        public virtual P<int> SecondsToShowVideoAdProperty
        {
            get
            {
                return _SecondsToShowVideoAdProperty;
            }
        }

        public virtual int SecondsToShowVideoAd
        {
            get
            {
                return _SecondsToShowVideoAdProperty.Value;
            }
            set
            {
                _SecondsToShowVideoAdProperty.Value = value;
            }
        }

        /// <summary>
        /// Settable so that WireCommands can assign it. FillCommands adds whatever this holds at
        /// the moment FillCommands runs.
        /// </summary>
        public virtual CommandWithSender<SettingsViewModel> SwitchSound
        {
            get
            {
                return _SwitchSound;
            }
            set
            {
                _SwitchSound = value;
            }
        }

        /// <summary>
        /// Needs controller to be a SettingsControllerBase. For any other type, or for null, the as
        /// cast gives null and the c.SwitchSound access then throws a NullReferenceException.
        /// </summary>
        protected override void WireCommands(Controller controller)
        {
            SettingsControllerBase c = controller as SettingsControllerBase;
            SwitchSound = new CommandWithSender<SettingsViewModel>(this, c.SwitchSound);
        }

        /// <summary>
        /// Writes the base class's data first, then the same 28 values that FillProperties lists,
        /// in the same order, each under a key equal to its property name.
        /// </summary>
        public override void Write(ISerializerStream stream)
        { 
            base.Write(stream);
            // The bool goes first, and every value after it is an int.
            stream.SerializeBool("SoundEnabled", SoundEnabled);
            stream.SerializeInt("Pack0Hearts", Pack0Hearts);
            stream.SerializeInt("Pack0Bombs", Pack0Bombs);
            stream.SerializeInt("Pack1Hearts", Pack1Hearts);
            stream.SerializeInt("Pack1Bombs", Pack1Bombs);
            stream.SerializeInt("Pack2Hearts", Pack2Hearts);
            stream.SerializeInt("Pack2Bombs", Pack2Bombs);
            stream.SerializeInt("Pack3Hearts", Pack3Hearts);
            stream.SerializeInt("Pack3Bombs", Pack3Bombs);
            stream.SerializeInt("Pack4Hearts", Pack4Hearts);
            stream.SerializeInt("Pack4Bombs", Pack4Bombs);
            stream.SerializeInt("Pack5Hearts", Pack5Hearts);
            stream.SerializeInt("Pack5Bombs", Pack5Bombs);
            stream.SerializeInt("LikeHearts", LikeHearts);
            stream.SerializeInt("RateHearts", RateHearts);
            stream.SerializeInt("DisableOverVersion", DisableOverVersion);
            stream.SerializeInt("RoundsPerAd", RoundsPerAd);
            stream.SerializeInt("AdDelay", AdDelay);
            // The price block starts here, after the ad values.
            stream.SerializeInt("Pack0Price", Pack0Price);
            stream.SerializeInt("Pack1Price", Pack1Price);
            stream.SerializeInt("Pack2Price", Pack2Price);
            stream.SerializeInt("Pack3Price", Pack3Price);
            stream.SerializeInt("Pack4Price", Pack4Price);
            stream.SerializeInt("Pack5Price", Pack5Price);
            stream.SerializeInt("QuickRespawnPrice", QuickRespawnPrice);
            stream.SerializeInt("RewardX2Price", RewardX2Price);
            stream.SerializeInt("RemoveAdsPrice", RemoveAdsPrice);
            stream.SerializeInt("SecondsToShowVideoAd", SecondsToShowVideoAd); 
        }

        /// <summary>
        /// Mirrors Write key for key and in the same order. Each result goes through its public
        /// setter into the matching P object's Value.
        /// </summary>
        public override void Read(ISerializerStream stream)
        {
            base.Read(stream);
            SoundEnabled = stream.DeserializeBool("SoundEnabled");
            Pack0Hearts = stream.DeserializeInt("Pack0Hearts");
            Pack0Bombs = stream.DeserializeInt("Pack0Bombs");
            Pack1Hearts = stream.DeserializeInt("Pack1Hearts");
            Pack1Bombs = stream.DeserializeInt("Pack1Bombs");
            Pack2Hearts = stream.DeserializeInt("Pack2Hearts");
            Pack2Bombs = stream.DeserializeInt("Pack2Bombs");
            Pack3Hearts = stream.DeserializeInt("Pack3Hearts");
            Pack3Bombs = stream.DeserializeInt("Pack3Bombs");
            Pack4Hearts = stream.DeserializeInt("Pack4Hearts");
            Pack4Bombs = stream.DeserializeInt("Pack4Bombs");
            Pack5Hearts = stream.DeserializeInt("Pack5Hearts");
            Pack5Bombs = stream.DeserializeInt("Pack5Bombs");
            LikeHearts = stream.DeserializeInt("LikeHearts");
            RateHearts = stream.DeserializeInt("RateHearts");
            DisableOverVersion = stream.DeserializeInt("DisableOverVersion");
            RoundsPerAd = stream.DeserializeInt("RoundsPerAd");
            AdDelay = stream.DeserializeInt("AdDelay");
            // The price block is read back in the same position Write gave it.
            Pack0Price = stream.DeserializeInt("Pack0Price");
            Pack1Price = stream.DeserializeInt("Pack1Price");
            Pack2Price = stream.DeserializeInt("Pack2Price");
            Pack3Price = stream.DeserializeInt("Pack3Price");
            Pack4Price = stream.DeserializeInt("Pack4Price");
            Pack5Price = stream.DeserializeInt("Pack5Price");
            QuickRespawnPrice = stream.DeserializeInt("QuickRespawnPrice");
            RewardX2Price = stream.DeserializeInt("RewardX2Price");
            RemoveAdsPrice = stream.DeserializeInt("RemoveAdsPrice");
            SecondsToShowVideoAd = stream.DeserializeInt("SecondsToShowVideoAd"); 
        }

        /// <summary>
        /// Adds nothing to base.Unbind. An override that adds its own cleanup should keep this
        /// call.
        /// </summary>
        public override void Unbind()
        {
            base.Unbind();
        }
        /// <summary>
        /// Lists the P objects after the base class's entries, in the same order Write uses, with
        /// the same four false arguments on every entry.
        /// </summary>
        protected override void FillProperties(List<ViewModelPropertyInfo> list)
        {
            base.FillProperties(list);
            list.Add(new ViewModelPropertyInfo(_SoundEnabledProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_Pack0HeartsProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_Pack0BombsProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_Pack1HeartsProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_Pack1BombsProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_Pack2HeartsProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_Pack2BombsProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_Pack3HeartsProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_Pack3BombsProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_Pack4HeartsProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_Pack4BombsProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_Pack5HeartsProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_Pack5BombsProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_LikeHeartsProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_RateHeartsProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_DisableOverVersionProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_RoundsPerAdProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_AdDelayProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_Pack0PriceProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_Pack1PriceProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_Pack2PriceProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_Pack3PriceProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_Pack4PriceProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_Pack5PriceProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_QuickRespawnPriceProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_RewardX2PriceProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_RemoveAdsPriceProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_SecondsToShowVideoAdProperty, false, false, false, false));
        }

        /// <summary>
        /// Adds SwitchSound under the string name "SwitchSound" with ParameterType typeof(void).
        /// The string does not follow a rename of the property.
        /// </summary>
        protected override void FillCommands(List<ViewModelCommandInfo> list)
        {
            base.FillCommands(list);
            list.Add(new ViewModelCommandInfo("SwitchSound", SwitchSound) {ParameterType = typeof(void)});
        }
    }
