/*
 * Numeric card-brand codes, not in declaration order; Unknown is -1.
 */
namespace branebex.API
{
	public enum CardType
	{
		MasterCard 		= 1,
		Visa 			= 2,
		AmericanExpress = 4,
		Discover 		= 3,
		JCB				= 5,
		Diners			= 6,
		Unknown			= -1
	};
}
