/// <summary>
/// Concrete controller whose initialization override ignores the element it receives.
/// </summary>
public class BundleSystemElementController : BundleSystemElementControllerBase
{
    public override void InitializeBundleSystemElement(BundleSystemElementViewModel bundleSystemElement)
    {
    }
}
