/*
 * Declares seven placement values in SelleLix: None, four corners and two middle positions.
 */
namespace SelleLix
{
	public enum Alignment { None, LeftTop, RightTop, LeftBot, RightBot, MiddleTop, MiddleBot }
}
