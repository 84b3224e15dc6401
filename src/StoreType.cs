/*
 * Declares five storage kinds: StoreServer is 0 and Forward 1, then All is set to 2, Back1 to 3
 * and Back2 to 4.
 */
namespace SixteenVideo
{
	enum StoreType
	{
		StoreServer,
		Forward,
		All=2,
		Back1=3,
		Back2=4,
	}
}
