/*
 * Holds purchase and social state for a shop as five P<bool> flags, and exposes ten commands whose
 * handlers all come from the controller passed to WireCommands. Write and Read store the five
 * flags under fixed keys after the base class's data, and FillProperties lists the same five P
 * objects. The commands are settable properties: WireCommands fills each one from the controller
 * member of the same name, and FillCommands adds each under a string name with typeof(void) as its
 * parameter type. Store is an IStore property marked [Inject] that is neither serialized nor
 * listed.
 */
using System.Collections.Generic;
using Assets.LogoMania.Components.Scripts.Store;

    /// <summary>
    /// The flags here use the same P-object pattern as the other view models, while the ten command
    /// properties are plain settable references.
    /// </summary>
    public class ShopViewModel:ShopViewModelBase
    {
        /// <span class="code-SummaryComment"><summary></span>
        /// Constructor
        /// <span class="code-SummaryComment"></summary></span>
        public ShopViewModel(ShopControllerBase controller, bool initialize=true)
            :base(controller, initialize)
        {
        }
        /// <summary>
        /// Takes no controller and does no work of its own beyond the base class's parameterless
        /// constructor.
        /// </summary>
        public ShopViewModel()
        {
        }
        /// <summary>
        /// Marked [Inject]. No code in this class assigns it, and as an auto-property it starts out
        /// null.
        /// </summary>
        [Inject]
        public IStore Store { get; set; }

        /// <summary>
        /// Write and Read both use the key "Rewardx2Bought", with a lower-case x, while the command
        /// is named BuyRewardX2. The two stream keys must keep the same spelling as each other.
        /// </summary>
        public virtual P<bool> Rewardx2BoughtProperty
        {
            get
            {
                return _Rewardx2BoughtProperty;
            }
        }

        public virtual bool Rewardx2Bought
        {
            get
            {
                return _Rewardx2BoughtProperty.Value;
            }
            set
            {
                _Rewardx2BoughtProperty.Value = value;
            }
        }

        /// <summary>
        /// Stored under "QuickRespawnBought". No code here sets it after a purchase;
        /// BuyQuickRespawn's handler comes from the controller.
        /// </summary>
        public virtual P<bool> QuickRespawnBoughtProperty
        {
            get
            {
                return _QuickRespawnBoughtProperty;
            }
        }

        public virtual bool QuickRespawnBought
        {
            get
            {
                return _QuickRespawnBoughtProperty.Value;
            }
            set
            {
                _QuickRespawnBoughtProperty.Value = value;
            }
        }

        /// <summary>
        /// Stored under "NoAdsBought" as the third flag in both Write and Read.
        /// </summary>
        public virtual P<bool> NoAdsBoughtProperty
        {
            get
            {
                return _NoAdsBoughtProperty;
            }
        }

        public virtual bool NoAdsBought
        {
            get
            {
                return _NoAdsBoughtProperty.Value;
            }
            set
            {
                _NoAdsBoughtProperty.Value = value;
            }
        }

        /// <summary>
        /// Liked and Rated are kept beside the purchase flags and go through the same Write, Read
        /// and FillProperties steps.
        /// </summary>
        public virtual P<bool> LikedProperty
        {
            get
            {
                return _LikedProperty;
            }
        }

        public virtual bool Liked
        {
            get
            {
                return _LikedProperty.Value;
            }
            set
            {
                _LikedProperty.Value = value;
            }
        }

        public virtual P<bool> RatedProperty
        {
            get
            {
                return _RatedProperty;
            }
        }

        public virtual bool Rated
        {
            get
            {
                return _RatedProperty.Value;
            }
            set
            {
                _RatedProperty.Value = value;
            }
        }

        /// <summary>
        /// WireCommands assigns each Buy command, and FillCommands adds the object each one holds
        /// at that moment. WireCommands must therefore run before FillCommands for the list to hold
        /// the wired commands.
        /// </summary>
        public virtual CommandWithSender<ShopViewModel> BuyNoAds
        {
            get
            {
                return _BuyNoAds;
            }
            set
            {
                _BuyNoAds = value;
            }
        }

        public virtual CommandWithSender<ShopViewModel> BuyQuickRespawn
        {
            get
            {
                return _BuyQuickRespawn;
            }
            set
            {
                _BuyQuickRespawn = value;
            }
        }

        public virtual CommandWithSender<ShopViewModel> BuyRewardX2
        {
            get
            {
                return _BuyRewardX2;
            }
            set
            {
                _BuyRewardX2 = value;
            }
        }

        /// <summary>
        /// BuyPack0 to BuyPack5 each hold one command and are wired and registered in pack order.
        /// </summary>
        public virtual CommandWithSender<ShopViewModel> BuyPack0
        {
            get
            {
                return _BuyPack0;
            }
            set
            {
                _BuyPack0 = value;
            }
        }

        public virtual CommandWithSender<ShopViewModel> BuyPack1
        {
            get
            {
                return _BuyPack1;
            }
            set
            {
                _BuyPack1 = value;
            }
        }

        public virtual CommandWithSender<ShopViewModel> BuyPack2
        {
            get
            {
                return _BuyPack2;
            }
            set
            {
                _BuyPack2 = value;
            }
        }

        public virtual CommandWithSender<ShopViewModel> BuyPack3
        {
            get
            {
                return _BuyPack3;
            }
            set
            {
                _BuyPack3 = value;
            }
        }

        public virtual CommandWithSender<ShopViewModel> BuyPack4
        {
            get
            {
                return _BuyPack4;
            }
            set
            {
                _BuyPack4 = value;
            }
        }

        public virtual CommandWithSender<ShopViewModel> BuyPack5
        {
            get
            {
                return _BuyPack5;
            }
            set
            {
                _BuyPack5 = value;
            }
        }

        /// <summary>
        /// Wired and registered like the Buy commands. Its handler is the controller's
        /// RestorePurchases, so no flag here changes through code in this class when it runs.
        /// </summary>
        public virtual CommandWithSender<ShopViewModel> RestorePurchases
        {
            get
            {
                return _RestorePurchases;
            }
            set
            {
                _RestorePurchases = value;
            }
        }

        /// <summary>
        /// Needs controller to be a ShopControllerBase. For any other type, or for null, the as
        /// cast gives null and the first c.BuyNoAds access throws a NullReferenceException before
        /// any command is assigned. Each command pairs this view model, as sender, with the
        /// controller member of the same name.
        /// </summary>
        protected override void WireCommands(Controller controller)
        {
            ShopControllerBase c = controller as ShopControllerBase;
            BuyNoAds = new CommandWithSender<ShopViewModel>(this, c.BuyNoAds);
            BuyQuickRespawn = new CommandWithSender<ShopViewModel>(this, c.BuyQuickRespawn);
            BuyRewardX2 = new CommandWithSender<ShopViewModel>(this, c.BuyRewardX2);
            BuyPack0 = new CommandWithSender<ShopViewModel>(this, c.BuyPack0);
            BuyPack1 = new CommandWithSender<ShopViewModel>(this, c.BuyPack1);
            BuyPack2 = new CommandWithSender<ShopViewModel>(this, c.BuyPack2);
            BuyPack3 = new CommandWithSender<ShopViewModel>(this, c.BuyPack3);
            BuyPack4 = new CommandWithSender<ShopViewModel>(this, c.BuyPack4);
            BuyPack5 = new CommandWithSender<ShopViewModel>(this, c.BuyPack5);
            RestorePurchases = new CommandWithSender<ShopViewModel>(this, c.RestorePurchases);
        }

        /// <summary>
        /// Writes the base class's data first, then the five flags under keys equal to their
        /// property names.
        /// </summary>
        public override void Write(ISerializerStream stream)
        { 
            base.Write(stream);
            stream.SerializeBool("Rewardx2Bought", Rewardx2Bought);
            stream.SerializeBool("QuickRespawnBought", QuickRespawnBought);
            stream.SerializeBool("NoAdsBought", NoAdsBought);
            stream.SerializeBool("Liked", Liked);
            stream.SerializeBool("Rated", Rated); 
        }

        /// <summary>
        /// Reads the same five keys, in Write's order, through the public setters into each P
        /// object's Value.
        /// </summary>
        public override void Read(ISerializerStream stream)
        {
            base.Read(stream);
            Rewardx2Bought = stream.DeserializeBool("Rewardx2Bought");
            QuickRespawnBought = stream.DeserializeBool("QuickRespawnBought");
            NoAdsBought = stream.DeserializeBool("NoAdsBought");
            Liked = stream.DeserializeBool("Liked");
            Rated = stream.DeserializeBool("Rated"); 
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
        /// Lists the five P objects after the base class's entries, in Write's order, each with
        /// four false arguments.
        /// </summary>
        protected override void FillProperties(List<ViewModelPropertyInfo> list)
        {
            base.FillProperties(list);
            list.Add(new ViewModelPropertyInfo(_Rewardx2BoughtProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_QuickRespawnBoughtProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_NoAdsBoughtProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_LikedProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_RatedProperty, false, false, false, false));
        }

        /// <summary>
        /// Adds all ten commands after the base class's entries. Each name is a string that
        /// currently matches its property name, so renaming a property does not rename its entry
        /// here.
        /// </summary>
        protected override void FillCommands(List<ViewModelCommandInfo> list)
        {
            base.FillCommands(list);
            list.Add(new ViewModelCommandInfo("BuyNoAds", BuyNoAds) {ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("BuyQuickRespawn", BuyQuickRespawn) {ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("BuyRewardX2", BuyRewardX2) {ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("BuyPack0", BuyPack0) {ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("BuyPack1", BuyPack1) {ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("BuyPack2", BuyPack2) {ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("BuyPack3", BuyPack3) {ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("BuyPack4", BuyPack4) {ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("BuyPack5", BuyPack5) {ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("RestorePurchases", RestorePurchases) {ParameterType = typeof(void)});
        }
    }
