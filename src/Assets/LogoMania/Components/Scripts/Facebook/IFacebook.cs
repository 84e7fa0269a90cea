/*
 * Declares one member, Initialize, which takes no arguments and returns nothing.
 */
namespace Assets.LogoMania.Components.Scripts.Facebook
{
	public interface IFacebook
	{
		void Initialize();
	}
}
