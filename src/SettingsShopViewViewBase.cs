using UnityEngine;


// <summary>
// Class SettingsShopViewViewBase.
// </summary>
public class SettingsShopViewViewBase : SettingsViewBase
{
	// <summary>
	// _BindDisableOverVersion.
	// </summary>
	[UFToggleGroup( "DisableOverVersion" )]
	[UFRequireInstanceMethod( "DisableOverVersionChanged" )]
	[HideInInspector]
	public bool _BindDisableOverVersion = true;

		// <summary>
		// _BindPack0Hearts.
		// </summary>
		[UFToggleGroup( "Pack0Hearts" )]
		[UFRequireInstanceMethod( "Pack0HeartsChanged" )]
		[HideInInspector]
		public bool _BindPack0Hearts = true;

		// <summary>
		// _BindPack0Bombs.
		// </summary>
		[UFToggleGroup( "Pack0Bombs" )]
		[UFRequireInstanceMethod( "Pack0BombsChanged" )]
		[HideInInspector]
		public bool _BindPack0Bombs = true;

		// <summary>
		// _BindPack1Hearts.
		// </summary>
		[UFToggleGroup( "Pack1Hearts" )]
		[UFRequireInstanceMethod( "Pack1HeartsChanged" )]
		[HideInInspector]
		public bool _BindPack1Hearts = true;

		// <summary>
		// _BindPack1Bombs.
		// </summary>
		[UFToggleGroup( "Pack1Bombs" )]
		[UFRequireInstanceMethod( "Pack1BombsChanged" )]
		[HideInInspector]
		public bool _BindPack1Bombs = true;

		// <summary>
		// _BindPack2Hearts.
		// </summary>
		[UFToggleGroup( "Pack2Hearts" )]
		[UFRequireInstanceMethod( "Pack2HeartsChanged" )]
		[HideInInspector]
		public bool _BindPack2Hearts = true;

		// <summary>
		// _BindPack2Bombs.
		// </summary>
		[UFToggleGroup( "Pack2Bombs" )]
		[UFRequireInstanceMethod( "Pack2BombsChanged" )]
		[HideInInspector]
		public bool _BindPack2Bombs = true;

		// <summary>
		// _BindPack3Hearts.
		// </summary>
		[UFToggleGroup( "Pack3Hearts" )]
		[UFRequireInstanceMethod( "Pack3HeartsChanged" )]
		[HideInInspector]
		public bool _BindPack3Hearts = true;

		// <summary>
		// _BindPack3Bombs.
		// </summary>
		[UFToggleGroup( "Pack3Bombs" )]
		[UFRequireInstanceMethod( "Pack3BombsChanged" )]
		[HideInInspector]
		public bool _BindPack3Bombs = true;

		// <summary>
		// _BindPack4Hearts.
		// </summary>
		[UFToggleGroup( "Pack4Hearts" )]
		[UFRequireInstanceMethod( "Pack4HeartsChanged" )]
		[HideInInspector]
		public bool _BindPack4Hearts = true;

		// <summary>
		// _BindPack4Bombs.
		// </summary>
		[UFToggleGroup( "Pack4Bombs" )]
		[UFRequireInstanceMethod( "Pack4BombsChanged" )]
		[HideInInspector]
		public bool _BindPack4Bombs = true;

		// <summary>
		// _BindPack5Hearts.
		// </summary>
		[UFToggleGroup( "Pack5Hearts" )]
		[UFRequireInstanceMethod( "Pack5HeartsChanged" )]
		[HideInInspector]
		public bool _BindPack5Hearts = true;

		// <summary>
		// _BindPack5Bombs.
		// </summary>
		[UFToggleGroup( "Pack5Bombs" )]
		[UFRequireInstanceMethod( "Pack5BombsChanged" )]
		[HideInInspector]
		public bool _BindPack5Bombs = true;

		// <summary>
		// _BindLikeHearts.
		// </summary>
		[UFToggleGroup( "LikeHearts" )]
		[UFRequireInstanceMethod( "LikeHeartsChanged" )]
		[HideInInspector]
		public bool _BindLikeHearts = true;

		// <summary>
		// _BindRateHearts.
		// </summary>
		[UFToggleGroup( "RateHearts" )]
		[UFRequireInstanceMethod( "RateHeartsChanged" )]
		[HideInInspector]
		public bool _BindRateHearts = true;

		// <summary>
		// _BindRoundsPerAd.
		// </summary>
		[UFToggleGroup( "RoundsPerAd" )]
		[UFRequireInstanceMethod( "RoundsPerAdChanged" )]
		[HideInInspector]
		public bool _BindRoundsPerAd = true;

		// <summary>
		// _BindAdDelay.
		// </summary>
		[UFToggleGroup( "AdDelay" )]
		[UFRequireInstanceMethod( "AdDelayChanged" )]
		[HideInInspector]
		public bool _BindAdDelay = true;

	// <summary>
	// CreateModel.
	// </summary>
	// <returns>ViewModel.</returns>
	public override ViewModel CreateModel()
	{
		// Requests the view model through the SettingsController resolved from the shared
		// container, so every settings view works on the same controller's data.
		return RequestViewModel( GameManager.Container.Resolve<SettingsController>() );
	}

	// <summary>
	// Called when model's DisableOverVersion changed.
	// </summary>
	/// <param name="value">New value of the DisableOverVersion property.</param>
	public virtual void DisableOverVersionChanged( int value ) {}

		// <summary>
		// Called when model's Pack0Hearts changed.
		// </summary>
		/// <param name="value">New value of the Pack0Hearts property.</param>
		public virtual void Pack0HeartsChanged( int value ) {}

		// <summary>
		// Called when model's Pack0Bombs changed.
		// </summary>
		/// <param name="value">New value of the Pack0Bombs property.</param>
		public virtual void Pack0BombsChanged( int value ) {}

		// <summary>
		// Called when model's Pack1Hearts changed.
		// </summary>
		/// <param name="value">New value of the Pack1Hearts property.</param>
		public virtual void Pack1HeartsChanged( int value ) {}

		// <summary>
		// Called when model's Pack1Bombs changed.
		// </summary>
		/// <param name="value">New value of the Pack1Bombs property.</param>
		public virtual void Pack1BombsChanged( int value ) {}

		// <summary>
		// Called when model's Pack2Hearts changed.
		// </summary>
		/// <param name="value">New value of the Pack2Hearts property.</param>
		public virtual void Pack2HeartsChanged( int value ) {}

		// <summary>
		// Called when model's Pack2Bombs changed.
		// </summary>
		/// <param name="value">New value of the Pack2Bombs property.</param>
		public virtual void Pack2BombsChanged( int value ) {}

		// <summary>
		// Called when model's Pack3Hearts changed.
		// </summary>
		/// <param name="value">New value of the Pack3Hearts property.</param>
		public virtual void Pack3HeartsChanged( int value ) {}

		// <summary>
		// Called when model's Pack3Bombs changed.
		// </summary>
		/// <param name="value">New value of the Pack3Bombs property.</param>
		public virtual void Pack3BombsChanged( int value ) {}

		// <summary>
		// Called when model's Pack4Hearts changed.
		// </summary>
		/// <param name="value">New value of the Pack4Hearts property.</param>
		public virtual void Pack4HeartsChanged( int value ) {}

		// <summary>
		// Called when model's Pack4Bombs changed.
		// </summary>
		/// <param name="value">New value of the Pack4Bombs property.</param>
		public virtual void Pack4BombsChanged( int value ) {}

		// <summary>
		// Called when model's Pack5Hearts changed.
		// </summary>
		/// <param name="value">New value of the Pack5Hearts property.</param>
		public virtual void Pack5HeartsChanged( int value ) {}

		// <summary>
		// Called when model's Pack5Bombs changed.
		// </summary>
		/// <param name="value">New value of the Pack5Bombs property.</param>
		public virtual void Pack5BombsChanged( int value ) {}

		// <summary>
		// Called when model's LikeHearts changed.
		// </summary>
		/// <param name="value">New value of the LikeHearts property.</param>
		public virtual void LikeHeartsChanged( int value ) {}

		// <summary>
		// Called when model's RateHearts changed.
		// </summary>
		/// <param name="value">New value of the RateHearts property.</param>
		public virtual void RateHeartsChanged( int value ) {}

		// <summary>
		// Called when model's RoundsPerAd changed.
		// </summary>
		/// <param name="value">New value of the RoundsPerAd property.</param>
		public virtual void RoundsPerAdChanged( int value ) {}

		// <summary>
		// Called when model's AdDelay changed.
		// </summary>
		/// <param name="value">New value of the AdDelay property.</param>
		public virtual void AdDelayChanged( int value ) {}

	// <summary>
	// Binds the view to the model.
	// </summary>
	public override void Bind()
	{
		// The base binding runs first, so the Settings model is in place before any of its
		// properties are bound below.
		base.Bind();

		// Each _Bind flag defaults to true; clearing one in a subclass or scene skips that
		// binding, and its Changed handler is then never called.
		if( _BindDisableOverVersion )
		{
			// The final true argument is passed to every binding in these views; the handlers must
			// accept being called with whatever value the property holds at bind time.
			ViewBindings.BindProperty( this, Settings._DisableOverVersionProperty,
				DisableOverVersionChanged, true );
		}

			// The six packs, numbered 0 to 5, each bind a heart count and a bomb count separately,
			// so a view can follow only hearts or only bombs.
			if( _BindPack0Hearts )
			{
				ViewBindings.BindProperty( this, Settings._Pack0HeartsProperty,
					Pack0HeartsChanged, true );
			}

			if( _BindPack0Bombs )
			{
				ViewBindings.BindProperty( this, Settings._Pack0BombsProperty,
					Pack0BombsChanged, true );
			}

			if( _BindPack1Hearts )
			{
				ViewBindings.BindProperty( this, Settings._Pack1HeartsProperty,
					Pack1HeartsChanged, true );
			}

			if( _BindPack1Bombs )
			{
				ViewBindings.BindProperty( this, Settings._Pack1BombsProperty,
					Pack1BombsChanged, true );
			}

			if( _BindPack2Hearts )
			{
				ViewBindings.BindProperty( this, Settings._Pack2HeartsProperty,
					Pack2HeartsChanged, true );
			}

			if( _BindPack2Bombs )
			{
				ViewBindings.BindProperty( this, Settings._Pack2BombsProperty,
					Pack2BombsChanged, true );
			}

			if( _BindPack3Hearts )
			{
				ViewBindings.BindProperty( this, Settings._Pack3HeartsProperty,
					Pack3HeartsChanged, true );
			}

			if( _BindPack3Bombs )
			{
				ViewBindings.BindProperty( this, Settings._Pack3BombsProperty,
					Pack3BombsChanged, true );
			}

			if( _BindPack4Hearts )
			{
				ViewBindings.BindProperty( this, Settings._Pack4HeartsProperty,
					Pack4HeartsChanged, true );
			}

			if( _BindPack4Bombs )
			{
				ViewBindings.BindProperty( this, Settings._Pack4BombsProperty,
					Pack4BombsChanged, true );
			}

			if( _BindPack5Hearts )
			{
				ViewBindings.BindProperty( this, Settings._Pack5HeartsProperty,
					Pack5HeartsChanged, true );
			}

			if( _BindPack5Bombs )
			{
				ViewBindings.BindProperty( this, Settings._Pack5BombsProperty,
					Pack5BombsChanged, true );
			}

			// The like and rate rewards are heart counts bound just like the packs; an override
			// that shows them needs no other hook.
			if( _BindLikeHearts )
			{
				ViewBindings.BindProperty( this, Settings._LikeHeartsProperty,
					LikeHeartsChanged, true );
			}

			if( _BindRateHearts )
			{
				ViewBindings.BindProperty( this, Settings._RateHeartsProperty,
					RateHeartsChanged, true );
			}

			// RoundsPerAd and AdDelay are plain ints here; any unit or range for them is left to
			// the overriding view.
			if( _BindRoundsPerAd )
			{
				ViewBindings.BindProperty( this, Settings._RoundsPerAdProperty,
					RoundsPerAdChanged, true );
			}

			if( _BindAdDelay )
			{
				ViewBindings.BindProperty( this, Settings._AdDelayProperty,
					AdDelayChanged, true );
			}

	}
}
