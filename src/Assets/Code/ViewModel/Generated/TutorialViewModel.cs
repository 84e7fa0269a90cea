	/*
	 * Tutorial view model. It exposes the current step and a linked save game as observable
	 * properties, and wires three commands to the controller's methods. It writes and reads the
	 * step every time, but the save game only in deep serialization. Assigning SaveGame also
	 * points that save back to this tutorial through its ParentTutorial.
	 */
	using System.Collections.Generic;
	// Created from: TutorialViewModel
	public class TutorialViewModel : TutorialViewModelBase
	{
		public TutorialViewModel ( TutorialControllerBase controller, bool initialize = true ) : base ( controller, initialize ) { }
		public TutorialViewModel () { }
		public virtual P<TutorialStep> StepProperty { get { return _StepProperty; } }
		public virtual TutorialStep Step { get { return _StepProperty.Value; } set { _StepProperty.Value = value; } }
		public virtual P<SaveGameViewModel> SaveGameProperty { get { return _SaveGameProperty; } }
		/// <summary>
		/// The back-reference is set only for non-null values; assigning null does not clear the
		/// old save's ParentTutorial.
		/// </summary>
		public virtual SaveGameViewModel SaveGame { get { return _SaveGameProperty.Value; } set { _SaveGameProperty.Value = value; if ( value != null ) value.ParentTutorial = this; } }
		public virtual CommandWithSender<TutorialViewModel> FinishFirstStep { get { return _FinishFirstStep; } set { _FinishFirstStep = value; } }
		public virtual CommandWithSender<TutorialViewModel> FinishSecondStep { get { return _FinishSecondStep; } set { _FinishSecondStep = value; } }
		public virtual CommandWithSender<TutorialViewModel> FinishTutorial { get { return _FinishTutorial; } set { _FinishTutorial = value; } }

		protected override void WireCommands(Controller controller)
		{
			// The controller must be a TutorialControllerBase; the as-cast gives null otherwise.
			var ctrl = ( controller as TutorialControllerBase );
			FinishFirstStep = new CommandWithSender<TutorialViewModel>(this, ctrl.FinishFirstStep);
			FinishSecondStep = new CommandWithSender<TutorialViewModel>(this, ctrl.FinishSecondStep);
			FinishTutorial = new CommandWithSender<TutorialViewModel>(this, ctrl.FinishTutorial);
		}
		public override void Write(ISerializerStream stream)
		{
			base.Write(stream);
			// The step is stored as its integer value, so reordering TutorialStep members changes
			// what saved data means.
			stream.SerializeInt("Step", (int)Step);
			if (stream.DeepSerialize) {
				stream.SerializeObject("SaveGame", SaveGame);
			}
		}
		public override void Read(ISerializerStream stream)
		{
			base.Read(stream);
			// Reads mirror Write: the step always, then the save game only when the stream is
			// deep.
			Step = (TutorialStep) stream.DeserializeInt("Step");
			if (stream.DeepSerialize) {
			SaveGame = stream.DeserializeObject<SaveGameViewModel>("SaveGame");
			}
		}
		public override void Unbind()
		{
			base.Unbind();
		}
		protected override void FillProperties(List<ViewModelPropertyInfo> list)
		{
			base.FillProperties(list);
			list.Add(new ViewModelPropertyInfo(_StepProperty, false, false, true, false));
			list.Add(new ViewModelPropertyInfo(_SaveGameProperty, true, false, false, false));
		}
		protected override void FillCommands(List<ViewModelCommandInfo> list)
		{
			base.FillCommands(list);
			// The three commands carry no parameter, hence the void parameter type.
			list.Add(new ViewModelCommandInfo("FinishFirstStep", FinishFirstStep) { ParameterType = typeof ( void ) });
			list.Add(new ViewModelCommandInfo("FinishSecondStep", FinishSecondStep) { ParameterType = typeof ( void ) });
			list.Add(new ViewModelCommandInfo("FinishTutorial", FinishTutorial) { ParameterType = typeof ( void ) });
		}
	}
