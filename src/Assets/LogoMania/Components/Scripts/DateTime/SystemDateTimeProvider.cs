/*
 * Supplies IDateTime with the device's local clock.
 */
using DateTimeUtility;

namespace Assets.LogoMania.Components.Scripts.DateTime
{
	public class SystemDateTimeProvider : IDateTime
	{
		public System.DateTime Now {
			get { return System.DateTime.Now; }
		}
	}
}
