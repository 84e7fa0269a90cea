/*
 * Loading-bundle hooks that all defer to the base behaviour; Load yields nothing, so loading
 * finishes at once with no progress updates.
 */
using System.Collections;

public class Bundle : BundleBase {

    public override void OnLoading () {
        base.OnLoading ();
    }

    public override IEnumerator Load (UpdateProgressDelegate progress) {
        yield break;
    }

    public override void OnLoaded () {
        base.OnLoaded ();
    }

    public override void Unload () {
        base.Unload ();
    }

    public override void Setup() {
        base.Setup();
    }
    
}
