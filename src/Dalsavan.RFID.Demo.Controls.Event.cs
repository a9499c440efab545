/*
 * Names the three parts of the icon bar whose clicks are reported as events.
 */
namespace Dalsavan.RFID.Demo.Controls
{
	public enum EventEnum 
	{	
		L_Arrow=0,
		R_Arrow=1,
		Icon=2,

	}
}
