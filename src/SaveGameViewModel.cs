/*
 * Holds a player's saved progress as view-model state. Each value lives in the .Value of a P
 * object and is reached through two members: one returns the P object and one reads or writes its
 * Value. Write and Read move these values to and from an ISerializerStream under fixed string
 * keys, after the base class has handled its own part. FillProperties and FillCommands add this
 * class's P objects and its Reset command to the lists passed to them, and WireCommands builds
 * Reset from the controller. LogoLevel and LevelProgress are worked out from Level on each read
 * and are never stored.
 */
using System;
using System.Collections.Generic;

    /// <summary>
    /// Every accessor is virtual, so a subclass can override it. A subclass that overrides Level
    /// also changes LogoLevel and LevelProgress, because both read Level rather than
    /// _LevelProperty.
    /// </summary>
    public class SaveGameViewModel:SaveGameViewModelBase
    {
        /// <span class="code-SummaryComment"><summary></span>
        /// Constructor
        /// <span class="code-SummaryComment"></summary></span>
        public SaveGameViewModel(SaveGameControllerBase controller, bool initialize=true)
            :base(controller, initialize)
        {
        }
        /// <summary>
        /// Takes no controller, unlike the constructor above, and does no work of its own beyond
        /// the base class's parameterless constructor.
        /// </summary>
        public SaveGameViewModel()
        {
        }

        /// <summary>
        /// Groups levels into blocks of ten, counted from 1, by integer division: Level 0 to 9
        /// gives 1, Level 10 gives 2, and Level 25 gives 25/10 = 2, plus 1, so 3. C# division
        /// truncates toward zero, so Level -5 also gives 1 and Level -15 gives 0.
        /// </summary>
        public int LogoLevel
        {
        	get { return Level/10 + 1; }
        }

        /// <summary>
        /// Tells how far into the current block of ten the level is, in tenths: Level 25 gives
        /// 25%10 = 5, so 0.5, and Level 30 gives 0. For a non-negative Level the result runs from 0
        /// to 0.9 and never reaches 1, because the remainder drops back to 0 exactly when LogoLevel
        /// goes up.
        /// </summary>
        public float LevelProgress
        {
        	get 
        	{
				// The C# remainder takes the sign of Level, so Level -3 leaves -3 here and gives a
				// progress of -0.3.
				int i = Level%10;
				// Dividing by the float 10f forces float division; dividing by the integer 10
				// would give 0 for every remainder from 0 to 9.
				return i/10f;            
            }
        }
        /// <summary>
        /// Plain field behind ParentTutorial, not a P object, so FillProperties does not list it
        /// and Write and Read do not carry it.
        /// </summary>
        TutorialViewModel _ParentTutorial;

        /// <summary>
        /// Returns the P object itself rather than its value. Level below reads and writes the
        /// Value of this same object, so both views always agree.
        /// </summary>
        public virtual P<int> LevelProperty
        {
            get
            {
                return _LevelProperty;
            }
        }

        /// <summary>
        /// This is the only value that LogoLevel and LevelProgress use. Write and Read store it
        /// under the key "Level".
        /// </summary>
        public virtual int Level
        {
            get
            {
                return _LevelProperty.Value;
            }
            set
            {
                _LevelProperty.Value = value;
            }
        }

        /// <summary>
        /// Lives, Erasers, GameKOs and Challenge01KOs all follow the same shape as Level: a getter
        /// that returns the P&lt;int&gt;, plus a get/set pair that forwards to its Value.
        /// </summary>
        public virtual P<int> LivesProperty
        {
            get
            {
                return _LivesProperty;
            }
        }

        public virtual int Lives
        {
            get
            {
                return _LivesProperty.Value;
            }
            set
            {
                _LivesProperty.Value = value;
            }
        }

        public virtual P<int> ErasersProperty
        {
            get
            {
                return _ErasersProperty;
            }
        }

        public virtual int Erasers
        {
            get
            {
                return _ErasersProperty.Value;
            }
            set
            {
                _ErasersProperty.Value = value;
            }
        }

        /// <summary>
        /// The only DateTime value in this class, held in a P&lt;DateTime&gt; and listed by
        /// FillProperties like the others.
        /// </summary>
        public virtual P<DateTime> LockTimeProperty
        {
            get
            {
                return _LockTimeProperty;
            }
        }

        public virtual DateTime LockTime
        {
            get
            {
                return _LockTimeProperty.Value;
            }
            set
            {
                _LockTimeProperty.Value = value;
            }
        }

        /// <summary>
        /// The three DisabledOption flags are separate booleans. Each has its own P&lt;bool&gt; and
        /// its own stream key, so setting one never touches the others.
        /// </summary>
        public virtual P<bool> DisabledOption1Property
        {
            get
            {
                return _DisabledOption1Property;
            }
        }

        public virtual bool DisabledOption1
        {
            get
            {
                return _DisabledOption1Property.Value;
            }
            set
            {
                _DisabledOption1Property.Value = value;
            }
        }

        public virtual P<bool> DisabledOption2Property
        {
            get
            {
                return _DisabledOption2Property;
            }
        }

        public virtual bool DisabledOption2
        {
            get
            {
                return _DisabledOption2Property.Value;
            }
            set
            {
                _DisabledOption2Property.Value = value;
            }
        }

        public virtual P<bool> DisabledOption3Property
        {
            get
            {
                return _DisabledOption3Property;
            }
        }

        public virtual bool DisabledOption3
        {
            get
            {
                return _DisabledOption3Property.Value;
            }
            set
            {
                _DisabledOption3Property.Value = value;
            }
        }

        /// <summary>
        /// Stored under "FinishedTutorial". No code here ties this flag to ParentTutorial, which is
        /// a separate reference.
        /// </summary>
        public virtual P<bool> FinishedTutorialProperty
        {
            get
            {
                return _FinishedTutorialProperty;
            }
        }

        public virtual bool FinishedTutorial
        {
            get
            {
                return _FinishedTutorialProperty.Value;
            }
            set
            {
                _FinishedTutorialProperty.Value = value;
            }
        }

        public virtual P<int> GameKOsProperty
        {
            get
            {
                return _GameKOsProperty;
            }
        }

        public virtual int GameKOs
        {
            get
            {
                return _GameKOsProperty.Value;
            }
            set
            {
                _GameKOsProperty.Value = value;
            }
        }

        public virtual P<int> Challenge01KOsProperty
        {
            get
            {
                return _Challenge01KOsProperty;
            }
        }

        public virtual int Challenge01KOs
        {
            get
            {
                return _Challenge01KOsProperty.Value;
            }
            set
            {
                _Challenge01KOsProperty.Value = value;
            }
        }

        /// <summary>
        /// The only string value here. Write passes whatever UserID holds, null included, straight
        /// to SerializeString.
        /// </summary>
        public virtual P<string> UserIDProperty
        {
            get
            {
                return _UserIDProperty;
            }
        }

        public virtual string UserID
        {
            get
            {
                return _UserIDProperty.Value;
            }
            set
            {
                _UserIDProperty.Value = value;
            }
        }

        /// <summary>
        /// Has a setter so that WireCommands can assign it. FillCommands adds the object this
        /// returns at the moment it runs, so a list that is already filled will not see a later
        /// reassignment.
        /// </summary>
        public virtual CommandWithSender<SaveGameViewModel> Reset
        {
            get
            {
                return _Reset;
            }
            set
            {
                _Reset = value;
            }
        }

        /// <summary>
        /// Get and set go straight to the _ParentTutorial field, with no P object in between.
        /// </summary>
        public virtual TutorialViewModel ParentTutorial
        {
            get
            {
                return _ParentTutorial;
            }
            set
            {
                _ParentTutorial = value;
            }
        }

        /// <summary>
        /// Needs controller to be a SaveGameControllerBase. For any other type, or for null, the as
        /// cast gives null and the c.Reset access then throws a NullReferenceException. The new
        /// command pairs this view model, as sender, with the controller's Reset.
        /// </summary>
        protected override void WireCommands(Controller controller)
        {
            SaveGameControllerBase c = controller as SaveGameControllerBase;
            Reset = new CommandWithSender<SaveGameViewModel>(this, c.Reset);
        }

        /// <summary>
        /// Writes the base class's data first, then each value under a fixed key. Read uses the
        /// same keys, so a key changed or added here must be changed or added there as well.
        /// </summary>
        public override void Write(ISerializerStream stream)
        { 
            base.Write(stream);
            stream.SerializeInt("Level", Level);
            stream.SerializeInt("Lives", Lives);
            stream.SerializeInt("Erasers", Erasers);
            stream.SerializeBool("DisabledOption1", DisabledOption1);
            stream.SerializeBool("DisabledOption2", DisabledOption2);
            stream.SerializeBool("DisabledOption3", DisabledOption3);
            stream.SerializeBool("FinishedTutorial", FinishedTutorial);
            stream.SerializeInt("GameKOs", GameKOs);
            stream.SerializeInt("Challenge01KOs", Challenge01KOs);
            stream.SerializeString("UserID",UserID); 
        }

        /// <summary>
        /// Mirrors Write: the base class first, then the same keys in the same order. Each value is
        /// assigned through its public setter and so ends up in the matching P object's Value.
        /// </summary>
        public override void Read(ISerializerStream stream)
        {
            base.Read(stream);
            Level = stream.DeserializeInt("Level");
            Lives = stream.DeserializeInt("Lives");
            Erasers = stream.DeserializeInt("Erasers");
            DisabledOption1 = stream.DeserializeBool("DisabledOption1");
            DisabledOption2 = stream.DeserializeBool("DisabledOption2");
            DisabledOption3 = stream.DeserializeBool("DisabledOption3");
            FinishedTutorial = stream.DeserializeBool("FinishedTutorial");
            GameKOs = stream.DeserializeInt("GameKOs");
            Challenge01KOs = stream.DeserializeInt("Challenge01KOs");
            UserID = stream.DeserializeString("UserID"); 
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
        /// Adds this class's P objects after whatever base.FillProperties put in the list, each
        /// with the same four false arguments. The list order follows the order of these calls.
        /// </summary>
        protected override void FillProperties(List<ViewModelPropertyInfo> list)
        {
            base.FillProperties(list);
            list.Add(new ViewModelPropertyInfo(_LevelProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_LivesProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_ErasersProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_LockTimeProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_DisabledOption1Property, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_DisabledOption2Property, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_DisabledOption3Property, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_FinishedTutorialProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_GameKOsProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_Challenge01KOsProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(_UserIDProperty, false, false, false, false));
        }

        /// <summary>
        /// Adds Reset under the string name "Reset", with ParameterType set to typeof(void), the
        /// same setting every command in these view models uses.
        /// </summary>
        protected override void FillCommands(List<ViewModelCommandInfo> list)
        {
            base.FillCommands(list);
            list.Add(new ViewModelCommandInfo("Reset", Reset) {ParameterType = typeof(void)});
        }
    }
